/*
 * Hosts a dialog reader editor as a configuration viewer. Initialize checks the System Parameter
 * Service connection and the user's authorization, then builds one DialogReaderControl in a static
 * field, so every viewer instance shares that control and its pending edits. Activation, change
 * queries, validation, save, discard and the Control property all forward to it, so Initialize
 * must succeed first. Failures are logged and raised as ConfigurationViewerException with a reason
 * code for the host.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Bis.Configuration.ACE.Client.Properties;
using Bis.Configuration.ACE.Shared;
using Bis.Configuration.Client.Interface;
using Zentavio.WinCore.Interface;

namespace Bis.Configuration.ACE.Client
{
    public class ConfigViewerDialogReader : BaseACEConfigViewer
    {
        #region Type Declaration

        protected class DialogReaderControl : UserControlMultipleDialogReaders, ISupportMinimumSize
        {
            #region Contructors

            public DialogReaderControl() { }

            public DialogReaderControl(UserAuthorizations authorizations)
                : base(authorizations)
            { }

            #endregion

            #region ISupportMinimumSize Members

            /// <summary>
            /// Reports the current client size as the minimum, so the host cannot shrink the
            /// control below whatever size it has when asked.
            /// </summary>
            Size ISupportMinimumSize.MinimumSize
            {
                get { return ClientSize; }
            }

            #endregion
        }

        #endregion

        #region Variables

        /// <summary>
        /// Static and created lazily: the first successful Initialize builds it, and later viewer
        /// instances reuse it along with its state.
        /// </summary>
        protected static DialogReaderControl controlDialogReader = null;

        /// <summary>
        /// Authorization scope checked in Initialize and handed to the control.
        /// </summary>
        private readonly UserAuthorizations userAuths = new UserAuthorizations("DialogReader");

        private readonly ACEInterfaces aceItfs = new ACEInterfaces();

        #endregion

        #region Contructors

        public ConfigViewerDialogReader(ACEViewerCreationContext creationContext)
            : base(creationContext)
        { }

        ~ConfigViewerDialogReader() {}
        #endregion

        #region Public Methods

        public override void Initialize(IConfigurationViewerHost host)
        {
            /*  check connection to SystemParameters */
            if (aceItfs.CanConnectToSpc() == false)
            {
                if (logger.IsErrorEnabled)
                    logger.Error("Failed to connect to System Parameter Service!");

                throw new ConfigurationViewerException(ConfigurationViewerException.ReasonOfFailure.RemoteHost);
            }

            /* force authorization in release version */
            if (userAuths.IsAuthorized() == false && Debugger.IsAttached == false)
                throw new ConfigurationViewerException(ConfigurationViewerException.ReasonOfFailure.NotAuthorized);

            try
            {
                // Only the first call from any instance builds and initializes the control; later
                // calls skip both.
                if (controlDialogReader == null)
                {
                    controlDialogReader = new DialogReaderControl(userAuths);

                    controlDialogReader.Initialize();
                }
            }
            catch (Exception ex)
            {
                if (logger.IsErrorEnabled)
                    logger.Error("An error occurred on initializing Dialog Reader!", ex);

                // The user sees a message box before the host receives the exception with the Misc
                // reason.
                MessageBox.Show(Resources.ERR_ON_INITIALIZE, Resources.ERR_MSGBOX_TITLE);
                throw new ConfigurationViewerException(ConfigurationViewerException.ReasonOfFailure.Misc);
            }
        }

        public override void Activate(Object context)
        {
            base.Activate(context);

            // Relies on Initialize having built the control; otherwise this dereferences null.
            controlDialogReader.Activate();
        }

        #endregion

        #region IConfigurationViewer Members

        public override bool HasChanges
        {
            get
            {
                try
                {
                    return controlDialogReader.HasChanges();
                }
                catch (Exception ex)
                {
                    // A failing check is logged and reported as no changes, so the host never
                    // receives an exception from this property.
                    if (logger.IsErrorEnabled)
                        logger.Error("An error occurred on HasChanges!", ex);
                }
            
                return false;
            }
        }

        public override bool ValidateChanges()
        {
            return controlDialogReader.ValidateChanges();
        }

        public override bool SaveChanges()
        {
            // Save signals failure by returning false instead of throwing; the message names the
            // failed item by its short name.
            if (controlDialogReader.Save() == false)
            {
                MessageBox.Show(string.Format(Resources.ERR_ON_SAVE, creationContext.AppItemShortName), Resources.ERR_MSGBOX_TITLE);
                return false;
            }

            return true;
        }

        public override void DiscardChanges()
        {
            controlDialogReader.RejectChanges();
        }

        public override Control Control
        {
            get { return controlDialogReader; }
        }

        #endregion
    }
}
