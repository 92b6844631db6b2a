/*
 * Links a COM event source to .NET events: the constructor keeps the source's connection-point
 * container, Init finds one connection point on it by a fixed interface ID, and Dispose runs
 * Cleanup.
 */
namespace DLGMGRAXLib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class _DDlgMgrAXEvents_EventProvider : 
        _DDlgMgrAXEvents_Event, 
        IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
        private void Init()
        {
            IConnectionPoint point = null;
            Guid gUID = new Guid(new byte[] { 
                0xc2, 90, 0x2f, 0xb6, 0xe4, 0x58, 0xac, 0x4f, 150, 0xaf, 0x26, 0xed, 0xc2, 0x76, 1, 0x73
             });
            // Relies on the container stored by the constructor, so Init must run after
            // construction.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref gUID, out point);
            this.m_ConnectionPoint = (IConnectionPoint)point;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public _DDlgMgrAXEvents_EventProvider(object RCWOfSource)
        {
            // The cast throws InvalidCastException if the source lacks IConnectionPointContainer.
            this.m_ConnectionPointContainer = (IConnectionPointContainer)RCWOfSource;
        }

        public void Dispose()
        {
            this.Cleanup();
            GC.SuppressFinalize(this);
        }
    }
}
