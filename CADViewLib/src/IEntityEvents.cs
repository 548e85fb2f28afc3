/*
 * Declares the dispatch events an entity raises, together with the delegates and the
 * ComEventInterface-linked interface through which managed code subscribes via
 * IEntityEvents_EventProvider. Each event reaches its handlers by DispId, so DispIds 201 to 203
 * must stay fixed.
 */
namespace CADViewLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Events of every entity object, with the members of IBlockEvents and ICADLineEvents.
    /// </summary>
    [Guid("35C14735-73A8-4F5F-82FA-C260B6A5FF1F")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IEntityEvents {

        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnDraw();

        /// <summary>
        /// X, Y and Z arrive as three separate doubles rather than as a point object, so each call
        /// carries one point.
        /// </summary>
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnBoxPointProc([In()] double X, [In()] double Y, [In()] double Z);

        /// <summary>
        /// As with the viewer's OnIterate, the entity comes as an untyped IDispatch object that
        /// handlers must cast or call late-bound.
        /// </summary>
        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnIterate([In()] [MarshalAs(UnmanagedType.IDispatch)] object Entity);
    }

    [ComVisible(false)]
    public delegate void IEntityEvents_OnDrawEventHandler();

    [ComVisible(false)]
    public delegate void IEntityEvents_OnBoxPointProcEventHandler(double X, double Y, double Z);

    [ComVisible(false)]
    public delegate void IEntityEvents_OnIterateEventHandler(object Entity);

    /// <summary>
    /// The delegate types above must match the parameters of the IEntityEvents methods one for one.
    /// </summary>
    [ComEventInterface(typeof(IEntityEvents), typeof(IEntityEvents_EventProvider))]
    [ComVisible(false)]
    public interface IEntityEvents_Event {

        event IEntityEvents_OnDrawEventHandler OnDraw;

        event IEntityEvents_OnBoxPointProcEventHandler OnBoxPointProc;

        event IEntityEvents_OnIterateEventHandler OnIterate;
    }
}
