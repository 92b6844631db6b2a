namespace Ixdalin.VideoSDK.BVIPLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event interface for class TranscoderSessions.
    /// </summary>
    [ComImport()]
    [Guid("DFC0FA38-907E-414E-B524-0EAE186FB41D")]
    [TypeIdentifier("DFC0FA38-907E-414E-B524-0EAE186FB41D", "Ixdalin.VideoSDK.BVIPLib._ITranscoderSessionsEvents_Event")]
    [ComEventInterface(typeof(_ITranscoderSessionsEvents), typeof(_ITranscoderSessionsEvents))]
    public interface _ITranscoderSessionsEvents_Event
    {
        /// <summary>
        /// Raised if transcoder availability has changed.
        /// </summary>
        event _ITranscoderSessionsEvents_AvailabilityChangedEventHandler AvailabilityChanged;
    }
}
