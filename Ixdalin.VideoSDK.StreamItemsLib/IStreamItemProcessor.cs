/*
 * Declares a COM interface that is asked whether to take frames of a logical type, then handed
 * each IStreamItem, and reset per type.
 */
namespace Ixdalin.VideoSDK.StreamItemsLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("0D0BD112-8198-4A0B-9D2A-26B79F22B78C")]
    [TypeIdentifier]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IStreamItemProcessor
    {
        /// <summary>
        /// Without PreserveSig, a failing HRESULT is thrown as an exception, and the bool maps to a
        /// VARIANT_BOOL out value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool AcceptFrame([In] System.Guid LogicalType);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ProcessFrame([In] Guid LogicalType, [In][MarshalAs(UnmanagedType.Interface)] IStreamItem pStreamItem);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset([In] System.Guid LogicalType);
    }
}
