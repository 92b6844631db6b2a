using System;
using System.Windows.Forms;

namespace Bis.Configuration
{
    /// <summary>
    /// Identifies a configurator of the configuration platform.
    /// </summary>
    public sealed class ConfiguratorID
    {
    }

    /// <summary>
    /// A configurator of the platform; the platform's own one is also an IServiceProvider.
    /// </summary>
    public interface IConfigurator
    {
    }

    /// <summary>
    /// The platform's configuration: hands out its configurators.
    /// </summary>
    public interface IConfiguration
    {
        IConfigurator GetConfigurator(ConfiguratorID id);
    }

    /// <summary>
    /// The host that shows configuration viewers: its services (the signed-in operator among them)
    /// and the configuration.
    /// </summary>
    public interface IConfigurationViewerHost : IServiceProvider
    {
        IConfiguration Configuration { get; }
    }

    /// <summary>
    /// A page of the platform: initialized once with its host, activated and deactivated as the
    /// user comes and goes, and shown through its control.
    /// </summary>
    public interface IConfigurationViewer
    {
        void Initialize(IConfigurationViewerHost host);
        void Deinitialize();
        void Activate(object context);
        void Deactivate();
        Control Control { get; }
    }

    public interface ITransactionProtocol
    {
        bool HasChanges { get; }
    }

    /// <summary>
    /// A party of the platform's transaction that checks, saves and discards its own changes.
    /// </summary>
    public interface IActiveTransactionProtocol : ITransactionProtocol
    {
        bool ValidateChanges();
        bool SaveChanges();
        void DiscardChanges();
    }

    public interface IActiveTransactionConfigurationViewer : IConfigurationViewer, IActiveTransactionProtocol
    {
    }

    /// <summary>
    /// Thrown by a viewer that can't be shown; the host tells the operator why.
    /// </summary>
    public class ConfigurationViewerException : Exception
    {
        /// <summary>
        /// Viewers name the same reasons under two sets of names.
        /// </summary>
        public enum ReasonOfFailure
        {
            ConnectionFailure,
            UnauthorizedAccess,
            OtherFailure,
            RemoteHost = ConnectionFailure,
            NotAuthorized = UnauthorizedAccess,
            Misc = OtherFailure
        }

        public ConfigurationViewerException(ReasonOfFailure reason)
            : base(reason.ToString())
        {
            Reason = reason;
        }

        public ReasonOfFailure Reason { get; }
    }

    /// <summary>
    /// The signed-in operator's credentials.
    /// </summary>
    public sealed class Credentials
    {
        public Credentials(string id)
        {
            Id = id;
        }

        public string Id { get; }
    }

    /// <summary>
    /// The host's service that names the signed-in operator.
    /// </summary>
    public interface IAuthenticationInfoService
    {
        Credentials Credentials { get; }
    }
}

namespace Bis.Configuration.Client
{
}

namespace Bis.Configuration.Platform.Client
{
}

namespace Bis.Configuration.Platform.Shared.Interface
{
    public static class PublicDeclares
    {
        public static readonly ConfiguratorID PlatformConfiguratorId = new ConfiguratorID();
    }

    /// <summary>
    /// The platform configurator's service that answers page permissions of the signed-in operator.
    /// </summary>
    public interface IPlatformEvironmentService
    {
        bool HasPermission(int pageId);
    }
}

namespace Bis.Configuration.Platform.Shared.Declares
{
    public enum PageId
    {
    }
}
