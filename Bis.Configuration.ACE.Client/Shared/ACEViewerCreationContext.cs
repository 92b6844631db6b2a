namespace Bis.Configuration.ACE.Shared
{
    /// <summary>
    /// What the host hands a new ACE viewer: the configurator it belongs to and the short name of
    /// its app item (its page in the rights tables).
    /// </summary>
    public class ACEViewerCreationContext
    {
        public ACEViewerCreationContext(ConfiguratorID configuratorId, string appItemShortName)
        {
            ConfiguratorId = configuratorId;
            AppItemShortName = appItemShortName;
        }

        public ConfiguratorID ConfiguratorId { get; }

        public string AppItemShortName { get; }
    }
}
