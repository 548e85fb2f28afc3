/*
 * Completes five event providers. In each, the events of its _Event interface are implemented
 * explicitly and forward every add and remove to the provider's add_ and remove_ methods. Each
 * ReleaseEventSinks tears down the provider's connection while holding a lock on the provider
 * itself, and does nothing once the connection point is null. The five blocks differ only in the
 * types and events they handle.
 */
using System.Runtime.InteropServices;

namespace CADViewLib
{
	/// <summary>
	/// The other part of each provider: its events, routed to its add_ and remove_ methods, and the
	/// ReleaseEventSinks that Dispose calls. ReleaseEventSinks unadvises every helper's cookie,
	/// releases the connection point and clears both fields, so a later add connects again through
	/// Init.
	/// </summary>
	sealed internal partial class IRect3DEvents_EventProvider
	{
		/// <summary>
		/// Implemented explicitly, this event is reached only through IRect3DEvents_Event. The add
		/// and remove bodies keep no state of their own.
		/// </summary>
		event IRect3DEvents_ChangedEventHandler IRect3DEvents_Event.Changed {
			add {
				this.add_Changed(value);
			}
			remove {
				this.remove_Changed(value);
			}
		}
		private void ReleaseEventSinks() {
			// The whole teardown runs under the provider's own monitor, so it cannot interleave
			// with any other code that locks this provider.
			System.Threading.Monitor.Enter(this);
			try {
				// A null connection point means nothing is connected, and releasing then does
				// nothing. So disposing a provider that never had a handler, or disposing it
				// twice, has no effect.
				if ((m_ConnectionPoint != null))
				{
					foreach (IRect3DEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) {
						// Each helper was advised with its own cookie and must be unadvised with
						// that cookie before the connection point is released.
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			finally {
				// Exit in finally releases the monitor even when an Unadvise throws.
				System.Threading.Monitor.Exit(this);
			}
		}
	}

	sealed internal partial class IEntityEvents_EventProvider
	{
		/// <summary>
		/// The three entity events share the provider's single connection point and helper list;
		/// each one forwards to its own add_ and remove_ pair.
		/// </summary>
		event IEntityEvents_OnDrawEventHandler IEntityEvents_Event.OnDraw {
			add {
				this.add_OnDraw(value);
			}
			remove {
				this.remove_OnDraw(value);
			}
		}
		event IEntityEvents_OnBoxPointProcEventHandler IEntityEvents_Event.OnBoxPointProc {
			add {
				this.add_OnBoxPointProc(value);
			}
			remove {
				this.remove_OnBoxPointProc(value);
			}
		}
		event IEntityEvents_OnIterateEventHandler IEntityEvents_Event.OnIterate {
			add {
				this.add_OnIterate(value);
			}
			remove {
				this.remove_OnIterate(value);
			}
		}
		private void ReleaseEventSinks() {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint != null))
				{
					foreach (IEntityEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) {
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
	}

	sealed internal partial class IDXFImageEvents_EventProvider
	{
		/// <summary>
		/// All five image events go through this one provider, so a single ReleaseEventSinks
		/// disconnects all of them together.
		/// </summary>
		event IDXFImageEvents_OnLayoutChangeEventHandler IDXFImageEvents_Event.OnLayoutChange {
			add {
				this.add_OnLayoutChange(value);
			}
			remove {
				this.remove_OnLayoutChange(value);
			}
		}
		event IDXFImageEvents_OnConnectEventHandler IDXFImageEvents_Event.OnConnect {
			add {
				this.add_OnConnect(value);
			}
			remove {
				this.remove_OnConnect(value);
			}
		}
		event IDXFImageEvents_OnDisconnectEventHandler IDXFImageEvents_Event.OnDisconnect {
			add {
				this.add_OnDisconnect(value);
			}
			remove {
				this.remove_OnDisconnect(value);
			}
		}
		event IDXFImageEvents_ChangedEventHandler IDXFImageEvents_Event.Changed {
			add {
				this.add_Changed(value);
			}
			remove {
				this.remove_Changed(value);
			}
		}
		event IDXFImageEvents_ProgressEventHandler IDXFImageEvents_Event.Progress {
			add {
				this.add_Progress(value);
			}
			remove {
				this.remove_Progress(value);
			}
		}
		private void ReleaseEventSinks() {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint != null))
				{
					foreach (IDXFImageEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) {
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
	}

	sealed internal partial class IPoint3DEvents_EventProvider
	{
		event IPoint3DEvents_ChangedEventHandler IPoint3DEvents_Event.Changed {
			add {
				this.add_Changed(value);
			}
			remove {
				this.remove_Changed(value);
			}
		}
		private void ReleaseEventSinks() {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint != null))
				{
					foreach (IPoint3DEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) {
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
	}

	sealed internal partial class IToolBoxEvents_EventProvider
	{
		/// <summary>
		/// This teardown matches the others and walks its list of IToolBoxEvents_SinkHelper.
		/// </summary>
		private void ReleaseEventSinks() {
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint != null))
				{
					foreach (IToolBoxEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) {
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
	}
}
