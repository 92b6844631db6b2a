using System;
using System.IO;
using System.Reflection;

namespace Bis.Core
{
    /// <summary>
    /// The program's own logger. Each line goes, with its time and kind, to the log file that
    /// SimpleLogger keeps; text given with no arguments is written as it is, braces and all.
    /// </summary>
    public class BisLogger
    {
        public static readonly BisLogger Instance = new BisLogger();

        /// <summary>
        /// Names the log file (an empty name keeps the program's name) and turns logging on or off.
        /// The .NET Core flag changes nothing for this net48 program.
        /// </summary>
        public void SetSimpleLoggerInfo(string loggerName, bool enabled, bool isNetCore)
        {
            SimpleLogger.Instance.SetInfo(loggerName, enabled);
        }

        public void WriteNormal(string format, params object[] args)
        {
            SimpleLogger.Instance.Write("Normal", Format(format, args));
        }

        public void WriteWarning(string format, params object[] args)
        {
            SimpleLogger.Instance.Write("Warning", Format(format, args));
        }

        public void WriteError(string format, params object[] args)
        {
            SimpleLogger.Instance.Write("Error", Format(format, args));
        }

        /// <summary>
        /// Closes the log file; the next line written opens it again.
        /// </summary>
        public void CloseDebugger()
        {
            SimpleLogger.Instance.Close();
        }

        private static string Format(string format, object[] args)
        {
            return args == null || args.Length == 0 ? format : string.Format(format, args);
        }
    }

    /// <summary>
    /// Writes log lines to Logs\&lt;name&gt;.log beside the program, appending to what is there.
    /// </summary>
    public class SimpleLogger
    {
        private static readonly string DefaultName = (Assembly.GetEntryAssembly() ?? typeof(SimpleLogger).Assembly).GetName().Name;

        // After DefaultName, which the new instance reads.
        public static readonly SimpleLogger Instance = new SimpleLogger();

        private readonly object sync = new object();
        private string name = DefaultName;
        private bool enabled = true;
        private StreamWriter writer;

        public void WriteNormal(string text)
        {
            Write("Normal", text);
        }

        internal void SetInfo(string loggerName, bool enabled)
        {
            lock (sync)
            {
                Close();
                name = string.IsNullOrEmpty(loggerName) ? DefaultName : loggerName;
                this.enabled = enabled;
            }
        }

        internal void Write(string kind, string text)
        {
            lock (sync)
            {
                if (!enabled)
                {
                    return;
                }
                if (writer == null)
                {
                    string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
                    Directory.CreateDirectory(folder);
                    // Other programs may write to the same log at the same time.
                    FileStream file = new FileStream(Path.Combine(folder, name + ".log"), FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                    writer = new StreamWriter(file) { AutoFlush = true };
                }
                writer.WriteLine("{0:yyyy-MM-dd HH:mm:ss.fff} {1,-7} {2}", DateTime.Now, kind, text);
            }
        }

        internal void Close()
        {
            lock (sync)
            {
                if (writer != null)
                {
                    writer.Dispose();
                    writer = null;
                }
            }
        }
    }
}
