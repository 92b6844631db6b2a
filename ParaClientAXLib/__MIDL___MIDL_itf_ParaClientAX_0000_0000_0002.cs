/*
 * Defines fixed integer codes, one for each configuration area such as states, schedules,
 * operators and workstations. The numbers form part of the binary contract with native code, so
 * renumbering a member changes what the native side receives. Value 6 has no member, so casting 6
 * to this enum produces an unnamed value rather than an error.
 */
namespace ParaClientAXLib {
    
    public enum __MIDL___MIDL_itf_ParaClientAX_0000_0000_0002 {
        
        CATNone = 0,
        
        CATDongle = 1,
        
        CATServerStructure = 2,
        
        CATStates = 3,
        
        CATLocationTree = 4,
        
        CATConnections = 5,
        
        CATFreeLists = 7,
        
        CATDetectorPlacement = 8,
        
        CATAlarmPrint = 9,
        
        CATProtocolPrint = 10,
        
        CATSchedules = 11,
        
        CATEventLog = 12,
        
        CATUserRoles = 13,
        
        CATOperators = 14,
        
        CATCounters = 15,
        
        CATInformation = 16,
        
        CATVirtualDevice = 17,
        
        CATDivisions = 18,
        
        CATDetectorTypes = 19,
        
        CATAssociations = 20,
        
        CATConfig9000ViewPanels = 21,
        
        CATConfig9000ImportData = 22,
        
        CATConfig9000ExportData = 23,
        
        CATConfig9000PanelGroupsView = 24,
        
        CATConfig9000PanelGroupsChange = 25,
        
        CATConfig9000SkedsView = 26,
        
        CATConfig9000SkedsChange = 27,
        
        CATConfig9000UsersView = 28,
        
        CATConfig9000UsersChange = 29,
        
        CATAuditTrail = 30,
        
        CATActiveDirectory = 31,
        
        CATWorkstations = 32,
    }
}
