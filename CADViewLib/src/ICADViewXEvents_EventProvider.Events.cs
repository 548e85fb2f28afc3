/*
 * Exposes the control's events to managed subscribers: each explicitly implemented
 * ICADViewXEvents_Event accessor forwards the handler to this provider's add_ or remove_ method
 * for the same event. The accessors add no logic of their own, so subscription order and duplicate
 * handlers behave exactly as those methods make them. ReleaseEventSinks works on the
 * m_ConnectionPoint and m_aEventSinkHelpers fields under a lock on the provider, and unadvises
 * every helper before it releases the connection point.
 */
namespace CADViewLib {
    /// <summary>
    /// The events of ICADViewXEvents_Event, each routed to its add_ and remove_ method.
    /// </summary>
    internal sealed partial class ICADViewXEvents_EventProvider {
        
        /// <summary>
        /// The accessors are implemented explicitly, so they are reached only through an
        /// ICADViewXEvents_Event reference, such as the control's wrapper cast to that interface.
        /// Each passes value straight through, so a null handler reaches add_OnActivate unchanged.
        /// </summary>
        event ICADViewXEvents_OnActivateEventHandler ICADViewXEvents_Event.OnActivate {
            add {
                this.add_OnActivate(value);
            }
            remove {
                this.remove_OnActivate(value);
            }
        }
        
        /// <summary>
        /// The remaining accessors follow the same pattern. Renaming an event here means the names
        /// of the matching add_ and remove_ methods must change with it.
        /// </summary>
        event ICADViewXEvents_OnClickEventHandler ICADViewXEvents_Event.OnClick {
            add {
                this.add_OnClick(value);
            }
            remove {
                this.remove_OnClick(value);
            }
        }
        
        event ICADViewXEvents_OnCreateEventHandler ICADViewXEvents_Event.OnCreate {
            add {
                this.add_OnCreate(value);
            }
            remove {
                this.remove_OnCreate(value);
            }
        }
        
        event ICADViewXEvents_OnDblClickEventHandler ICADViewXEvents_Event.OnDblClick {
            add {
                this.add_OnDblClick(value);
            }
            remove {
                this.remove_OnDblClick(value);
            }
        }
        
        event ICADViewXEvents_OnDestroyEventHandler ICADViewXEvents_Event.OnDestroy {
            add {
                this.add_OnDestroy(value);
            }
            remove {
                this.remove_OnDestroy(value);
            }
        }
        
        event ICADViewXEvents_OnDeactivateEventHandler ICADViewXEvents_Event.OnDeactivate {
            add {
                this.add_OnDeactivate(value);
            }
            remove {
                this.remove_OnDeactivate(value);
            }
        }
        
        /// <summary>
        /// The accessor forwards the OnKeyPress delegate itself, so the handler's ref parameter on
        /// Key is kept all the way to the sink.
        /// </summary>
        event ICADViewXEvents_OnKeyPressEventHandler ICADViewXEvents_Event.OnKeyPress {
            add {
                this.add_OnKeyPress(value);
            }
            remove {
                this.remove_OnKeyPress(value);
            }
        }
        
        event ICADViewXEvents_OnPaintEventHandler ICADViewXEvents_Event.OnPaint {
            add {
                this.add_OnPaint(value);
            }
            remove {
                this.remove_OnPaint(value);
            }
        }
        
        event ICADViewXEvents_OnMouseWheelDownEventHandler ICADViewXEvents_Event.OnMouseWheelDown {
            add {
                this.add_OnMouseWheelDown(value);
            }
            remove {
                this.remove_OnMouseWheelDown(value);
            }
        }
        
        event ICADViewXEvents_OnMouseWheelUpEventHandler ICADViewXEvents_Event.OnMouseWheelUp {
            add {
                this.add_OnMouseWheelUp(value);
            }
            remove {
                this.remove_OnMouseWheelUp(value);
            }
        }
        
        event ICADViewXEvents_OnToolButtonClickEventHandler ICADViewXEvents_Event.OnToolButtonClick {
            add {
                this.add_OnToolButtonClick(value);
            }
            remove {
                this.remove_OnToolButtonClick(value);
            }
        }
        
        event ICADViewXEvents_OnProgressEventHandler ICADViewXEvents_Event.OnProgress {
            add {
                this.add_OnProgress(value);
            }
            remove {
                this.remove_OnProgress(value);
            }
        }
        
        event ICADViewXEvents_OnMouseDownEventHandler ICADViewXEvents_Event.OnMouseDown {
            add {
                this.add_OnMouseDown(value);
            }
            remove {
                this.remove_OnMouseDown(value);
            }
        }
        
        event ICADViewXEvents_OnMouseUpEventHandler ICADViewXEvents_Event.OnMouseUp {
            add {
                this.add_OnMouseUp(value);
            }
            remove {
                this.remove_OnMouseUp(value);
            }
        }
        
        event ICADViewXEvents_OnMouseMoveEventHandler ICADViewXEvents_Event.OnMouseMove {
            add {
                this.add_OnMouseMove(value);
            }
            remove {
                this.remove_OnMouseMove(value);
            }
        }
        
        event ICADViewXEvents_OnBeforeLoadEventHandler ICADViewXEvents_Event.OnBeforeLoad {
            add {
                this.add_OnBeforeLoad(value);
            }
            remove {
                this.remove_OnBeforeLoad(value);
            }
        }
        
        event ICADViewXEvents_OnAfterLoadEventHandler ICADViewXEvents_Event.OnAfterLoad {
            add {
                this.add_OnAfterLoad(value);
            }
            remove {
                this.remove_OnAfterLoad(value);
            }
        }
        
        event ICADViewXEvents_OnScalingEventHandler ICADViewXEvents_Event.OnScaling {
            add {
                this.add_OnScaling(value);
            }
            remove {
                this.remove_OnScaling(value);
            }
        }
        
        event ICADViewXEvents_OnLayoutChangeEventHandler ICADViewXEvents_Event.OnLayoutChange {
            add {
                this.add_OnLayoutChange(value);
            }
            remove {
                this.remove_OnLayoutChange(value);
            }
        }
        
        event ICADViewXEvents_OnKeyDownEventHandler ICADViewXEvents_Event.OnKeyDown {
            add {
                this.add_OnKeyDown(value);
            }
            remove {
                this.remove_OnKeyDown(value);
            }
        }
        
        /// <summary>
        /// OnIterate is the last accessor, matching the last event declared on
        /// ICADViewXEvents_Event.
        /// </summary>
        event ICADViewXEvents_OnIterateEventHandler ICADViewXEvents_Event.OnIterate {
            add {
                this.add_OnIterate(value);
            }
            remove {
                this.remove_OnIterate(value);
            }
        }
        
        /// <summary>
        /// Disconnects every handler of every event: unadvises each helper's cookie, releases the
        /// connection point and clears both fields, so a later add connects again through Init.
        /// </summary>
        private void ReleaseEventSinks() {
            // lockTaken starts false, and Monitor.Enter sets it only once the lock is held. The
            // finally block therefore exits the monitor only if it was entered, even when Enter
            // itself throws.
            bool lockTaken = false;
            try {
                // Locking on this provider serializes teardown with any other code that locks the
                // same object.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // A null connection point means nothing is connected, so the method skips the
                // helper list entirely and a second call does nothing.
                if ((m_ConnectionPoint != null)) {
                    // Every helper is unadvised while the connection point is still live, each
                    // with the cookie that helper recorded.
                    foreach (ICADViewXEvents_SinkHelper pSinkHelper in m_aEventSinkHelpers) {
                        m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                    }
                    // ReleaseComObject drops this wrapper's reference to the connection point
                    // without waiting for garbage collection. The field is nulled next, because
                    // any later call on a released wrapper throws.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    // Dropping the list together with the connection point keeps the helpers that
                    // were just unadvised from being unadvised again.
                    m_aEventSinkHelpers = null;
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
    }
}
