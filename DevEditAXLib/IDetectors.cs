/*
 * Declares the COM contract for the detector collection that DetectorsClass implements. Its
 * dispatch IDs must stay in step with that class.
 */
namespace DevEditAXLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("7E0BC2D0-D084-45A4-A1A4-48CF01E889A6"), TypeLibType((short) 0x10c0)]
    public interface IDetectors : IEnumerable
    {
        /// <summary>
        /// The new modifier hides IEnumerable.GetEnumerator so that the COM enumerator member and
        /// its marshaler are the ones used.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(1)]
        int Count { get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] IDetector pVal);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In] int lIndex);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
    }
}
