/*
 * Declares the COM interface for one stream item, with read-only properties for its coding type,
 * device and arrival times, flags, hierarchy level and payload IBuffer.
 */
namespace Ixdalin.VideoSDK.StreamItemsLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("9DBA7062-FFD8-4B90-A383-C5EC453C9076")]
    [TypeIdentifier]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IStreamItem
    {
        [DispId(1)]
        System.Guid CodingType { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// By default a DateTime crosses the COM boundary as an OLE Automation DATE, which carries
        /// no time zone, so the returned value has unspecified Kind.
        /// </summary>
        [DispId(2)]
        System.DateTime DeviceTime { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(3)]
        System.DateTime ArrivalTime { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(4)]
        uint Flags { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(5)]
        uint HierarchyLevel { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(6)]
        IBuffer Payload { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
