/*
 * Defines the viewer control's outgoing event interface and the .NET surface that lets managed
 * code subscribe to it. The control fires each event by DispId through IDispatch, a sink
 * implementing ICADViewXEvents receives the call, and a delegate of the matching type carries it
 * on to the managed handler. ICADViewXEvents_Event is linked by ComEventInterface to its event
 * provider, which turns += and -= on the control's wrapper into connection-point subscriptions.
 * The interface methods and the delegates must keep the same parameters, since the sink forwards
 * every argument unchanged.
 */
namespace CADViewLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Events of the viewer control, in the order of ICADViewXEvents_EventProvider's add and
    /// remove methods.
    /// </summary>
    [Guid("BCEA4A79-27A2-41CD-B917-B5CF75A0F8DD")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ICADViewXEvents {

        /// <summary>
        /// The interface is dispatch-only, so the control finds each method by its DispId rather
        /// than by its position. Changing a DispId breaks that event, while reordering members does
        /// not.
        /// </summary>
        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnActivate();

        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnClick();

        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnCreate();

        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnDblClick();

        [DispId(205)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnDestroy();

        [DispId(206)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnDeactivate();

        /// <summary>
        /// Key is passed by reference in both directions, so a value that a handler writes back is
        /// returned to the control after the event.
        /// </summary>
        [DispId(207)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnKeyPress([In()] [Out()] ref short Key);

        [DispId(208)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnPaint();

        /// <summary>
        /// The OLE_XPOS_PIXELS and OLE_YPOS_PIXELS aliases mark X and Y as pixel positions. The
        /// alias changes only type-library metadata, not the marshalled int.
        /// </summary>
        [DispId(209)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnMouseWheelDown([In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int X, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int Y);

        [DispId(210)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnMouseWheelUp([In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int X, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int Y);

        [DispId(211)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnToolButtonClick([In()] int Index);

        /// <summary>
        /// Continue arrives as input only, so a handler that assigns to it changes nothing the
        /// control sees. Percent is a byte, which by its type can range from 0 to 255. Rect crosses
        /// as an interface pointer and TaskName as a BSTR.
        /// </summary>
        [DispId(212)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnProgress([In()] TxProgressStage Stage, [In()] byte Percent, [In()] bool Continue, [In()] [MarshalAs(UnmanagedType.Interface)] Rect2D Rect, [In()] [MarshalAs(UnmanagedType.BStr)] string TaskName);

        /// <summary>
        /// Unlike the wheel and move events, the button events carry a Button argument ahead of
        /// Shift.
        /// </summary>
        [DispId(213)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnMouseDown([In()] short Button, [In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int X, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int Y);

        [DispId(214)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnMouseUp([In()] short Button, [In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int X, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int Y);

        [DispId(215)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnMouseMove([In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int X, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int Y);

        [DispId(216)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnBeforeLoad();

        [DispId(217)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnAfterLoad();

        [DispId(218)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnScaling();

        [DispId(219)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnLayoutChange();

        /// <summary>
        /// Like OnKeyPress, OnKeyDown returns Key to the control by reference, but Shift is input
        /// only.
        /// </summary>
        [DispId(220)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnKeyDown([In()] [Out()] ref short Key, [In()] short Shift);

        /// <summary>
        /// The entity arrives as a plain IDispatch, so handlers get an untyped object and must cast
        /// it or call it late-bound.
        /// </summary>
        [DispId(221)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnIterate([In()] [MarshalAs(UnmanagedType.IDispatch)] object Entity);
    }

    /// <summary>
    /// These delegates are the managed form of the event methods, one per DispId, and are hidden
    /// from COM. They keep the ComAliasName attributes but drop MarshalAs, because marshalling
    /// follows the interface method that the sink implements.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICADViewXEvents_OnActivateEventHandler();

    [ComVisible(false)]
    public delegate void ICADViewXEvents_OnClickEventHandler();

    [ComVisible(false)]
    public delegate void ICADViewXEvents_OnCreateEventHandler();

    [ComVisible(false)]
    public delegate void ICADViewXEvents_OnDblClickEventHandler();

    [ComVisible(false)]
    public delegate void ICADViewXEvents_OnDestroyEventHandler();

    [ComVisible(false)]
    public delegate void ICADViewXEvents_OnDeactivateEventHandler();

    /// <summary>
    /// The ref on Key lets a handler's change pass back through the sink into the control's
    /// by-reference argument.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICADViewXEvents_OnKeyPressEventHandler(ref short Key);

    [ComVisible(false)]
    public delegate void ICADViewXEvents_OnPaintEventHandler();

    [ComVisible(false)]
    public delegate void ICADViewXEvents_OnMouseWheelDownEventHandler(short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int X, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int Y);

    [ComVisible(false)]
    public delegate void ICADViewXEvents_OnMouseWheelUpEventHandler(short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int X, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int Y);

    [ComVisible(false)]
    public delegate void ICADViewXEvents_OnToolButtonClickEventHandler(int Index);

    /// <summary>
    /// Rect and TaskName are whatever the sink received. A null BSTR from the control reaches the
    /// handler as a null string.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICADViewXEvents_OnProgressEventHandler(TxProgressStage Stage, byte Percent, bool Continue, Rect2D Rect, string TaskName);

    [ComVisible(false)]
    public delegate void ICADViewXEvents_OnMouseDownEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int X, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int Y);

    [ComVisible(false)]
    public delegate void ICADViewXEvents_OnMouseUpEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int X, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int Y);

    [ComVisible(false)]
    public delegate void ICADViewXEvents_OnMouseMoveEventHandler(short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int X, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int Y);

    [ComVisible(false)]
    public delegate void ICADViewXEvents_OnBeforeLoadEventHandler();

    [ComVisible(false)]
    public delegate void ICADViewXEvents_OnAfterLoadEventHandler();

    [ComVisible(false)]
    public delegate void ICADViewXEvents_OnScalingEventHandler();

    [ComVisible(false)]
    public delegate void ICADViewXEvents_OnLayoutChangeEventHandler();

    [ComVisible(false)]
    public delegate void ICADViewXEvents_OnKeyDownEventHandler(ref short Key, short Shift);

    [ComVisible(false)]
    public delegate void ICADViewXEvents_OnIterateEventHandler(object Entity);

    /// <summary>
    /// ComEventInterface names the source interface and the provider type. When code casts the
    /// control's wrapper to this interface, the runtime creates that provider and routes each add
    /// and remove of these events to it.
    /// </summary>
    [ComEventInterface(typeof(ICADViewXEvents), typeof(ICADViewXEvents_EventProvider))]
    [ComVisible(false)]
    public interface ICADViewXEvents_Event {

        /// <summary>
        /// The event names match the ICADViewXEvents method names one for one, and each event uses
        /// the delegate that carries that method's parameters.
        /// </summary>
        event ICADViewXEvents_OnActivateEventHandler OnActivate;

        event ICADViewXEvents_OnClickEventHandler OnClick;

        event ICADViewXEvents_OnCreateEventHandler OnCreate;

        event ICADViewXEvents_OnDblClickEventHandler OnDblClick;

        event ICADViewXEvents_OnDestroyEventHandler OnDestroy;

        event ICADViewXEvents_OnDeactivateEventHandler OnDeactivate;

        event ICADViewXEvents_OnKeyPressEventHandler OnKeyPress;

        event ICADViewXEvents_OnPaintEventHandler OnPaint;

        event ICADViewXEvents_OnMouseWheelDownEventHandler OnMouseWheelDown;

        event ICADViewXEvents_OnMouseWheelUpEventHandler OnMouseWheelUp;

        event ICADViewXEvents_OnToolButtonClickEventHandler OnToolButtonClick;

        event ICADViewXEvents_OnProgressEventHandler OnProgress;

        event ICADViewXEvents_OnMouseDownEventHandler OnMouseDown;

        event ICADViewXEvents_OnMouseUpEventHandler OnMouseUp;

        event ICADViewXEvents_OnMouseMoveEventHandler OnMouseMove;

        event ICADViewXEvents_OnBeforeLoadEventHandler OnBeforeLoad;

        event ICADViewXEvents_OnAfterLoadEventHandler OnAfterLoad;

        event ICADViewXEvents_OnScalingEventHandler OnScaling;

        event ICADViewXEvents_OnLayoutChangeEventHandler OnLayoutChange;

        event ICADViewXEvents_OnKeyDownEventHandler OnKeyDown;

        event ICADViewXEvents_OnIterateEventHandler OnIterate;
    }
}
