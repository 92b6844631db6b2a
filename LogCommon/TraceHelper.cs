/*
 * Times a block from construction to disposal, then writes the method name and elapsed time
 * through LogTrace.Trace.
 */
using System;
using System.Diagnostics;

namespace LogCommon
{
    //Use in iniusings{}
    public class TraceHelper : IDisposable
    {
        private readonly Stopwatch _stopwatch;
        private readonly string _methodName;

        public TraceHelper(string methodName)
        {
            _methodName = methodName;
            _stopwatch = new Stopwatch();
            _stopwatch.Start();
        }

        public void Dispose()
        {
            _stopwatch.Stop();
            // Elapsed is a TimeSpan, so it prints in its default form, such as 00:00:01.5000000.
            LogTrace.Trace(String.Format("Method: {0} - Time: {1}", _methodName, _stopwatch.Elapsed));
        }
    }

}
