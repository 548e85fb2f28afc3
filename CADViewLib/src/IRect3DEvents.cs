/*
 * Defines the dispatch-only event source of a Rect3D and the managed event interface through which
 * .NET code subscribes to it.
 */
namespace CADViewLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Raised by a Rect3D object when it changes.
    /// </summary>
    [Guid("6C8DAC2C-7FEF-4706-82CC-31CAD0E4AF77")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IRect3DEvents {

        /// <summary>
        /// Because the source is InterfaceIsIDispatch, Changed arrives through IDispatch::Invoke
        /// with DispId 201, so that number must stay as it is.
        /// </summary>
        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Changed();
    }

    [ComVisible(false)]
    public delegate void IRect3DEvents_ChangedEventHandler();

    [ComEventInterface(typeof(IRect3DEvents), typeof(IRect3DEvents_EventProvider))]
    [ComVisible(false)]
    public interface IRect3DEvents_Event {

        event IRect3DEvents_ChangedEventHandler Changed;
    }
}
