/*
 * Declares the handler type for the AuditResultEvent event, which receives one audit result string
 * marshaled as a BSTR.
 */
namespace ParaClientAXLib {
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DParaClientAXEvents_AuditResultEventEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string auditResult);
}
