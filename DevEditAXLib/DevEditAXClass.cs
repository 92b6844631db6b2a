/*
 * Wraps the editor control's COM object for .NET callers. Its seven methods forward by dispatch ID
 * to the control. ComSourceInterfaces together with _DDevEditAXEvents_Event lets .NET handlers
 * subscribe to the control's events. PreserveSig keeps each signature as written, so the int
 * results come back as the control returns them instead of being turned into exceptions.
 */
namespace DevEditAXLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 0x22), Guid("A8647B68-3A7F-4A8A-B6C3-33EF52C2D80C"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("DevEditAXLib._DDevEditAXEvents\0\0")]
    public class DevEditAXClass : _DDevEditAX, DevEditAX, _DDevEditAXEvents_Event
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void ChangeView(longView lView);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern int IsDataChanged();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern int SaveModifiedData();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern int DiscardChanges();
        /// <summary>
        /// Position and size are unsigned, so negative coordinates cannot be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void SetPos(uint x, uint y, uint width, uint height);
        /// <summary>
        /// The result arrives as a plain object marshalled from IDispatch. The caller must cast it,
        /// for example to IDetectors, before using it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)][return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDetectors(longFilter lModifiedOnly);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern int Validate();
    }
}
