/*
 * Hosts the custom field placement control as an ACE configuration viewer. Initialize checks the
 * DlgCfgPersExtra authorization and creates the control once in a static field, so every instance
 * of this viewer shares it until Deinitialize disposes it. The change methods forward to that
 * control and fall back to no changes or failure when it has not been created.
 */
using System.Windows.Forms;
using Bis.Configuration.ACE.Shared;

namespace Bis.Configuration.ACE.Client
{
    /// <summary>
    /// Wraps the custom field placement dialog for the ACE configurator
    /// </summary>
    public class ConfigBrowserCustomFieldPlacement : BaseACEConfigViewer
    {
        /// <summary>
        /// Static, so it is shared by all instances and keeps the authorizations of whichever
        /// instance created it.
        /// </summary>
        protected static UserControlCustomFieldPlacement m_inputFieldDlg;
        private UserAuthorizations m_userAuthCustomFields = new UserAuthorizations("DlgCfgPersExtra");

        public ConfigBrowserCustomFieldPlacement(ACEViewerCreationContext creationContext)
            : base(creationContext)
        {
        }

        public override Control Control
        {
            get { return m_inputFieldDlg; }
        }

        public override void Initialize(IConfigurationViewerHost host)
        {
            base.Initialize(host);
            Application.EnableVisualStyles();

            // Check authorizations
            if (!m_userAuthCustomFields.IsAuthorized())
            {
                throw new ConfigurationViewerException(ConfigurationViewerException.ReasonOfFailure.UnauthorizedAccess);
            }

            if (m_inputFieldDlg == null)
            {
                m_inputFieldDlg = new UserControlCustomFieldPlacement(m_userAuthCustomFields);
            }
        }

        public override void Deinitialize()
        {
            if (m_inputFieldDlg != null)
            {
                // Disposing the shared control here also removes it for every other instance, and
                // the next Initialize builds a new one.
                m_inputFieldDlg.Dispose();
                m_inputFieldDlg = null;
            }
            base.Deinitialize();
        }

        public override void DiscardChanges()
        {
            base.DiscardChanges();
            if (m_inputFieldDlg != null)
            {
                m_inputFieldDlg.Discard();
            }
        }

        public override bool HasChanges
        {
            get
            {
                if (base.HasChanges)
                {
                    return true;
                }
                if (m_inputFieldDlg == null)
                {
                    return false;
                }
                return m_inputFieldDlg.HasChanges();
            }
        }

        public override bool ValidateChanges()
        {
            if (!base.ValidateChanges())
            {
                return false;
            }
            // Without a control there is nothing to validate, so this reports failure, whereas
            // HasChanges reports no changes.
            if (m_inputFieldDlg == null)
            {
                return false;
            }
            return m_inputFieldDlg.ValidateChanges();
        }

        public override bool SaveChanges()
        {
            if (m_inputFieldDlg == null)
            {
                return false;
            }
            // Validation is repeated here so an invalid state is never saved, even if
            // ValidateChanges was not called first.
            if (!m_inputFieldDlg.ValidateChanges())
            {
                return false;
            }
            if (!base.SaveChanges())
            {
                return false;
            }
            return m_inputFieldDlg.Save();
        }
    }
}
