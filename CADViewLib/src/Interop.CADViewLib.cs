/*
 * Connects .NET delegates to events raised by COM objects through COM connection points. Each sink
 * helper class implements one COM event interface and forwards every callback to the delegate it
 * holds, doing nothing when that delegate is null. The matching event provider wraps the source
 * object's IConnectionPointContainer and looks up the connection point lazily, on the first
 * handler added. Each added handler gets its own advised sink, whose cookie is recorded. Removing
 * a handler unadvises its sink, and removing the last one releases the connection point, so the
 * next add looks it up again; the shown add and remove methods all run under a lock on the
 * provider instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace CADViewLib
{
	/// <summary>
	/// FHidden hides the type from type-library browsers. ClassInterfaceType.None means COM sees
	/// only the IRect3DEvents interface implemented here, which is the interface the connection
	/// point calls into.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IRect3DEvents_SinkHelper : IRect3DEvents
	{
		/// <summary>
		/// Cookie returned by IConnectionPoint.Advise for this sink. remove_Changed hands it back
		/// to Unadvise, so it must be stored before the sink can be disconnected.
		/// </summary>
		public int m_dwCookie;
		public IRect3DEvents_ChangedEventHandler m_ChangedDelegate;
		/// <summary>
		/// Called by the COM source when it raises Changed. A sink whose delegate is null does
		/// nothing, and that includes a callback arriving between Advise and the delegate
		/// assignment in add_Changed.
		/// </summary>
		public void Changed() {
			if ((m_ChangedDelegate != null))
			{
				m_ChangedDelegate();
			}
		}
		internal IRect3DEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_ChangedDelegate = null;
		}
	}
	
	sealed internal partial class IRect3DEvents_EventProvider : IRect3DEvents_Event, IDisposable
	{
		/// <summary>
		/// Set by the constructor's cast and read only by Init to find the connection point.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per added handler, in the order they were added. It is null until
		/// Init runs and set back to null when the last handler is removed.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null both before the first add and after the last remove. add_Changed tests this field
		/// to decide whether Init must run again.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Looks up the connection point for the interface ID in riid and starts an empty sink
		/// list. FindConnectionPoint throws if the source has no such point, and both fields then
		/// keep their previous values.
		/// </summary>
		private void Init() {
			System.Runtime.InteropServices.ComTypes.IConnectionPoint point;
			point = null;
			Guid riid;
			// The Guid(byte[]) constructor requires exactly 16 bytes and throws for any other
			// length.
			riid = new Guid(new byte[] {
	44,
	172,
	141,
	108,
	239,
	127,
	6,
	71,
	130,
	204,
	49,
	202,
	208,
	228,
	175,
	119});
			m_ConnectionPointContainer.FindConnectionPoint(ref riid, out point);
			m_ConnectionPoint = point;
			// The list is created here rather than in the constructor, so it exists only while a
			// connection point is held.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// The lock covers the whole add, so Init, Advise and the list update cannot interleave
		/// with another add or a remove on the same provider.
		/// </summary>
		public void add_Changed(IRect3DEvents_ChangedEventHandler handler) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null))
				{
					this.Init();
				}
				IRect3DEvents_SinkHelper sinkHelper;
				sinkHelper = new IRect3DEvents_SinkHelper();
				int cookie;
				cookie = 0;
				// Advise registers the sink and returns its cookie. If Advise throws, the finally
				// still releases the lock and the sink is never put in the list.
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				// Each sink carries only this one delegate. A handler added twice therefore gets
				// two sinks and two connections, and it is called twice per event.
				sinkHelper.m_ChangedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Detaches and unadvises only the first sink whose delegate equals handler. A null
		/// handler, a handler never added, or a call made before any add matches nothing, and the
		/// method returns without error.
		/// </summary>
		public void remove_Changed(IRect3DEvents_ChangedEventHandler handler) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_aEventSinkHelpers != null))
				{
					int count;
					// Captured before the removal. A value of 1 means the matched sink was the
					// last one.
					count = m_aEventSinkHelpers.Count;
					int index;
					for (index = 0; index < count; index = (index + 1)) {
						IRect3DEvents_SinkHelper sinkHelper;
						sinkHelper = ((IRect3DEvents_SinkHelper)(m_aEventSinkHelpers[index]));
						if (((sinkHelper.m_ChangedDelegate != null) && (sinkHelper.m_ChangedDelegate.Equals(handler))))
						{
							// The break follows this removal directly, so the loop never reads the
							// shortened list with the old count.
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// For example, with two handlers added, the first remove sees count 2
							// and keeps the connection point. The second sees count 1, releases
							// the COM reference and nulls both fields, so a later add_Changed runs
							// Init again.
							if ((count == 1))
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		
		/// <summary>
		/// The cast queries the container for IConnectionPointContainer and throws
		/// InvalidCastException if the object lacks it. Nothing is connected until the first
		/// handler is added.
		/// </summary>
		public IRect3DEvents_EventProvider(Object container)
		{
			m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
		}
		/// <summary>
		/// Disconnects every handler through ReleaseEventSinks, then suppresses finalization, as
		/// ICADViewXEvents_EventProvider does.
		/// </summary>
		public void Dispose()
		{
			this.ReleaseEventSinks();
			GC.SuppressFinalize(this);
		}
	}
	
	/// <summary>
	/// One sink type serves all three entity events. Each instance gets only the delegate for the
	/// event it was added for, so callbacks for the other two events hit null checks and do
	/// nothing.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IEntityEvents_SinkHelper : IEntityEvents
	{
		/// <summary>
		/// Cookie from Advise, stored so the matching remove method can pass it to Unadvise.
		/// </summary>
		public int m_dwCookie;
		public IEntityEvents_OnDrawEventHandler m_OnDrawDelegate;
		public IEntityEvents_OnBoxPointProcEventHandler m_OnBoxPointProcDelegate;
		public IEntityEvents_OnIterateEventHandler m_OnIterateDelegate;
		public void OnDraw() {
			if ((m_OnDrawDelegate != null))
			{
				m_OnDrawDelegate();
			}
		}
		/// <summary>
		/// The three coordinates are passed to the handler unchanged.
		/// </summary>
		public void OnBoxPointProc(double X, double Y, double Z) {
			if ((m_OnBoxPointProcDelegate != null))
			{
				m_OnBoxPointProcDelegate(X, Y, Z);
			}
		}
		/// <summary>
		/// The entity arrives as a plain object and is forwarded without a cast.
		/// </summary>
		public void OnIterate(object Entity) {
			if ((m_OnIterateDelegate != null))
			{
				m_OnIterateDelegate(Entity);
			}
		}
		internal IEntityEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnDrawDelegate = null;
			m_OnBoxPointProcDelegate = null;
			m_OnIterateDelegate = null;
		}
	}
	
	sealed internal partial class IEntityEvents_EventProvider : IEntityEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Shared by OnDraw, OnBoxPointProc and OnIterate sinks. Each remove method matches only on
		/// its own delegate field, so removing a handler of one kind never detaches a sink of
		/// another kind.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// One connection point serves all three events. It is released only when the shared list
		/// empties, whichever remove method empties it.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Same lookup as the other providers, using this event interface's ID.
		/// </summary>
		private void Init() {
			System.Runtime.InteropServices.ComTypes.IConnectionPoint point;
			point = null;
			Guid riid;
			riid = new Guid(new byte[] {
	53,
	71,
	193,
	53,
	168,
	115,
	95,
	79,
	130,
	250,
	194,
	96,
	182,
	165,
	255,
	31});
			m_ConnectionPointContainer.FindConnectionPoint(ref riid, out point);
			m_ConnectionPoint = point;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// The first add of any of the three kinds runs Init. Later adds reuse the existing
		/// connection point.
		/// </summary>
		public void add_OnDraw(IEntityEvents_OnDrawEventHandler handler) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null))
				{
					this.Init();
				}
				IEntityEvents_SinkHelper sinkHelper;
				sinkHelper = new IEntityEvents_SinkHelper();
				int cookie;
				cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				// Only m_OnDrawDelegate is set, so this sink ignores OnBoxPointProc and OnIterate
				// callbacks.
				sinkHelper.m_OnDrawDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Searches the shared list for a sink whose OnDraw delegate equals handler.
		/// </summary>
		public void remove_OnDraw(IEntityEvents_OnDrawEventHandler handler) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_aEventSinkHelpers != null))
				{
					int count;
					count = m_aEventSinkHelpers.Count;
					int index;
					for (index = 0; index < count; index = (index + 1)) {
						IEntityEvents_SinkHelper sinkHelper;
						sinkHelper = ((IEntityEvents_SinkHelper)(m_aEventSinkHelpers[index]));
						if (((sinkHelper.m_OnDrawDelegate != null) && (sinkHelper.m_OnDrawDelegate.Equals(handler))))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// With one OnDraw and one OnIterate handler added, removing the OnDraw
							// handler sees count 2 and keeps the connection point. Removing the
							// OnIterate handler then sees count 1 and releases it.
							if ((count == 1))
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Same sequence as add_OnDraw, but the new sink forwards only OnBoxPointProc.
		/// </summary>
		public void add_OnBoxPointProc(IEntityEvents_OnBoxPointProcEventHandler handler) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null))
				{
					this.Init();
				}
				IEntityEvents_SinkHelper sinkHelper;
				sinkHelper = new IEntityEvents_SinkHelper();
				int cookie;
				cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnBoxPointProcDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Sinks added for OnDraw or OnIterate have a null m_OnBoxPointProcDelegate and are skipped
		/// by the test below.
		/// </summary>
		public void remove_OnBoxPointProc(IEntityEvents_OnBoxPointProcEventHandler handler) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_aEventSinkHelpers != null))
				{
					int count;
					count = m_aEventSinkHelpers.Count;
					int index;
					for (index = 0; index < count; index = (index + 1)) {
						IEntityEvents_SinkHelper sinkHelper;
						sinkHelper = ((IEntityEvents_SinkHelper)(m_aEventSinkHelpers[index]));
						if (((sinkHelper.m_OnBoxPointProcDelegate != null) && (sinkHelper.m_OnBoxPointProcDelegate.Equals(handler))))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if ((count == 1))
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Same sequence again; the new sink forwards only OnIterate callbacks.
		/// </summary>
		public void add_OnIterate(IEntityEvents_OnIterateEventHandler handler) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null))
				{
					this.Init();
				}
				IEntityEvents_SinkHelper sinkHelper;
				sinkHelper = new IEntityEvents_SinkHelper();
				int cookie;
				cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnIterateDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Matching uses Delegate.Equals, so a newly created delegate with the same target and
		/// method also matches.
		/// </summary>
		public void remove_OnIterate(IEntityEvents_OnIterateEventHandler handler) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_aEventSinkHelpers != null))
				{
					int count;
					count = m_aEventSinkHelpers.Count;
					int index;
					for (index = 0; index < count; index = (index + 1)) {
						IEntityEvents_SinkHelper sinkHelper;
						sinkHelper = ((IEntityEvents_SinkHelper)(m_aEventSinkHelpers[index]));
						if (((sinkHelper.m_OnIterateDelegate != null) && (sinkHelper.m_OnIterateDelegate.Equals(handler))))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if ((count == 1))
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		
		/// <summary>
		/// Casting to IConnectionPointContainer fails with InvalidCastException for objects that do
		/// not implement it.
		/// </summary>
		public IEntityEvents_EventProvider(Object container)
		{
			m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
		}
		/// <summary>
		/// Passes cleanup of the advised sinks to ReleaseEventSinks, then suppresses finalization
		/// of this object.
		/// </summary>
		public void Dispose()
		{
			this.ReleaseEventSinks();
			GC.SuppressFinalize(this);
		}
	}
	
	/// <summary>
	/// Sink for five image events. Each instance holds at most one non-null delegate, set by the
	/// add method that created it.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IDXFImageEvents_SinkHelper : IDXFImageEvents
	{
		public int m_dwCookie;
		public IDXFImageEvents_OnLayoutChangeEventHandler m_OnLayoutChangeDelegate;
		public IDXFImageEvents_OnConnectEventHandler m_OnConnectDelegate;
		public IDXFImageEvents_OnDisconnectEventHandler m_OnDisconnectDelegate;
		/// <summary>
		/// Distinct from IRect3DEvents and IPoint3DEvents Changed: this delegate is invoked only
		/// from this sink's Changed method.
		/// </summary>
		public IDXFImageEvents_ChangedEventHandler m_ChangedDelegate;
		public IDXFImageEvents_ProgressEventHandler m_ProgressDelegate;
		public void OnLayoutChange() {
			if ((m_OnLayoutChangeDelegate != null))
			{
				m_OnLayoutChangeDelegate();
			}
		}
		public void OnConnect() {
			if ((m_OnConnectDelegate != null))
			{
				m_OnConnectDelegate();
			}
		}
		public void OnDisconnect() {
			if ((m_OnDisconnectDelegate != null))
			{
				m_OnDisconnectDelegate();
			}
		}
		public void Changed() {
			if ((m_ChangedDelegate != null))
			{
				m_ChangedDelegate();
			}
		}
		/// <summary>
		/// All five arguments are forwarded as received. Continue is a by-value bool, so a
		/// handler's assignment to it does not reach the caller.
		/// </summary>
		public void Progress(TxProgressStage Stage, byte Percent, bool Continue, Rect2D Rect, string TaskName) {
			if ((m_ProgressDelegate != null))
			{
				m_ProgressDelegate(Stage, Percent, Continue, Rect, TaskName);
			}
		}
		internal IDXFImageEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnLayoutChangeDelegate = null;
			m_OnConnectDelegate = null;
			m_OnDisconnectDelegate = null;
			m_ChangedDelegate = null;
			m_ProgressDelegate = null;
		}
	}
	
	sealed internal partial class IDXFImageEvents_EventProvider : IDXFImageEvents_Event, IDisposable
	{
		/// <summary>
		/// The fields are declared in a different order than in the other providers, but they play
		/// the same roles.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		
		/// <summary>
		/// Finds the connection point for this event interface and starts an empty sink list. Any
		/// of the five add methods triggers it while the connection point is null.
		/// </summary>
		private void Init() {
			System.Runtime.InteropServices.ComTypes.IConnectionPoint point;
			point = null;
			Guid riid;
			riid = new Guid(new byte[] {
	24,
	117,
	127,
	57,
	0,
	50,
	27,
	70,
	136,
	80,
	14,
	232,
	94,
	43,
	220,
	191});
			m_ConnectionPointContainer.FindConnectionPoint(ref riid, out point);
			m_ConnectionPoint = point;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// The lock is taken on the provider instance, so a remove running on another thread waits
		/// until the sink is in the list.
		/// </summary>
		public void add_OnLayoutChange(IDXFImageEvents_OnLayoutChangeEventHandler handler) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null))
				{
					this.Init();
				}
				IDXFImageEvents_SinkHelper sinkHelper;
				sinkHelper = new IDXFImageEvents_SinkHelper();
				int cookie;
				cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnLayoutChangeDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Scans in add order and stops at the first match. A second identical handler stays
		/// connected until its own remove.
		/// </summary>
		public void remove_OnLayoutChange(IDXFImageEvents_OnLayoutChangeEventHandler handler) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_aEventSinkHelpers != null))
				{
					int count;
					count = m_aEventSinkHelpers.Count;
					int index;
					for (index = 0; index < count; index = (index + 1)) {
						IDXFImageEvents_SinkHelper sinkHelper;
						sinkHelper = ((IDXFImageEvents_SinkHelper)(m_aEventSinkHelpers[index]));
						if (((sinkHelper.m_OnLayoutChangeDelegate != null) && (sinkHelper.m_OnLayoutChangeDelegate.Equals(handler))))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// The count cached before RemoveAt decides the release. Removing the
							// only remaining sink, of any of the five kinds, frees the shared
							// connection point.
							if ((count == 1))
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Same add sequence; the new sink forwards only OnConnect.
		/// </summary>
		public void add_OnConnect(IDXFImageEvents_OnConnectEventHandler handler) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null))
				{
					this.Init();
				}
				IDXFImageEvents_SinkHelper sinkHelper;
				sinkHelper = new IDXFImageEvents_SinkHelper();
				int cookie;
				cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnConnectDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removal affects only sinks whose OnConnect delegate equals handler.
		/// </summary>
		public void remove_OnConnect(IDXFImageEvents_OnConnectEventHandler handler) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_aEventSinkHelpers != null))
				{
					int count;
					count = m_aEventSinkHelpers.Count;
					int index;
					for (index = 0; index < count; index = (index + 1)) {
						IDXFImageEvents_SinkHelper sinkHelper;
						sinkHelper = ((IDXFImageEvents_SinkHelper)(m_aEventSinkHelpers[index]));
						if (((sinkHelper.m_OnConnectDelegate != null) && (sinkHelper.m_OnConnectDelegate.Equals(handler))))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if ((count == 1))
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The new sink forwards only OnDisconnect callbacks.
		/// </summary>
		public void add_OnDisconnect(IDXFImageEvents_OnDisconnectEventHandler handler) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null))
				{
					this.Init();
				}
				IDXFImageEvents_SinkHelper sinkHelper;
				sinkHelper = new IDXFImageEvents_SinkHelper();
				int cookie;
				cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnDisconnectDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Other sinks keep their cookies, and their connections stay advised.
		/// </summary>
		public void remove_OnDisconnect(IDXFImageEvents_OnDisconnectEventHandler handler) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_aEventSinkHelpers != null))
				{
					int count;
					count = m_aEventSinkHelpers.Count;
					int index;
					for (index = 0; index < count; index = (index + 1)) {
						IDXFImageEvents_SinkHelper sinkHelper;
						sinkHelper = ((IDXFImageEvents_SinkHelper)(m_aEventSinkHelpers[index]));
						if (((sinkHelper.m_OnDisconnectDelegate != null) && (sinkHelper.m_OnDisconnectDelegate.Equals(handler))))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if ((count == 1))
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Adds a sink that forwards only this interface's Changed callback.
		/// </summary>
		public void add_Changed(IDXFImageEvents_ChangedEventHandler handler) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null))
				{
					this.Init();
				}
				IDXFImageEvents_SinkHelper sinkHelper;
				sinkHelper = new IDXFImageEvents_SinkHelper();
				int cookie;
				cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_ChangedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Unadvise gets the cookie stored for the matched sink, not the cookie of any other sink.
		/// </summary>
		public void remove_Changed(IDXFImageEvents_ChangedEventHandler handler) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_aEventSinkHelpers != null))
				{
					int count;
					count = m_aEventSinkHelpers.Count;
					int index;
					for (index = 0; index < count; index = (index + 1)) {
						IDXFImageEvents_SinkHelper sinkHelper;
						sinkHelper = ((IDXFImageEvents_SinkHelper)(m_aEventSinkHelpers[index]));
						if (((sinkHelper.m_ChangedDelegate != null) && (sinkHelper.m_ChangedDelegate.Equals(handler))))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if ((count == 1))
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Each Progress handler gets its own sink, so several handlers are each called once per
		/// Progress callback.
		/// </summary>
		public void add_Progress(IDXFImageEvents_ProgressEventHandler handler) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null))
				{
					this.Init();
				}
				IDXFImageEvents_SinkHelper sinkHelper;
				sinkHelper = new IDXFImageEvents_SinkHelper();
				int cookie;
				cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_ProgressDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// A null handler never matches, because a sink's delegate must be non-null to be compared.
		/// </summary>
		public void remove_Progress(IDXFImageEvents_ProgressEventHandler handler) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_aEventSinkHelpers != null))
				{
					int count;
					count = m_aEventSinkHelpers.Count;
					int index;
					for (index = 0; index < count; index = (index + 1)) {
						IDXFImageEvents_SinkHelper sinkHelper;
						sinkHelper = ((IDXFImageEvents_SinkHelper)(m_aEventSinkHelpers[index]));
						if (((sinkHelper.m_ProgressDelegate != null) && (sinkHelper.m_ProgressDelegate.Equals(handler))))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if ((count == 1))
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// The container is only stored here, and the COM lookup waits until the first add.
		/// </summary>
		public IDXFImageEvents_EventProvider(Object container)
		{
			m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
		}
		/// <summary>
		/// Calls ReleaseEventSinks before GC.SuppressFinalize, as the other providers do.
		/// </summary>
		public void Dispose()
		{
			this.ReleaseEventSinks();
			GC.SuppressFinalize(this);
		}
	}
	
	/// <summary>
	/// Sink for the single Changed event of IPoint3DEvents, forwarding to its one delegate.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IPoint3DEvents_SinkHelper : IPoint3DEvents
	{
		/// <summary>
		/// Cookie from Advise, used by remove_Changed to unadvise this sink.
		/// </summary>
		public int m_dwCookie;
		public IPoint3DEvents_ChangedEventHandler m_ChangedDelegate;
		public void Changed() {
			if ((m_ChangedDelegate != null))
			{
				m_ChangedDelegate();
			}
		}
		internal IPoint3DEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_ChangedDelegate = null;
		}
	}
	
	sealed internal partial class IPoint3DEvents_EventProvider : IPoint3DEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Looks up this interface's connection point. If the lookup throws, add_Changed fails
		/// before any sink is created.
		/// </summary>
		private void Init() {
			System.Runtime.InteropServices.ComTypes.IConnectionPoint point;
			point = null;
			Guid riid;
			riid = new Guid(new byte[] {
	7,
	229,
	243,
	107,
	30,
	244,
	132,
	74,
	170,
	19,
	22,
	174,
	165,
	227,
	225,
	249});
			m_ConnectionPointContainer.FindConnectionPoint(ref riid, out point);
			m_ConnectionPoint = point;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Runs Init only while m_ConnectionPoint is null, which is before the first add and again
		/// after the last remove.
		/// </summary>
		public void add_Changed(IPoint3DEvents_ChangedEventHandler handler) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null))
				{
					this.Init();
				}
				IPoint3DEvents_SinkHelper sinkHelper;
				sinkHelper = new IPoint3DEvents_SinkHelper();
				int cookie;
				cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_ChangedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Does nothing when the list is null, as it is before any add and after the last handler
		/// is removed.
		/// </summary>
		public void remove_Changed(IPoint3DEvents_ChangedEventHandler handler) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_aEventSinkHelpers != null))
				{
					int count;
					count = m_aEventSinkHelpers.Count;
					int index;
					for (index = 0; index < count; index = (index + 1)) {
						IPoint3DEvents_SinkHelper sinkHelper;
						sinkHelper = ((IPoint3DEvents_SinkHelper)(m_aEventSinkHelpers[index]));
						if (((sinkHelper.m_ChangedDelegate != null) && (sinkHelper.m_ChangedDelegate.Equals(handler))))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// Only when the matched sink was the last one is the connection point
							// released and both fields cleared.
							if ((count == 1))
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		
		/// <summary>
		/// Any object passed here must answer a query for IConnectionPointContainer, or the cast
		/// throws.
		/// </summary>
		public IPoint3DEvents_EventProvider(Object container)
		{
			m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
		}
		public void Dispose()
		{
			this.ReleaseEventSinks();
			GC.SuppressFinalize(this);
		}
	}
	
	/// <summary>
	/// Holds only a cookie. It implements IToolBoxEvents with no delegate fields or forwarding
	/// methods.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IToolBoxEvents_SinkHelper : IToolBoxEvents
	{
		public int m_dwCookie;
		internal IToolBoxEvents_SinkHelper()
		{
			m_dwCookie = 0;
		}
	}
	
	sealed internal partial class IToolBoxEvents_EventProvider : IToolBoxEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Stays null until Init runs.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Same connection-point lookup as the other providers, with this interface's ID.
		/// </summary>
		private void Init() {
			System.Runtime.InteropServices.ComTypes.IConnectionPoint point;
			point = null;
			Guid riid;
			riid = new Guid(new byte[] {
	245,
	23,
	237,
	231,
	132,
	207,
	177,
	72,
	146,
	158,
	133,
	100,
	173,
	47,
	223,
	72});
			m_ConnectionPointContainer.FindConnectionPoint(ref riid, out point);
			m_ConnectionPoint = point;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Stores the container cast to IConnectionPointContainer, and the cast throws
		/// InvalidCastException if the object lacks that interface.
		/// </summary>
		public IToolBoxEvents_EventProvider(Object container)
		{
			m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
		}
		/// <summary>
		/// Runs ReleaseEventSinks and then suppresses finalization of this object.
		/// </summary>
		public void Dispose()
		{
			this.ReleaseEventSinks();
			GC.SuppressFinalize(this);
		}
	}
	
	/// <summary>
	/// Holds only a cookie and forwards no callbacks, since it has no delegate fields.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IConverterEvents_SinkHelper : IConverterEvents
	{
		public int m_dwCookie;
		internal IConverterEvents_SinkHelper()
		{
			m_dwCookie = 0;
		}
	}
}
