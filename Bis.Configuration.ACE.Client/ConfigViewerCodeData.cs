/*
 * Hosts the code data control as an ACE configuration viewer. Initialize first requires a
 * connection to the System Parameter Service, then the CodeData authorization, and only then
 * creates and initializes one control held in a static field shared by every instance. Activate,
 * the change methods and Control all use that field without a null check, so they need a
 * successful Initialize first. A failed save is reported to the user with the item's short name
 * before returning false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zentavio.WinCore.Interface;
using Bis.Configuration.ACE.Shared;

namespace Bis.Configuration.ACE.Client
{
    /// <summary>
    /// Wraps code data dialog for the ACE configurator
    /// </summary>
    public class ConfigViewerCodeData : BaseACEConfigViewer
    {
        /// <summary>
        /// Created on the first successful Initialize and never released in this class.
        /// </summary>
        protected static CodeDataControl controlCodeData;
        private UserAuthorizations userAuths = new UserAuthorizations("CodeData");      // This value MUST match with the Permission Code given for other like AddOn dialogs

        /// <summary>
        /// Used only for the parameter service connection check.
        /// </summary>
        private readonly ACEInterfaces aceItfs = new ACEInterfaces();

        public ConfigViewerCodeData(ACEViewerCreationContext creationContext)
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
                if (controlCodeData == null)
                {
                    controlCodeData = new CodeDataControl(userAuths);
                    // The field is set before this call, so if Initialize throws, later calls find
                    // it non-null and skip creation.
                    controlCodeData.Initialize();
                }
            }
            catch (Exception ex)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error("An error occurred on initializing Code Data!", ex);
                }

                System.Windows.Forms.MessageBox.Show(Properties.Resources.ERR_ON_INITIALIZE, Properties.Resources.ERR_MSGBOX_TITLE);
                // Any creation failure is shown to the user and then reported to the host as a
                // generic failure.
                throw new ConfigurationViewerException(ConfigurationViewerException.ReasonOfFailure.OtherFailure);
            }
        }

        public override void Activate(object context)
        {
            base.Activate(context);

            controlCodeData.Activate();
        }

        public override bool HasChanges
        {
            get { return controlCodeData.HasChanges(); }
        }

        public override bool ValidateChanges()
        {
            return controlCodeData.ValidateChanges();
        }

        public override bool SaveChanges()
        {
            // Saves without validating here; ValidateChanges is a separate call.
            if (!controlCodeData.Save())
            {
                System.Windows.Forms.MessageBox.Show(string.Format(Properties.Resources.ERR_ON_SAVE, creationContext.AppItemShortName), Properties.Resources.ERR_MSGBOX_TITLE);
                return false;
            }
            return true;
        }

        public override void DiscardChanges()
        {
            controlCodeData.DiscardChanges();
        }

        public override Control Control
        {
            get
            {
                return controlCodeData;
            }
        }
        #endregion

        #region Nested classes
        /// <summary>
        /// Adds the minimum-size contract to the code data control, reporting its current client
        /// size.
        /// </summary>
        protected class CodeDataControl : UserControlCodeData, ISupportMinimumSize
        {
            public CodeDataControl()
            { }

            public CodeDataControl(UserAuthorizations authorizations)
                : base(authorizations)
            { }

            Size ISupportMinimumSize.MinimumSize
            {
                get { return ClientSize; }
            }
        }
        #endregion
    }
}
