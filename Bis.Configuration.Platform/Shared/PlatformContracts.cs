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

namespace Bis.Configuration.Client.Interface
{
}

namespace Bis.Configuration.Platform.Client
{
}

namespace Bis.Configuration.Platform
{
    /// <summary>
    /// An operator of the platform: its account (logon) name and the platform's id for it.
    /// </summary>
    public sealed class OperatorAccount
    {
        public OperatorAccount(string account, string operatorId)
        {
            Account = account;
            OperatorId = operatorId;
        }

        public string Account { get; }

        public string OperatorId { get; }
    }

    public class OperatorEventArgs : EventArgs
    {
        public OperatorEventArgs(OperatorAccount operatorAccount)
        {
            OperatorAccount = operatorAccount;
        }

        public OperatorAccount OperatorAccount { get; }
    }

    /// <summary>
    /// An operator about to be added: a listener that sets CancelReason refuses it.
    /// </summary>
    public class OperatorAddingEventArgs : OperatorEventArgs
    {
        public OperatorAddingEventArgs(OperatorAccount operatorAccount)
            : base(operatorAccount)
        {
        }

        public string CancelReason { get; set; }
    }

    /// <summary>
    /// An operator about to be renamed to NewAccountName: a listener that sets CancelReason refuses it.
    /// </summary>
    public class OperatorChangingEventArgs : OperatorEventArgs
    {
        public OperatorChangingEventArgs(OperatorAccount operatorAccount, string newAccountName)
            : base(operatorAccount)
        {
            NewAccountName = newAccountName;
        }

        public string NewAccountName { get; }

        public string CancelReason { get; set; }
    }

    public class OperatorRemovingEventArgs : OperatorEventArgs
    {
        public OperatorRemovingEventArgs(OperatorAccount operatorAccount)
            : base(operatorAccount)
        {
        }
    }

    public class OperatorSelectingEventArgs : OperatorEventArgs
    {
        public OperatorSelectingEventArgs(OperatorAccount operatorAccount)
            : base(operatorAccount)
        {
        }
    }

    public delegate void OperatorEventHandler(object sender, OperatorEventArgs e);

    public delegate void OperatorAddingEventHandler(object sender, OperatorAddingEventArgs e);

    public delegate void OperatorChangingEventHandler(object sender, OperatorChangingEventArgs e);

    public delegate void OperatorRemovingEventHandler(object sender, OperatorRemovingEventArgs e);

    public delegate void OperatorSelectingEventHandler(object sender, OperatorSelectingEventArgs e);

    /// <summary>
    /// The host's service that tells the viewers what happens in its operator list: an operator
    /// is added, renamed (changed), removed or selected, each announced first (adding, changing,
    /// removing, selecting).
    /// </summary>
    public interface IOperatorViewerEvents
    {
        event OperatorAddingEventHandler OperatorAdding;
        event OperatorEventHandler OperatorAdded;
        event OperatorChangingEventHandler OperatorChanging;
        event OperatorEventHandler OperatorChanged;
        event OperatorRemovingEventHandler OperatorRemoving;
        event OperatorEventHandler OperatorRemoved;
        event OperatorSelectingEventHandler OperatorSelecting;
        event OperatorEventHandler OperatorSelected;
    }
}

namespace JalraVio.BIS.Configuration.Platform.Public.Transaction
{
}

namespace Bis.Lib.TransactionSupport.ClientTransaction
{
}

namespace DataDescription
{
}

namespace Bis.Configuration.Platform.Shared.Interface
{
    public static class PublicDeclares
    {
        public static readonly ConfiguratorID PlatformConfiguratorId = new ConfiguratorID();

        /// <summary>
        /// The navigation item of the operators.
        /// </summary>
        public static readonly Guid GUID_OperatorCompositeItem = new Guid("6c0f3b5e-2a41-4d8e-9b7a-3e5d1f0c8a24");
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
