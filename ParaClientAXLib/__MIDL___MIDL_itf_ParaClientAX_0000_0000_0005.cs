/*
 * Defines codes for licensable features, numbered consecutively from LFNone = 0 to LFMultiBis = 7
 * and passed to native code as integers.
 */
namespace ParaClientAXLib {
    
    public enum __MIDL___MIDL_itf_ParaClientAX_0000_0000_0005 {
        
        LFNone = 0,
        
        LFAutomationEngine = 1,
        
        LFAccessEngine = 2,
        
        LFVideoEngine = 3,
        
        LFSecurityEngine = 4,
        
        LFDivisions = 5,
        
        LFBvmsConnectivity = 6,
        
        LFMultiBis = 7,
    }
}
