/*
 * Checks the COM event plumbing against a ControlStandIn. Each raised source method must reach
 * only the matching handler, with its arguments. Each add and remove must change exactly one
 * handler, disposing an unused provider must succeed, and every imported class must dispatch by
 * matching DispIds. Handlers built at run time append to the shared calls list, which the checks
 * clear and then compare.
 */
namespace Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using CADViewLib;
    using Stubs;
    using Xunit;

    public class CadViewTests
    {
        /// <summary>
        /// Each entry holds the name of the event that ran and its arguments, boxed, in order; the
        /// tests clear the list before each raise they check.
        /// </summary>
        private readonly List<(string Event, object[] Args)> calls = new List<(string, object[])>();

        [Fact]
        public void EntityEventsReachOnlyTheirOwnHandler()
        {
            AssertEachEventReachesOnlyItsOwnHandler<IEntityEvents, IEntityEvents_Event>();
        }

        [Fact]
        public void DxfImageEventsReachOnlyTheirOwnHandler()
        {
            AssertEachEventReachesOnlyItsOwnHandler<IDXFImageEvents, IDXFImageEvents_Event>();
        }

        [Fact]
        public void Point3DChangedReachesItsHandler()
        {
            AssertEachEventReachesOnlyItsOwnHandler<IPoint3DEvents, IPoint3DEvents_Event>();
        }

        [Fact]
        public void Rect3DChangedReachesItsHandler()
        {
            AssertEachEventReachesOnlyItsOwnHandler<IRect3DEvents, IRect3DEvents_Event>();
        }

        [Fact]
        public void ControlEventsReachOnlyTheirOwnHandler()
        {
            AssertEachEventReachesOnlyItsOwnHandler<ICADViewXEvents, ICADViewXEvents_Event>();
        }

        [Fact]
        public void EachAddAndRemoveOfAControlEventConnectsOrDisconnectsOneHandler()
        {
            ControlStandIn control = new ControlStandIn(typeof(ICADViewXEvents));
            ICADViewXEvents_Event events = Runtime.Connect<ICADViewXEvents_Event>(control);
            ICADViewXEvents_OnClickEventHandler first = () => calls.Add(("first", null));
            ICADViewXEvents_OnClickEventHandler second = () => calls.Add(("second", null));
            // Removing a handler that was never added must do nothing, even before any handler is
            // connected.
            events.OnClick -= first;

            events.OnPaint += () => calls.Add(("paint", null));
            events.OnClick += first;
            events.OnClick += second;
            // A new lambda equals none of the added delegates, so this removes nothing. The same
            // holds for OnDblClick, which has no handler at all.
            events.OnClick -= () => { };
            events.OnDblClick -= () => { };
            events.OnClick -= first;
            // After these steps OnClick holds second twice and first not at all, so a single raise
            // records second, second.
            events.OnClick += second;
            control.Raise<ICADViewXEvents>(sink => sink.OnClick());
            Assert.Equal(new[] { "second", "second" }, calls.Select(call => call.Event));

            calls.Clear();
            events.OnClick -= second;
            // Each removal takes out one copy of second. After two, no OnClick handler remains,
            // while OnPaint still fires.
            events.OnClick -= second;
            control.Raise<ICADViewXEvents>(sink => sink.OnClick());
            control.Raise<ICADViewXEvents>(sink => sink.OnPaint());
            Assert.Equal(new[] { "paint" }, calls.Select(call => call.Event));
        }

        [Fact]
        public void DisposingAProviderWithNoHandlerDoesNothing()
        {
            // Every type with ComEventInterfaceAttribute is an event interface, and its attribute
            // names the source interface the control is built for.
            foreach (Type events in typeof(IEntityEvents_Event).Assembly.GetTypes().Where(type => type.IsDefined(typeof(ComEventInterfaceAttribute))))
            {
                ControlStandIn control = new ControlStandIn(events.GetCustomAttribute<ComEventInterfaceAttribute>().SourceInterface);
                ((IDisposable)Runtime.Connect(events, control)).Dispose();
            }
        }

        [Fact]
        public void EveryMethodDispatchesByTheDispIdOfItsInterfaces()
        {
            // IsImport selects the ComImport classes of the assembly that holds ArcClass.
            foreach (Type comClass in typeof(ArcClass).Assembly.GetTypes().Where(type => type.IsClass && type.IsImport))
            {
                Runtime.AssertDispIdsMatch(comClass);
            }
        }

        /// <summary>
        /// Adds a handler to every event of TEvent, then has the control raise each method of
        /// TSource in turn: only the handler of that event may run, with the arguments raised.
        /// </summary>
        private void AssertEachEventReachesOnlyItsOwnHandler<TSource, TEvent>()
        {
            ControlStandIn control = new ControlStandIn(typeof(TSource));
            TEvent events = Runtime.Connect<TEvent>(control);
            foreach (EventInfo handled in typeof(TEvent).GetEvents())
            {
                handled.AddEventHandler(events, Recorder(handled));
            }

            foreach (MethodInfo raised in typeof(TSource).GetMethods())
            {
                // Arguments depend on parameter position, so two arguments of the same type still
                // differ, and a swap would fail the Args check.
                object[] args = raised.GetParameters().Select(parameter => Sample(parameter.ParameterType, parameter.Position)).ToArray();
                calls.Clear();
                control.Raise<TSource>(sink => raised.Invoke(sink, args));
                (string Event, object[] Args) call = Assert.Single(calls);
                Assert.Equal(raised.Name, call.Event);
                Assert.Equal(args, call.Args);
            }
            Assert.Equal(typeof(TEvent).GetEvents().Length, typeof(TSource).GetMethods().Length);
        }

        private Delegate Recorder(EventInfo handled)
        {
            // The parameters mirror the Invoke signature of the handler type, so the compiled
            // lambda has exactly the delegate's shape.
            ParameterExpression[] parameters = handled.EventHandlerType.GetMethod("Invoke").GetParameters()
                .Select(parameter => Expression.Parameter(parameter.ParameterType, parameter.Name)).ToArray();
            // The body is calls.Add((handled.Name, new object[] { ... })), with each parameter
            // converted to object so that value types are boxed.
            Expression record = Expression.Call(
                Expression.Constant(calls), typeof(List<(string, object[])>).GetMethod("Add"),
                Expression.New(typeof((string, object[])).GetConstructors()[0], Expression.Constant(handled.Name),
                    Expression.NewArrayInit(typeof(object), parameters.Select(parameter => Expression.Convert(parameter, typeof(object))))));
            return Expression.Lambda(handled.EventHandlerType, record, parameters).Compile();
        }

        private static object Sample(Type type, int position)
        {
            // By-ref parameters are sampled by their element type.
            type = type.IsByRef ? type.GetElementType() : type;
            if (type == typeof(string)) return "task " + position;
            if (type == typeof(bool)) return true;
            if (type == typeof(object)) return new object();
            if (type == typeof(Rect2D)) return new Rect();
            if (type.IsEnum) return Enum.ToObject(type, 2);
            // Any other type gets position + 1 converted to that type: an int parameter at
            // position 1 gets 2.
            return Convert.ChangeType(position + 1, type);
        }

        /// <summary>
        /// A concrete subclass, so that Sample can supply a Rect2D argument.
        /// </summary>
        private sealed class Rect : Rect2D
        {
        }
    }
}
