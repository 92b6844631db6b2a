namespace OpcServerFramework
{
    /// <summary>
    /// The state an event reports for its source.
    /// </summary>
    public enum BisState
    {
    }
}
