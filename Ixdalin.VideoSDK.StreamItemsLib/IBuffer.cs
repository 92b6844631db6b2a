/*
 * Declares an IUnknown-based COM interface, matched by its GUID, that reports a buffer's Size and
 * creates an IReadableStream over it.
 */
namespace Ixdalin.VideoSDK.StreamItemsLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("EA13A0DD-E4FB-40E4-A912-B8A28AE63FE5")]
    [TypeIdentifier]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBuffer
    {
        /// <summary>
        /// Vtable slots follow declaration order, so this member must stay ahead of Size.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IReadableStream CreateReadableStream();

        [DispId(3)]
        int Size { [MethodImpl(MethodImplOptions.InternalCall)] get; }

    }
}
