namespace LogBusinessLayer
{
    /// <summary>
    /// The business layer of the event log.
    /// </summary>
    public interface IEventLogBL
    {
    }

    /// <summary>
    /// The event log business layer that LogBusinessFactory hands out.
    /// </summary>
    public class LogBusinessDocuments : IEventLogBL
    {
    }
}
