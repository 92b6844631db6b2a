/*
 * Exposes an ActiveX dialog manager as an ACE configuration viewer, with one control held in a
 * static field and shared by every instance. Initialize creates that control on first use and
 * passes it the operator's id, then checks authorization for the item's short name. Activate
 * selects the dialog node named after the item, and Deactivate moves the control back to the
 * CfgBrwsItems node. The change methods forward the control's boolean results directly.
 */
using System.Windows.Forms;
using AxDLGMGRAXLib;
using Bis.Configuration.ACE.Shared;
using Bis.Configuration.Client;
using Bis.Configuration.Platform.Client;
using Bis.Configuration.Platform.DataDescription;

namespace Bis.Configuration.ACE.Client
{
    public class ConfigViewerDlgMgr : BaseACEConfigViewer, IPublicDataProvider
    {
        protected static UserControlDlgMgr controlDlgMgr;

        public ConfigViewerDlgMgr(ACEViewerCreationContext creationContext)
            : base(creationContext)
        {
        }

        #region IConfigurationViewer Members

        public override void Initialize(IConfigurationViewerHost host)
        {
            string node;

            // The control is created and given the user id before the authorization check, so it
            // exists even when that check then fails.
            if (controlDlgMgr == null)
            {
                logger.DebugFormat("Creating UserControlDlgMgr");
                controlDlgMgr = new UserControlDlgMgr();
                IAuthenticationInfoService auth
                    = host.GetService(typeof(IAuthenticationInfoService)) as IAuthenticationInfoService;
                // The host must supply an IAuthenticationInfoService, because its credentials are
                // read without a check.
                controlDlgMgr.GetAXControl().SetUserData(auth.Credentials.Id, "");
            }

            // Check authorizations
            node = creationContext.AppItemShortName;
            UserAuthorizations userAuths = new UserAuthorizations(node);
            if (!userAuths.IsAuthorized())
            {
                logger.DebugFormat("Current user is NOT authorized for node {0}", node);
                throw new ConfigurationViewerException(ConfigurationViewerException.ReasonOfFailure.UnauthorizedAccess);
            }
        }

        public override void Activate(object context)
        {
            base.Activate(context);

            string node = creationContext.AppItemShortName;
            logger.DebugFormat("Activate, selecting dialog node {0}", node);
            controlDlgMgr.GetAXControl().SelectDlgNode(node);
        }

        public override void Deactivate()
        {
            base.Deactivate();
            logger.DebugFormat("Deactivate, deselecting current dialog node ");
            // Selecting this fixed node leaves no item dialog selected while the viewer is
            // inactive.
            controlDlgMgr.GetAXControl().SelectDlgNode("CfgBrwsItems");
        }

        public override bool HasChanges
        {
            get { return controlDlgMgr.GetAXControl().IsDataChanged(); }
        }

        public override bool ValidateChanges()
        {
            logger.Debug("ValidateChanges");
            return controlDlgMgr.GetAXControl().Validate();
        }

        public override bool SaveChanges()
        {
            logger.Debug("SaveChanges");
            return controlDlgMgr.GetAXControl().SaveModifiedData();
        }

        public override void DiscardChanges()
        {
            logger.Debug("DiscardChanges");
            controlDlgMgr.GetAXControl().DiscardChanges();
        }

        public override Control Control
        {
            get
            {
                return controlDlgMgr;
            }
        }

        public DataChangeMessage GetChanges()
        {
            // Supplies no change message for publication.
            return null;
        }
        #endregion
    }
}
