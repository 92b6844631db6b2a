using Bis.Core;

namespace LogCommon
{
    /// <summary>
    /// Writes trace lines through the program's logger.
    /// </summary>
    public static class LogTrace
    {
        public static void Trace(string text)
        {
            BisLogger.Instance.WriteNormal(text);
        }
    }
}
