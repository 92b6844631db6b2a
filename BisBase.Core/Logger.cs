using log4net;

namespace BisBase.Core
{
    /// <summary>
    /// The central logger class for .NET integration. Logger instances (be it debug, info or error loggers) are retrieved here. This is a wrapper of the BisLogger class
    /// that logs the messages using log4net
    /// </summary>
    public class Logger
    {
        /// <summary>
        /// Configures and gets the logger instance
        /// </summary>
        /// <param name="LoggerName"> Name of the logger </param>
        /// <param name="IsNetCore"> Called from netcore </param>
        /// <returns>A log4net logger</returns>
        public static ILog GetLogger(string LoggerName, bool IsNetCore = false)
        {
            // The name only configures BisLogger. The returned logger is always Declares.BISLog,
            // whatever name is passed.
            Bis.Core.BisLogger.Instance.SetSimpleLoggerInfo(LoggerName, true, IsNetCore);
            return Declares.BISLog;
        }
        public static ILog GetLogger()
        {
            // The parameterless overload passes an empty name and the default IsNetCore of false.
            return GetLogger(string.Empty);
        }
    }
}
