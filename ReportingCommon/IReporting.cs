namespace ReportingCommon
{
    /// <summary>
    /// A report server, as ReportingFactory hands it out: it publishes report definitions (.rdl).
    /// </summary>
    public interface IReporting
    {
        /// <summary>
        /// Publishes the definition under folder/name, in place of one of that name; false when the
        /// server refuses it.
        /// </summary>
        bool InstallReport(string folder, string name, string definition);
    }
}
