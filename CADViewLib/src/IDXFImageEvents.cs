/*
 * Declares the DXF image's outgoing dispatch events and the managed side that subscribes to them:
 * one delegate per event and IDXFImageEvents_Event, which ComEventInterface ties to
 * IDXFImageEvents_EventProvider. TxProgressStage, declared here, is also the Stage type of the
 * viewer's OnProgress, so both report progress with the same values.
 */
namespace CADViewLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The stage of a task that a Progress event reports.
    /// </summary>
    public enum TxProgressStage {
        /// <summary>
        /// These numbers cross COM as plain integers, so each member must keep its value. Changing
        /// one would make a stage sent by the control read as a different member.
        /// </summary>
        psStarting = 0,
        psRunning = 1,
        psEnding = 2,
    }
    
    /// <summary>
    /// Events of the DXF image. Progress reports each stage of a long task.
    /// </summary>
    [Guid("397F7518-3200-461B-8850-0EE85E2BDCBF")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IDXFImageEvents {

        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnLayoutChange();

        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnConnect();

        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnDisconnect();

        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Changed();

        /// <summary>
        /// Progress has the same parameters and marshalling as ICADViewXEvents.OnProgress, under
        /// its own DispId 205. Continue is again input only.
        /// </summary>
        [DispId(205)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Progress([In()] TxProgressStage Stage, [In()] byte Percent, [In()] bool Continue, [In()] [MarshalAs(UnmanagedType.Interface)] Rect2D Rect, [In()] [MarshalAs(UnmanagedType.BStr)] string TaskName);
    }

    [ComVisible(false)]
    public delegate void IDXFImageEvents_OnLayoutChangeEventHandler();

    [ComVisible(false)]
    public delegate void IDXFImageEvents_OnConnectEventHandler();

    [ComVisible(false)]
    public delegate void IDXFImageEvents_OnDisconnectEventHandler();

    [ComVisible(false)]
    public delegate void IDXFImageEvents_ChangedEventHandler();

    /// <summary>
    /// The delegate takes the same five arguments in the same order as Progress, so a sink can
    /// forward them unchanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDXFImageEvents_ProgressEventHandler(TxProgressStage Stage, byte Percent, bool Continue, Rect2D Rect, string TaskName);

    /// <summary>
    /// Casting the image's wrapper to this interface makes the runtime route += and -= on these
    /// events through IDXFImageEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(IDXFImageEvents), typeof(IDXFImageEvents_EventProvider))]
    [ComVisible(false)]
    public interface IDXFImageEvents_Event {

        event IDXFImageEvents_OnLayoutChangeEventHandler OnLayoutChange;

        event IDXFImageEvents_OnConnectEventHandler OnConnect;

        event IDXFImageEvents_OnDisconnectEventHandler OnDisconnect;

        event IDXFImageEvents_ChangedEventHandler Changed;

        event IDXFImageEvents_ProgressEventHandler Progress;
    }
}
