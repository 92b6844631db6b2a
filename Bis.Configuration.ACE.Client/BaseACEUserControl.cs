/*
 * Base ACE user control that reports its current client size as its minimum size to the hosting
 * layout.
 */
using System.Drawing;
using System.Windows.Forms;
using Zentavio.WinCore.Interface;

namespace Bis.Configuration.ACE.Client
{
    public class BaseACEUserControl : UserControl, ISupportMinimumSize
    {
        protected BaseACEUserControl()
        {
        }

        Size ISupportMinimumSize.MinimumSize
        {
            get { return ClientSize; }
        }
    }
}
