/*
 * Logging helpers that write messages to the shared SimpleLogger and to System.Diagnostics.Trace,
 * with variants for errors and for whole exception chains.
 */
using System;

namespace DatabaseInstallDll
{
    internal class TraceHelper
    {
        public static void WriteLine(String format, params object[] args)
        {
            // Formats only when arguments are given, so already formatted text containing braces
            // is written unchanged.
            String message = args.Length == 0 ? format : String.Format(format, args);
            Bis.Core.SimpleLogger.Instance.WriteNormal(message);
            System.Diagnostics.Trace.WriteLine(message);
        }

        public static void WriteLineToConsole(String format, params object[] args)
        {
            // Goes to Trace only, not to SimpleLogger.
            String message = String.Format(format, args);
            System.Diagnostics.Trace.WriteLine(message);
        }

        public static void WriteError(String format, params object[] args)
        {
            String message = String.Format(format, args);
            // The text is already formatted here; WriteLine, given no arguments, writes it as it is.
            message = String.Format("ERROR: {0}", message);
            WriteLine(message);
        }

        /// <summary>
        /// Joins the message of the exception and of each inner exception, one per line, e.g. outer
        /// then inner for a two-level chain.
        /// </summary>
        public static String GenerateExcInfo(Exception ex)
        {
            String info = ex.Message;
            for (; ex.InnerException != null; ex = ex.InnerException)
            {
                info = info + Environment.NewLine + ex.InnerException.Message;
            }
            return info;
        }

        public static void Write(Exception x)
        {
            // Locking on the type keeps the lines of concurrent exception dumps from interleaving
            // with each other.
            lock (typeof(TraceHelper))
            {
                WriteLine("--- Exception ---");
                WriteLine("Message:");
                WriteLine(GenerateExcInfo(x));
                WriteLine("Source:");
                WriteLine(x.Source);
                WriteLine("StackTrace:");
                WriteLine(x.StackTrace);
            }
        }
    }
}
