/*
 * Checks that handlers added through the _DDwgViewXEvents_Event interface from Runtime.Connect are
 * called when control raises the matching _DDwgViewXEvents sink method, with arguments passed
 * through unchanged. Adding and removing a handler each count once, like multicast delegates. Each
 * method of DwgViewXClass must dispatch by its interface's DispId. xUnit builds a new instance per
 * test, so control and calls start fresh each time.
 */
namespace Tests
{
    using System.Collections.Generic;
    using DWGVIEWXLib;
    using Stubs;
    using Xunit;

    public class DwgViewXTests
    {
        private readonly ControlStandIn control = new ControlStandIn(typeof(_DDwgViewXEvents));

        private readonly List<string> calls = new List<string>();

        [Fact]
        public void MouseDownAndMouseUpReachOnlyTheirOwnHandler()
        {
            _DDwgViewXEvents_Event events = Runtime.Connect<_DDwgViewXEvents_Event>(control);
            events.MouseDown += (button, shift, x, y) => calls.Add($"down {button} {shift} {x} {y}");
            events.MouseUp += (button, shift, x, y) => calls.Add($"up {button} {shift} {x} {y}");

            control.Raise<_DDwgViewXEvents>(sink => sink.MouseDown(1, 2, 300, 400));
            // A negative value and one above 32767 must also come through unchanged.
            control.Raise<_DDwgViewXEvents>(sink => sink.MouseUp(2, 0, -5, 70000));

            Assert.Equal(new[] { "down 1 2 300 400", "up 2 0 -5 70000" }, calls);
        }

        [Fact]
        public void EachAddAndRemoveConnectsOrDisconnectsOneHandler()
        {
            _DDwgViewXEvents_Event events = Runtime.Connect<_DDwgViewXEvents_Event>(control);
            _DDwgViewXEvents_MouseDownEventHandler first = (button, shift, x, y) => calls.Add("first");
            _DDwgViewXEvents_MouseDownEventHandler second = (button, shift, x, y) => calls.Add("second");
            _DDwgViewXEvents_MouseDownEventHandler never = (button, shift, x, y) => calls.Add("never");
            // Removing before any add changes nothing: only first and second are recorded later.
            events.MouseDown -= first;

            events.MouseDown += first;
            events.MouseDown += second;
            // Removing a handler that was never added, or a new lambda from MouseUp, leaves
            // MouseDown's handlers intact.
            events.MouseDown -= never;
            events.MouseUp -= (button, shift, x, y) => { };
            control.Raise<_DDwgViewXEvents>(sink => sink.MouseDown(1, 0, 0, 0));
            Assert.Equal(new[] { "first", "second" }, calls);

            calls.Clear();
            events.MouseDown -= first;
            // second is now connected twice, so one raise records it twice.
            events.MouseDown += second;
            control.Raise<_DDwgViewXEvents>(sink => sink.MouseDown(1, 0, 0, 0));
            Assert.Equal(new[] { "second", "second" }, calls);

            calls.Clear();
            // One removal drops only one of second's two connections.
            events.MouseDown -= second;
            control.Raise<_DDwgViewXEvents>(sink => sink.MouseDown(1, 0, 0, 0));
            Assert.Equal(new[] { "second" }, calls);
        }

        [Fact]
        public void EveryMethodDispatchesByTheDispIdOfItsInterface()
        {
            Runtime.AssertDispIdsMatch(typeof(DwgViewXClass));
        }
    }
}
