/*
 * Declares the editor control's dispatch interface. InterfaceType 2 makes every call late-bound
 * through IDispatch by DispId. DevEditAXClass repeats these members with the same IDs, so changing
 * an ID here without changing it there breaks the binding.
 */
namespace DevEditAXLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("108B8783-49EF-46DB-9375-4C21E2E5A0B6"), InterfaceType((short) 2), TypeLibType((short) 0x1000)]
    public interface _DDevEditAX
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void ChangeView(longView lView);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        int IsDataChanged();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        int SaveModifiedData();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        int DiscardChanges();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        void SetPos(uint x, uint y, uint width, uint height);
        /// <summary>
        /// The longFilter value picks which detectors come back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)][return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDetectors(longFilter lModifiedOnly);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
        int Validate();
    }
}
