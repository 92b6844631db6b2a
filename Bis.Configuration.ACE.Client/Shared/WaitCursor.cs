using System.Windows.Forms;

namespace Bis.Configuration.ACE.Shared
{
    /// <summary>
    /// Shows the wait cursor from its creation until the application is idle again (its callers
    /// create it and never dispose it).
    /// </summary>
    public class WaitCursor
    {
        public WaitCursor()
        {
            Cursor.Current = Cursors.WaitCursor;
        }
    }
}
