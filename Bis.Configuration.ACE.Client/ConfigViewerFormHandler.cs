/*
 * Hosts the forms handling control as an ACE configuration viewer. Initialize requires a System
 * Parameter Service connection and the FormsHandling authorization before it creates and
 * initializes one control kept in a static field for all instances. The other members forward to
 * that control without a null check, so they depend on a successful Initialize. A failed save is
 * shown to the user with the item's short name.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Zentavio.WinCore.Interface;

namespace Bis.Configuration.ACE.Client
{
    /// <summary>
    /// Wrapping form handler dialog for the ACE configurator
    /// </summary>
    public class ConfigViewerFormHandler : BaseACEConfigViewer
    {
        #region Fields

        /// <summary>
        /// Created once on the first successful Initialize and never disposed here.
        /// </summary>
        protected static UserControlACEFormsHandler controlFormHandler;
        private readonly UserAuthorizations userAuths = new UserAuthorizations("FormsHandling");
        private readonly Shared.ACEInterfaces aceItfs = new Shared.ACEInterfaces();

        #endregion

        public ConfigViewerFormHandler(Shared.ACEViewerCreationContext creationContext)
            : base(creationContext)
        {
        }

        #region IConfigurationViewer Members

        public override void Initialize(IConfigurationViewerHost host)
        {
            // Can't connect to SPC; abort configurator loading
            if (!aceItfs.CanConnectToSpc())
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error("Failed to connect to System Parameter Service!");
                }

                throw new ConfigurationViewerException(ConfigurationViewerException.ReasonOfFailure.ConnectionFailure);
            }

            // Check authorizations
            if (!userAuths.IsAuthorized())
            {
                throw new ConfigurationViewerException(ConfigurationViewerException.ReasonOfFailure.UnauthorizedAccess);
            }

            // Initialize controls
            try
            {
                if (controlFormHandler == null)
                {
                    controlFormHandler = new UserControlACEFormsHandler();
                    // The field is already set when this runs, so after a failure here later calls
                    // skip creation.
                    controlFormHandler.Initialize();
                }
            }
            catch (Exception ex)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error("An error occurred on initializing Log Settings!", ex);
                }
                MessageBox.Show(Properties.Resources.ERR_ON_INITIALIZE, Properties.Resources.ERR_MSGBOX_TITLE);
                // The failure is shown to the user before the host is told through the exception.
                throw new ConfigurationViewerException(ConfigurationViewerException.ReasonOfFailure.OtherFailure);
            }
        }

        public override void Activate(object context)
        {
            base.Activate(context);

            // Activate must follow Initialize, because the shared control is used directly.
            controlFormHandler.Activate();
        }

        public override bool HasChanges
        {
            get { return controlFormHandler.HasChanges(); }
        }

        public override bool ValidateChanges()
        {
            return controlFormHandler.ValidateChanges();
        }

        public override bool SaveChanges()
        {
            // No validation is run here; ValidateChanges is a separate call.
            if (!controlFormHandler.Save())
            {
                MessageBox.Show(string.Format(Properties.Resources.ERR_ON_SAVE, creationContext.AppItemShortName), Properties.Resources.ERR_MSGBOX_TITLE);
                return false;
            }
            return true;
        }

        public override void DiscardChanges()
        {
            new StackTrace(new StackFrame(true));
            controlFormHandler.Discard();
        }

        public override Control Control
        {
            get { return controlFormHandler; }
        }

        #endregion
    }
}
