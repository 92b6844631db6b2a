/*
 * Declares the handler type for ServerDeleted, which receives the deleted server's name as a BSTR.
 */
namespace ParaClientAXLib {
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DParaClientAXEvents_ServerDeletedEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string deletedServerName);
}
