/*
 * Wraps a COM collection of detectors for .NET callers. Each member is an extern call routed to
 * the registered COM object by its dispatch ID, so the DispId values must match the ones the
 * object declares. Callers can fill the collection with Add, take items out by index with Remove,
 * empty it with Clear, and walk it with foreach.
 */
namespace DevEditAXLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("43B545A8-4A6A-45A0-B07A-6C597DC3FB6D"), ClassInterface(ClassInterfaceType.None), TypeLibType((short) 2)]
    public class DetectorsClass : IDetectors, Detectors, IEnumerable
    {
        /// <summary>
        /// Dispatch ID -4 is the standard enumerator ID. The custom marshaler turns the COM
        /// enumerator into an IEnumerator so that foreach works.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(1)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] IDetector pVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void Remove([In] int lIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void Clear();
    }
}
