/*
 * Declares the COM stream interface that IBuffer.CreateReadableStream returns, with calls to read,
 * fetch the payload and skip.
 */
namespace Ixdalin.VideoSDK.StreamItemsLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("A997923A-4EC2-40B0-B086-E3B288FD373E")]
    [TypeIdentifier]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IReadableStream
    {
        /// <summary>
        /// pBuffer is the first element of the caller's byte array, passed as a pointer, so
        /// BufferSize must not exceed the elements from there on.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Read([In] ref byte pBuffer, [In] int BufferSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetPayload([Out] System.IntPtr ppBuffer);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] int Size);
    }
}
