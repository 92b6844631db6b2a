/*
 * Bridges COM connection-point events from an ActiveX event source to .NET subscriptions for seven
 * events. Each add accessor finds the connection point through Init on first use. It then creates
 * a fresh sink helper, advises it to get a cookie, stores the handler on that event's delegate
 * field and records the sink in a list shared by all events. Each remove accessor finds the first
 * sink whose delegate for that event equals the handler and unadvises its cookie; when that was
 * the only sink, it releases the connection point and drops the list so the next add starts over.
 * All accessors lock on the instance, so the connection point and sink list change under one
 * monitor.
 */
namespace ParaClientAXLib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class _DParaClientAXEvents_EventProvider : _DParaClientAXEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and read only by Init; it is not cleared when the connection
        /// point is released, so Init can run again later.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per successful add across all seven events, in subscription order;
        /// it is null before the first add and again after the last sink is removed, changing
        /// together with m_ConnectionPoint.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add and after the last removal; every Advise and Unadvise goes
        /// through it, so add calls Init whenever it is null.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        #region Events

        /// <summary>
        /// Each event below follows this same add/remove shape and differs only in which delegate
        /// field of the sink helper it fills and compares.
        /// </summary>
        public event _DParaClientAXEvents_DivisionChangedEventHandler DivisionChanged
        {
            add
            {
                // Locking the instance makes lazy Init, Advise and the list update one step, so
                // two concurrent adds cannot both run Init or interleave list changes.
                Monitor.Enter(this);
                try
                {
                    // The first subscriber of any event triggers the lookup; for example, adding
                    // DivisionChanged then ServerCreated calls Init once, and both sinks share the
                    // one connection point.
                    if (m_ConnectionPoint == null)
                        Init();
                    // A separate sink is created for each handler, so three adds make three sinks
                    // with three cookies, even when all three are for the same event.
                    _DParaClientAXEvents_SinkHelper oSink = new _DParaClientAXEvents_SinkHelper();
                    int cookie = 0;
                    // Advise registers the sink with the COM source and returns the cookie that
                    // identifies this registration; if it throws, the sink is never added to the
                    // list.
                    m_ConnectionPoint.Advise(oSink, out cookie);
                    // The cookie is kept on the sink because remove needs it for Unadvise.
                    oSink.m_dwCookie = cookie;
                    oSink.m_DivisionChangedDelegate = value;
                    // Recording the sink is what lets remove find it by delegate later.
                    m_aEventSinkHelpers.Add(oSink);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }

            // Removes only one subscription per call, so a handler added twice needs two removes.
            remove
            {
                Monitor.Enter(this);
                try
                {
                    // A null list means nothing is subscribed, either because no add has happened
                    // or because everything was removed, so removal does nothing.
                    if (m_aEventSinkHelpers != null)
                    {
                        int cnt = m_aEventSinkHelpers.Count;
                        // cnt is the count before removal; the loop breaks right after a removal,
                        // so the shrinking list is never indexed past its end.
                        for (int i = 0; i < cnt; i++)
                        {
                            _DParaClientAXEvents_SinkHelper oSink = (_DParaClientAXEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Delegate Equals compares target and method, so an equal delegate
                            // built from the same handler matches. Sinks created for other events
                            // have null here and are skipped, and the first match in list order
                            // wins.
                            if ((oSink.m_DivisionChangedDelegate != null) && (oSink.m_DivisionChangedDelegate.Equals(value)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                // Unadvise with the stored cookie stops the COM source from
                                // calling this sink.
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

                                // A cnt of 1 means this was the last sink of any event. For
                                // example, with DivisionChanged and ProgressEvent both subscribed,
                                // removing one sees cnt of 2 and keeps the connection; removing
                                // the other then sees 1 and releases it.
                                if (cnt == 1)
                                {
                                    // Drops the runtime callable wrapper's reference to the
                                    // connection point after its last Unadvise.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    // Nulling both fields returns the provider to its starting
                                    // state, so a later add goes through Init again.
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Stop after the first match so only one subscription is removed.
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern as DivisionChanged, with the handler stored in and matched against
        /// m_ServerDeletedDelegate.
        /// </summary>
        public event _DParaClientAXEvents_ServerDeletedEventHandler ServerDeleted
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    _DParaClientAXEvents_SinkHelper oSink = new _DParaClientAXEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(oSink, out cookie);
                    oSink.m_dwCookie = cookie;
                    oSink.m_ServerDeletedDelegate = value;
                    m_aEventSinkHelpers.Add(oSink);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }

            remove
            {
                Monitor.Enter(this);
                try
                {
                    // The list is shared, so this scans sinks of every event and matches only on
                    // the ServerDeleted field.
                    if (m_aEventSinkHelpers != null)
                    {
                        int cnt = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < cnt; i++)
                        {
                            _DParaClientAXEvents_SinkHelper oSink = (_DParaClientAXEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if ((oSink.m_ServerDeletedDelegate != null) && (oSink.m_ServerDeletedDelegate.Equals(value)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

                                // Release depends on the total sink count across events, not on
                                // how many ServerDeleted subscribers remain.
                                if (cnt == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern, using m_ServerChangedDelegate.
        /// </summary>
        public event _DParaClientAXEvents_ServerChangedEventHandler ServerChanged
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    _DParaClientAXEvents_SinkHelper oSink = new _DParaClientAXEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(oSink, out cookie);
                    oSink.m_dwCookie = cookie;
                    oSink.m_ServerChangedDelegate = value;
                    // Added to the same list as sinks of every other event, so it counts toward
                    // keeping the connection point alive.
                    m_aEventSinkHelpers.Add(oSink);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }

            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int cnt = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < cnt; i++)
                        {
                            _DParaClientAXEvents_SinkHelper oSink = (_DParaClientAXEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if ((oSink.m_ServerChangedDelegate != null) && (oSink.m_ServerChangedDelegate.Equals(value)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

                                if (cnt == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern, using m_LicenseChangedDelegate.
        /// </summary>
        public event _DParaClientAXEvents_LicenseChangedEventHandler LicenseChanged
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    _DParaClientAXEvents_SinkHelper oSink = new _DParaClientAXEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(oSink, out cookie);
                    oSink.m_dwCookie = cookie;
                    oSink.m_LicenseChangedDelegate = value;
                    m_aEventSinkHelpers.Add(oSink);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }

            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int cnt = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < cnt; i++)
                        {
                            _DParaClientAXEvents_SinkHelper oSink = (_DParaClientAXEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if ((oSink.m_LicenseChangedDelegate != null) && (oSink.m_LicenseChangedDelegate.Equals(value)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

                                if (cnt == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern, using m_ServerCreatedDelegate.
        /// </summary>
        public event _DParaClientAXEvents_ServerCreatedEventHandler ServerCreated
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    _DParaClientAXEvents_SinkHelper oSink = new _DParaClientAXEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(oSink, out cookie);
                    oSink.m_dwCookie = cookie;
                    oSink.m_ServerCreatedDelegate = value;
                    m_aEventSinkHelpers.Add(oSink);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }

            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int cnt = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < cnt; i++)
                        {
                            _DParaClientAXEvents_SinkHelper oSink = (_DParaClientAXEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if ((oSink.m_ServerCreatedDelegate != null) && (oSink.m_ServerCreatedDelegate.Equals(value)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

                                if (cnt == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern, using m_ProgressEventDelegate.
        /// </summary>
        public event _DParaClientAXEvents_ProgressEventEventHandler ProgressEvent
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    _DParaClientAXEvents_SinkHelper oSink = new _DParaClientAXEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(oSink, out cookie);
                    oSink.m_dwCookie = cookie;
                    oSink.m_ProgressEventDelegate = value;
                    m_aEventSinkHelpers.Add(oSink);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }

            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int cnt = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < cnt; i++)
                        {
                            _DParaClientAXEvents_SinkHelper oSink = (_DParaClientAXEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if ((oSink.m_ProgressEventDelegate != null) && (oSink.m_ProgressEventDelegate.Equals(value)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

                                if (cnt == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern, using m_AuditResultEventDelegate.
        /// </summary>
        public event _DParaClientAXEvents_AuditResultEventEventHandler AuditResultEvent
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    _DParaClientAXEvents_SinkHelper oSink = new _DParaClientAXEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(oSink, out cookie);
                    oSink.m_dwCookie = cookie;
                    oSink.m_AuditResultEventDelegate = value;
                    m_aEventSinkHelpers.Add(oSink);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }

            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int cnt = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < cnt; i++)
                        {
                            _DParaClientAXEvents_SinkHelper oSink = (_DParaClientAXEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if ((oSink.m_AuditResultEventDelegate != null) && (oSink.m_AuditResultEventDelegate.Equals(value)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

                                if (cnt == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }
        #endregion

        /// <summary>
        /// Takes the COM event source object; the cast throws InvalidCastException at construction
        /// if the object does not expose IConnectionPointContainer. No connection is made here;
        /// that waits for the first add.
        /// </summary>
        public _DParaClientAXEvents_EventProvider(Object connectionContainer)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)connectionContainer;
        }

        /// <summary>
        /// Called only from add accessors, under the instance lock, and only when m_ConnectionPoint
        /// is null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint icp = null;
            // Interface identifier of the event interface whose connection point is requested,
            // built from its sixteen bytes.
            Guid g = new Guid(new byte[] { 151, 105, 141, 37, 9, 245, 37, 74, 139, 235, 14, 235, 141, 38, 138, 41 });
            // If FindConnectionPoint throws, neither field below is assigned, so m_ConnectionPoint
            // stays null and the next add retries the lookup.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out icp);
            m_ConnectionPoint = (IConnectionPoint)icp;
            // A fresh list is created with each new connection point, so the two are always set up
            // together.
            m_aEventSinkHelpers = new ArrayList();
        }

        public void Dispose()
        {
            // Cleanup runs first; GC.SuppressFinalize then tells the runtime not to call a
            // finalizer for this instance.
            Cleanup();
            GC.SuppressFinalize(this);
        }
    }
}
