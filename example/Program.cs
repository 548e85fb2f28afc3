// Connects handlers to the controls' events the way the .NET runtime does, with the stand-in
// control of stubs/ raising them.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using CADViewLib;
using DWGVIEWXLib;
using Stubs;

ControlStandIn dwgViewer = new ControlStandIn(typeof(_DDwgViewXEvents));
// Connect builds the provider for the DwgViewX events, so each += below goes through its add_
// methods.
_DDwgViewXEvents_Event dwgEvents = Connect<_DDwgViewXEvents_Event>(dwgViewer);
dwgEvents.MouseDown += (button, shift, x, y) => Console.WriteLine($"MouseDown: button {button}, shift {shift}, at ({x}, {y})");
dwgEvents.MouseUp += (button, shift, x, y) => Console.WriteLine($"MouseUp: button {button}, shift {shift}, at ({x}, {y})");
// With the handlers above, this prints MouseDown: button 1, shift 0, at (120, 45).
dwgViewer.Raise<_DDwgViewXEvents>(control => control.MouseDown(1, 0, 120, 45));
dwgViewer.Raise<_DDwgViewXEvents>(control => control.MouseUp(1, 0, 180, 95));

ControlStandIn cadViewer = new ControlStandIn(typeof(ICADViewXEvents));
ICADViewXEvents_Event cadEvents = Connect<ICADViewXEvents_Event>(cadViewer);
cadEvents.OnProgress += (stage, percent, @continue, rect, taskName) => Console.WriteLine($"OnProgress: {taskName} {stage} {percent}%");
cadEvents.OnIterate += entity => Console.WriteLine($"OnIterate: {entity}");
// The enum is formatted by its name and the handler does not read the null rect, so this prints
// OnProgress: Loading psRunning 40%.
cadViewer.Raise<ICADViewXEvents>(control => control.OnProgress(TxProgressStage.psRunning, 40, true, null, "Loading"));
cadViewer.Raise<ICADViewXEvents>(control => control.OnIterate("line 1"));

static TEvent Connect<TEvent>(object control)
{
    // The provider type comes from the ComEventInterface attribute on the event interface, so
    // TEvent must carry that attribute.
    ComEventInterfaceAttribute events = typeof(TEvent).GetCustomAttribute<ComEventInterfaceAttribute>();
    // The provider is built with the control as its only constructor argument and then cast to
    // TEvent, which it implements.
    return (TEvent)Activator.CreateInstance(events.EventProvider, control);
}
