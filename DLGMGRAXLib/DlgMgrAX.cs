using System.Runtime.InteropServices;

namespace DLGMGRAXLib
{
    /// <summary>
    /// Coclass interface of the control: `new DlgMgrAX()` creates a DlgMgrAXClass.
    /// </summary>
    [ComImport]
    [Guid("BAE9A319-C0C7-41D8-A771-D70225C55FD6")]
    [CoClass(typeof(DlgMgrAXClass))]
    public interface DlgMgrAX : _DDlgMgrAX, _DDlgMgrAXEvents_Event
    {
    }

    /// <summary>
    /// Event dispinterface of the control; it declares no events (its sink has no methods).
    /// </summary>
    [ComImport]
    [Guid("B62F5AC2-58E4-4FAC-96AF-26EDC2760173")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _DDlgMgrAXEvents
    {
    }

    [ComEventInterface(typeof(_DDlgMgrAXEvents), typeof(_DDlgMgrAXEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DDlgMgrAXEvents_Event
    {
    }
}
