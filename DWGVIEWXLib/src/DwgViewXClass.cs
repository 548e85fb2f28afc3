/*
 * Declares managed bindings for an ActiveX drawing viewer control and connects its mouse events to
 * .NET delegates. Methods on DwgViewXClass and _DDwgViewX have no managed body, and each call
 * reaches the COM object by the DispId it carries. When a handler is added,
 * _DDwgViewXEvents_EventProvider looks up the control's connection point once, creates one
 * _DDwgViewXEvents_SinkHelper for that handler, advises it and keeps the returned cookie. The
 * control then calls the sink, which forwards the call to its delegate. Removing a handler, or
 * calling Dispose, unadvises by cookie and releases the connection point once no sinks remain.
 */
namespace DWGVIEWXLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("AC53EFE4-94A7-47E6-BBFC-E9B9CF322299")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("DWGVIEWXLib._DDwgViewXEvents\0\0")]
    public partial class DwgViewXClass : _DDwgViewX, DwgViewX, _DDwgViewXEvents_Event
    {
        /// <summary>
        /// Extern methods on this ComImport class have no managed body, so the runtime forwards
        /// each call to the wrapped COM control. The DispId is the member number that the control's
        /// dispatch interface expects. SetDwgFile passes the path as a BSTR and returns nothing, so
        /// among these members only GetLastError returns text from the control.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetDwgFile([MarshalAs(UnmanagedType.BStr)] string szFileName);

        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ZoomAll();

        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ZoomIn();

        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ZoomOut();

        /// <summary>
        /// Both offsets are 16-bit, so a caller holding int values must narrow them to the range
        /// -32768..32767 first. For example, 40000 has no short form and cannot be passed without a
        /// cast.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Pan(short nXoffset, short nYoffset);

        /// <summary>
        /// The four edges are passed as separate 16-bit values in left, top, right, bottom order,
        /// with the same range limit as Pan.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ZoomWindow(short nXLeft, short nYTop, short nXRight, short nYBottom);

        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ZoomRectByMouse();

        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void PanByMouse();

        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Print();

        /// <summary>
        /// The angle crosses as a 32-bit float, so a double angle must be cast and keeps only about
        /// seven significant digits.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Rotate(float dAngle);

        [DispId(19)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Layer();

        /// <summary>
        /// The BSTR that the control returns is marshalled into a managed string.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetLastError();

        [DispId(21)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void PrintA();

        /// <summary>
        /// -552 is the standard OLE dispatch id for a control's About box, so a host that invokes
        /// that id reaches this member.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
    }

    /// <summary>
    /// A hidden, dispatch-only view of the same members the class exposes. Calls made through it go
    /// through IDispatch by DispId, not through a vtable slot.
    /// </summary>
    [Guid("449C447A-59ED-464F-B9B6-CE4F3CC42E11")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface _DDwgViewX
    {
        /// <summary>
        /// These DispIds must stay equal to those on DwgViewXClass, because both name the same
        /// control members by number.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetDwgFile([MarshalAs(UnmanagedType.BStr)] string szFileName);

        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ZoomAll();

        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ZoomIn();

        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ZoomOut();

        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Pan(short nXoffset, short nYoffset);

        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ZoomWindow(short nXLeft, short nYTop, short nXRight, short nYBottom);

        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ZoomRectByMouse();

        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PanByMouse();

        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Print();

        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Rotate(float dAngle);

        [DispId(19)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Layer();

        [DispId(20)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLastError();

        [DispId(21)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PrintA();

        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
    }

    /// <summary>
    /// The outgoing interface the control calls on each advised sink. -605 and -607 are the
    /// standard OLE dispatch ids for the MouseDown and MouseUp stock events, and x and y carry
    /// pixel positions, as the stdole aliases indicate.
    /// </summary>
    [ComImport]
    [Guid("EAB13621-B16C-4C9F-89CD-451A4B65A28B")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DDwgViewXEvents
    {
        [DispId(-605)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MouseDown(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);

        [DispId(-607)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MouseUp(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
    }

    /// <summary>
    /// Each sink carries a single handler. The provider shown fills only the MouseDown delegate or
    /// only the MouseUp delegate, so the sink's other callback does nothing. m_dwCookie holds the
    /// value that Advise returned, and it is the only key that Unadvise takes.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DDwgViewXEvents_SinkHelper : _DDwgViewXEvents
    {
        public _DDwgViewXEvents_MouseDownEventHandler m_MouseDownDelegate;

        public _DDwgViewXEvents_MouseUpEventHandler m_MouseUpDelegate;

        public int m_dwCookie;

        /// <summary>
        /// A null delegate means this sink was advised for the other event, so the call is dropped.
        /// </summary>
        public void MouseDown(short button, short shift, int x, int y)
        {
            if (m_MouseDownDelegate != null) { m_MouseDownDelegate(button, shift, x, y); return; }
        }

        public void MouseUp(short button, short shift, int x, int y)
        {
            if (m_MouseUpDelegate != null) { m_MouseUpDelegate(button, shift, x, y); return; }
        }

        /// <summary>
        /// A new sink starts with no connection: a zero cookie and no handler, until the provider's
        /// add sets both after Advise.
        /// </summary>
        internal _DDwgViewXEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_MouseDownDelegate = null;
            m_MouseUpDelegate = null;
        }
    }

    [ComVisible(false)]
    public delegate void _DDwgViewXEvents_MouseDownEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);

    [ComVisible(false)]
    public delegate void _DDwgViewXEvents_MouseUpEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);

    /// <summary>
    /// Implements the .NET events over a COM connection point. Init sets m_ConnectionPoint and
    /// m_aEventSinkHelpers together, and the code clears them together, so a null connection point
    /// means no sink is advised. Every add, remove and Dispose path locks this object, so the list
    /// and the connection point change as one unit.
    /// </summary>
    internal sealed class _DDwgViewXEvents_EventProvider : _DDwgViewXEvents_Event, IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// The list holds one entry per advised handler, covering both events, in the order they
        /// were advised.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        public event _DDwgViewXEvents_MouseDownEventHandler MouseDown
        {
            add
            {
                lock (this)
                {
                    // The connection is made lazily on the first add, or on the first add after
                    // the last removal or Dispose released the point.
                    if (m_ConnectionPoint == null) { Init(); }
                    _DDwgViewXEvents_SinkHelper sinkHelper = new _DDwgViewXEvents_SinkHelper();
                    int dwCookie = 0;
                    // Advise hands the sink to the control and returns its cookie. If Advise
                    // throws, the sink is never added to the list, so nothing is left behind to
                    // unadvise.
                    m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                    sinkHelper.m_dwCookie = dwCookie;
                    // Each handler gets its own sink and its own advise, so adding the same
                    // delegate twice gives two sinks and two calls per event.
                    sinkHelper.m_MouseDownDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    // A null list means nothing is advised, so removing a handler that was never
                    // added does nothing.
                    if (m_aEventSinkHelpers == null) return;
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _DDwgViewXEvents_SinkHelper sinkHelper = (_DDwgViewXEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Sinks advised for MouseUp have a null MouseDown delegate and are
                        // skipped. Equals matches the same target and method, and only the first
                        // matching sink is removed.
                        if (sinkHelper.m_MouseDownDelegate == null || !sinkHelper.m_MouseDownDelegate.Equals(value)) continue;
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // count is the size before RemoveAt, and the loop breaks right after
                        // removing, so the stale bound is never used as an index. count <= 1
                        // therefore means the list is now empty. With one sink, count is 1 and the
                        // connection point is released; with two, the other sink stays advised.
                        if (count <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        public event _DDwgViewXEvents_MouseUpEventHandler MouseUp
        {
            add
            {
                lock (this)
                {
                    // Uses the same lazy connection and one-sink-per-handler scheme as MouseDown,
                    // but the sink carries only the MouseUp delegate.
                    if (m_ConnectionPoint == null) { Init(); }
                    _DDwgViewXEvents_SinkHelper sinkHelper = new _DDwgViewXEvents_SinkHelper();
                    int dwCookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                    sinkHelper.m_dwCookie = dwCookie;
                    sinkHelper.m_MouseUpDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null) return;
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _DDwgViewXEvents_SinkHelper sinkHelper = (_DDwgViewXEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // This mirrors the MouseDown removal, matching on the MouseUp delegate
                        // instead, so MouseDown sinks are skipped.
                        if (sinkHelper.m_MouseUpDelegate == null || !sinkHelper.m_MouseUpDelegate.Equals(value)) continue;
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (count <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The event source must implement IConnectionPointContainer. Otherwise the cast throws
        /// InvalidCastException here, at construction, rather than on the first add.
        /// </summary>
        public _DDwgViewXEvents_EventProvider(object eventSource)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)eventSource;
        }

        public void Dispose()
        {
            lock (this)
            {
                // Every sink still advised is unadvised, and the connection point is released, so
                // a later add connects again through Init.
                if (m_ConnectionPoint != null)
                {
                    foreach (_DDwgViewXEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
 
        /// <summary>
        /// Asks the container for the connection point of the interface named by riid, then starts
        /// an empty sink list. It is called only under the lock while m_ConnectionPoint is null. If
        /// FindConnectionPoint throws, neither field changes, so the next add tries again.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint point = null;
            Guid riid = new Guid(new byte[] { 0x21, 0x36, 0xb1, 0xea, 0x6c, 0xb1, 0x9f, 0x4c, 0x89, 0xcd, 0x45, 0x1a, 0x4b, 0x65, 0xa2, 0x8b });
            m_ConnectionPointContainer.FindConnectionPoint(ref riid, out point);
            m_ConnectionPoint = point;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
    }
}
