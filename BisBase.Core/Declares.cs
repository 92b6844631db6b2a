/*
 * Holds the platform's registry key path, the names of two reporting registry values, and a
 * log4net logger named after the assembly that contains this code.
 */
using log4net;
using System.Reflection;

namespace Bis.Core
{
    public static class BisDeclares
    {
        /// <summary>
        /// The platform's key under HKEY_LOCAL_MACHINE.
        /// </summary>
        public const string BisRegistryPlatformPath = "SOFTWARE\\Security Systems\\Platform";
    }

    public static class BISReportsDeclares
    {
        public const string BisRegistrySSRSSQLServerName = "SSRSSQLServerName";
        public const string BisRegistryReportingServicesServiceName = "ReportingServicesServiceName";
    }
}

namespace Bis.Core.Diagnostics
{
    public enum TraceLevel
    {
    }
}

namespace BisBase.Core
{
    /// <summary>
    /// Holds the logger that Logger.GetLogger hands out.
    /// </summary>
    internal sealed class Declares
    {
        /// <summary>
        /// GetExecutingAssembly here is the assembly holding this class, so every caller shares one
        /// logger under that assembly's name.
        /// </summary>
        internal static readonly ILog BISLog = LogManager.GetLogger(Assembly.GetExecutingAssembly().GetName().Name);
    }
}
