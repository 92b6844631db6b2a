/*
 * Declares the handler type that matches ProgressEvent (DispId 6): a BISProgressEventType value
 * followed by title and info strings, each marshaled as a BSTR.
 */
namespace ParaClientAXLib {
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DParaClientAXEvents_ProgressEventEventHandler(ParaClientAXLib.BISProgressEventType progressEventType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string progressTitle, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string progressInfo);
}
