namespace ParaClientAXLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of the control: `new ParaClientAX()` creates a ParaClientAXClass.
    /// </summary>
    [ComImport, Guid("1FEA92D9-930A-4AB8-B724-FAAAAC6CBECE"), CoClass(typeof(ParaClientAXClass))]
    public interface ParaClientAX : _DParaClientAX, _DParaClientAXEvents_Event
    {
    }

    /// <summary>
    /// The control's events as .NET events; _DParaClientAXEvents_EventProvider connects them to
    /// the control's connection point.
    /// </summary>
    [ComEventInterface(typeof(_DParaClientAXEvents), typeof(_DParaClientAXEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _DParaClientAXEvents_Event
    {
        event _DParaClientAXEvents_DivisionChangedEventHandler DivisionChanged;
        event _DParaClientAXEvents_ServerDeletedEventHandler ServerDeleted;
        event _DParaClientAXEvents_ServerChangedEventHandler ServerChanged;
        event _DParaClientAXEvents_LicenseChangedEventHandler LicenseChanged;
        event _DParaClientAXEvents_ServerCreatedEventHandler ServerCreated;
        event _DParaClientAXEvents_ProgressEventEventHandler ProgressEvent;
        event _DParaClientAXEvents_AuditResultEventEventHandler AuditResultEvent;
    }
}
