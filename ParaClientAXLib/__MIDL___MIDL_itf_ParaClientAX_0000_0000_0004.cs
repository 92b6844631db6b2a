/*
 * Defines two codes, SFPNone = 0 and SFPUserFile = 1, which are exchanged as integers.
 */
namespace ParaClientAXLib {
    
    public enum __MIDL___MIDL_itf_ParaClientAX_0000_0000_0004 {
        
        SFPNone = 0,
        
        SFPUserFile = 1,
    }
}
