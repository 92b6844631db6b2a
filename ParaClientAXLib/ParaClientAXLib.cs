/*
 * Receives COM event calls through the _DParaClientAXEvents interface and passes them to managed
 * delegates, and declares the integer enumerations used alongside it. Each event method on the
 * sink helper checks its own delegate field and, when one is set, calls it with the same
 * arguments. With no delegate set, the event is dropped silently. The delegate fields and the
 * cookie are public, so the code that sets up the sink assigns and reads them directly.
 */
namespace ParaClientAXLib {
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// ClassInterfaceType.None generates no class interface, so COM sees the object only through the
  /// event interface it implements; FHidden hides the type from type-library browsers.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
  public sealed class _DParaClientAXEvents_SinkHelper : _DParaClientAXEvents {

    /// <summary>
    /// There is one delegate per event, and each may be null; assigning a field replaces any
    /// earlier handler unless the caller combines delegates itself.
    /// </summary>
    public _DParaClientAXEvents_DivisionChangedEventHandler m_DivisionChangedDelegate;
    public _DParaClientAXEvents_ServerDeletedEventHandler m_ServerDeletedDelegate;
    public _DParaClientAXEvents_ServerChangedEventHandler m_ServerChangedDelegate;
    public _DParaClientAXEvents_LicenseChangedEventHandler m_LicenseChangedDelegate;
    public _DParaClientAXEvents_ServerCreatedEventHandler m_ServerCreatedDelegate;
    public _DParaClientAXEvents_ProgressEventEventHandler m_ProgressEventDelegate;
    public _DParaClientAXEvents_AuditResultEventEventHandler m_AuditResultEventDelegate;

    /// <summary>
    /// The constructor sets this to zero, and nothing else in this class reads or changes it.
    /// </summary>
    public int m_dwCookie;
    public void DivisionChanged (System.String division)
    {
      if (m_DivisionChangedDelegate != null)
      {
        m_DivisionChangedDelegate(division);
        return;
      }
    }
    public void ServerDeleted (System.String server)
    {
      if (m_ServerDeletedDelegate != null)
      {
        m_ServerDeletedDelegate(server);
        return;
      }
    }
    public void ServerChanged (System.String server, System.String value)
    {
      if (m_ServerChangedDelegate != null)
      {
        m_ServerChangedDelegate(server, value);
        return;
      }
    }
    public void LicenseChanged ()
    {
      if (m_LicenseChangedDelegate != null)
      {
        m_LicenseChangedDelegate();
        return;
      }
    }
    public void ServerCreated (System.String server)
    {
      if (m_ServerCreatedDelegate != null)
      {
        m_ServerCreatedDelegate(server);
        return;
      }
    }
    /// <summary>
    /// The arguments pass through unchanged; type is not range-checked, so a value such as 3
    /// (progressStepIt) or an unnamed integer reaches the handler as is.
    /// </summary>
    public void ProgressEvent (ParaClientAXLib.BISProgressEventType type, System.String title, System.String message)
    {
      if (m_ProgressEventDelegate != null)
      {
        m_ProgressEventDelegate(type, title, message);
        return;
      }
    }
    public void AuditResultEvent (System.String result)
    {
      if (m_AuditResultEventDelegate != null)
      {
        m_AuditResultEventDelegate(result);
        return;
      }
    }

    /// <summary>
    /// Being internal, only code in this assembly can create a sink; every delegate starts unset,
    /// so events that arrive before handlers are assigned are ignored.
    /// </summary>
    internal _DParaClientAXEvents_SinkHelper () {
      m_dwCookie = 0;
      m_DivisionChangedDelegate = null;
      m_ServerDeletedDelegate = null;
      m_ServerChangedDelegate = null;
      m_LicenseChangedDelegate = null;
      m_ServerCreatedDelegate = null;
      m_ProgressEventDelegate = null;
      m_AuditResultEventDelegate = null;
    }
  }

  /// <summary>
  /// Values start at 1, so a zero or default value matches no named member.
  /// </summary>
  public enum BISProgressEventType : int {
    progressStart = 1,
    progressEnd = 2,
    progressStepIt = 3,
    progressHide = 4,
    progressShow = 5
  }

  /// <summary>
  /// The numbers are explicit, so reordering members does not change them; 6 is skipped between
  /// CATConnections and CATFreeLists, so casting 6 gives an unnamed value.
  /// </summary>
  public enum EConfigurationAuthorizationType : int {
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
    CATWorkstations = 32
  }

  public enum ELicenseFeature : int {
    LFNone = 0,
    LFAutomationEngine = 1,
    LFAccessEngine = 2,
    LFVideoEngine = 3,
    LFSecurityEngine = 4,
    LFDivisions = 5,
    LFBvmsConnectivity = 6,
    LFMultiBis = 7
  }

  public enum EQuantityFeature : int {
    QFNone = 0,
    QFDivisions = 1,
    QFOwnDetectorPoints = 2,
    QF3rdPartyDetectoryPoints = 3,
    QFNumberOfOPCServers = 4,
    QFNumberOfPanelsOnD6600Receivers = 5,
    QFNumberOfGSeriesPanels = 6,
    QFNumberOfVIE_Cameras = 7
  }

  /// <summary>
  /// Zero is the "none" member here, as in the other enumerations in this namespace.
  /// </summary>
  public enum ESystemFilePath : int {
    SFPNone = 0,
    SFPUserFile = 1
  }

  public enum ESystemFolder : int {
    SFNone = 0,
    SFOPCServerConfigTemplates = 1,
    SFInstallationFolder = 2,
    SFRuntimeConfiguration = 3,
    SFCustomerConfigurationTemplates = 4,
    SFCustomerConfigurationFolder = 5
  }
}
