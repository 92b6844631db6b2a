/*
 * Declares the handler type for ServerCreated, which receives the new server's name as a BSTR.
 */
namespace ParaClientAXLib {
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DParaClientAXEvents_ServerCreatedEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string newServerName);
}
