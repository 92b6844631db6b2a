namespace DevEditAXLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of the control: `new DevEditAX()` creates a DevEditAXClass.
    /// </summary>
    [ComImport, Guid("108B8783-49EF-46DB-9375-4C21E2E5A0B6"), CoClass(typeof(DevEditAXClass))]
    public interface DevEditAX : _DDevEditAX, _DDevEditAXEvents_Event
    {
    }

    /// <summary>
    /// Event dispinterface of the control; it declares no events (its sink has no methods).
    /// </summary>
    [ComImport, Guid("C91A8714-3103-4CAF-8340-D96039C531B5"), InterfaceType((short) 2), TypeLibType((short) 0x1000)]
    public interface _DDevEditAXEvents
    {
    }

    [ComEventInterface(typeof(_DDevEditAXEvents), typeof(_DDevEditAXEvents_EventProvider)), TypeLibType((short) 0x10), ComVisible(false)]
    public interface _DDevEditAXEvents_Event
    {
    }

    /// <summary>
    /// Coclass interface of the detector list that GetDetectors returns.
    /// </summary>
    [ComImport, Guid("7E0BC2D0-D084-45A4-A1A4-48CF01E889A6"), CoClass(typeof(DetectorsClass))]
    public interface Detectors : IDetectors
    {
    }

    /// <summary>
    /// One detector of the editor, with the change flags of the current edit.
    /// </summary>
    public interface IDetector
    {
        bool New { get; }
        bool Modified { get; }
        bool Deleted { get; }
        string Family { get; }
        string Type { get; }
        string DeviceId { get; }
        string DisplayName { get; }
        string Description { get; }
        string ParentDeviceId { get; }
    }

    public interface Detector : IDetector
    {
    }
}
