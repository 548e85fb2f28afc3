/*
 * Connects a COM event source to .NET delegates. Each add call wraps one delegate in a new
 * ICADViewXEvents_SinkHelper, registers that helper through IConnectionPoint.Advise, and keeps it
 * in a list together with its cookie. The connection point is looked up lazily from the container
 * given to the constructor, whenever an add finds it null. It is released and forgotten when the
 * last listed helper is removed, so a later add looks it up again. Every add and remove method
 * holds the monitor on this instance while it reads or changes the list or the connection point.
 */
namespace CADViewLib {
    /// <summary>
    /// Handles Add and Remove ops for ICADViewXEvents
    /// </summary>
    internal sealed partial class ICADViewXEvents_EventProvider : ICADViewXEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Source object cast once in the constructor. It is kept for the whole life of the
        /// instance, so Init can look the connection point up again after the last removal has
        /// released it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one ICADViewXEvents_SinkHelper per live subscription, each carrying its cookie and
        /// the one delegate field its add method assigned. It is null before the first add and
        /// again after the last helper is removed, and the remove methods treat null as nothing to
        /// do.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until Init runs, and null again after the removal that empties the list. The add
        /// methods test this field, not the list, to decide whether Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point for the event interface and starts an empty helper list.
        /// Callers run it under the instance monitor, and only while m_ConnectionPoint is null.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP;
            // The identifier is built from a byte array, and the Guid(byte[]) constructor accepts
            // only exactly 16 bytes. It is a local because FindConnectionPoint takes it by ref.
            System.Guid g_IID_ICADViewXEvents = new System.Guid(new byte[] { 
                        121, 74, 234, 188, 162, 39, 205, 65, 185, 23, 
                        181, 207, 117, 160, 248, 221});
            // An exception from this call leaves Init before either field is assigned.
            // m_ConnectionPoint then stays null and the next add calls Init again.
            m_ConnectionPointContainer.FindConnectionPoint(ref g_IID_ICADViewXEvents, out pCP);
            // The connection point and the list are assigned together while the caller holds the
            // monitor, so no other add or remove sees one field set without the other.
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes pDelegate to OnActivate through a dedicated helper and its own Advise
        /// registration. A null pDelegate still gets a helper and a cookie, but no remove call can
        /// match it later, because removal passes over helpers whose field for the event is null.
        /// </summary>
        public void add_OnActivate(ICADViewXEvents_OnActivateEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int dwCookie;
            bool lockTaken = false;
            try {
                // This Enter overload sets lockTaken only once the monitor is actually held, so
                // the finally block exits only a monitor this call owns. Locking on this shares
                // the monitor with any lock(this) taken elsewhere on the instance.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Lazy setup. On the first add, or the first add after the last helper was
                // removed, both fields are null and Init rebuilds them.
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                // A new helper per subscription ties each delegate to its own cookie, which lets a
                // remove call unadvise exactly one subscription.
                pSinkHelper = new ICADViewXEvents_SinkHelper();
                // Advise registers the helper with the source and returns the cookie. If it
                // throws, the steps below are skipped and the helper never reaches the list.
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                // The cookie is kept on the helper because Unadvise needs it at removal time, and
                // nothing else in the list identifies the registration.
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnActivateDelegate = pDelegate;
                // Appending keeps helpers in the order they were added, and that order decides
                // which of several equal subscriptions a remove call finds first.
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally {
                // Exit is skipped when the monitor was not taken, because releasing a monitor this
                // thread does not hold throws SynchronizationLockException.
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes at most one OnActivate subscription: the first helper in list order whose
        /// OnActivate delegate equals pDelegate. If nothing matches, or nothing was ever added, the
        /// method returns without changes.
        /// </summary>
        public void remove_OnActivate(ICADViewXEvents_OnActivateEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int EventIndex;
            int EventCount;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // A null list means either no add has happened yet or the last helper was already
                // removed. In both cases there is nothing to unadvise.
                if ((m_aEventSinkHelpers != null)) {
                    // EventCount is read once, before any removal. Later it tells whether this
                    // removal empties the list.
                    EventCount = m_aEventSinkHelpers.Count;
                    EventIndex = 0;
                    // Needed because the do-while tests its condition only after the first pass.
                    // Without this check an empty list would be indexed at position 0 and throw.
                    if ((0 < EventCount)) {
                        do {
                            // Only the add methods put entries in this list, so every entry is a
                            // helper. Helpers made by other add methods are passed over unless
                            // this event's field holds an equal delegate.
                            pSinkHelper = ((ICADViewXEvents_SinkHelper)(m_aEventSinkHelpers[EventIndex]));
                            if (((pSinkHelper.m_OnActivateDelegate != null) 
                                        && pSinkHelper.m_OnActivateDelegate.Equals(pDelegate))) {
                                // The helper leaves the list before Unadvise. The loop breaks
                                // right after, so entries shifted by RemoveAt are never revisited.
                                m_aEventSinkHelpers.RemoveAt(EventIndex);
                                // Unadvise with the stored cookie ends the registration of this
                                // one helper, and the other helpers keep theirs.
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                // Worked example: list [A made by add_OnClick, B and C made by
                                // add_OnActivate], pDelegate equal to B's delegate. EventCount is
                                // 3 and index 0 does not match. Index 1 matches, so B is removed,
                                // leaving [A, C], and its cookie is unadvised. Since 3 > 1, the
                                // connection point is kept for A and C.
                                if ((EventCount > 1)) {
                                    break;
                                }
                                // Reached only when EventCount was 1, so the list is now empty.
                                // The wrapper for the connection point is released, and the nulls
                                // below make the next add run Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Nulling the list as well keeps it in step with
                                // m_ConnectionPoint, so later remove calls take the early null
                                // exit.
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            // No match at this index, so the scan moves on. After EventCount
                            // entries the loop ends, and a delegate that was never added has no
                            // effect.
                            EventIndex = (EventIndex + 1);
                        }
                        while ((EventIndex < EventCount));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers an OnClick handler and stores it in the helper's OnClick field. Handlers for
        /// different events share the one list and the one connection point. A list can hold, say,
        /// two OnClick helpers and one OnActivate helper at once, each with its own cookie.
        /// </summary>
        public void add_OnClick(ICADViewXEvents_OnClickEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int dwCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // If OnClick is the first event subscribed on this instance, this branch runs
                // Init. If another event is still subscribed, the existing connection point is
                // reused.
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                pSinkHelper = new ICADViewXEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnClickDelegate = pDelegate;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Worked example for the last subscription: the list is [H] and H's OnClick field equals
        /// pDelegate. EventCount is 1, index 0 matches, and H is removed and unadvised. Because 1
        /// is not greater than 1, the method goes on to release the connection point and null both
        /// fields.
        /// </summary>
        public void remove_OnClick(ICADViewXEvents_OnClickEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int EventIndex;
            int EventCount;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    EventCount = m_aEventSinkHelpers.Count;
                    EventIndex = 0;
                    if ((0 < EventCount)) {
                        do {
                            pSinkHelper = ((ICADViewXEvents_SinkHelper)(m_aEventSinkHelpers[EventIndex]));
                            // The null test runs before Equals because helpers made by other add
                            // methods do not assign this field. Calling Equals through a null
                            // field would throw.
                            if (((pSinkHelper.m_OnClickDelegate != null) 
                                        && pSinkHelper.m_OnClickDelegate.Equals(pDelegate))) {
                                m_aEventSinkHelpers.RemoveAt(EventIndex);
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                if ((EventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            EventIndex = (EventIndex + 1);
                        }
                        while ((EventIndex < EventCount));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers an OnCreate handler. The monitor is held across Init, Advise and the append,
        /// so no remove on another thread can release the connection point between the lookup and
        /// the registration.
        /// </summary>
        public void add_OnCreate(ICADViewXEvents_OnCreateEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int dwCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                pSinkHelper = new ICADViewXEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                // Only the OnCreate field is assigned, which is what lets remove_OnCreate, and not
                // the other remove methods, find this helper.
                pSinkHelper.m_OnCreateDelegate = pDelegate;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes one subscription per call. If the same delegate was added twice for OnCreate,
        /// the list holds two matching helpers and this call removes the earlier one, so a second
        /// call is needed for the other.
        /// </summary>
        public void remove_OnCreate(ICADViewXEvents_OnCreateEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int EventIndex;
            int EventCount;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    EventCount = m_aEventSinkHelpers.Count;
                    EventIndex = 0;
                    if ((0 < EventCount)) {
                        do {
                            pSinkHelper = ((ICADViewXEvents_SinkHelper)(m_aEventSinkHelpers[EventIndex]));
                            if (((pSinkHelper.m_OnCreateDelegate != null) 
                                        && pSinkHelper.m_OnCreateDelegate.Equals(pDelegate))) {
                                // RemoveAt shifts every later entry down one place. The shift does
                                // no harm here because the loop stops right after a removal.
                                m_aEventSinkHelpers.RemoveAt(EventIndex);
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                if ((EventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            EventIndex = (EventIndex + 1);
                        }
                        while ((EventIndex < EventCount));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers an OnDblClick handler. The registration made by Advise stays in effect until a
        /// matching remove call passes its cookie to Unadvise.
        /// </summary>
        public void add_OnDblClick(ICADViewXEvents_OnDblClickEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int dwCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                pSinkHelper = new ICADViewXEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnDblClickDelegate = pDelegate;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// The search is a linear scan from index 0. With n helpers, a delegate that matches
        /// nothing reads all n entries, and a match at index k reads k + 1 entries before stopping.
        /// </summary>
        public void remove_OnDblClick(ICADViewXEvents_OnDblClickEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int EventIndex;
            int EventCount;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    EventCount = m_aEventSinkHelpers.Count;
                    EventIndex = 0;
                    if ((0 < EventCount)) {
                        do {
                            pSinkHelper = ((ICADViewXEvents_SinkHelper)(m_aEventSinkHelpers[EventIndex]));
                            if (((pSinkHelper.m_OnDblClickDelegate != null) 
                                        && pSinkHelper.m_OnDblClickDelegate.Equals(pDelegate))) {
                                m_aEventSinkHelpers.RemoveAt(EventIndex);
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                // Example with two OnDblClick helpers [D1, D2] and pDelegate equal
                                // to D2's delegate. EventCount is 2, D1 fails Equals, and D2
                                // matches at index 1 and is removed, leaving [D1]. Since 2 > 1,
                                // the connection point stays open for D1.
                                if ((EventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            EventIndex = (EventIndex + 1);
                        }
                        while ((EventIndex < EventCount));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers an OnDestroy handler. Each add makes its own Advise call on the shared
        /// connection point, so the source holds one registration per handler, not one per
        /// instance.
        /// </summary>
        public void add_OnDestroy(ICADViewXEvents_OnDestroyEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int dwCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                pSinkHelper = new ICADViewXEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnDestroyDelegate = pDelegate;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes one OnDestroy subscription. Calling it while the list is null, such as before
        /// any add or again after the only handler was removed, does nothing.
        /// </summary>
        public void remove_OnDestroy(ICADViewXEvents_OnDestroyEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int EventIndex;
            int EventCount;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    EventCount = m_aEventSinkHelpers.Count;
                    EventIndex = 0;
                    if ((0 < EventCount)) {
                        do {
                            pSinkHelper = ((ICADViewXEvents_SinkHelper)(m_aEventSinkHelpers[EventIndex]));
                            if (((pSinkHelper.m_OnDestroyDelegate != null) 
                                        && pSinkHelper.m_OnDestroyDelegate.Equals(pDelegate))) {
                                m_aEventSinkHelpers.RemoveAt(EventIndex);
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                if ((EventCount > 1)) {
                                    break;
                                }
                                // The connection point is released only on the removal that
                                // empties the list. m_ConnectionPointContainer keeps its
                                // reference, which lets Init look the connection point up again on
                                // a later add.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            EventIndex = (EventIndex + 1);
                        }
                        while ((EventIndex < EventCount));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers an OnDeactivate handler. If Init or Advise throws, lockTaken still drives the
        /// finally block, so the monitor is released. The exception then reaches the caller with
        /// the list unchanged.
        /// </summary>
        public void add_OnDeactivate(ICADViewXEvents_OnDeactivateEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int dwCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                pSinkHelper = new ICADViewXEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnDeactivateDelegate = pDelegate;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Example with mixed events: list [P made by add_OnPaint, Q made by add_OnDeactivate],
        /// pDelegate equal to Q's delegate. EventCount is 2, and P is passed over since add_OnPaint
        /// assigned only its OnPaint field. Q matches at index 1 and is removed. Since 2 &gt; 1,
        /// the connection point stays for P.
        /// </summary>
        public void remove_OnDeactivate(ICADViewXEvents_OnDeactivateEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int EventIndex;
            int EventCount;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    EventCount = m_aEventSinkHelpers.Count;
                    EventIndex = 0;
                    if ((0 < EventCount)) {
                        do {
                            pSinkHelper = ((ICADViewXEvents_SinkHelper)(m_aEventSinkHelpers[EventIndex]));
                            if (((pSinkHelper.m_OnDeactivateDelegate != null) 
                                        && pSinkHelper.m_OnDeactivateDelegate.Equals(pDelegate))) {
                                m_aEventSinkHelpers.RemoveAt(EventIndex);
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                if ((EventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            EventIndex = (EventIndex + 1);
                        }
                        while ((EventIndex < EventCount));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers an OnKeyPress handler. Advise runs while the monitor is held, so any other add
        /// or remove on this instance waits until the call to the source has returned.
        /// </summary>
        public void add_OnKeyPress(ICADViewXEvents_OnKeyPressEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int dwCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                pSinkHelper = new ICADViewXEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnKeyPressDelegate = pDelegate;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Equals decides the match, and a multicast delegate equals another only when their
        /// invocation lists match. Removing with one part of a combined delegate that was added as
        /// a whole therefore finds nothing.
        /// </summary>
        public void remove_OnKeyPress(ICADViewXEvents_OnKeyPressEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int EventIndex;
            int EventCount;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    EventCount = m_aEventSinkHelpers.Count;
                    EventIndex = 0;
                    if ((0 < EventCount)) {
                        do {
                            pSinkHelper = ((ICADViewXEvents_SinkHelper)(m_aEventSinkHelpers[EventIndex]));
                            if (((pSinkHelper.m_OnKeyPressDelegate != null) 
                                        && pSinkHelper.m_OnKeyPressDelegate.Equals(pDelegate))) {
                                m_aEventSinkHelpers.RemoveAt(EventIndex);
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                if ((EventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            EventIndex = (EventIndex + 1);
                        }
                        while ((EventIndex < EventCount));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers an OnPaint handler. After this call the list holds one more helper than
        /// before, placed at its end.
        /// </summary>
        public void add_OnPaint(ICADViewXEvents_OnPaintEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int dwCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                pSinkHelper = new ICADViewXEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnPaintDelegate = pDelegate;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removing through another event's method finds nothing. This loop compares only the
        /// OnPaint field, so a delegate added with a different add method is passed over even if it
        /// is the very same delegate.
        /// </summary>
        public void remove_OnPaint(ICADViewXEvents_OnPaintEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int EventIndex;
            int EventCount;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    EventCount = m_aEventSinkHelpers.Count;
                    EventIndex = 0;
                    if ((0 < EventCount)) {
                        do {
                            pSinkHelper = ((ICADViewXEvents_SinkHelper)(m_aEventSinkHelpers[EventIndex]));
                            if (((pSinkHelper.m_OnPaintDelegate != null) 
                                        && pSinkHelper.m_OnPaintDelegate.Equals(pDelegate))) {
                                m_aEventSinkHelpers.RemoveAt(EventIndex);
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                if ((EventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            EventIndex = (EventIndex + 1);
                        }
                        while ((EventIndex < EventCount));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers an OnMouseWheelDown handler. Every add method makes the same lazy Init check,
        /// so whichever event is subscribed first triggers the lookup.
        /// </summary>
        public void add_OnMouseWheelDown(ICADViewXEvents_OnMouseWheelDownEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int dwCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                pSinkHelper = new ICADViewXEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnMouseWheelDownDelegate = pDelegate;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// After the only helper is removed, both fields are null. A later add_OnMouseWheelDown
        /// then runs Init and gets a new connection point and list, and a following call here scans
        /// that new list.
        /// </summary>
        public void remove_OnMouseWheelDown(ICADViewXEvents_OnMouseWheelDownEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int EventIndex;
            int EventCount;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    EventCount = m_aEventSinkHelpers.Count;
                    EventIndex = 0;
                    if ((0 < EventCount)) {
                        do {
                            pSinkHelper = ((ICADViewXEvents_SinkHelper)(m_aEventSinkHelpers[EventIndex]));
                            if (((pSinkHelper.m_OnMouseWheelDownDelegate != null) 
                                        && pSinkHelper.m_OnMouseWheelDownDelegate.Equals(pDelegate))) {
                                m_aEventSinkHelpers.RemoveAt(EventIndex);
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                if ((EventCount > 1)) {
                                    break;
                                }
                                // ReleaseComObject decrements the reference count of the runtime
                                // callable wrapper. Setting the field to null right after keeps
                                // any later call from using the released wrapper.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            EventIndex = (EventIndex + 1);
                        }
                        while ((EventIndex < EventCount));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers an OnMouseWheelUp handler. The cookie is copied to the helper before the
        /// helper joins the list, so each listed helper carries the cookie of its own registration.
        /// </summary>
        public void add_OnMouseWheelUp(ICADViewXEvents_OnMouseWheelUpEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int dwCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                pSinkHelper = new ICADViewXEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnMouseWheelUpDelegate = pDelegate;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Returns without scanning when the list is null. The 0 &lt; EventCount test covers a
        /// non-null empty list, which remains when Init succeeded but the Advise after it threw.
        /// </summary>
        public void remove_OnMouseWheelUp(ICADViewXEvents_OnMouseWheelUpEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int EventIndex;
            int EventCount;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    EventCount = m_aEventSinkHelpers.Count;
                    EventIndex = 0;
                    if ((0 < EventCount)) {
                        do {
                            pSinkHelper = ((ICADViewXEvents_SinkHelper)(m_aEventSinkHelpers[EventIndex]));
                            if (((pSinkHelper.m_OnMouseWheelUpDelegate != null) 
                                        && pSinkHelper.m_OnMouseWheelUpDelegate.Equals(pDelegate))) {
                                m_aEventSinkHelpers.RemoveAt(EventIndex);
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                if ((EventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            EventIndex = (EventIndex + 1);
                        }
                        while ((EventIndex < EventCount));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers an OnToolButtonClick handler. Nothing checks whether pDelegate is already
        /// registered, so repeated adds of one delegate each create a helper with its own
        /// registration.
        /// </summary>
        public void add_OnToolButtonClick(ICADViewXEvents_OnToolButtonClickEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int dwCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                pSinkHelper = new ICADViewXEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnToolButtonClickDelegate = pDelegate;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Trace of a miss: list [T1, T2], both for OnToolButtonClick, pDelegate equal to neither.
        /// Indexes 0 and 1 fail Equals, and EventIndex becomes 2. The test 2 &lt; 2 fails, so the
        /// method leaves both helpers and the connection point untouched.
        /// </summary>
        public void remove_OnToolButtonClick(ICADViewXEvents_OnToolButtonClickEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int EventIndex;
            int EventCount;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    EventCount = m_aEventSinkHelpers.Count;
                    EventIndex = 0;
                    if ((0 < EventCount)) {
                        do {
                            pSinkHelper = ((ICADViewXEvents_SinkHelper)(m_aEventSinkHelpers[EventIndex]));
                            if (((pSinkHelper.m_OnToolButtonClickDelegate != null) 
                                        && pSinkHelper.m_OnToolButtonClickDelegate.Equals(pDelegate))) {
                                m_aEventSinkHelpers.RemoveAt(EventIndex);
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                if ((EventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            EventIndex = (EventIndex + 1);
                        }
                        while ((EventIndex < EventCount));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers an OnProgress handler. Init is reached only through the add methods, so a
        /// remove call on a new instance never touches the container.
        /// </summary>
        public void add_OnProgress(ICADViewXEvents_OnProgressEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int dwCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                pSinkHelper = new ICADViewXEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnProgressDelegate = pDelegate;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// The monitor is held across the scan and the Unadvise call, so an add on another thread
        /// cannot append while entries are being read by index.
        /// </summary>
        public void remove_OnProgress(ICADViewXEvents_OnProgressEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int EventIndex;
            int EventCount;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    EventCount = m_aEventSinkHelpers.Count;
                    EventIndex = 0;
                    if ((0 < EventCount)) {
                        do {
                            pSinkHelper = ((ICADViewXEvents_SinkHelper)(m_aEventSinkHelpers[EventIndex]));
                            if (((pSinkHelper.m_OnProgressDelegate != null) 
                                        && pSinkHelper.m_OnProgressDelegate.Equals(pDelegate))) {
                                m_aEventSinkHelpers.RemoveAt(EventIndex);
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                if ((EventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            EventIndex = (EventIndex + 1);
                        }
                        while ((EventIndex < EventCount));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers an OnMouseDown handler. The helper is created before Advise because the
        /// connection point registers the sink object itself.
        /// </summary>
        public void add_OnMouseDown(ICADViewXEvents_OnMouseDownEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int dwCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                pSinkHelper = new ICADViewXEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnMouseDownDelegate = pDelegate;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// A successful call reaches the source only for the matched helper. Unadvise runs once,
        /// never for skipped entries, and ReleaseComObject runs at most once.
        /// </summary>
        public void remove_OnMouseDown(ICADViewXEvents_OnMouseDownEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int EventIndex;
            int EventCount;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    EventCount = m_aEventSinkHelpers.Count;
                    EventIndex = 0;
                    if ((0 < EventCount)) {
                        do {
                            pSinkHelper = ((ICADViewXEvents_SinkHelper)(m_aEventSinkHelpers[EventIndex]));
                            if (((pSinkHelper.m_OnMouseDownDelegate != null) 
                                        && pSinkHelper.m_OnMouseDownDelegate.Equals(pDelegate))) {
                                m_aEventSinkHelpers.RemoveAt(EventIndex);
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                if ((EventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            EventIndex = (EventIndex + 1);
                        }
                        while ((EventIndex < EventCount));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers an OnMouseUp handler. It must be undone with remove_OnMouseUp, not
        /// remove_OnMouseDown, since each remove method reads only its own event's field.
        /// </summary>
        public void add_OnMouseUp(ICADViewXEvents_OnMouseUpEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int dwCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                pSinkHelper = new ICADViewXEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnMouseUpDelegate = pDelegate;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Example with one delegate on two events: d added through add_OnMouseDown and through
        /// add_OnMouseUp, with only those two listed. This call removes only the OnMouseUp helper.
        /// Because EventCount was 2, the OnMouseDown helper keeps the connection point open.
        /// </summary>
        public void remove_OnMouseUp(ICADViewXEvents_OnMouseUpEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int EventIndex;
            int EventCount;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    EventCount = m_aEventSinkHelpers.Count;
                    EventIndex = 0;
                    if ((0 < EventCount)) {
                        do {
                            pSinkHelper = ((ICADViewXEvents_SinkHelper)(m_aEventSinkHelpers[EventIndex]));
                            if (((pSinkHelper.m_OnMouseUpDelegate != null) 
                                        && pSinkHelper.m_OnMouseUpDelegate.Equals(pDelegate))) {
                                m_aEventSinkHelpers.RemoveAt(EventIndex);
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                if ((EventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            EventIndex = (EventIndex + 1);
                        }
                        while ((EventIndex < EventCount));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers an OnMouseMove handler. Between Init and the first successful Advise, the
        /// connection point exists with an empty list, and remove calls in that state scan nothing.
        /// </summary>
        public void add_OnMouseMove(ICADViewXEvents_OnMouseMoveEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int dwCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                pSinkHelper = new ICADViewXEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnMouseMoveDelegate = pDelegate;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Equals is called on the stored delegate with pDelegate as its argument. A null pDelegate
        /// therefore matches nothing, and the call returns without change.
        /// </summary>
        public void remove_OnMouseMove(ICADViewXEvents_OnMouseMoveEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int EventIndex;
            int EventCount;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    EventCount = m_aEventSinkHelpers.Count;
                    EventIndex = 0;
                    if ((0 < EventCount)) {
                        do {
                            pSinkHelper = ((ICADViewXEvents_SinkHelper)(m_aEventSinkHelpers[EventIndex]));
                            if (((pSinkHelper.m_OnMouseMoveDelegate != null) 
                                        && pSinkHelper.m_OnMouseMoveDelegate.Equals(pDelegate))) {
                                m_aEventSinkHelpers.RemoveAt(EventIndex);
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                if ((EventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            EventIndex = (EventIndex + 1);
                        }
                        while ((EventIndex < EventCount));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers an OnBeforeLoad handler. The helper is appended only after Advise has
        /// returned, so each listed helper has completed its registration with the source.
        /// </summary>
        public void add_OnBeforeLoad(ICADViewXEvents_OnBeforeLoadEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int dwCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                pSinkHelper = new ICADViewXEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnBeforeLoadDelegate = pDelegate;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// The shown writer of m_OnBeforeLoadDelegate is add_OnBeforeLoad, so the helpers it
        /// created are the candidates for a match here.
        /// </summary>
        public void remove_OnBeforeLoad(ICADViewXEvents_OnBeforeLoadEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int EventIndex;
            int EventCount;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    EventCount = m_aEventSinkHelpers.Count;
                    EventIndex = 0;
                    if ((0 < EventCount)) {
                        do {
                            pSinkHelper = ((ICADViewXEvents_SinkHelper)(m_aEventSinkHelpers[EventIndex]));
                            if (((pSinkHelper.m_OnBeforeLoadDelegate != null) 
                                        && pSinkHelper.m_OnBeforeLoadDelegate.Equals(pDelegate))) {
                                m_aEventSinkHelpers.RemoveAt(EventIndex);
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                if ((EventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            EventIndex = (EventIndex + 1);
                        }
                        while ((EventIndex < EventCount));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers an OnAfterLoad handler. When m_ConnectionPoint is non-null the list is
        /// non-null too, because Init sets both and the remove methods clear both together.
        /// </summary>
        public void add_OnAfterLoad(ICADViewXEvents_OnAfterLoadEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int dwCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                pSinkHelper = new ICADViewXEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnAfterLoadDelegate = pDelegate;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// A full cycle: add_OnAfterLoad(d), then remove_OnAfterLoad(d) with nothing else listed.
        /// EventCount is 1, so d's helper is removed and unadvised and the connection point is
        /// released. Both fields return to null, as on a new instance.
        /// </summary>
        public void remove_OnAfterLoad(ICADViewXEvents_OnAfterLoadEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int EventIndex;
            int EventCount;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    EventCount = m_aEventSinkHelpers.Count;
                    EventIndex = 0;
                    if ((0 < EventCount)) {
                        do {
                            pSinkHelper = ((ICADViewXEvents_SinkHelper)(m_aEventSinkHelpers[EventIndex]));
                            if (((pSinkHelper.m_OnAfterLoadDelegate != null) 
                                        && pSinkHelper.m_OnAfterLoadDelegate.Equals(pDelegate))) {
                                m_aEventSinkHelpers.RemoveAt(EventIndex);
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                if ((EventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            EventIndex = (EventIndex + 1);
                        }
                        while ((EventIndex < EventCount));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers an OnScaling handler. The list grows by one per successful call and shrinks by
        /// one per successful remove call.
        /// </summary>
        public void add_OnScaling(ICADViewXEvents_OnScalingEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int dwCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                pSinkHelper = new ICADViewXEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnScalingDelegate = pDelegate;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        public void remove_OnScaling(ICADViewXEvents_OnScalingEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int EventIndex;
            int EventCount;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    EventCount = m_aEventSinkHelpers.Count;
                    EventIndex = 0;
                    if ((0 < EventCount)) {
                        do {
                            pSinkHelper = ((ICADViewXEvents_SinkHelper)(m_aEventSinkHelpers[EventIndex]));
                            if (((pSinkHelper.m_OnScalingDelegate != null) 
                                        && pSinkHelper.m_OnScalingDelegate.Equals(pDelegate))) {
                                m_aEventSinkHelpers.RemoveAt(EventIndex);
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                // EventCount > 1 means another helper remains after this removal.
                                // With EventCount 4, the list drops to 3 and the connection point
                                // stays.
                                if ((EventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            EventIndex = (EventIndex + 1);
                        }
                        while ((EventIndex < EventCount));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers an OnLayoutChange handler. Init looks up one connection point for one
        /// interface identifier, so every event on this instance shares it.
        /// </summary>
        public void add_OnLayoutChange(ICADViewXEvents_OnLayoutChangeEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int dwCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                pSinkHelper = new ICADViewXEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnLayoutChangeDelegate = pDelegate;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removing the first of several entries: list [L1, X, Y] with L1 matching gives EventCount
        /// 3 and a match at index 0. The list becomes [X, Y], with no release since 3 &gt; 1.
        /// </summary>
        public void remove_OnLayoutChange(ICADViewXEvents_OnLayoutChangeEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int EventIndex;
            int EventCount;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    EventCount = m_aEventSinkHelpers.Count;
                    EventIndex = 0;
                    if ((0 < EventCount)) {
                        do {
                            pSinkHelper = ((ICADViewXEvents_SinkHelper)(m_aEventSinkHelpers[EventIndex]));
                            if (((pSinkHelper.m_OnLayoutChangeDelegate != null) 
                                        && pSinkHelper.m_OnLayoutChangeDelegate.Equals(pDelegate))) {
                                m_aEventSinkHelpers.RemoveAt(EventIndex);
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                if ((EventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            EventIndex = (EventIndex + 1);
                        }
                        while ((EventIndex < EventCount));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers an OnKeyDown handler. Init, Advise and Add all lie inside the try, so the
        /// finally releases the monitor whichever of them throws.
        /// </summary>
        public void add_OnKeyDown(ICADViewXEvents_OnKeyDownEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int dwCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                pSinkHelper = new ICADViewXEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnKeyDownDelegate = pDelegate;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes one OnKeyDown subscription, matched by Equals on the stored delegate. A delegate
        /// for an instance method equals another made from the same method on the same object, so
        /// callers need not keep the original delegate object.
        /// </summary>
        public void remove_OnKeyDown(ICADViewXEvents_OnKeyDownEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int EventIndex;
            int EventCount;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    EventCount = m_aEventSinkHelpers.Count;
                    EventIndex = 0;
                    if ((0 < EventCount)) {
                        do {
                            pSinkHelper = ((ICADViewXEvents_SinkHelper)(m_aEventSinkHelpers[EventIndex]));
                            if (((pSinkHelper.m_OnKeyDownDelegate != null) 
                                        && pSinkHelper.m_OnKeyDownDelegate.Equals(pDelegate))) {
                                m_aEventSinkHelpers.RemoveAt(EventIndex);
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                if ((EventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            EventIndex = (EventIndex + 1);
                        }
                        while ((EventIndex < EventCount));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers an OnIterate handler with its own helper and cookie. It stays registered until
        /// a matching remove_OnIterate call.
        /// </summary>
        public void add_OnIterate(ICADViewXEvents_OnIterateEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int dwCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                pSinkHelper = new ICADViewXEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnIterateDelegate = pDelegate;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Example with five helpers and a match at index 3: four entries are read and the fourth
        /// is removed, leaving four. Its cookie is unadvised, and 5 &gt; 1 keeps the connection
        /// point.
        /// </summary>
        public void remove_OnIterate(ICADViewXEvents_OnIterateEventHandler pDelegate) {
            ICADViewXEvents_SinkHelper pSinkHelper;
            int EventIndex;
            int EventCount;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    EventCount = m_aEventSinkHelpers.Count;
                    EventIndex = 0;
                    if ((0 < EventCount)) {
                        do {
                            pSinkHelper = ((ICADViewXEvents_SinkHelper)(m_aEventSinkHelpers[EventIndex]));
                            if (((pSinkHelper.m_OnIterateDelegate != null) 
                                        && pSinkHelper.m_OnIterateDelegate.Equals(pDelegate))) {
                                m_aEventSinkHelpers.RemoveAt(EventIndex);
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                if ((EventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            EventIndex = (EventIndex + 1);
                        }
                        while ((EventIndex < EventCount));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Stores the event source only; no COM call happens until an add method runs Init.
        /// </summary>
        public ICADViewXEvents_EventProvider(object container) {
            // A direct cast: an object without IConnectionPointContainer throws
            // InvalidCastException here. Null is accepted, and only fails later inside Init when
            // FindConnectionPoint is called on it.
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Hands teardown to ReleaseEventSinks, then asks the runtime not to finalize this object.
        /// </summary>
        public void Dispose() {
            ReleaseEventSinks();
            // SuppressFinalize comes after ReleaseEventSinks, so if that call throws, finalization
            // is not suppressed.
            System.GC.SuppressFinalize(this);
        }
    }
}
