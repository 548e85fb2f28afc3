namespace DWGVIEWXLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface: new DwgViewX() creates DwgViewXClass, and its events are reached
    /// through _DDwgViewXEvents_Event.
    /// </summary>
    [ComImport]
    [Guid("449C447A-59ED-464F-B9B6-CE4F3CC42E11")]
    [CoClass(typeof(DwgViewXClass))]
    public interface DwgViewX : _DDwgViewX, _DDwgViewXEvents_Event
    {
    }

    /// <summary>
    /// The runtime reads ComEventInterface to create _DDwgViewXEvents_EventProvider on the control
    /// and routes every add and remove of these events to it.
    /// </summary>
    [ComEventInterface(typeof(_DDwgViewXEvents), typeof(_DDwgViewXEvents_EventProvider))]
    [ComVisible(false)]
    public interface _DDwgViewXEvents_Event
    {
        event _DDwgViewXEvents_MouseDownEventHandler MouseDown;

        event _DDwgViewXEvents_MouseUpEventHandler MouseUp;
    }

    public partial class DwgViewXClass
    {
        public virtual extern event _DDwgViewXEvents_MouseDownEventHandler MouseDown;

        public virtual extern event _DDwgViewXEvents_MouseUpEventHandler MouseUp;
    }
}
