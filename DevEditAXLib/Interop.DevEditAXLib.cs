/*
 * Hooks events on a COM object through its connection-point container: the constructor only stores
 * the container, Init finds the connection point for one event interface and starts an empty list
 * of sink helpers, and Dispose runs Cleanup before suppressing finalization.
 */
namespace DevEditAXLib
{
    internal sealed partial class _DDevEditAXEvents_EventProvider : _DDevEditAXEvents_Event, System.IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pcpOut;
            // This GUID names the event interface whose connection point is requested.
            System.Guid guid = new System.Guid(new byte[] { 20, 135, 26, 201, 3, 49, 175, 76, 131, 64, 217, 96, 57, 197, 49, 181 });
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out pcpOut);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pcpOut;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        public _DDevEditAXEvents_EventProvider( object RCWObj )
        {
            // The cast throws InvalidCastException if the object lacks IConnectionPointContainer.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWObj;
        }
        public void Dispose()
        {
            Cleanup();
            System.GC.SuppressFinalize(this);
        }
    }
}
