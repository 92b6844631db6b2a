using System.Windows.Forms;

namespace Ixdalin.Ace.Dialog.Framework.Controls
{
    /// <summary>
    /// A page of the dialog framework. Its host calls Initialize once, Activate and Deactivate as
    /// the page is shown and left, HasChanges, ValidateChanges and Save for the page's edits, and
    /// Terminate when the page is closed. The defaults keep nothing: no changes, valid, saved.
    /// </summary>
    public class DialogModule : UserControl
    {
        public virtual bool Initialize()
        {
            return true;
        }

        public virtual void Terminate()
        {
        }

        public virtual void Activate()
        {
        }

        public virtual void Deactivate()
        {
        }

        public virtual bool HasChanges()
        {
            return false;
        }

        public virtual bool ValidateChanges()
        {
            return true;
        }

        public virtual bool Save()
        {
            return true;
        }

        /// <summary>
        /// The host's buttons that the page supports besides its own; none by default.
        /// </summary>
        public virtual int GetSupportedButtons()
        {
            return 0;
        }

        public virtual void EmptyCur()
        {
        }

        public virtual void RefreshData()
        {
        }

        public virtual void Print()
        {
        }
    }
}
