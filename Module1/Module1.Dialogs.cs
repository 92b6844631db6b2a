/*
 * Connects native dialog containers built on the platform's MFC, ATL and C++ standard library
 * layouts to hosted Windows Forms controls, and supplies the module's startup and teardown
 * support. Small helpers work on raw pointers at fixed byte offsets for sizes, points, rectangles,
 * strings, aligned blocks and GCHandle slots. Each dialog family finds its managed control in
 * three hops: the embedded window object (880 bytes in, or 488 for the de form), then the site
 * pointer at offset 116, then the events helper. It forwards lifecycle calls to that control and
 * turns bool results into 1 or 0. The static fields are shared by a reference-counted lock,
 * exit-function tables kept as encoded pointers, and per-domain initialisation flags. Order
 * matters in three places: InitializeLock must succeed before exit functions are registered, a
 * GCHandle slot must be allocated before its target is set, and it must be freed last.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using Bis.Configuration.ACE.Client;
using Ixdalin.Ace.Dialog.Framework.Controls;
using Ixdalin.Ace.ManagedDialogs;
using Ixdalin.Ace.ManagedDialogs.Helpers;
using Ixdalin.Ace.ManagedDialogs.OSSSOAuth;
using Microsoft.VisualC.MFC;

internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps each of these statics at one address for the life of the domain,
    /// so native code may hold pointers to them. This field holds the encoded address just past the
    /// last registered entry of the app-domain exit table. _initatexit_app_domain sets it equal to
    /// the begin pointer.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;
    /// <summary>
    /// Raw value of a GCHandle, read back by GetLockHandle. Null means no handle is recorded, and
    /// SetLockObject resets it to null.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* lockHandle;
    /// <summary>
    /// Count of AddLockReference calls not yet matched by ReleaseLockReference. It is reset to 0
    /// when a new lock object is created, and the lock is passed to aky when the count returns to
    /// 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int lockCount;
    /// <summary>
    /// Capacity of the app-domain exit table in four-byte entries. It starts at 32 for a 128-byte
    /// block and grows in _atexit_helper.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;
    /// <summary>
    /// Encoded start of the app-domain exit table. It is decoded before any pointer arithmetic and
    /// re-encoded after each append.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;
    /// <summary>
    /// The four Progress fields below are only reset here, to NotStarted, by their matching Reset
    /// methods.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress vtableProgress;
    /// <summary>
    /// DomainUnload swaps this to 1 atomically, so its body runs at most once until
    /// ResetUninitialized sets it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int uninitializedFlag;
    [FixedAddressValueType]
    internal static b.Progress nativeProgress;
    /// <summary>
    /// DomainUnload does nothing while this is 0. ResetInitialized returns it to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int initializedFlag;
    [FixedAddressValueType]
    internal static b.Progress perProcessProgress;
    /// <summary>
    /// Cleared by ResetIsDefaultDomain.
    /// </summary>
    [FixedAddressValueType]
    internal static bool isDefaultDomain;
    [FixedAddressValueType]
    internal static b.Progress perAppDomainProgress;

    /// <summary>
    /// Decodes a pointer produced by EncodePointer. The exit tables store only encoded addresses,
    /// so every read goes through this call first.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* DecodePointer(void* _Ptr);
    /// <summary>
    /// Encodes a pointer before it is stored in the exit-table fields. The result must be decoded
    /// again before it is used as an address.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    public static extern unsafe void* EncodePointer(void* _Ptr);
    /// <summary>
    /// In the ThisCall imports below, the native object is passed as p0 and the remaining
    /// parameters follow in native order.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* UnicodeStringCStr(UnicodeString* p0);
    /// <summary>
    /// The ATL module constructor, destructor and termination entries are declared Unmanaged with
    /// PreserveSig and have no DllImport, so their signatures must match the native functions
    /// exactly.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.CAtlComModule* AtlComModuleCtor(ATL.CAtlComModule* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AtlComModuleDtor(ATL.CAtlComModule* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AtlComModuleTerm(ATL.CAtlComModule* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe DslCol* RecSetGetColumn(DslRecSet* p0, UnicodeString* p1);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe DslRecSet* ClientsGetRecSet(Clients* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe DlgModMgrC* GetDialogModuleManager();
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AtlHelperRelease(ATL.ac* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* AtlStringData(ATL.af* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _invalid_parameter_noinfo_noreturn();
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void AfxmEnsureManagedInitialization();
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DialogModuleInitDialog(DlgModuleC* p0);
    /// <summary>
    /// Win32 user functions. GetWindowRect fills the tagRECT in screen coordinates, and
    /// WndGetWindowRect reaches it through the handle stored in a CWnd.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetWindowRect(HWND__* p0, tagRECT* p1);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetWindowPos(HWND__* p0, HWND__* p1, int p2, int p3, int p4, int p5, uint p6);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe UnicodeString* FieldGetString(DslField* p0, UnicodeString* p1);
    /// <summary>
    /// C runtime memory routines used by the string helpers. memcpy is for non-overlapping copies
    /// and memmove tolerates overlap, which is why CharCopy and CharMove each use a different one.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memset(void* p0, int p1, uint p2);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void free(void* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* LocalFree(void* p0);
    /// <summary>
    /// Raises a native C++ exception from an object pointer and its throw description.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* NativeAlloc(uint p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SiteOrWndDestruct(COleControlSiteOrWnd* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe DmlBaseFormContainerC* FormContainerCtor(DmlBaseFormContainerC* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FormContainerDestruct(DmlBaseFormContainerC* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FormContainerInit(DmlBaseFormContainerC* p0, DlgModMgrC* p1);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FormContainerActivate(DmlBaseFormContainerC* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FormContainerOnSize(DmlBaseFormContainerC* p0, uint p1, int p2, int p3);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CopyRect(tagRECT* p0, tagRECT* p1);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void PtrListRemoveAt(CPtrList* p0, __POSITION* p1);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe __POSITION* PtrListFind(CPtrList* p0, void* p1, __POSITION* p2);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void AfxThrowInvalidArgException();
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe COleControlSiteOrWnd* _AfxFindSiteOrWnd(CWnd* p0, CWnd* p1);
    /// <summary>
    /// Two delete overloads: this one also takes the block size, which SiteOrWndScalarDelete
    /// supplies as 12. The one-argument form below is the one ObjectDelete uses.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0, uint p1);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CControlCreationInfo* ControlCreationInfoCtor(CControlCreationInfo* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint WndGetStyle(CWnd* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CWnd* WndGetRelatedWindow(CWnd* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CWnd* WndFromHandle(HWND__* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int WndCreateControl(CWnd* p0, CControlCreationInfo* p1, uint p2, tagPOINT* p3, tagSIZE* p4, CWnd* p5, uint p6);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe IUnknown* WndGetControlUnknown(CWnd* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CWnd* WndGetDlgItem(CWnd* p0, int p1);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void WndMapRect(CWnd* p0, tagRECT* p1);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void WndDestruct(CWnd* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe COleControlContainer* WndGetControlContainer(CWnd* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(uint p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void AfxThrowNotSupportedException();
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe UnicodeString* UnicodeStringAssign(UnicodeString* p0, char* p1);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe UnicodeString* UnicodeStringAssign(UnicodeString* p0, UnicodeString* p1);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void UnicodeStringDestruct(UnicodeString* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memcpy(void* p0, void* p1, uint p2);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int RecSetCount(DslRecSet* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HWND__* GetParent(HWND__* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AnsiString* AnsiStringCopy(AnsiString* p0, AnsiString* p1);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AnsiStringDestruct(AnsiString* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void NativeFree(void* p0, uint p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void NativeFree(void* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int EnableWindow(HWND__* p0, int p1);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DialogFormDestruct(DmlBaseDlgForm* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AFX_MODULE_STATE* AfxGetModuleState();
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* AnsiStringData(AnsiString* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _DbgSetLine(char* p0, int p1, [MarshalAs(UnmanagedType.U2)] char p2);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe DslField* FieldArrayGet(DslFieldArray* p0, DslField* p1, UnicodeString* p2);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FieldDestruct(DslField* p0);
    /// <summary>
    /// Win32 conversion from UTF-16 to a multibyte code page. The pointer arguments must stay valid
    /// for the whole call.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe DmlDataProvider* DialogFormGetDataProvider(DmlBaseDlgForm* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool FieldArrayTryGet(DslFieldArray* p0, UnicodeString* p1, UnicodeString* p2);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FreeAnsiBuffer(sbyte* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* p0, void* p1, uint p2);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DynamicDialogInitDialog(Dml_cdxCDynamicDialog* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DynamicDialogOnSize(Dml_cdxCDynamicDialog* p0, uint p1, int p2, int p3);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe DmlBaseDlgForm* DialogFormCtor(DmlBaseDlgForm* p0, DmlBaseFormContainerC* p1);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DialogFormInit(DmlBaseDlgForm* p0, DlgModMgrC* p1);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DialogFormActivate(DmlBaseDlgForm* p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void WndSetText(CWnd* p0, char* p1);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);
    /// <summary>
    /// The thread-safe static initialisation hooks (wait, notify, unlock, lock) are imported
    /// without DllImport. The native side must supply them with matching signatures.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_wait(uint p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_notify();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_unlock();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_lock();
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void** __current_exception_context();
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void** __current_exception();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void abort();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    /// <summary>
    /// Placement new: returns the caller's storage unchanged, so the object is built into memory
    /// the caller already owns and nothing is allocated.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, c.__clr_placement_new_t __unnamed002) {
        return _Where;
    }
    /// <summary>
    /// Matching placement delete. It does nothing because placement new allocated nothing.
    /// </summary>
    internal static unsafe void delete(void* A_0, void* A_1, c.__clr_placement_new_t A_2) {
    }
    internal static unsafe void* @new(uint _Size, void* _Where) {
        return _Where;
    }
    /// <summary>
    /// Lays out a CSize as two 32-bit ints, cx at offset 0 and cy at offset 4, and zeroes both.
    /// </summary>
    internal static unsafe CSize* SizeCtor(CSize* o) {
        *(int*)o = 0;
        *(int*)((byte*)o + 4) = 0;
        return o;
    }
    /// <summary>
    /// Same layout as the default form, filled from the two arguments. For example, (300, 200)
    /// stores 300 at offset 0 and 200 at offset 4.
    /// </summary>
    internal static unsafe CSize* SizeCtor(CSize* o, int initCX, int initCY) {
        *(int*)o = initCX;
        *(int*)((byte*)o + 4) = initCY;
        return o;
    }
    /// <summary>
    /// A CPoint uses the same two-int layout as CSize. Both fields are set to 0.
    /// </summary>
    internal static unsafe CPoint* PointCtor(CPoint* o) {
        *(int*)o = 0;
        *(int*)((byte*)o + 4) = 0;
        return o;
    }
    /// <summary>
    /// A CRect is four ints: left, top, right, bottom at offsets 0, 4, 8 and 12. RectSize reads
    /// them in that order.
    /// </summary>
    internal static unsafe CRect* RectCtor(CRect* o) {
        *(int*)o = 0;
        *(int*)((byte*)o + 4) = 0;
        *(int*)((byte*)o + 8) = 0;
        *(int*)((byte*)o + 12) = 0;
        return o;
    }
    /// <summary>
    /// CRect and tagRECT share one layout, so the cast only reinterprets the pointer, and CopyRect
    /// copies all four edges.
    /// </summary>
    internal static unsafe CRect* RectCtor(CRect* o, tagRECT* srcRect) {
        CopyRect((tagRECT*)o, srcRect);
        return o;
    }
    /// <summary>
    /// Width is right minus left and height is bottom minus top, with no clamping. For example,
    /// left 10, top 20, right 110, bottom 70 gives a size of 100 by 50, and an inverted rectangle
    /// gives negative values.
    /// </summary>
    internal static unsafe CSize* RectSize(CRect* o, CSize* p) {
        int left = *(int*)o;
        int top = *(int*)((byte*)o + 4);
        int right = *(int*)((byte*)o + 8);
        int bottom = *(int*)((byte*)o + 12);
        SizeCtor(p, right - left, bottom - top);
        return p;
    }
    /// <summary>
    /// Left and top are the first two ints of the rectangle, laid out like a CPoint, so the same
    /// address serves as the top-left point with no copy.
    /// </summary>
    internal static unsafe CPoint* RectTopLeft(CRect* o) {
        return (CPoint*)o;
    }
    internal static unsafe tagRECT* RectAsTagRect(CRect* o) {
        return (tagRECT*)o;
    }
    /// <summary>
    /// Serialization, validity checks and dumping are no-ops for these objects.
    /// </summary>
    internal static unsafe void ObjectSerialize(CObject* o, CArchive* ar) {
    }
    /// <summary>
    /// Releases through the one-argument native delete, so the block must have come from the
    /// matching native allocation.
    /// </summary>
    internal static unsafe void ObjectDelete(void* p) {
        delete(p);
    }
    internal static unsafe void ObjectAssertValid(CObject* o) {
    }
    internal static unsafe void ObjectDump(CObject* o, CDumpContext* dc) {
    }
    internal static int GetMaxValue() {
        return int.MaxValue;
    }
    /// <summary>
    /// Passes the object to vy through its std::exception view. BadArrayNewLengthDestruct below
    /// chains into this method through the bad_alloc view.
    /// </summary>
    internal static unsafe void BadAllocDestruct(std.bad_alloc* o) {
        vy((std.exception*)o);
    }
    internal static unsafe void BadArrayNewLengthDestruct(std.bad_array_new_length* o) {
        BadAllocDestruct((std.bad_alloc*)o);
    }
    internal static unsafe void* AllocateBytes(uint _Bytes) {
        return @new(_Bytes);
    }
    /// <summary>
    /// Undoes AllocateAligned before the block is freed. It adds back the 35 reserved bytes and
    /// reads the original block address stored 4 bytes before the aligned pointer. It then checks
    /// that the distance between the two lies in 4 through 35, the only range AllocateAligned can
    /// produce. For example, a block at 0x5004 was returned as 0x5020, so the distance is 28 and
    /// the pointer becomes 0x5004 again.
    /// </summary>
    internal static unsafe void AdjustAlignedBlock(void** _Ptr, uint* _Bytes) {
        *_Bytes = *_Bytes + 35;
        uint container = *(uint*)((byte*)*_Ptr - 4);
        uint shift = (uint)*_Ptr - container;
        if (shift < 4u || shift > 35u) {
            _invalid_parameter_noinfo_noreturn();
        }
        *_Ptr = (void*)container;
    }
    /// <summary>
    /// The container-base, fake-allocator and proxy helpers that follow hold no state. They only
    /// return their argument or do nothing.
    /// </summary>
    internal static unsafe void ContainerBaseNoOp(std._Container_base0* o) {
    }
    internal static unsafe void ContainerBaseAllocProxy(std._Container_base0* o, std._Fake_allocator* A_0) {
    }
    internal static unsafe std._Fake_proxy_ptr_impl* FakeProxyCtor(std._Fake_proxy_ptr_impl* o, std._Fake_allocator* A_0, std._Container_base0* A_1) {
        return o;
    }
    internal static unsafe void FakeProxyRelease(std._Fake_proxy_ptr_impl* o) {
    }
    internal static unsafe ATL.CAtlReleaseManagedClassFactories* ReleaseManagedClassFactoriesCtor(ATL.CAtlReleaseManagedClassFactories* o) {
        return o;
    }
    /// <summary>
    /// Offset 116 of a CWnd holds the control-site pointer. The Get…Control methods read the same
    /// slot before asking the site for its managed control.
    /// </summary>
    internal static unsafe COleControlSite* WndGetControlSite(CWnd* o) {
        return *(COleControlSite**)((byte*)o + 116);
    }
    /// <summary>
    /// Offset 32 of a CWnd holds the native window handle, which these helpers pass straight to the
    /// Win32 calls.
    /// </summary>
    internal static unsafe void WndGetWindowRect(CWnd* o, tagRECT* lpRect) {
        GetWindowRect(*(HWND__**)((byte*)o + 32), lpRect);
    }
    /// <summary>
    /// Maps the parent window handle back to a CWnd through WndFromHandle.
    /// </summary>
    internal static unsafe CWnd* WndGetParent(CWnd* o) {
        return WndFromHandle(GetParent(*(HWND__**)((byte*)o + 32)));
    }
    internal static unsafe void WndDoDataExchange(CWnd* o, CDataExchange* pDX) {
    }
    /// <summary>
    /// EnableWindow receives 0 to disable and 1 to enable. WndEnable below differs only in that
    /// argument.
    /// </summary>
    internal static unsafe void WndDisable(CWnd* o) {
        EnableWindow(*(HWND__**)((byte*)o + 32), 0);
    }
    internal static unsafe void WndEnable(CWnd* o) {
        EnableWindow(*(HWND__**)((byte*)o + 32), 1);
    }
    /// <summary>
    /// The GCHandle at offset 4 must already exist, so CreationInfoExCtor has to run first. This
    /// replaces its target with p and stores the handle kind as an int at offset 0. The handle is
    /// kept as a 32-bit int, so it is rebuilt from that int each time.
    /// </summary>
    internal static unsafe void CreationInfoInit(CControlCreationInfoEx* o, object p, CControlCreationInfo.HandleKind hk) {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)((byte*)o + 4));
        handle.Target = p;
        *(int*)o = (int)hk;
    }
    /// <summary>
    /// Offset 244 of the site holds a GCHandle to the events helper, and the helper's Control
    /// property is the hosted control. AfxThrowInvalidArgException is raised when the helper or the
    /// control read through it is null.
    /// </summary>
    internal static unsafe Control SiteGetControl(CWinFormsControlSite* o) {
        Control control = GetEventsHelper((ae*)((byte*)o + 244)).Control;
        if (PeekEventsHelper((ae*)((byte*)o + 244)) == null || control == null) {
            AfxThrowInvalidArgException();
        }
        return control;
    }
    /// <summary>
    /// Runs the native base constructor, then allocates a GCHandle with a null target and stores
    /// its value at offset 4. CreationInfoInit fills the target later, and CreationInfoExDestruct
    /// must free it.
    /// </summary>
    internal static unsafe CControlCreationInfoEx* CreationInfoExCtor(CControlCreationInfoEx* o) {
        ControlCreationInfoCtor((CControlCreationInfo*)o);
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)((byte*)o + 4) = handle.ToInt32();
        return o;
    }
    /// <summary>
    /// Frees the GCHandle made in CreationInfoExCtor and zeroes the slot. CreationInfoInit must not
    /// be called after this.
    /// </summary>
    internal static unsafe void CreationInfoExDestruct(CControlCreationInfoEx* o) {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)((byte*)o + 4));
        handle.Free();
        *(int*)((byte*)o + 4) = 0;
    }
    /// <summary>
    /// Constructs an AssemblySearcher and discards the reference. The method returns true in every
    /// case.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool InitializeAssemblySearcher() {
        new AssemblySearcher();
        return true;
    }
    /// <summary>
    /// The first int of the ae block is the value of a GCHandle. The handle is rebuilt from it and
    /// its target is cast to the events helper type.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe CWinFormsEventsHelper GetEventsHelper(ae* o) {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)o);
        return (CWinFormsEventsHelper)handle.Target;
    }
    /// <summary>
    /// Same read as GetEventsHelper. SiteGetControl uses this call to test whether the helper is
    /// null.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe CWinFormsEventsHelper PeekEventsHelper(ae* o) {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)o);
        return (CWinFormsEventsHelper)handle.Target;
    }
    internal static unsafe void StringPairDestruct(std.ag* o) {
        StringValDestruct((std.ah*)o);
    }
    internal static unsafe void StringValDestruct(std.ah* o) {
        BxtyDestruct((std.ah._Bxty*)o);
    }
    /// <summary>
    /// The allocator sits at the very start of the string's compressed pair, so it shares the
    /// string's address.
    /// </summary>
    internal static unsafe std.ai* StringGetAllocator(std.ad* o) {
        return PairGetFirst((std.ag*)o);
    }
    /// <summary>
    /// Copies the whole 24-byte value block from _Right into this string, then passes _Right to xo.
    /// </summary>
    internal static unsafe void StringTakeContents(std.ad* o, std.ad* _Right) {
        StringMemcpyVal(o, _Right);
        xo(_Right);
    }
    internal static unsafe void BxtyDestruct(std.ah._Bxty* o) {
    }
    /// <summary>
    /// Small-buffer rule: when the capacity at offset 20 is 8 or more, the first 4 bytes hold a
    /// pointer to heap characters. Otherwise the characters are stored inline at the start of the
    /// object. For example, capacity 7 reads inline and capacity 15 follows the pointer.
    /// </summary>
    internal static unsafe char* StringValPtr(std.ah* o) {
        char* ptr = (char*)o;
        if (StringValLargeMode(o)) {
            ptr = UnfancyPointer(*(char**)o);
        }
        return ptr;
    }
    /// <summary>
    /// _Count is in UTF-16 characters, so it is doubled to get bytes: 5 characters copy 10 bytes.
    /// memcpy requires that the ranges do not overlap.
    /// </summary>
    internal static unsafe char* CharCopy(char* _First1, char* _First2, uint _Count) {
        memcpy(_First1, _First2, _Count * 2u);
        return _First1;
    }
    /// <summary>
    /// Returns a pointer to the larger value, and _Left when the two are equal.
    /// </summary>
    internal static unsafe uint* MaxOf(uint* _Left, uint* _Right) {
        return *_Left < *_Right ? _Right : _Left;
    }
    internal static unsafe std.ai* PairGetFirst(std.ag* o) {
        return (std.ai*)o;
    }
    internal static unsafe std.ai* StringGetAllocatorConst(std.ad* o) {
        return PairGetFirstConst((std.ag*)o);
    }
    /// <summary>
    /// Copies 24 bytes, which is the inline buffer or heap pointer together with the size and
    /// capacity words. The allocator is not part of the copy.
    /// </summary>
    internal static unsafe void StringMemcpyVal(std.ad* o, std.ad* _Right) {
        byte* destination = (byte*)AddressOfStringVal((std.ah*)o);
        byte* source = (byte*)AddressOfStringValConst((std.ah*)_Right);
        memcpy(destination, source, 24u);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringValLargeMode(std.ah* o) {
        return 8u <= *(uint*)((byte*)o + 20);
    }
    /// <summary>
    /// Converts the character count to bytes (count times 2) before handing the block to aef.
    /// </summary>
    internal static unsafe void AllocatorDeallocate(std.ai* o, char* _Ptr, uint _Count) {
        aef(_Ptr, _Count * 2u);
    }
    internal static unsafe void CharAssign(char* _Left, char* _Right) {
        *_Left = *_Right;
    }
    internal static unsafe std.ai* PairGetFirstConst(std.ag* o) {
        return (std.ai*)o;
    }
    /// <summary>
    /// Size first passes through GetByteCount, which checks for overflow, then AllocateStorage
    /// chooses between the aligned path, the plain path and null.
    /// </summary>
    internal static unsafe char* AllocatorAllocate(std.ai* o, uint _Count) {
        return (char*)AllocateStorage(GetByteCount(_Count));
    }
    internal static unsafe uint AllocatorMaxSize(std.ai* A_0) {
        return 2147483647u;
    }

    /// <summary>
    /// Each CodeData wrapper treats o as the native container. It reaches the hosted
    /// UserControlCodeData through the window object embedded 880 bytes in and GetCodeDataControl.
    /// Terminate reports 1 to the native caller whatever the managed Terminate does.
    /// </summary>
    internal static unsafe int CodeDataTerminate(aj* o) {
        DialogModule module = GetCodeDataControl((au*)((byte*)o + 880));
        module.Terminate();
        return 1;
    }
    /// <summary>
    /// Native base activation runs before the managed Activate, so the container is active by the
    /// time the control reacts.
    /// </summary>
    internal static unsafe void CodeDataActivate(aj* o) {
        FormContainerActivate((DmlBaseFormContainerC*)o);
        DialogModule module = GetCodeDataControl((au*)((byte*)o + 880));
        module.Activate();
    }
    internal static unsafe void CodeDataDeactivate(aj* o) {
        DialogModule module = GetCodeDataControl((au*)((byte*)o + 880));
        module.Deactivate();
    }
    /// <summary>
    /// The managed button set is passed to native code as its raw integer value.
    /// </summary>
    internal static unsafe int CodeDataGetSupportedButtons(aj* o) {
        DialogModule module = GetCodeDataControl((au*)((byte*)o + 880));
        return (int)module.GetSupportedButtons();
    }
    /// <summary>
    /// Passes the request to the control's EmptyCur with no conversion.
    /// </summary>
    internal static unsafe void CodeDataEmptyCur(aj* o) {
        DialogModule module = GetCodeDataControl((au*)((byte*)o + 880));
        module.EmptyCur();
    }
    /// <summary>
    /// The managed bool becomes a native BOOL: true is 1 and false is 0.
    /// </summary>
    internal static unsafe int CodeDataSave(aj* o) {
        DialogModule module = GetCodeDataControl((au*)((byte*)o + 880));
        return module.Save() ? 1 : 0;
    }
    /// <summary>
    /// If a control has focus, focus moves to a temporary one-pixel TextBox and then back. The
    /// previously active control therefore loses focus and receives it again, which lets Windows
    /// Forms run its leave and validation handling before ValidateChanges reads the values. The
    /// TextBox is removed from the module before the using block disposes it.
    /// </summary>
    internal static unsafe int CodeDataValidateChanges(aj* o, int fNewRec) {
        DialogModule module = GetCodeDataControl((au*)((byte*)o + 880));
        Control activeControl = module.ActiveControl;
        if (activeControl != null) {
            using (TextBox focusTarget = new TextBox()) {
                focusTarget.Width = 1;
                module.Controls.Add(focusTarget);
                focusTarget.Focus();
                module.Controls.Remove(focusTarget);
            }
            activeControl.Focus();
        }
        return module.ValidateChanges() ? 1 : 0;
    }
    /// <summary>
    /// 1 when the control reports unsaved changes, 0 otherwise.
    /// </summary>
    internal static unsafe int CodeDataHasChanges(aj* o) {
        DialogModule module = GetCodeDataControl((au*)((byte*)o + 880));
        return module.HasChanges() ? 1 : 0;
    }
    /// <summary>
    /// The RefreshData and Print wrappers just below forward straight to the control with no
    /// result.
    /// </summary>
    internal static unsafe void CodeDataRefreshData(aj* o) {
        DialogModule module = GetCodeDataControl((au*)((byte*)o + 880));
        module.RefreshData();
    }
    internal static unsafe void CodeDataPrint(aj* o) {
        DialogModule module = GetCodeDataControl((au*)((byte*)o + 880));
        module.Print();
    }
    /// <summary>
    /// Base data exchange runs first, then DdxCodeData binds dialog item 1000 to the embedded
    /// window at offset 880.
    /// </summary>
    internal static unsafe void CodeDataDoDataExchange(aj* o, CDataExchange* pDX) {
        WndDoDataExchange((CWnd*)o, pDX);
        DdxCodeData(pDX, 1000, (au*)((byte*)o + 880));
    }
    /// <summary>
    /// Native module initialisation runs, and 1 is returned whatever DialogModuleInitDialog
    /// returned.
    /// </summary>
    internal static unsafe int CodeDataInitDialog(aj* o) {
        DialogModuleInitDialog((DlgModuleC*)o);
        return 1;
    }
    /// <summary>
    /// The message map comes from yr.
    /// </summary>
    internal static unsafe AFX_MSGMAP* CodeDataGetMessageMap(aj* o) {
        return yr();
    }

    /// <summary>
    /// The DialogReaders wrappers repeat the CodeData sequence over an ak container and an av
    /// window. GetDialogReadersControl casts to UserControlMultipleDialogReaders, so a different
    /// hosted type makes these calls throw.
    /// </summary>
    internal static unsafe int DialogReadersTerminate(ak* o) {
        DialogModule module = GetDialogReadersControl((av*)((byte*)o + 880));
        module.Terminate();
        return 1;
    }
    /// <summary>
    /// Container activation comes first here as well, then the managed control's Activate.
    /// </summary>
    internal static unsafe void DialogReadersActivate(ak* o) {
        FormContainerActivate((DmlBaseFormContainerC*)o);
        DialogModule module = GetDialogReadersControl((av*)((byte*)o + 880));
        module.Activate();
    }
    internal static unsafe void DialogReadersDeactivate(ak* o) {
        DialogModule module = GetDialogReadersControl((av*)((byte*)o + 880));
        module.Deactivate();
    }
    internal static unsafe int DialogReadersGetSupportedButtons(ak* o) {
        DialogModule module = GetDialogReadersControl((av*)((byte*)o + 880));
        return (int)module.GetSupportedButtons();
    }
    internal static unsafe void DialogReadersEmptyCur(ak* o) {
        DialogModule module = GetDialogReadersControl((av*)((byte*)o + 880));
        module.EmptyCur();
    }
    /// <summary>
    /// Save result is converted to 1 or 0 for the native side.
    /// </summary>
    internal static unsafe int DialogReadersSave(ak* o) {
        DialogModule module = GetDialogReadersControl((av*)((byte*)o + 880));
        return module.Save() ? 1 : 0;
    }
    /// <summary>
    /// When no control in the module has focus, the focus bounce is skipped and ValidateChanges
    /// sees the values as they stand.
    /// </summary>
    internal static unsafe int DialogReadersValidateChanges(ak* o, int fNewRec) {
        DialogModule module = GetDialogReadersControl((av*)((byte*)o + 880));
        Control activeControl = module.ActiveControl;
        if (activeControl != null) {
            using (TextBox focusTarget = new TextBox()) {
                focusTarget.Width = 1;
                module.Controls.Add(focusTarget);
                focusTarget.Focus();
                module.Controls.Remove(focusTarget);
            }
            activeControl.Focus();
        }
        return module.ValidateChanges() ? 1 : 0;
    }
    internal static unsafe int DialogReadersHasChanges(ak* o) {
        DialogModule module = GetDialogReadersControl((av*)((byte*)o + 880));
        return module.HasChanges() ? 1 : 0;
    }
    internal static unsafe void DialogReadersRefreshData(ak* o) {
        DialogModule module = GetDialogReadersControl((av*)((byte*)o + 880));
        module.RefreshData();
    }
    internal static unsafe void DialogReadersPrint(ak* o) {
        DialogModule module = GetDialogReadersControl((av*)((byte*)o + 880));
        module.Print();
    }
    /// <summary>
    /// DdxDialogReaders creates the av window only when it has no handle and no control IUnknown
    /// yet, so repeated exchanges after creation leave it in place.
    /// </summary>
    internal static unsafe void DialogReadersDoDataExchange(ak* o, CDataExchange* pDX) {
        WndDoDataExchange((CWnd*)o, pDX);
        DdxDialogReaders(pDX, 1000, (av*)((byte*)o + 880));
    }
    /// <summary>
    /// Shares DialogModuleInitDialog with the other module containers and reports success with 1.
    /// </summary>
    internal static unsafe int DialogReadersInitDialog(ak* o) {
        DialogModuleInitDialog((DlgModuleC*)o);
        return 1;
    }
    /// <summary>
    /// Message map comes from zi.
    /// </summary>
    internal static unsafe AFX_MSGMAP* DialogReadersGetMessageMap(ak* o) {
        return zi();
    }

    /// <summary>
    /// The PinCode wrappers run over an al container and reach a UserControlPinCode through the aw
    /// window at offset 880 by way of GetPinCodeControl.
    /// </summary>
    internal static unsafe int PinCodeTerminate(al* o) {
        DialogModule module = GetPinCodeControl((aw*)((byte*)o + 880));
        module.Terminate();
        return 1;
    }
    internal static unsafe void PinCodeActivate(al* o) {
        FormContainerActivate((DmlBaseFormContainerC*)o);
        DialogModule module = GetPinCodeControl((aw*)((byte*)o + 880));
        module.Activate();
    }
    internal static unsafe void PinCodeDeactivate(al* o) {
        DialogModule module = GetPinCodeControl((aw*)((byte*)o + 880));
        module.Deactivate();
    }
    /// <summary>
    /// The integer value of the control's button enumeration passes through unchanged.
    /// </summary>
    internal static unsafe int PinCodeGetSupportedButtons(al* o) {
        DialogModule module = GetPinCodeControl((aw*)((byte*)o + 880));
        return (int)module.GetSupportedButtons();
    }
    internal static unsafe void PinCodeEmptyCur(al* o) {
        DialogModule module = GetPinCodeControl((aw*)((byte*)o + 880));
        module.EmptyCur();
    }
    internal static unsafe int PinCodeSave(al* o) {
        DialogModule module = GetPinCodeControl((aw*)((byte*)o + 880));
        return module.Save() ? 1 : 0;
    }
    /// <summary>
    /// Before validation, focus is moved to a throwaway TextBox and then restored to the active
    /// control, so that control's own focus-loss handling runs before ValidateChanges.
    /// </summary>
    internal static unsafe int PinCodeValidateChanges(al* o, int fNewRec) {
        DialogModule module = GetPinCodeControl((aw*)((byte*)o + 880));
        Control activeControl = module.ActiveControl;
        if (activeControl != null) {
            using (TextBox focusTarget = new TextBox()) {
                focusTarget.Width = 1;
                module.Controls.Add(focusTarget);
                focusTarget.Focus();
                module.Controls.Remove(focusTarget);
            }
            activeControl.Focus();
        }
        return module.ValidateChanges() ? 1 : 0;
    }
    internal static unsafe int PinCodeHasChanges(al* o) {
        DialogModule module = GetPinCodeControl((aw*)((byte*)o + 880));
        return module.HasChanges() ? 1 : 0;
    }
    internal static unsafe void PinCodeRefreshData(al* o) {
        DialogModule module = GetPinCodeControl((aw*)((byte*)o + 880));
        module.RefreshData();
    }
    internal static unsafe void PinCodePrint(al* o) {
        DialogModule module = GetPinCodeControl((aw*)((byte*)o + 880));
        module.Print();
    }
    /// <summary>
    /// The control is bound as dialog item 1000 through DdxPinCode, after the base CWnd exchange.
    /// </summary>
    internal static unsafe void PinCodeDoDataExchange(al* o, CDataExchange* pDX) {
        WndDoDataExchange((CWnd*)o, pDX);
        DdxPinCode(pDX, 1000, (aw*)((byte*)o + 880));
    }
    internal static unsafe int PinCodeInitDialog(al* o) {
        DialogModuleInitDialog((DlgModuleC*)o);
        return 1;
    }
    /// <summary>
    /// Message map from zz.
    /// </summary>
    internal static unsafe AFX_MSGMAP* PinCodeGetMessageMap(al* o) {
        return zz();
    }

    /// <summary>
    /// The LogSettings wrappers work on an am container with the ax window at offset 880, and
    /// GetLogSettingsControl expects a UserControlACELogSettings.
    /// </summary>
    internal static unsafe int LogSettingsTerminate(am* o) {
        DialogModule module = GetLogSettingsControl((ax*)((byte*)o + 880));
        module.Terminate();
        return 1;
    }
    /// <summary>
    /// Activation order matches the other containers: FormContainerActivate first, then the managed
    /// control.
    /// </summary>
    internal static unsafe void LogSettingsActivate(am* o) {
        FormContainerActivate((DmlBaseFormContainerC*)o);
        DialogModule module = GetLogSettingsControl((ax*)((byte*)o + 880));
        module.Activate();
    }
    internal static unsafe void LogSettingsDeactivate(am* o) {
        DialogModule module = GetLogSettingsControl((ax*)((byte*)o + 880));
        module.Deactivate();
    }
    internal static unsafe int LogSettingsGetSupportedButtons(am* o) {
        DialogModule module = GetLogSettingsControl((ax*)((byte*)o + 880));
        return (int)module.GetSupportedButtons();
    }
    internal static unsafe void LogSettingsEmptyCur(am* o) {
        DialogModule module = GetLogSettingsControl((ax*)((byte*)o + 880));
        module.EmptyCur();
    }
    internal static unsafe int LogSettingsSave(am* o) {
        DialogModule module = GetLogSettingsControl((ax*)((byte*)o + 880));
        return module.Save() ? 1 : 0;
    }
    /// <summary>
    /// Same focus round trip as the other ValidateChanges wrappers. Only the container type and the
    /// getter differ.
    /// </summary>
    internal static unsafe int LogSettingsValidateChanges(am* o, int fNewRec) {
        DialogModule module = GetLogSettingsControl((ax*)((byte*)o + 880));
        Control activeControl = module.ActiveControl;
        if (activeControl != null) {
            using (TextBox focusTarget = new TextBox()) {
                focusTarget.Width = 1;
                module.Controls.Add(focusTarget);
                focusTarget.Focus();
                module.Controls.Remove(focusTarget);
            }
            activeControl.Focus();
        }
        return module.ValidateChanges() ? 1 : 0;
    }
    internal static unsafe int LogSettingsHasChanges(am* o) {
        DialogModule module = GetLogSettingsControl((ax*)((byte*)o + 880));
        return module.HasChanges() ? 1 : 0;
    }
    internal static unsafe void LogSettingsRefreshData(am* o) {
        DialogModule module = GetLogSettingsControl((ax*)((byte*)o + 880));
        module.RefreshData();
    }
    internal static unsafe void LogSettingsPrint(am* o) {
        DialogModule module = GetLogSettingsControl((ax*)((byte*)o + 880));
        module.Print();
    }
    /// <summary>
    /// DdxLogSettings creates the ax control for ID 1000 on the first exchange if it does not exist
    /// yet.
    /// </summary>
    internal static unsafe void LogSettingsDoDataExchange(am* o, CDataExchange* pDX) {
        WndDoDataExchange((CWnd*)o, pDX);
        DdxLogSettings(pDX, 1000, (ax*)((byte*)o + 880));
    }
    internal static unsafe int LogSettingsInitDialog(am* o) {
        DialogModuleInitDialog((DlgModuleC*)o);
        return 1;
    }
    /// <summary>
    /// Message map from aaq.
    /// </summary>
    internal static unsafe AFX_MSGMAP* LogSettingsGetMessageMap(am* o) {
        return aaq();
    }

    /// <summary>
    /// The FieldPlacement wrappers take an an container. The ay window at offset 880 hosts a
    /// UserControlCustomFieldPlacement returned by GetFieldPlacementControl.
    /// </summary>
    internal static unsafe int FieldPlacementTerminate(an* o) {
        DialogModule module = GetFieldPlacementControl((ay*)((byte*)o + 880));
        module.Terminate();
        return 1;
    }
    internal static unsafe void FieldPlacementActivate(an* o) {
        FormContainerActivate((DmlBaseFormContainerC*)o);
        DialogModule module = GetFieldPlacementControl((ay*)((byte*)o + 880));
        module.Activate();
    }
    internal static unsafe void FieldPlacementDeactivate(an* o) {
        DialogModule module = GetFieldPlacementControl((ay*)((byte*)o + 880));
        module.Deactivate();
    }
    internal static unsafe int FieldPlacementGetSupportedButtons(an* o) {
        DialogModule module = GetFieldPlacementControl((ay*)((byte*)o + 880));
        return (int)module.GetSupportedButtons();
    }
    internal static unsafe void FieldPlacementEmptyCur(an* o) {
        DialogModule module = GetFieldPlacementControl((ay*)((byte*)o + 880));
        module.EmptyCur();
    }
    /// <summary>
    /// Converts Save's bool to the 1 or 0 the native container expects.
    /// </summary>
    internal static unsafe int FieldPlacementSave(an* o) {
        DialogModule module = GetFieldPlacementControl((ay*)((byte*)o + 880));
        return module.Save() ? 1 : 0;
    }
    /// <summary>
    /// Focus moves away from and back to the active control so its pending edit is processed before
    /// the bool from ValidateChanges becomes 1 or 0.
    /// </summary>
    internal static unsafe int FieldPlacementValidateChanges(an* o, int fNewRec) {
        DialogModule module = GetFieldPlacementControl((ay*)((byte*)o + 880));
        Control activeControl = module.ActiveControl;
        if (activeControl != null) {
            using (TextBox focusTarget = new TextBox()) {
                focusTarget.Width = 1;
                module.Controls.Add(focusTarget);
                focusTarget.Focus();
                module.Controls.Remove(focusTarget);
            }
            activeControl.Focus();
        }
        return module.ValidateChanges() ? 1 : 0;
    }
    internal static unsafe int FieldPlacementHasChanges(an* o) {
        DialogModule module = GetFieldPlacementControl((ay*)((byte*)o + 880));
        return module.HasChanges() ? 1 : 0;
    }
    internal static unsafe void FieldPlacementRefreshData(an* o) {
        DialogModule module = GetFieldPlacementControl((ay*)((byte*)o + 880));
        module.RefreshData();
    }
    internal static unsafe void FieldPlacementPrint(an* o) {
        DialogModule module = GetFieldPlacementControl((ay*)((byte*)o + 880));
        module.Print();
    }
    /// <summary>
    /// Item 1000 is exchanged through DdxFieldPlacement on the ay window.
    /// </summary>
    internal static unsafe void FieldPlacementDoDataExchange(an* o, CDataExchange* pDX) {
        WndDoDataExchange((CWnd*)o, pDX);
        DdxFieldPlacement(pDX, 1000, (ay*)((byte*)o + 880));
    }
    internal static unsafe int FieldPlacementInitDialog(an* o) {
        DialogModuleInitDialog((DlgModuleC*)o);
        return 1;
    }
    /// <summary>
    /// Message map from abh.
    /// </summary>
    internal static unsafe AFX_MSGMAP* FieldPlacementGetMessageMap(an* o) {
        return abh();
    }

    /// <summary>
    /// The Licenses wrappers apply the same forwarding to an ao container, reaching a
    /// UserControlACELicenses through the az window and GetLicensesControl.
    /// </summary>
    internal static unsafe int LicensesTerminate(ao* o) {
        DialogModule module = GetLicensesControl((az*)((byte*)o + 880));
        module.Terminate();
        return 1;
    }
    internal static unsafe void LicensesActivate(ao* o) {
        FormContainerActivate((DmlBaseFormContainerC*)o);
        DialogModule module = GetLicensesControl((az*)((byte*)o + 880));
        module.Activate();
    }
    internal static unsafe void LicensesDeactivate(ao* o) {
        DialogModule module = GetLicensesControl((az*)((byte*)o + 880));
        module.Deactivate();
    }
    internal static unsafe int LicensesGetSupportedButtons(ao* o) {
        DialogModule module = GetLicensesControl((az*)((byte*)o + 880));
        return (int)module.GetSupportedButtons();
    }
    internal static unsafe void LicensesEmptyCur(ao* o) {
        DialogModule module = GetLicensesControl((az*)((byte*)o + 880));
        module.EmptyCur();
    }
    internal static unsafe int LicensesSave(ao* o) {
        DialogModule module = GetLicensesControl((az*)((byte*)o + 880));
        return module.Save() ? 1 : 0;
    }
    /// <summary>
    /// Focus round trip, then validation. The temporary TextBox never stays in the module's control
    /// collection after the block.
    /// </summary>
    internal static unsafe int LicensesValidateChanges(ao* o, int fNewRec) {
        DialogModule module = GetLicensesControl((az*)((byte*)o + 880));
        Control activeControl = module.ActiveControl;
        if (activeControl != null) {
            using (TextBox focusTarget = new TextBox()) {
                focusTarget.Width = 1;
                module.Controls.Add(focusTarget);
                focusTarget.Focus();
                module.Controls.Remove(focusTarget);
            }
            activeControl.Focus();
        }
        return module.ValidateChanges() ? 1 : 0;
    }
    internal static unsafe int LicensesHasChanges(ao* o) {
        DialogModule module = GetLicensesControl((az*)((byte*)o + 880));
        return module.HasChanges() ? 1 : 0;
    }
    internal static unsafe void LicensesRefreshData(ao* o) {
        DialogModule module = GetLicensesControl((az*)((byte*)o + 880));
        module.RefreshData();
    }
    internal static unsafe void LicensesPrint(ao* o) {
        DialogModule module = GetLicensesControl((az*)((byte*)o + 880));
        module.Print();
    }
    /// <summary>
    /// DdxLicenses binds item 1000 to the az window after the base exchange.
    /// </summary>
    internal static unsafe void LicensesDoDataExchange(ao* o, CDataExchange* pDX) {
        WndDoDataExchange((CWnd*)o, pDX);
        DdxLicenses(pDX, 1000, (az*)((byte*)o + 880));
    }
    internal static unsafe int LicensesInitDialog(ao* o) {
        DialogModuleInitDialog((DlgModuleC*)o);
        return 1;
    }
    /// <summary>
    /// Message map from aby.
    /// </summary>
    internal static unsafe AFX_MSGMAP* LicensesGetMessageMap(ao* o) {
        return aby();
    }

    /// <summary>
    /// The FormsHandler wrappers take an ap container and reach a UserControlACEFormsHandler
    /// through the ba window at offset 880.
    /// </summary>
    internal static unsafe int FormsHandlerTerminate(ap* o) {
        DialogModule module = GetFormsHandlerControl((ba*)((byte*)o + 880));
        module.Terminate();
        return 1;
    }
    internal static unsafe void FormsHandlerActivate(ap* o) {
        FormContainerActivate((DmlBaseFormContainerC*)o);
        DialogModule module = GetFormsHandlerControl((ba*)((byte*)o + 880));
        module.Activate();
    }
    internal static unsafe void FormsHandlerDeactivate(ap* o) {
        DialogModule module = GetFormsHandlerControl((ba*)((byte*)o + 880));
        module.Deactivate();
    }
    internal static unsafe int FormsHandlerGetSupportedButtons(ap* o) {
        DialogModule module = GetFormsHandlerControl((ba*)((byte*)o + 880));
        return (int)module.GetSupportedButtons();
    }
    internal static unsafe void FormsHandlerEmptyCur(ap* o) {
        DialogModule module = GetFormsHandlerControl((ba*)((byte*)o + 880));
        module.EmptyCur();
    }
    internal static unsafe int FormsHandlerSave(ap* o) {
        DialogModule module = GetFormsHandlerControl((ba*)((byte*)o + 880));
        return module.Save() ? 1 : 0;
    }
    /// <summary>
    /// The focus bounce forces the active control through focus loss and regain, and only then asks
    /// the control whether its changes are valid.
    /// </summary>
    internal static unsafe int FormsHandlerValidateChanges(ap* o, int fNewRec) {
        DialogModule module = GetFormsHandlerControl((ba*)((byte*)o + 880));
        Control activeControl = module.ActiveControl;
        if (activeControl != null) {
            using (TextBox focusTarget = new TextBox()) {
                focusTarget.Width = 1;
                module.Controls.Add(focusTarget);
                focusTarget.Focus();
                module.Controls.Remove(focusTarget);
            }
            activeControl.Focus();
        }
        return module.ValidateChanges() ? 1 : 0;
    }
    internal static unsafe int FormsHandlerHasChanges(ap* o) {
        DialogModule module = GetFormsHandlerControl((ba*)((byte*)o + 880));
        return module.HasChanges() ? 1 : 0;
    }
    internal static unsafe void FormsHandlerRefreshData(ap* o) {
        DialogModule module = GetFormsHandlerControl((ba*)((byte*)o + 880));
        module.RefreshData();
    }
    internal static unsafe void FormsHandlerPrint(ap* o) {
        DialogModule module = GetFormsHandlerControl((ba*)((byte*)o + 880));
        module.Print();
    }
    /// <summary>
    /// DdxFormsHandler creates or reuses the ba window for item 1000.
    /// </summary>
    internal static unsafe void FormsHandlerDoDataExchange(ap* o, CDataExchange* pDX) {
        WndDoDataExchange((CWnd*)o, pDX);
        DdxFormsHandler(pDX, 1000, (ba*)((byte*)o + 880));
    }
    internal static unsafe int FormsHandlerInitDialog(ap* o) {
        DialogModuleInitDialog((DlgModuleC*)o);
        return 1;
    }
    /// <summary>
    /// Message map from acp.
    /// </summary>
    internal static unsafe AFX_MSGMAP* FormsHandlerGetMessageMap(ap* o) {
        return acp();
    }

    /// <summary>
    /// The EventViewer wrappers work on an aq container whose bb window at offset 880 hosts an
    /// EventViewerFormsDialog, found by GetEventViewerControl.
    /// </summary>
    internal static unsafe int EventViewerTerminate(aq* o) {
        DialogModule module = GetEventViewerControl((bb*)((byte*)o + 880));
        module.Terminate();
        return 1;
    }
    internal static unsafe void EventViewerActivate(aq* o) {
        FormContainerActivate((DmlBaseFormContainerC*)o);
        DialogModule module = GetEventViewerControl((bb*)((byte*)o + 880));
        module.Activate();
    }
    internal static unsafe void EventViewerDeactivate(aq* o) {
        DialogModule module = GetEventViewerControl((bb*)((byte*)o + 880));
        module.Deactivate();
    }
    internal static unsafe int EventViewerGetSupportedButtons(aq* o) {
        DialogModule module = GetEventViewerControl((bb*)((byte*)o + 880));
        return (int)module.GetSupportedButtons();
    }
    internal static unsafe void EventViewerEmptyCur(aq* o) {
        DialogModule module = GetEventViewerControl((bb*)((byte*)o + 880));
        module.EmptyCur();
    }
    internal static unsafe int EventViewerSave(aq* o) {
        DialogModule module = GetEventViewerControl((bb*)((byte*)o + 880));
        return module.Save() ? 1 : 0;
    }
    /// <summary>
    /// Same focus round trip before validation as the other module containers.
    /// </summary>
    internal static unsafe int EventViewerValidateChanges(aq* o, int fNewRec) {
        DialogModule module = GetEventViewerControl((bb*)((byte*)o + 880));
        Control activeControl = module.ActiveControl;
        if (activeControl != null) {
            using (TextBox focusTarget = new TextBox()) {
                focusTarget.Width = 1;
                module.Controls.Add(focusTarget);
                focusTarget.Focus();
                module.Controls.Remove(focusTarget);
            }
            activeControl.Focus();
        }
        return module.ValidateChanges() ? 1 : 0;
    }
    internal static unsafe int EventViewerHasChanges(aq* o) {
        DialogModule module = GetEventViewerControl((bb*)((byte*)o + 880));
        return module.HasChanges() ? 1 : 0;
    }
    internal static unsafe void EventViewerRefreshData(aq* o) {
        DialogModule module = GetEventViewerControl((bb*)((byte*)o + 880));
        module.RefreshData();
    }
    internal static unsafe void EventViewerPrint(aq* o) {
        DialogModule module = GetEventViewerControl((bb*)((byte*)o + 880));
        module.Print();
    }
    /// <summary>
    /// Item 1000 is tied to the bb window through DdxEventViewer.
    /// </summary>
    internal static unsafe void EventViewerDoDataExchange(aq* o, CDataExchange* pDX) {
        WndDoDataExchange((CWnd*)o, pDX);
        DdxEventViewer(pDX, 1000, (bb*)((byte*)o + 880));
    }
    internal static unsafe int EventViewerInitDialog(aq* o) {
        DialogModuleInitDialog((DlgModuleC*)o);
        return 1;
    }
    /// <summary>
    /// Message map from adh.
    /// </summary>
    internal static unsafe AFX_MSGMAP* EventViewerGetMessageMap(aq* o) {
        return adh();
    }

    /// <summary>
    /// The ApiConfig wrappers use an at container with the bc window at offset 880, which hosts an
    /// RPSAPIConfigFormsDialog read by GetApiConfigControl.
    /// </summary>
    internal static unsafe int ApiConfigTerminate(at* o) {
        DialogModule module = GetApiConfigControl((bc*)((byte*)o + 880));
        module.Terminate();
        return 1;
    }
    internal static unsafe void ApiConfigActivate(at* o) {
        FormContainerActivate((DmlBaseFormContainerC*)o);
        DialogModule module = GetApiConfigControl((bc*)((byte*)o + 880));
        module.Activate();
    }
    internal static unsafe void ApiConfigDeactivate(at* o) {
        DialogModule module = GetApiConfigControl((bc*)((byte*)o + 880));
        module.Deactivate();
    }
    internal static unsafe int ApiConfigGetSupportedButtons(at* o) {
        DialogModule module = GetApiConfigControl((bc*)((byte*)o + 880));
        return (int)module.GetSupportedButtons();
    }
    internal static unsafe void ApiConfigEmptyCur(at* o) {
        DialogModule module = GetApiConfigControl((bc*)((byte*)o + 880));
        module.EmptyCur();
    }
    internal static unsafe int ApiConfigSave(at* o) {
        DialogModule module = GetApiConfigControl((bc*)((byte*)o + 880));
        return module.Save() ? 1 : 0;
    }
    /// <summary>
    /// The active control loses and regains focus before ValidateChanges, and the bool result is
    /// returned as 1 or 0.
    /// </summary>
    internal static unsafe int ApiConfigValidateChanges(at* o, int fNewRec) {
        DialogModule module = GetApiConfigControl((bc*)((byte*)o + 880));
        Control activeControl = module.ActiveControl;
        if (activeControl != null) {
            using (TextBox focusTarget = new TextBox()) {
                focusTarget.Width = 1;
                module.Controls.Add(focusTarget);
                focusTarget.Focus();
                module.Controls.Remove(focusTarget);
            }
            activeControl.Focus();
        }
        return module.ValidateChanges() ? 1 : 0;
    }
    internal static unsafe int ApiConfigHasChanges(at* o) {
        DialogModule module = GetApiConfigControl((bc*)((byte*)o + 880));
        return module.HasChanges() ? 1 : 0;
    }
    internal static unsafe void ApiConfigRefreshData(at* o) {
        DialogModule module = GetApiConfigControl((bc*)((byte*)o + 880));
        module.RefreshData();
    }
    internal static unsafe void ApiConfigPrint(at* o) {
        DialogModule module = GetApiConfigControl((bc*)((byte*)o + 880));
        module.Print();
    }
    /// <summary>
    /// DdxApiConfig creates the bc control for item 1000 if needed.
    /// </summary>
    internal static unsafe void ApiConfigDoDataExchange(at* o, CDataExchange* pDX) {
        WndDoDataExchange((CWnd*)o, pDX);
        DdxApiConfig(pDX, 1000, (bc*)((byte*)o + 880));
    }
    internal static unsafe int ApiConfigInitDialog(at* o) {
        DialogModuleInitDialog((DlgModuleC*)o);
        return 1;
    }
    /// <summary>
    /// Message map from ady.
    /// </summary>
    internal static unsafe AFX_MSGMAP* ApiConfigGetMessageMap(at* o) {
        return ady();
    }

    /// <summary>
    /// Returns _Right only when it is strictly smaller, so ties resolve to _Left, the same tie rule
    /// as MaxOf.
    /// </summary>
    internal static unsafe uint* MinOf(uint* _Left, uint* _Right) {
        return *_Right < *_Left ? _Right : _Left;
    }
    internal static unsafe std.ai* ForwardAllocator(std.ai* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// The allocator takes no bytes in the pair, so it is only forwarded, and the string value at
    /// the same address is passed to afm.
    /// </summary>
    internal static unsafe std.ag* StringPairCtor(std.ag* o, std._One_then_variadic_args_t __unnamed000, std.ai* _Val1) {
        ForwardAllocatorArg(_Val1);
        afm((std.ah*)o);
        return o;
    }
    /// <summary>
    /// Destroying a raw char pointer needs no work.
    /// </summary>
    internal static unsafe void DestroyPointer(char** _Obj) {
    }
    internal static unsafe char* UnfancyPointer(char* _Ptr) {
        return _Ptr;
    }
    internal static unsafe std.ah* AddressOfStringVal(std.ah* _Val) {
        return _Val;
    }
    /// <summary>
    /// Placement new of 4 bytes at _Obj, followed by a store. The net effect is that *_Obj receives
    /// the pointer held in *o.
    /// </summary>
    internal static unsafe void ConstructPointer(char** _Obj, char** o) {
        *(char**)@new(4u, VoidifyPointer(AddressOfPointer(_Obj))) = *ForwardPointer(o);
    }
    internal static unsafe std.ah* AddressOfStringValConst(std.ah* _Val) {
        return _Val;
    }
    /// <summary>
    /// Requests of 4096 bytes or more take the 32-byte aligned path, zero bytes returns null, and
    /// anything else is a plain allocation. For example, 10 characters need 20 bytes and a plain
    /// block, while 2048 characters need 4096 bytes and an aligned one.
    /// </summary>
    internal static unsafe void* AllocateStorage(uint _Bytes) {
        if (_Bytes >= 4096u) {
            return AllocateAligned(_Bytes);
        }
        if (_Bytes != 0u) {
            return AllocateBytes(_Bytes);
        }
        return null;
    }
    /// <summary>
    /// Counts above int.MaxValue go to wg before the doubling. Any count that passes fits after
    /// doubling, because 2 times 2147483647 is 4294967294, below the uint limit.
    /// </summary>
    internal static uint GetByteCount(uint _Count) {
        if (_Count > 2147483647u) {
            wg();
        }
        return _Count * 2u;
    }
    /// <summary>
    /// Each hosted-control window below is torn down through the base CWnd destructor, and nothing
    /// is released on the managed side here.
    /// </summary>
    internal static unsafe void CodeDataControlDestruct(au* o) {
        WndDestruct((CWnd*)o);
    }
    internal static unsafe void DialogReadersControlDestruct(av* o) {
        WndDestruct((CWnd*)o);
    }
    internal static unsafe void PinCodeControlDestruct(aw* o) {
        WndDestruct((CWnd*)o);
    }
    internal static unsafe void LogSettingsControlDestruct(ax* o) {
        WndDestruct((CWnd*)o);
    }
    internal static unsafe void FieldPlacementControlDestruct(ay* o) {
        WndDestruct((CWnd*)o);
    }
    internal static unsafe void LicensesControlDestruct(az* o) {
        WndDestruct((CWnd*)o);
    }
    internal static unsafe void FormsHandlerControlDestruct(ba* o) {
        WndDestruct((CWnd*)o);
    }
    internal static unsafe void EventViewerControlDestruct(bb* o) {
        WndDestruct((CWnd*)o);
    }
    internal static unsafe void ApiConfigControlDestruct(bc* o) {
        WndDestruct((CWnd*)o);
    }
    /// <summary>
    /// Zeroes only the first 4 bytes of the union. Which interpretation applies is decided by the
    /// capacity word, not by this value.
    /// </summary>
    internal static unsafe std.ah._Bxty* BxtyCtor(std.ah._Bxty* o) {
        *(int*)o = 0;
        return o;
    }
    /// <summary>
    /// Returns null when the window at o has no control site yet. Otherwise the site's control is
    /// cast to UserControlCodeData, and that cast throws if the hosted control has another type.
    /// </summary>
    internal static unsafe UserControlCodeData GetCodeDataControl(au* o) {
        UserControlCodeData control = null;
        CWinFormsControlSite* site = *(CWinFormsControlSite**)((byte*)o + 116);
        if (site != null) {
            control = (UserControlCodeData)SiteGetControl(site);
        }
        return control;
    }
    /// <summary>
    /// Same site lookup at offset 116 for the av window, cast to UserControlMultipleDialogReaders.
    /// </summary>
    internal static unsafe UserControlMultipleDialogReaders GetDialogReadersControl(av* o) {
        UserControlMultipleDialogReaders control = null;
        CWinFormsControlSite* site = *(CWinFormsControlSite**)((byte*)o + 116);
        if (site != null) {
            control = (UserControlMultipleDialogReaders)SiteGetControl(site);
        }
        return control;
    }
    /// <summary>
    /// Site lookup for the aw window. A missing site yields null and a site gives a
    /// UserControlPinCode.
    /// </summary>
    internal static unsafe UserControlPinCode GetPinCodeControl(aw* o) {
        UserControlPinCode control = null;
        CWinFormsControlSite* site = *(CWinFormsControlSite**)((byte*)o + 116);
        if (site != null) {
            control = (UserControlPinCode)SiteGetControl(site);
        }
        return control;
    }
    /// <summary>
    /// Site lookup for the ax window, cast to UserControlACELogSettings.
    /// </summary>
    internal static unsafe UserControlACELogSettings GetLogSettingsControl(ax* o) {
        UserControlACELogSettings control = null;
        CWinFormsControlSite* site = *(CWinFormsControlSite**)((byte*)o + 116);
        if (site != null) {
            control = (UserControlACELogSettings)SiteGetControl(site);
        }
        return control;
    }
    /// <summary>
    /// Site lookup for the ay window, cast to UserControlCustomFieldPlacement.
    /// </summary>
    internal static unsafe UserControlCustomFieldPlacement GetFieldPlacementControl(ay* o) {
        UserControlCustomFieldPlacement control = null;
        CWinFormsControlSite* site = *(CWinFormsControlSite**)((byte*)o + 116);
        if (site != null) {
            control = (UserControlCustomFieldPlacement)SiteGetControl(site);
        }
        return control;
    }
    /// <summary>
    /// Site lookup for the az window, cast to UserControlACELicenses.
    /// </summary>
    internal static unsafe UserControlACELicenses GetLicensesControl(az* o) {
        UserControlACELicenses control = null;
        CWinFormsControlSite* site = *(CWinFormsControlSite**)((byte*)o + 116);
        if (site != null) {
            control = (UserControlACELicenses)SiteGetControl(site);
        }
        return control;
    }
    /// <summary>
    /// Site lookup for the ba window, cast to UserControlACEFormsHandler.
    /// </summary>
    internal static unsafe UserControlACEFormsHandler GetFormsHandlerControl(ba* o) {
        UserControlACEFormsHandler control = null;
        CWinFormsControlSite* site = *(CWinFormsControlSite**)((byte*)o + 116);
        if (site != null) {
            control = (UserControlACEFormsHandler)SiteGetControl(site);
        }
        return control;
    }
    /// <summary>
    /// Site lookup for the bb window, cast to EventViewerFormsDialog.
    /// </summary>
    internal static unsafe EventViewerFormsDialog GetEventViewerControl(bb* o) {
        EventViewerFormsDialog control = null;
        CWinFormsControlSite* site = *(CWinFormsControlSite**)((byte*)o + 116);
        if (site != null) {
            control = (EventViewerFormsDialog)SiteGetControl(site);
        }
        return control;
    }
    /// <summary>
    /// Site lookup for the bc window, cast to RPSAPIConfigFormsDialog.
    /// </summary>
    internal static unsafe RPSAPIConfigFormsDialog GetApiConfigControl(bc* o) {
        RPSAPIConfigFormsDialog control = null;
        CWinFormsControlSite* site = *(CWinFormsControlSite**)((byte*)o + 116);
        if (site != null) {
            control = (RPSAPIConfigFormsDialog)SiteGetControl(site);
        }
        return control;
    }
    /// <summary>
    /// Creation is attempted only when the window handle at offset 32 is zero and the window has no
    /// control IUnknown. It then calls ahd with style 0, the item ID and the dialog window read
    /// from offset 4 of pDX, and a zero result raises the not-supported exception. An already
    /// created control passes without any call.
    /// </summary>
    internal static unsafe void DdxCodeData(CDataExchange* pDX, int nIDC, au* control) {
        if (*(int*)((byte*)control + 32) == 0 && WndGetControlUnknown((CWnd*)control) == null && ahd(control, 0u, nIDC, *(CWnd**)((byte*)pDX + 4)) == 0) {
            AfxThrowNotSupportedException();
        }
    }
    /// <summary>
    /// Same create-on-first-exchange rule for the av window, through ahe.
    /// </summary>
    internal static unsafe void DdxDialogReaders(CDataExchange* pDX, int nIDC, av* control) {
        if (*(int*)((byte*)control + 32) == 0 && WndGetControlUnknown((CWnd*)control) == null && ahe(control, 0u, nIDC, *(CWnd**)((byte*)pDX + 4)) == 0) {
            AfxThrowNotSupportedException();
        }
    }
    /// <summary>
    /// Same rule for the aw window, through ahf. A 0 return raises AfxThrowNotSupportedException.
    /// </summary>
    internal static unsafe void DdxPinCode(CDataExchange* pDX, int nIDC, aw* control) {
        if (*(int*)((byte*)control + 32) == 0 && WndGetControlUnknown((CWnd*)control) == null && ahf(control, 0u, nIDC, *(CWnd**)((byte*)pDX + 4)) == 0) {
            AfxThrowNotSupportedException();
        }
    }
    /// <summary>
    /// Same rule for the ax window, through ahg.
    /// </summary>
    internal static unsafe void DdxLogSettings(CDataExchange* pDX, int nIDC, ax* control) {
        if (*(int*)((byte*)control + 32) == 0 && WndGetControlUnknown((CWnd*)control) == null && ahg(control, 0u, nIDC, *(CWnd**)((byte*)pDX + 4)) == 0) {
            AfxThrowNotSupportedException();
        }
    }
    /// <summary>
    /// Same rule for the ay window, through ahh.
    /// </summary>
    internal static unsafe void DdxFieldPlacement(CDataExchange* pDX, int nIDC, ay* control) {
        if (*(int*)((byte*)control + 32) == 0 && WndGetControlUnknown((CWnd*)control) == null && ahh(control, 0u, nIDC, *(CWnd**)((byte*)pDX + 4)) == 0) {
            AfxThrowNotSupportedException();
        }
    }
    /// <summary>
    /// Same rule for the az window, through ahi.
    /// </summary>
    internal static unsafe void DdxLicenses(CDataExchange* pDX, int nIDC, az* control) {
        if (*(int*)((byte*)control + 32) == 0 && WndGetControlUnknown((CWnd*)control) == null && ahi(control, 0u, nIDC, *(CWnd**)((byte*)pDX + 4)) == 0) {
            AfxThrowNotSupportedException();
        }
    }
    /// <summary>
    /// Same rule for the ba window, through ahj.
    /// </summary>
    internal static unsafe void DdxFormsHandler(CDataExchange* pDX, int nIDC, ba* control) {
        if (*(int*)((byte*)control + 32) == 0 && WndGetControlUnknown((CWnd*)control) == null && ahj(control, 0u, nIDC, *(CWnd**)((byte*)pDX + 4)) == 0) {
            AfxThrowNotSupportedException();
        }
    }
    /// <summary>
    /// Same rule for the bb window, through ahk.
    /// </summary>
    internal static unsafe void DdxEventViewer(CDataExchange* pDX, int nIDC, bb* control) {
        if (*(int*)((byte*)control + 32) == 0 && WndGetControlUnknown((CWnd*)control) == null && ahk(control, 0u, nIDC, *(CWnd**)((byte*)pDX + 4)) == 0) {
            AfxThrowNotSupportedException();
        }
    }
    /// <summary>
    /// Same rule for the bc window, through ahl.
    /// </summary>
    internal static unsafe void DdxApiConfig(CDataExchange* pDX, int nIDC, bc* control) {
        if (*(int*)((byte*)control + 32) == 0 && WndGetControlUnknown((CWnd*)control) == null && ahl(control, 0u, nIDC, *(CWnd**)((byte*)pDX + 4)) == 0) {
            AfxThrowNotSupportedException();
        }
    }
    /// <summary>
    /// These identity helpers return their argument unchanged, so the pointers built in
    /// ConstructPointer reach the placement new as given.
    /// </summary>
    internal static unsafe std.ai* ForwardAllocatorArg(std.ai* _Arg) {
        return _Arg;
    }
    internal static unsafe char** AddressOfPointer(char** _Val) {
        return _Val;
    }
    internal static unsafe void* VoidifyPointer(char** _It) {
        return _It;
    }
    internal static unsafe char** ForwardPointer(char** _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Reserves 35 extra bytes: up to 31 to round up to a 32-byte boundary and 4 to store the
    /// original address just below it. A sum that wraps, such as 0xFFFFFFF0 plus 35 giving 19, is
    /// caught because it is not larger than _Bytes. For example, a block at 0x5004 gives (0x5027
    /// &amp; ~31) = 0x5020, and 0x5004 is stored at 0x501C for AdjustAlignedBlock.
    /// </summary>
    internal static unsafe void* AllocateAligned(uint _Bytes) {
        uint blockSize = _Bytes + 35u;
        if (blockSize <= _Bytes) {
            wg();
        }
        uint container = (uint)AllocateBytes(blockSize);
        if (container == 0u) {
            _invalid_parameter_noinfo_noreturn();
        }
        void* aligned = (void*)((container + 35u) & ~31u);
        *(uint*)((byte*)aligned - 4) = container;
        return aligned;
    }
    /// <summary>
    /// The object is always destroyed, but its 12-byte block is freed only when bit 0 of A_0 is
    /// set. The pointer is returned in both cases.
    /// </summary>
    internal static unsafe void* SiteOrWndScalarDelete(COleControlSiteOrWnd* o, uint A_0) {
        SiteOrWndDestruct(o);
        if ((A_0 & 1u) != 0u) {
            delete(o, 12u);
        }
        return o;
    }
    /// <summary>
    /// Control.Handle creates the Windows Forms window if it does not exist yet, and the handle is
    /// returned as a native HWND.
    /// </summary>
    internal static unsafe HWND__* CodeDataControlHandle(au* o) {
        return (HWND__*)GetCodeDataControl(o).Handle.ToPointer();
    }
    /// <summary>
    /// Passes the managed control type, style, rectangle, parent and ID to the ahd overload that
    /// takes a Type.
    /// </summary>
    internal static unsafe int CreateCodeDataControl(au* o, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) {
        return ahd(o, typeof(UserControlCodeData), dwStyle, rect, pParentWnd, nID);
    }
    /// <summary>
    /// The Handle and Create pairs below follow the CodeData pair for each other window type, each
    /// passing its own control type to its own creation routine.
    /// </summary>
    internal static unsafe HWND__* DialogReadersControlHandle(av* o) {
        return (HWND__*)GetDialogReadersControl(o).Handle.ToPointer();
    }
    internal static unsafe int CreateDialogReadersControl(av* o, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) {
        return ahe(o, typeof(UserControlMultipleDialogReaders), dwStyle, rect, pParentWnd, nID);
    }
    internal static unsafe HWND__* PinCodeControlHandle(aw* o) {
        return (HWND__*)GetPinCodeControl(o).Handle.ToPointer();
    }
    internal static unsafe int CreatePinCodeControl(aw* o, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) {
        return ahf(o, typeof(UserControlPinCode), dwStyle, rect, pParentWnd, nID);
    }
    internal static unsafe HWND__* LogSettingsControlHandle(ax* o) {
        return (HWND__*)GetLogSettingsControl(o).Handle.ToPointer();
    }
    internal static unsafe int CreateLogSettingsControl(ax* o, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) {
        return ahg(o, typeof(UserControlACELogSettings), dwStyle, rect, pParentWnd, nID);
    }
    internal static unsafe HWND__* FieldPlacementControlHandle(ay* o) {
        return (HWND__*)GetFieldPlacementControl(o).Handle.ToPointer();
    }
    internal static unsafe int CreateFieldPlacementControl(ay* o, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) {
        return ahh(o, typeof(UserControlCustomFieldPlacement), dwStyle, rect, pParentWnd, nID);
    }
    internal static unsafe HWND__* LicensesControlHandle(az* o) {
        return (HWND__*)GetLicensesControl(o).Handle.ToPointer();
    }
    internal static unsafe int CreateLicensesControl(az* o, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) {
        return ahi(o, typeof(UserControlACELicenses), dwStyle, rect, pParentWnd, nID);
    }
    internal static unsafe HWND__* FormsHandlerControlHandle(ba* o) {
        return (HWND__*)GetFormsHandlerControl(o).Handle.ToPointer();
    }
    internal static unsafe int CreateFormsHandlerControl(ba* o, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) {
        return ahj(o, typeof(UserControlACEFormsHandler), dwStyle, rect, pParentWnd, nID);
    }
    internal static unsafe HWND__* EventViewerControlHandle(bb* o) {
        return (HWND__*)GetEventViewerControl(o).Handle.ToPointer();
    }
    internal static unsafe int CreateEventViewerControl(bb* o, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) {
        return ahk(o, typeof(EventViewerFormsDialog), dwStyle, rect, pParentWnd, nID);
    }
    internal static unsafe HWND__* ApiConfigControlHandle(bc* o) {
        return (HWND__*)GetApiConfigControl(o).Handle.ToPointer();
    }
    internal static unsafe int CreateApiConfigControl(bc* o, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) {
        return ahl(o, typeof(RPSAPIConfigFormsDialog), dwStyle, rect, pParentWnd, nID);
    }
    /// <summary>
    /// The resource instance handle is the pointer at offset 12 of the current module state.
    /// </summary>
    internal static unsafe HINSTANCE__* AfxGetResourceHandle() {
        return *(HINSTANCE__**)((byte*)AfxGetModuleState() + 12);
    }
    /// <summary>
    /// Writes the same offset-12 slot that AfxGetResourceHandle reads.
    /// </summary>
    internal static unsafe void AfxSetResourceHandle(HINSTANCE__* hInstResource) {
        *(HINSTANCE__**)((byte*)AfxGetModuleState() + 12) = hInstResource;
    }
    /// <summary>
    /// Saves the current resource handle in the object's first field and then installs newInstance.
    /// ModStateSwapperDestruct must run on the same object to put the saved handle back. When
    /// swappers are nested, they must be destroyed in reverse order.
    /// </summary>
    internal static unsafe ModStateSwapperC* ModStateSwapperCtor(ModStateSwapperC* o, HINSTANCE__* newInstance) {
        *(HINSTANCE__**)o = AfxGetResourceHandle();
        AfxSetResourceHandle(newInstance);
        return o;
    }
    internal static unsafe void ModStateSwapperDestruct(ModStateSwapperC* o) {
        AfxSetResourceHandle(*(HINSTANCE__**)o);
    }
    /// <summary>
    /// Passes the form, viewed as a de, to ajc.
    /// </summary>
    internal static unsafe void OssSoAuthFormDestruct(FormOssSoAuth* o) {
        ajc((de*)o);
    }
    internal static unsafe void OssSoAuthControlDestruct(df* o) {
        WndDestruct((CWnd*)o);
    }
    /// <summary>
    /// Returns the buffer and nulls the slot, so the caller owns the buffer and a later
    /// BufferDestruct passes null instead of this buffer.
    /// </summary>
    internal static unsafe sbyte* BufferRelease(msclr.interop.details.dq* o) {
        sbyte* buffer = *(sbyte**)o;
        *(sbyte**)o = null;
        return buffer;
    }
    /// <summary>
    /// Reads the buffer without taking ownership, so BufferDestruct still frees it.
    /// </summary>
    internal static unsafe sbyte* BufferGet(msclr.interop.details.dq* o) {
        return *(sbyte**)o;
    }
    internal static unsafe void BufferDestruct(msclr.interop.details.dq* o) {
        NativeFree(*(void**)o);
    }
    /// <summary>
    /// Allocates _size bytes through NativeAlloc and stores the pointer in the first slot.
    /// BufferDestruct frees it through NativeFree unless BufferRelease took it first.
    /// </summary>
    internal static unsafe msclr.interop.details.dq* BufferCtor(msclr.interop.details.dq* o, uint _size) {
        *(sbyte**)o = (sbyte*)NativeAlloc(_size);
        return o;
    }
    internal static unsafe char* StringCStr(std.ad* o) {
        return StringValPtr((std.ah*)o);
    }
    /// <summary>
    /// Same heap-or-inline choice as StringValPtr, used through a read-only view.
    /// </summary>
    internal static unsafe char* StringValPtrConst(std.ah* o) {
        char* ptr = (char*)o;
        if (StringValLargeMode(o)) {
            ptr = UnfancyPointer(*(char**)o);
        }
        return ptr;
    }
    /// <summary>
    /// _Count is in characters and doubled to bytes. memmove allows the source and destination
    /// ranges to overlap.
    /// </summary>
    internal static unsafe char* CharMove(char* _First1, char* _First2, uint _Count) {
        memmove(_First1, _First2, _Count * 2u);
        return _First1;
    }
    internal static unsafe std.ag* StringPairDefaultCtor(std.ag* o, std._Zero_then_variadic_args_t A_0) {
        AllocatorCtor((std.ai*)o);
        afm((std.ah*)o);
        return o;
    }
    /// <summary>
    /// Reads the maximum size from xz and the current capacity from offset 20, then passes both
    /// with the requested size to ajt.
    /// </summary>
    internal static unsafe uint StringCalculateGrowth(std.ad* o, uint _Requested) {
        uint maxSize = xz(o);
        uint capacity = *(uint*)((byte*)o + 20);
        return ajt(_Requested, capacity, maxSize);
    }
    internal static unsafe std.ai* AllocatorCtor(std.ai* o) {
        return o;
    }

    /// <summary>
    /// The de wrappers reach an OSSSOAuthForm through the df window 488 bytes into the form, not
    /// 880. The managed side is a DialogForm rather than a DialogModule.
    /// </summary>
    internal static unsafe int OssSoAuthTerminate(de* o) {
        DialogForm form = GetOssSoAuthControl((df*)((byte*)o + 488));
        form.Terminate();
        return 1;
    }
    /// <summary>
    /// DialogFormActivate runs first, then the managed form's Activate.
    /// </summary>
    internal static unsafe void OssSoAuthActivate(de* o) {
        DialogFormActivate((DmlBaseDlgForm*)o);
        DialogForm form = GetOssSoAuthControl((df*)((byte*)o + 488));
        form.Activate();
    }
    internal static unsafe void OssSoAuthDeactivate(de* o) {
        DialogForm form = GetOssSoAuthControl((df*)((byte*)o + 488));
        form.Deactivate();
    }
    internal static unsafe void OssSoAuthEmptyCur(de* o) {
        DialogForm form = GetOssSoAuthControl((df*)((byte*)o + 488));
        form.EmptyCur();
    }
    /// <summary>
    /// Display exists for this form only. The module containers above have no equivalent, and this
    /// form has no button or print wrappers.
    /// </summary>
    internal static unsafe void OssSoAuthDisplay(de* o) {
        DialogForm form = GetOssSoAuthControl((df*)((byte*)o + 488));
        form.Display();
    }
    internal static unsafe int OssSoAuthSave(de* o) {
        DialogForm form = GetOssSoAuthControl((df*)((byte*)o + 488));
        return form.Save() ? 1 : 0;
    }
    /// <summary>
    /// This variant takes no record flag but uses the same focus round trip to commit a pending
    /// edit before ValidateChanges.
    /// </summary>
    internal static unsafe int OssSoAuthValidateChanges(de* o) {
        DialogForm form = GetOssSoAuthControl((df*)((byte*)o + 488));
        Control activeControl = form.ActiveControl;
        if (activeControl != null) {
            using (TextBox focusTarget = new TextBox()) {
                focusTarget.Width = 1;
                form.Controls.Add(focusTarget);
                focusTarget.Focus();
                form.Controls.Remove(focusTarget);
            }
            activeControl.Focus();
        }
        return form.ValidateChanges() ? 1 : 0;
    }
    internal static unsafe int OssSoAuthHasChanges(de* o) {
        DialogForm form = GetOssSoAuthControl((df*)((byte*)o + 488));
        return form.HasChanges() ? 1 : 0;
    }
    internal static unsafe void OssSoAuthRefreshData(de* o) {
        DialogForm form = GetOssSoAuthControl((df*)((byte*)o + 488));
        form.RefreshData();
    }
    /// <summary>
    /// Binds item 1000 to the df window through DdxOssSoAuth.
    /// </summary>
    internal static unsafe void OssSoAuthDoDataExchange(de* o, CDataExchange* pDX) {
        WndDoDataExchange((CWnd*)o, pDX);
        DdxOssSoAuth(pDX, 1000, (df*)((byte*)o + 488));
    }
    /// <summary>
    /// This form initialises through DynamicDialogInitDialog instead of DialogModuleInitDialog, and
    /// still reports 1.
    /// </summary>
    internal static unsafe int OssSoAuthInitDialog(de* o) {
        DynamicDialogInitDialog((Dml_cdxCDynamicDialog*)o);
        return 1;
    }
    internal static unsafe AFX_MSGMAP* OssSoAuthGetMessageMap(de* o) {
        return akj();
    }
    /// <summary>
    /// Returns null without a control site. Otherwise the hosted control is cast to OSSSOAuthForm.
    /// </summary>
    internal static unsafe OSSSOAuthForm GetOssSoAuthControl(df* o) {
        OSSSOAuthForm control = null;
        CWinFormsControlSite* site = *(CWinFormsControlSite**)((byte*)o + 116);
        if (site != null) {
            control = (OSSSOAuthForm)SiteGetControl(site);
        }
        return control;
    }
    /// <summary>
    /// Create-on-first-exchange for the df window through akq. A 0 result raises
    /// AfxThrowNotSupportedException.
    /// </summary>
    internal static unsafe void DdxOssSoAuth(CDataExchange* pDX, int nIDC, df* control) {
        if (*(int*)((byte*)control + 32) == 0 && WndGetControlUnknown((CWnd*)control) == null && akq(control, 0u, nIDC, *(CWnd**)((byte*)pDX + 4)) == 0) {
            AfxThrowNotSupportedException();
        }
    }
    internal static unsafe HWND__* OssSoAuthControlHandle(df* o) {
        return (HWND__*)GetOssSoAuthControl(o).Handle.ToPointer();
    }
    internal static unsafe int CreateOssSoAuthControl(df* o, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) {
        return akq(o, typeof(OSSSOAuthForm), dwStyle, rect, pParentWnd, nID);
    }

    /// <summary>
    /// Returns a boxed GCHandle rebuilt from lockHandle, or null when none is stored.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ValueType GetLockHandle() {
        if (lockHandle != null) {
            return GCHandle.FromIntPtr(new IntPtr(lockHandle));
        }
        return null;
    }
    /// <summary>
    /// lockHandle is cleared first, then the object is passed to akw.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void SetLockObject(object value) {
        lockHandle = null;
        akw(value);
    }
    /// <summary>
    /// The lock counts as present exactly when akx returns a non-null object.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLockInitialized() {
        return akx() != null;
    }
    /// <summary>
    /// The first reference creates a fresh lock object and resets the count, so after the increment
    /// the count is 1. For example, three InitializeLock calls give a count of 3, and the third
    /// ReleaseLockReference brings it to 0.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void AddLockReference() {
        if (!IsLockInitialized()) {
            SetLockObject(new object());
            lockCount = 0;
        }
        lockCount = lockCount + 1;
    }
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ReleaseLockReference() {
        // When the count reaches 0, aky is called. Every call here must match an earlier
        // AddLockReference.
        lockCount = lockCount - 1;
        if (lockCount == 0) {
            aky();
        }
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void EnterLock() {
        // Monitor.Enter on the akx object. ExitLock must run later on the same thread, because
        // Monitor only lets the owning thread exit.
        Monitor.Enter(akx());
    }
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitLock() {
        Monitor.Exit(akx());
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterLock() {
        // Enters only when the lock exists. Returns false without blocking otherwise, and callers
        // must then skip the matching exit.
        bool entered = false;
        if (IsLockInitialized()) {
            EnterLock();
            entered = true;
        }
        return entered;
    }
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitLock() {
        bool exited = false;
        if (IsLockInitialized()) {
            ExitLock();
            exited = true;
        }
        return exited;
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool InitializeLock() {
        AddLockReference();
        return IsLockInitialized();
    }
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void TerminateLock() {
        ReleaseLockReference();
    }
    /// <summary>
    /// Returns 0 once func is stored, and -1 for a null func, a missing lock or running out of
    /// memory. The table is full when the entry count, used bytes divided by 4, reaches the
    /// capacity. It then grows by the lesser of its byte size and 2048 bytes: 32 full entries grow
    /// to 64, and a capacity of 1024 grows to 1536. If that reallocation runs out of memory, it
    /// retries with 4 more entries. If the retry also fails, the outer catch leaves registered
    /// null. Begin and end are re-encoded after the append, and the lock is released in the finally
    /// block.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e) {
        delegate*<void> registered = null;
        if (func == null) {
            return -1;
        }
        if (TryEnterLock()) {
            try {
                try {
                    delegate*<void>* begin = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
                    delegate*<void>* end = (delegate*<void>*)DecodePointer(*__ponexitend_e);
                    int usedBytes = (int)((byte*)end - (byte*)begin);
                    if (*__pexit_list_size - 1 < (uint)usedBytes >> 2) {
                        try {
                            uint tableBytes = *__pexit_list_size * 4;
                            uint growth = tableBytes < 2048u ? tableBytes : 2048u;
                            IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(tableBytes + growth)));
                            end = (delegate*<void>*)((byte*)grown.ToPointer() + usedBytes);
                            begin = (delegate*<void>*)grown.ToPointer();
                            uint size = *__pexit_list_size;
                            *__pexit_list_size = size + (512u < size ? 512u : size);
                        } catch (OutOfMemoryException) {
                            IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(*__pexit_list_size * 4 + 16)));
                            end = (delegate*<void>*)((byte*)grown.ToPointer() + ((byte*)end - (byte*)begin));
                            begin = (delegate*<void>*)grown.ToPointer();
                            *__pexit_list_size = *__pexit_list_size + 4;
                        }
                    }
                    *end = func;
                    end++;
                    registered = func;
                    *__ponexitbegin_e = (delegate*<void>*)EncodePointer(begin);
                    *__ponexitend_e = (delegate*<void>*)EncodePointer(end);
                } catch (OutOfMemoryException) {
                }
            } finally {
                TryExitLock();
            }
            if (registered != null) {
                return 0;
            }
        }
        return -1;
    }
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_m() {
        int result = 0;
        if (InitializeLock()) {
            IntPtr table = Marshal.AllocHGlobal(128);
            ui = (delegate*<void>*)EncodePointer(table.ToPointer());
            um = ui;
            uj = 32u;
            result = 1;
        }
        return result;
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain() {
        if (InitializeLock()) {
            IntPtr table = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(table.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SecurityPermission(SecurityAction.Assert, UnmanagedCode = true)]
    internal static unsafe int NativeExceptionFilter(_EXCEPTION_POINTERS* pExPtrs) {
        EHExceptionRecord* record = *(EHExceptionRecord**)pExPtrs;
        if (*(int*)record != unchecked((int)0xE06D7363)) {
            return 0;
        }
        *__current_exception() = record;
        *__current_exception_context() = *(void**)((byte*)pExPtrs + 4);
        terminate();
        return 0;
    }
    /// <summary>
    /// Wraps both the original load failure and the exception raised while cleaning up after it.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException) {
        throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }
    internal static void ThrowModuleLoadException(string errorMessage) {
        throw new b.ModuleLoadException(errorMessage);
    }
    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException) {
        throw new b.ModuleLoadException(errorMessage, innerException);
    }
    /// <summary>
    /// Adds the handler to _ModuleUninitializer. InitializeUninitializer uses it to hook
    /// DomainUnload.
    /// </summary>
    internal static void RegisterModuleUninitializer(EventHandler handler) {
        b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }
    /// <summary>
    /// Reads a 4-byte field, two 2-byte fields and eight single bytes in native memory order. For
    /// example, the bytes 78 56 34 12 at the start become the managed first field 0x12345678 on a
    /// little-endian machine.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Guid ToManagedGuid(_GUID* guid) {
        byte* bytes = (byte*)guid;
        return new Guid(*(uint*)guid, *(ushort*)(bytes + 4), *(ushort*)(bytes + 6), bytes[8], bytes[9], bytes[10], bytes[11], bytes[12], bytes[13], bytes[14], bytes[15]);
    }
    /// <summary>
    /// Returns false when the native DllMain reason is 0 or 1, and true for every other value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code() {
        switch (__scrt_native_dllmain_reason) {
        case 0:
        case 1:
            return false;
        }
        return true;
    }
    /// <summary>
    /// Keeps a boxed int alive and returns 0.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe int EmptyCallback(void* cookie) {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeStartupPending() {
        return alq() && !ut || alr() && !va && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ReadModuleFlag() {
        return ur;
    }
    /// <summary>
    /// The Reset methods restore the per-domain flags and progress values. In particular,
    /// ResetInitialized and ResetUninitialized decide whether a later DomainUnload does any work.
    /// </summary>
    internal static void ResetInitialized() {
        initializedFlag = 0;
    }
    internal static void ResetUninitialized() {
        uninitializedFlag = 0;
    }
    internal static void ResetIsDefaultDomain() {
        isDefaultDomain = false;
    }
    internal static void ResetPerAppDomainProgress() {
        perAppDomainProgress = b.Progress.NotStarted;
    }
    internal static void ResetPerProcessProgress() {
        perProcessProgress = b.Progress.NotStarted;
    }
    internal static void ResetVtableProgress() {
        vtableProgress = b.Progress.NotStarted;
    }
    internal static void ResetNativeProgress() {
        nativeProgress = b.Progress.NotStarted;
    }
    [SecuritySafeCritical]
    internal static unsafe void InitializeDefaultAppDomain(b.LanguageSupport* o) {
        SetErrorMessage((dr*)o, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        alu();
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void InitializeUninitializer(b.LanguageSupport* o) {
        SetErrorMessage((dr*)o, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(new EventHandler(DomainUnload));
    }
    [SecurityCritical]
    internal static void InvokeAppExitCallback() {
        _app_exit_callback();
    }
    [SecurityCritical]
    internal static unsafe int UninitializeDefaultDomain(void* cookie) {
        _exit_callback();
        ut = false;
        if (ux) {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            ux = false;
        }
        va = false;
        return 0;
    }
    [SecurityCritical]
    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void DomainUnload(object A_0, EventArgs A_1) {
        if (initializedFlag != 0 && Interlocked.Exchange(ref uninitializedFlag, 1) == 0) {
            bool lastModule = Interlocked.Decrement(ref uu) == 0;
            InvokeAppExitCallback();
            if (lastModule) {
                aml();
            }
        }
    }
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void Cleanup(b.LanguageSupport* o, Exception innerException) {
        try {
            bool lastModule = Interlocked.Decrement(ref uu) == 0;
            InvokeAppExitCallback();
            if (lastModule) {
                aml();
            }
        } catch (Exception nestedException) {
            ThrowNestedModuleLoadException(innerException, nestedException);
        } catch {
            ThrowNestedModuleLoadException(innerException, null);
        }
    }
    [SecurityCritical]
    internal static unsafe b.LanguageSupport* LanguageSupportCtor(b.LanguageSupport* o) {
        ErrorMessageCtor((dr*)o);
        return o;
    }
    [SecurityCritical]
    internal static unsafe void LanguageSupportDestruct(b.LanguageSupport* o) {
        FreeErrorMessage((dr*)o);
    }
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void Initialize(b.LanguageSupport* o) {
        bool counted = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try {
            SetErrorMessage((dr*)o, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try {
            } finally {
                Interlocked.Increment(ref uu);
                counted = true;
            }
            ami(o);
        } catch (Exception ex) {
            if (counted) {
                Cleanup(o, ex);
            }
            ThrowModuleLoadException(GetErrorMessage((dr*)o), ex);
        } catch {
            if (counted) {
                Cleanup(o, null);
            }
            ThrowModuleLoadException(GetErrorMessage((dr*)o), null);
        }
    }
    /// <summary>
    /// The first int of dr is the value of a GCHandle whose target is the current message string.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe string GetErrorMessage(dr* o) {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)o);
        return (string)handle.Target;
    }
    /// <summary>
    /// Replaces the handle's target and returns o so calls can be chained.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe dr* SetErrorMessage(dr* o, string t) {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)o);
        handle.Target = t;
        return o;
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeErrorMessage(dr* o) {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)o);
        handle.Free();
        *(int*)o = 0;
    }
    /// <summary>
    /// Allocates a GCHandle with a null target and stores its value as a 32-bit int in the first
    /// slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe dr* ErrorMessageCtor(dr* o) {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)o = handle.ToInt32();
        return o;
    }
    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle() {
        return typeof(b.ThisModule).Module.ModuleHandle;
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveMethod(delegate*<void*> methodToken) {
        ModuleHandle module = GetThisModuleHandle();
        RuntimeMethodHandle method = module.ResolveMethodHandle((int)methodToken);
        IntPtr pointer = method.GetFunctionPointer();
        return (delegate*<void*>)pointer.ToPointer();
    }
}
