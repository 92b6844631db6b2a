using System;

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
