namespace DLGMGRAXLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;

    /// <summary>
    /// The finalizer half of the event provider: Dispose and the finalizer both unadvise every sink
    /// and release the connection point.
    /// </summary>
    internal sealed partial class _DDlgMgrAXEvents_EventProvider
    {
        ~_DDlgMgrAXEvents_EventProvider()
        {
            Cleanup();
        }

        private void Cleanup()
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (_DDlgMgrAXEvents_SinkHelper oSink in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            catch (Exception)
            {
                // The control may be gone already; a finalizer must not throw.
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }
}
