/*
 * Gives managed code typed access to an ActiveX dialog-manager control that lives in a registered
 * COM server. Every member is an extern with no managed body, so each call is carried across to
 * the COM object by the runtime. The interface is dispatch-only, so each call reaches the object
 * by the DispId attached to it. A sealed helper class with a cookie field goes with the event
 * source interface named on the coclass.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace DLGMGRAXLib
{
    /// <summary>
    /// Because the class is ComImport with a Guid, constructing it makes the runtime create the COM
    /// object registered under that class id. ClassInterface None means no class interface is
    /// generated, so callers work through the implemented interfaces. The type-library flags mark
    /// it as creatable and as a control.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [Guid("BBAE9915-DBAC-4403-8274-74E4DA6BE69D")]
    [ComSourceInterfaces("DLGMGRAXLib._DDlgMgrAXEvents")]
    public class DlgMgrAXClass : _DDlgMgrAX, DlgMgrAX, _DDlgMgrAXEvents_Event
    {
        /// <summary>
        /// DispId -552 is the standard OLE dispatch id for showing a control's about box.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();

        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SelectDlgNode([In][MarshalAs(UnmanagedType.BStr)] string bstrName);

        /// <summary>
        /// Both strings are marshaled as COM BSTRs for the duration of the call.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetUserData([In][MarshalAs(UnmanagedType.BStr)] string strUserName, [In][MarshalAs(UnmanagedType.BStr)] string strPassword);

        /// <summary>
        /// The flag is passed as a 16-bit integer, not a bool, so callers choose the numeric value
        /// themselves.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void EnableConfigBrowserMode([In] short sEnable);

        /// <summary>
        /// The boolean result comes back from the control, and the managed side does not interpret
        /// it further.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool IsDataChanged();

        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool SaveModifiedData();

        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool DiscardChanges();

        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Test([In][MarshalAs(UnmanagedType.BStr)] string t1);

        /// <summary>
        /// All four values are unsigned, so negative positions or sizes cannot be expressed through
        /// this signature.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetPos([In] uint x, [In] uint y, [In] uint width, [In] uint height);

        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool Validate();

        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void OnMgtReady();

        /// <summary>
        /// The argument is marshaled as an IDispatch pointer, so the object passed must be
        /// exposable to COM through IDispatch. Unlike the methods above it, this one carries no
        /// PreserveSig flag.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnMgtOPCServerResponse([In][MarshalAs(UnmanagedType.IDispatch)] object pIDispatch);

        /// <summary>
        /// Reads and writes of this property are sent to the control as a property get and put on
        /// DispId 12. NoInstall below does the same on DispId 13.
        /// </summary>
        [DispId(12)]
        public virtual extern bool NoInitialize
        {
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(13)]
        public virtual extern bool NoInstall
        {
            [DispId(13)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(13)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
    }

    /// <summary>
    /// Calls through this dispatch-only interface go through IDispatch by DispId, so each DispId
    /// here must match the DispId on the same member of DlgMgrAXClass. The Guid identifies the
    /// interface to COM.
    /// </summary>
    [Guid("BAE9A319-C0C7-41D8-A771-D70225C55FD6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface _DDlgMgrAX
    {
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();

        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SelectDlgNode([In][MarshalAs(UnmanagedType.BStr)] string bstrName);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetUserData([In][MarshalAs(UnmanagedType.BStr)] string strUserName, [In][MarshalAs(UnmanagedType.BStr)] string strPassword);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EnableConfigBrowserMode([In] short sEnable);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool IsDataChanged();

        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool SaveModifiedData();

        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool DiscardChanges();

        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Test([In][MarshalAs(UnmanagedType.BStr)] string t1);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetPos([In] uint x, [In] uint y, [In] uint width, [In] uint height);

        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool Validate();

        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnMgtReady();

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnMgtOPCServerResponse([In][MarshalAs(UnmanagedType.IDispatch)] object pIDispatch);

        [DispId(12)]
        bool NoInitialize
        {
            [DispId(12)]
            get;
            [DispId(12)]
            set;
        }

        [DispId(13)]
        bool NoInstall
        {
            [DispId(13)]
            get;
            [DispId(13)]
            set;
        }
    }

    /// <summary>
    /// No class interface is generated for this helper, and the type library marks it hidden.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DDlgMgrAXEvents_SinkHelper : _DDlgMgrAXEvents
    {
        /// <summary>
        /// The field is public, so any code holding the helper can read or replace the cookie.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create the helper, and
        /// the cookie always starts at 0.
        /// </summary>
        internal _DDlgMgrAXEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }
}
