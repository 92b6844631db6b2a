/*
 * Defines integer codes for kinds of system folder, from SFNone = 0 to
 * SFCustomerConfigurationFolder = 5, which cross to native code unchanged.
 */
namespace ParaClientAXLib {
    
    public enum __MIDL___MIDL_itf_ParaClientAX_0000_0000_0003 {
        
        SFNone = 0,
        
        SFOPCServerConfigTemplates = 1,
        
        SFInstallationFolder = 2,
        
        SFRuntimeConfiguration = 3,
        
        SFCustomerConfigurationTemplates = 4,
        
        SFCustomerConfigurationFolder = 5,
    }
}
