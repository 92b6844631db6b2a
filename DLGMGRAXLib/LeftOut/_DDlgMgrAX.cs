/*
 * Declares a COM dispatch interface for a dialog-manager control, so managed code reaches it
 * late-bound through IDispatch by the DispIds below. TypeIdentifier makes the runtime treat this
 * declaration as equivalent to other types carrying the same GUID.
 */
using System.Runtime.InteropServices;

namespace DLGMGRAXLib
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("BAE9A319-C0C7-41D8-A771-D70225C55FD6")]
    [TypeIdentifier]
    public interface _DDlgMgrAX
    {
        /// <summary>
        /// Both accessors repeat the property's DispId so get and set address the same dispatch
        /// member.
        /// </summary>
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

        /// <summary>
        /// PreserveSig keeps each signature exactly as declared; DispId -552 is the standard
        /// DISPID_ABOUTBOX.
        /// </summary>
        [PreserveSig]
        [DispId(-552)]
        void AboutBox();

        [PreserveSig]
        [DispId(1)]
        void SelectDlgNode([MarshalAs(UnmanagedType.BStr)] string bstrName);

        [PreserveSig]
        [DispId(2)]
        void SetUserData([MarshalAs(UnmanagedType.BStr)] string strUserName, [MarshalAs(UnmanagedType.BStr)] string strPassword);

        [PreserveSig]
        [DispId(3)]
        void EnableConfigBrowserMode(short sEnable);

        [PreserveSig]
        [DispId(4)]
        bool IsDataChanged();

        [PreserveSig]
        [DispId(5)]
        bool SaveModifiedData();

        [PreserveSig]
        [DispId(6)]
        bool DiscardChanges();

        [PreserveSig]
        [DispId(7)]
        void Test([MarshalAs(UnmanagedType.BStr)] string t1);

        [PreserveSig]
        [DispId(8)]
        void SetPos(uint x, uint y, uint width, uint height);

        [PreserveSig]
        [DispId(9)]
        bool Validate();

        [PreserveSig]
        [DispId(10)]
        void OnMgtReady();

        /// <summary>
        /// Unlike the other methods, this lacks PreserveSig, and its argument is marshaled as an
        /// IDispatch pointer.
        /// </summary>
        [DispId(11)]
        void OnMgtOPCServerResponse([MarshalAs(UnmanagedType.IDispatch)] object pIDispatch);
    }
}
