namespace Bis.Configuration.Platform.DataDescription
{
    /// <summary>
    /// A viewer whose changes other configurators of the platform take up: the host asks it for
    /// its changes before they are saved. A null message means there is nothing to hand on.
    /// </summary>
    public interface IPublicDataProvider
    {
        DataChangeMessage GetChanges();
    }

    /// <summary>
    /// Changes a configurator hands to the platform.
    /// </summary>
    public abstract class DataChangeMessage
    {
        protected DataChangeMessage(ConfiguratorID configuratorId)
        {
            ConfiguratorId = configuratorId;
        }

        public ConfiguratorID ConfiguratorId { get; }
    }

    /// <summary>
    /// The devices a configurator added, changed or deleted; the row states of Devices tell which.
    /// </summary>
    public class DeviceChangesMessage : DataChangeMessage
    {
        public DeviceChangesMessage(ConfiguratorID configuratorId, DeviceDataset devices)
            : base(configuratorId)
        {
            Devices = devices;
        }

        public DeviceDataset Devices { get; }
    }
}
