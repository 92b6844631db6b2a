/*
 * Declares the handler type for DivisionChanged, which receives the subsystemDSXml text as a
 * single BSTR string.
 */
namespace ParaClientAXLib {
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DParaClientAXEvents_DivisionChangedEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string subsystemDSXml);
}
