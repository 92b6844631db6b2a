/*
 * Supplies the shared lifecycle of the ACE configuration viewers. The host calls the explicit
 * IConfigurationViewer.Initialize, which stores the host, records the operator name and checks the
 * database connection before it hands off to the virtual Initialize that subclasses override.
 * Activate looks up the configurator from the host's configuration, and Deactivate drops it. The
 * other members return neutral defaults (no control, no changes, validation and save succeed), so
 * a subclass only overrides what its control supports.
 */
using System.Windows.Forms;
using log4net;
using Bis.Configuration.ACE.Shared;
using Bis.Configuration.Client;
using Bis.Configuration.Platform.Client;

namespace Bis.Configuration.ACE.Client
{
    /// <summary>
    /// Common base of the ACE configuration viewers
    /// </summary>
    public abstract class BaseACEConfigViewer : IActiveTransactionConfigurationViewer, IConfigurationViewer, IActiveTransactionProtocol, ITransactionProtocol
    {
        protected ConfiguratorID configuratorID;
        protected IConfigurator configurator;
        protected IConfiguration configuration;
        protected IConfigurationViewerHost host;
        protected ACEViewerCreationContext creationContext;
        /// <summary>
        /// Named after the runtime subclass, so each viewer logs under its own type.
        /// </summary>
        protected readonly ILog logger;

        protected BaseACEConfigViewer(ACEViewerCreationContext creationContext)
        {
            configuratorID = creationContext.ConfiguratorId;
            this.creationContext = creationContext;
            logger = LogManager.GetLogger(GetType());
        }

        public virtual Control Control
        {
            get { return null; }
        }

        public virtual void Activate(object context)
        {
            if (host != null)
            {
                // Set only while active; it stays null if Activate runs before Initialize has
                // stored the host.
                configurator = host.Configuration.GetConfigurator(configuratorID);
            }
        }

        public virtual void Deactivate()
        {
            configurator = null;
        }

        public virtual bool HasChanges
        {
            get { return false; }
        }

        public virtual bool ValidateChanges()
        {
            return true;
        }

        public virtual bool SaveChanges()
        {
            return true;
        }

        public virtual void DiscardChanges()
        {
        }

        public virtual void Initialize(IConfigurationViewerHost host)
        {
        }

        public virtual void Deinitialize()
        {
        }

        void IConfigurationViewer.Initialize(IConfigurationViewerHost host)
        {
            this.host = host;
            ACEInterfaces aceItfs = new ACEInterfaces();
            IAuthenticationInfoService auth
                = host.GetService(typeof(IAuthenticationInfoService)) as IAuthenticationInfoService;
            // The host must supply an IAuthenticationInfoService, because its credentials are read
            // without a check; the id is stored statically on ACEInterfaces and is shared by every
            // viewer.
            ACEInterfaces.OperatorName = auth.Credentials.Id;

            // Can't connect to the database; abort configurator loading
            if (!aceItfs.CanConnectToDB())
            {
                throw new ConfigurationViewerException(ConfigurationViewerException.ReasonOfFailure.ConnectionFailure);
            }

            // Runs only after the connection check passes, so subclass setup never starts without
            // a database.
            Initialize(host);
        }

        void IConfigurationViewer.Deinitialize()
        {
            Deinitialize();
        }
    }
}
