/*
 * Receives the control's event calls on the COM side and passes each one on to a managed delegate.
 * ClassInterfaceType.None makes COM see a helper only through ICADViewXEvents. Code in this
 * assembly creates helpers through the internal constructor and fills a delegate field.
 * ReleaseEventSinks later unadvises each helper with the cookie kept in m_dwCookie. Each interface
 * method tests its field and invokes it with the arguments exactly as received, so by-ref keys
 * flow back to the control.
 */
namespace CADViewLib {
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The control calls every method on every advised helper. Each helper holds the one delegate
    /// that its add method set, so it forwards that event and drops the others.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class ICADViewXEvents_SinkHelper : ICADViewXEvents {
        
        /// <summary>
        /// Holds this helper's connection-point cookie. It starts at 0, and ReleaseEventSinks
        /// passes it to Unadvise, so it must hold the value returned when the helper was advised.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The delegate fields are public so code outside the class can set them. They are plain
        /// fields, so reads and writes are not synchronized here.
        /// </summary>
        public ICADViewXEvents_OnActivateEventHandler m_OnActivateDelegate;
        
        public ICADViewXEvents_OnClickEventHandler m_OnClickDelegate;
        
        public ICADViewXEvents_OnCreateEventHandler m_OnCreateDelegate;
        
        public ICADViewXEvents_OnDblClickEventHandler m_OnDblClickDelegate;
        
        public ICADViewXEvents_OnDestroyEventHandler m_OnDestroyDelegate;
        
        public ICADViewXEvents_OnDeactivateEventHandler m_OnDeactivateDelegate;
        
        public ICADViewXEvents_OnKeyPressEventHandler m_OnKeyPressDelegate;
        
        public ICADViewXEvents_OnPaintEventHandler m_OnPaintDelegate;
        
        public ICADViewXEvents_OnMouseWheelDownEventHandler m_OnMouseWheelDownDelegate;
        
        public ICADViewXEvents_OnMouseWheelUpEventHandler m_OnMouseWheelUpDelegate;
        
        public ICADViewXEvents_OnToolButtonClickEventHandler m_OnToolButtonClickDelegate;
        
        public ICADViewXEvents_OnProgressEventHandler m_OnProgressDelegate;
        
        public ICADViewXEvents_OnMouseDownEventHandler m_OnMouseDownDelegate;
        
        public ICADViewXEvents_OnMouseUpEventHandler m_OnMouseUpDelegate;
        
        public ICADViewXEvents_OnMouseMoveEventHandler m_OnMouseMoveDelegate;
        
        public ICADViewXEvents_OnBeforeLoadEventHandler m_OnBeforeLoadDelegate;
        
        public ICADViewXEvents_OnAfterLoadEventHandler m_OnAfterLoadDelegate;
        
        public ICADViewXEvents_OnScalingEventHandler m_OnScalingDelegate;
        
        public ICADViewXEvents_OnLayoutChangeEventHandler m_OnLayoutChangeDelegate;
        
        public ICADViewXEvents_OnKeyDownEventHandler m_OnKeyDownDelegate;
        
        public ICADViewXEvents_OnIterateEventHandler m_OnIterateDelegate;
        
        /// <summary>
        /// The null test guards every forwarder. The control calls every method on each advised
        /// helper, and without the test the helpers holding other events would throw
        /// NullReferenceException back into the control.
        /// </summary>
        public void OnActivate() {
            if ((m_OnActivateDelegate != null)) {
                m_OnActivateDelegate();
            }
        }
        
        public void OnClick() {
            if ((m_OnClickDelegate != null)) {
                m_OnClickDelegate();
            }
        }
        
        public void OnCreate() {
            if ((m_OnCreateDelegate != null)) {
                m_OnCreateDelegate();
            }
        }
        
        public void OnDblClick() {
            if ((m_OnDblClickDelegate != null)) {
                m_OnDblClickDelegate();
            }
        }
        
        public void OnDestroy() {
            if ((m_OnDestroyDelegate != null)) {
                m_OnDestroyDelegate();
            }
        }
        
        public void OnDeactivate() {
            if ((m_OnDeactivateDelegate != null)) {
                m_OnDeactivateDelegate();
            }
        }
        
        /// <summary>
        /// Key is forwarded by ref, so the handler writes straight into the value that COM returns
        /// to the control.
        /// </summary>
        public void OnKeyPress(ref short Key) {
            if ((m_OnKeyPressDelegate != null)) {
                m_OnKeyPressDelegate(ref Key);
            }
        }
        
        public void OnPaint() {
            if ((m_OnPaintDelegate != null)) {
                m_OnPaintDelegate();
            }
        }
        
        public void OnMouseWheelDown(short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int X, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int Y) {
            if ((m_OnMouseWheelDownDelegate != null)) {
                m_OnMouseWheelDownDelegate(Shift, X, Y);
            }
        }
        
        public void OnMouseWheelUp(short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int X, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int Y) {
            if ((m_OnMouseWheelUpDelegate != null)) {
                m_OnMouseWheelUpDelegate(Shift, X, Y);
            }
        }
        
        public void OnToolButtonClick(int Index) {
            if ((m_OnToolButtonClickDelegate != null)) {
                m_OnToolButtonClickDelegate(Index);
            }
        }
        
        /// <summary>
        /// Continue is forwarded by value, so the handler can read it but its changes are not
        /// returned.
        /// </summary>
        public void OnProgress(TxProgressStage Stage, byte Percent, bool Continue, Rect2D Rect, string TaskName) {
            if ((m_OnProgressDelegate != null)) {
                m_OnProgressDelegate(Stage, Percent, Continue, Rect, TaskName);
            }
        }
        
        public void OnMouseDown(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int X, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int Y) {
            if ((m_OnMouseDownDelegate != null)) {
                m_OnMouseDownDelegate(Button, Shift, X, Y);
            }
        }
        
        public void OnMouseUp(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int X, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int Y) {
            if ((m_OnMouseUpDelegate != null)) {
                m_OnMouseUpDelegate(Button, Shift, X, Y);
            }
        }
        
        public void OnMouseMove(short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int X, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int Y) {
            if ((m_OnMouseMoveDelegate != null)) {
                m_OnMouseMoveDelegate(Shift, X, Y);
            }
        }
        
        public void OnBeforeLoad() {
            if ((m_OnBeforeLoadDelegate != null)) {
                m_OnBeforeLoadDelegate();
            }
        }
        
        public void OnAfterLoad() {
            if ((m_OnAfterLoadDelegate != null)) {
                m_OnAfterLoadDelegate();
            }
        }
        
        public void OnScaling() {
            if ((m_OnScalingDelegate != null)) {
                m_OnScalingDelegate();
            }
        }
        
        public void OnLayoutChange() {
            if ((m_OnLayoutChangeDelegate != null)) {
                m_OnLayoutChangeDelegate();
            }
        }
        
        /// <summary>
        /// Only Key goes back to the control; Shift is copied in.
        /// </summary>
        public void OnKeyDown(ref short Key, short Shift) {
            if ((m_OnKeyDownDelegate != null)) {
                m_OnKeyDownDelegate(ref Key, Shift);
            }
        }
        
        /// <summary>
        /// Entity is passed on untouched as the IDispatch object the control supplied.
        /// </summary>
        public void OnIterate(object Entity) {
            if ((m_OnIterateDelegate != null)) {
                m_OnIterateDelegate(Entity);
            }
        }
        
        /// <summary>
        /// The internal constructor lets only this assembly create helpers. Every delegate starts
        /// null and the cookie starts at 0, so a fresh helper forwards nothing until a field is
        /// set.
        /// </summary>
        internal ICADViewXEvents_SinkHelper() {
            m_dwCookie = 0;
            m_OnActivateDelegate = null;
            m_OnClickDelegate = null;
            m_OnCreateDelegate = null;
            m_OnDblClickDelegate = null;
            m_OnDestroyDelegate = null;
            m_OnDeactivateDelegate = null;
            m_OnKeyPressDelegate = null;
            m_OnPaintDelegate = null;
            m_OnMouseWheelDownDelegate = null;
            m_OnMouseWheelUpDelegate = null;
            m_OnToolButtonClickDelegate = null;
            m_OnProgressDelegate = null;
            m_OnMouseDownDelegate = null;
            m_OnMouseUpDelegate = null;
            m_OnMouseMoveDelegate = null;
            m_OnBeforeLoadDelegate = null;
            m_OnAfterLoadDelegate = null;
            m_OnScalingDelegate = null;
            m_OnLayoutChangeDelegate = null;
            m_OnKeyDownDelegate = null;
            m_OnIterateDelegate = null;
        }
    }
}
