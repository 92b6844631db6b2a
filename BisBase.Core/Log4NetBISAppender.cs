using Bis.Core;
using log4net.Appender;
using log4net.Core;

namespace BisBase.Core
{
    /// <summary>
    /// Log4Net Appender for BIS. Because BIS was wrote bofore the BisLogger, 
    /// this appender allows us to use BisLogger with log4net
    /// </summary>
    public class Log4NetBISAppender : AppenderSkeleton
    {
        protected override void Append(LoggingEvent loggingEvent)
        {
            // Debug events are dropped. Fatal and Error map to WriteError, Warn to WriteWarning,
            // and every other level goes to WriteNormal.
            Level level = loggingEvent.Level;

            // Exclude the debug level
            if (level != (Level.Debug))
            {
                // Rendering happens only after the Debug check, so dropped events are never
                // formatted.
                string msg = RenderLoggingEvent(loggingEvent);

                if (level == Level.Fatal || level == Level.Error)
                {
                    BisLogger.Instance.WriteError(msg);
                }
                else if (level == Level.Warn)
                {
                    BisLogger.Instance.WriteWarning(msg);
                }
                else
                {
                    BisLogger.Instance.WriteNormal(msg);
                }
            }
        }
    }
}
