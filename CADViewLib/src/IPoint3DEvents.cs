/*
 * Declares the outgoing dispatch interface that a Point3D raises, and the managed event form
 * through which .NET code subscribes to it.
 */
namespace CADViewLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Raised by a Point3D object when it changes.
    /// </summary>
    [Guid("6BF3E507-F41E-4A84-AA13-16AEA5E3E1F9")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IPoint3DEvents {

        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Changed();
    }

    [ComVisible(false)]
    public delegate void IPoint3DEvents_ChangedEventHandler();

    /// <summary>
    /// ComEventInterface ties this event interface to its source interface and to
    /// IPoint3DEvents_EventProvider, the class that implements Changed for subscribers.
    /// </summary>
    [ComEventInterface(typeof(IPoint3DEvents), typeof(IPoint3DEvents_EventProvider))]
    [ComVisible(false)]
    public interface IPoint3DEvents_Event {

        event IPoint3DEvents_ChangedEventHandler Changed;
    }
}
