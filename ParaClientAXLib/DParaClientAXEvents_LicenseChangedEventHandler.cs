/*
 * Declares the handler type for LicenseChanged, which takes no arguments at all.
 */
namespace ParaClientAXLib {
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DParaClientAXEvents_LicenseChangedEventHandler();
}
