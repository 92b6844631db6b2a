/*
 * Declares the managed face of a COM control, so .NET code can create it and call it like an
 * ordinary class. The runtime forwards every method to the native object through the interfaces
 * the class implements. Each bool result and each ref string error message come back from that
 * native object. Declaration order here does not set the dispatch order, because each member is
 * reached through its interface and identified by its DispId. The seven events reach .NET handlers
 * through the COM connection point that the source interface names.
 */
namespace ParaClientAXLib
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because of ComImport and the Guid, writing new ParaClientAXClass() makes the runtime create
    /// the registered COM class with that CLSID rather than run managed code.
    /// ClassInterfaceType.None means no extra class interface is generated, so callers use the
    /// implemented interfaces. The ComSourceInterfaces string is a list of source interface names,
    /// each ending in a null character. It has a second null at the end, so here it holds exactly
    /// one name.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), Guid("B7B5BE5A-2575-469A-BBA3-2A2BF53941F5"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("ParaClientAXLib._DParaClientAXEvents\0\0")]
    public class ParaClientAXClass : _DParaClientAX, ParaClientAX, _DParaClientAXEvents_Event
    {
        /// <summary>
        /// The native side hands back a raw IUnknown, which arrives as a runtime callable wrapper
        /// typed as object. Casting it to a COM interface makes the runtime call QueryInterface,
        /// and the cast fails if the object does not support that interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object GetDOM();
        /// <summary>
        /// The three ref parameters carry values in and out. The strings travel as BSTRs, and the
        /// DateTime is converted to and from an OLE Automation DATE. If the method fails, the
        /// caller should not assume that the outputs were changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        public virtual extern bool GetNewConfigDesc([MarshalAs(UnmanagedType.BStr)] ref string name, [MarshalAs(UnmanagedType.BStr)] ref string path, ref DateTime lastModified);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        public virtual extern bool GetExistingConfigDesc([MarshalAs(UnmanagedType.BStr)] ref string name, [MarshalAs(UnmanagedType.BStr)] ref string path, ref DateTime lastModified);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        public virtual extern bool GetCurrentConfigDesc([MarshalAs(UnmanagedType.BStr)] ref string name, [MarshalAs(UnmanagedType.BStr)] ref string path, ref DateTime lastModified);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        public virtual extern bool IsCurrentConfigDescAvailable();
        /// <summary>
        /// The credentials and config identifiers are passed in only. The error text comes back
        /// through the ref BSTR, so a caller can read why a false result happened. Pass a non-null
        /// string if the value will be read afterwards.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Authenticate([MarshalAs(UnmanagedType.BStr)] string userName, [MarshalAs(UnmanagedType.BStr)] string password, [MarshalAs(UnmanagedType.BStr)] string configName, [MarshalAs(UnmanagedType.BStr)] string configPath, [MarshalAs(UnmanagedType.BStr)] ref string errorMessage);
        [DispId(17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool UnloadConfig();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(18)]
        public virtual extern bool ReloadConfig([MarshalAs(UnmanagedType.BStr)] ref string errorMessage);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(19)]
        public virtual extern bool SaveConfig([MarshalAs(UnmanagedType.BStr)] ref string errorMessage);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)]
        public virtual extern bool ExportTo([MarshalAs(UnmanagedType.BStr)] ref string name, [MarshalAs(UnmanagedType.BStr)] ref string path, [MarshalAs(UnmanagedType.BStr)] ref string errorMessage);
        /// <summary>
        /// Pages are addressed by a UUID string. CreatePage returns the new page's UUID through its
        /// ref parameter, and that value is then usable with ActivatePage, DeactivatePage and
        /// DeletePage.
        /// </summary>
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool ActivatePage([MarshalAs(UnmanagedType.BStr)] string pageUUID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]
        public virtual extern bool DeactivatePage([MarshalAs(UnmanagedType.BStr)] string pageUUID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x17)]
        public virtual extern bool CreatePage([MarshalAs(UnmanagedType.BStr)] string pageClassID, [MarshalAs(UnmanagedType.BStr)] string creationContext, [MarshalAs(UnmanagedType.BStr)] ref string pageUUID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18)]
        public virtual extern bool DeletePage([MarshalAs(UnmanagedType.BStr)] string pageUUID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19)]
        public virtual extern bool CanDeleteLZ(int State);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a)]
        public virtual extern bool IsDataModified();
        /// <summary>
        /// The level and text are handed to the native object unchanged. Nothing here checks the
        /// range of traceLevel.
        /// </summary>
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Trace(int traceLevel, [MarshalAs(UnmanagedType.BStr)] string traceText);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1c)]
        public virtual extern bool GetLoadedConfigPath([MarshalAs(UnmanagedType.BStr)] ref string name, [MarshalAs(UnmanagedType.BStr)] ref string path);
        /// <summary>
        /// This is one of the few void members, so the native side reports nothing back. Any
        /// failure can only surface as a COM exception thrown by the runtime.
        /// </summary>
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DivisionChangedRespond([MarshalAs(UnmanagedType.BStr)] string sRespondXml);
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SetConfigPath([MarshalAs(UnmanagedType.BStr)] string serverName);
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetInstallPath([MarshalAs(UnmanagedType.BStr)] ref string installPath);
        /// <summary>
        /// Two results come back: the return value and the isRemote flag written through the ref
        /// bool. Read isRemote only when the call returned true.
        /// </summary>
        [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsRemoteServer([MarshalAs(UnmanagedType.BStr)] string serverName, ref bool isRemote);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x21)]
        public virtual extern bool DeleteAddressNodeWithReferences([MarshalAs(UnmanagedType.IUnknown)] object addressNode);
        [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool HasConfigurationPermission([ComAliasName("ParaClientAXLib.EConfigurationAuthorizationType")] EConfigurationAuthorizationType cfgCategory);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x23)]
        public virtual extern void SetParentWindow(uint hWndParent);
        [DispId(0x24), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool RegServer();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x25)]
        public virtual extern bool UnRegServer();
        /// <summary>
        /// The native BSTR result is turned into a managed string, and the runtime frees the native
        /// copy. The enum values are passed through as integers, so a value the native side does
        /// not know is not rejected here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x26), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string GetSystemFolder([ComAliasName("ParaClientAXLib.ESystemFolder")] ESystemFolder folderType);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string GetSystemFilePath([ComAliasName("ParaClientAXLib.ESystemFilePath")] ESystemFilePath fileType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(40)]
        public virtual extern bool Print();
        /// <summary>
        /// Both dimensions are written back through the ref ints. Their units are set by the native
        /// implementation.
        /// </summary>
        [DispId(0x29), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool GetDefaultPageSize(ref int pageWidth, ref int pageHeight);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2a)]
        public virtual extern bool IsLicensed([ComAliasName("ParaClientAXLib.ELicenseFeature")] ELicenseFeature feature);
        [DispId(0x2c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool GetConfigurationId([MarshalAs(UnmanagedType.BStr)] ref string configurationId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2d)]
        public virtual extern bool GetConfigCulture([MarshalAs(UnmanagedType.BStr)] ref string cultureName);
        [DispId(0x2e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool GetConfigCultureId(ref int cultureId);
        /// <summary>
        /// PrepareSaveFile, CommitSaveFile, AbortSaveFile, FinishSaveFile and RollbackSaveFile all
        /// follow the same contract. Each returns true or false, and on failure it reports text
        /// through the ref errorMessage BSTR. Any required order among them is enforced only by the
        /// native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2f)]
        public virtual extern bool PrepareSaveFile([MarshalAs(UnmanagedType.BStr)] ref string errorMessage);
        [DispId(0x30), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool CommitSaveFile([MarshalAs(UnmanagedType.BStr)] ref string errorMessage);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x31)]
        public virtual extern bool AbortSaveFile([MarshalAs(UnmanagedType.BStr)] ref string errorMessage);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50)]
        public virtual extern bool FinishSaveFile([MarshalAs(UnmanagedType.BStr)] ref string errorMessage);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x33)]
        public virtual extern bool RollbackSaveFile([MarshalAs(UnmanagedType.BStr)] ref string errorMessage);
        /// <summary>
        /// The parent device goes in as an IUnknown and the result comes back as an IUnknown
        /// wrapper. A caller casts the returned object to the interface it needs, as with GetDOM.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [DispId(0x34), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object CreateLocation([MarshalAs(UnmanagedType.IUnknown)] object parentDevice, [MarshalAs(UnmanagedType.BStr)] string defaultLocationName, [MarshalAs(UnmanagedType.BStr)] string desiredAddressId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x35)]
        public virtual extern bool ChangePassword([MarshalAs(UnmanagedType.BStr)] string accountName, [MarshalAs(UnmanagedType.BStr)] string oldPassword, [MarshalAs(UnmanagedType.BStr)] string newPassword);
        /// <summary>
        /// Both counts are unsigned 32-bit values written back through ref. Subtracting
        /// usedQuantity from licensedQuantity in C# wraps around to a large number instead of going
        /// negative if used exceeds licensed. For example, licensed 5 and used 7 gives 4294967294.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x36)]
        public virtual extern bool GetLicenseQuantity([ComAliasName("ParaClientAXLib.EQuantityFeature")] EQuantityFeature feature, ref uint licensedQuantity, ref uint usedQuantity);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x37)]
        public virtual extern bool CheckUserAndPassword([MarshalAs(UnmanagedType.BStr)] string accountName, [MarshalAs(UnmanagedType.BStr)] string bstrPassword);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x38)]
        public virtual extern void SetUnattendedMode();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x39)]
        public virtual extern bool ExportDetectorConfiguration();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3a)]
        public virtual extern bool ChangeServerName([MarshalAs(UnmanagedType.BStr)] string configName, [MarshalAs(UnmanagedType.BStr)] string configPath, [MarshalAs(UnmanagedType.BStr)] string newServerName, [MarshalAs(UnmanagedType.BStr)] ref string errorMessage);
        [DispId(0x3b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsACEConnected();
        /// <summary>
        /// The cancel flag is marked [In, Out], so its value is sent to the native call and then
        /// copied back when the call returns. The caller sees whatever the component last wrote to
        /// it. The error text uses the same in/out BSTR pattern as the config methods.
        /// </summary>
        [DispId(60), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool ConvertDWFtoHSF([In, MarshalAs(UnmanagedType.BStr)] string bstrSrcFileName, [In, MarshalAs(UnmanagedType.BStr)] string bstrTargetFileName, [Out, In] ref bool vtbCancel, [MarshalAs(UnmanagedType.BStr), In, Out] ref string errorMessage);
        [DispId(0x3d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool ConvertFolderFromDWFtoHSF([In, MarshalAs(UnmanagedType.BStr)] string bstrSrcFolderName, [MarshalAs(UnmanagedType.BStr), Out, In] ref string errorMessage);
        /// <summary>
        /// ClearDom has DispId 0x3f and AddOffsetToAllLSNAddresses has 0x3e. Their order here is
        /// the reverse of their DispIds, which does no harm, because dispatch goes by interface and
        /// DispId, not by position in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3f)]
        public virtual extern void ClearDom();
        /// <summary>
        /// The offset is a signed int, so a negative value is sent to the native side as it stands,
        /// with no check here.
        /// </summary>
        [DispId(0x3e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool AddOffsetToAllLSNAddresses([In, MarshalAs(UnmanagedType.BStr)] string LSNConnectionName, [In] int offset);
        /// <summary>
        /// Each extern event is wired by the runtime through _DParaClientAXEvents_Event. Adding the
        /// first handler connects to the native connection point for _DParaClientAXEvents, and
        /// removing handlers disconnects. Handlers run on whatever thread the native object raises
        /// the event from.
        /// </summary>
        public virtual extern event _DParaClientAXEvents_DivisionChangedEventHandler DivisionChanged;
        public virtual extern event _DParaClientAXEvents_ServerDeletedEventHandler ServerDeleted;
        public virtual extern event _DParaClientAXEvents_ServerChangedEventHandler ServerChanged;
        public virtual extern event _DParaClientAXEvents_LicenseChangedEventHandler LicenseChanged;
        public virtual extern event _DParaClientAXEvents_ServerCreatedEventHandler ServerCreated;
        public virtual extern event _DParaClientAXEvents_ProgressEventEventHandler ProgressEvent;
        public virtual extern event _DParaClientAXEvents_AuditResultEventEventHandler AuditResultEvent;
    }
}
