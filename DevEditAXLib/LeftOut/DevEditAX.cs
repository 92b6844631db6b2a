/*
 * Declares the COM interop types for an ActiveX control: two enums used as call arguments, and a
 * late-bound dispatch interface. TypeIdentifier marks these types for type equivalence, so
 * matching embedded interop types in other assemblies are treated as one type.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DevEditAXLib
{
    /// <summary>
    /// The numeric values pass through COM unchanged, so they must match the control's own values.
    /// </summary>
    [TypeIdentifier("8dfca534-9b64-4ea3-86a8-8e7b2d645f08", "DevEditAXLib.longView")]
    public enum longView
    {
        DeviceGroups = 0x00000000,
        Workstations = 0x00000001,
        Areas = 0x00000002
    }

    [TypeIdentifier("8dfca534-9b64-4ea3-86a8-8e7b2d645f08", "DevEditAXLib.longFilter")]
    public enum longFilter
    {
        ModifiedOnly = 0x00000000,
        All = 0x00000001
    }

    /// <summary>
    /// Calls go through IDispatch.Invoke by DispId, so each DispId must match the control, while
    /// member order does not matter.
    /// </summary>
    [ComImport]
    [Guid("108B8783-49EF-46DB-9375-4C21E2E5A0B6")]
    [TypeIdentifier]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DDevEditAX
    {
        [DispId(1)]
        void ChangeView([In] longView lView);

        [DispId(2)]
        int IsDataChanged();

        [DispId(3)]
        int SaveModifiedData();

        [DispId(4)]
        int DiscardChanges();

        [DispId(5)]
        void SetPos([In] uint x, [In] uint y, [In] uint width, [In] uint height);

        /// <summary>
        /// The result is marshalled as an IDispatch pointer and reaches callers as a plain object,
        /// to be used through late binding.
        /// </summary>
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDetectors([In] longFilter lModifiedOnly);

        [DispId(7)]
        int Validate();
    }
}
