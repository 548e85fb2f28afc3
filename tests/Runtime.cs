namespace Tests
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using Xunit;

    /// <summary>
    /// Does what the .NET runtime does for a control's events, and checks what it dispatches by.
    /// </summary>
    internal static class Runtime
    {
        /// <summary>
        /// Reads ComEventInterface from the _Event interface and creates its provider on the
        /// control, as the runtime does on the first add of an event.
        /// </summary>
        public static TEvent Connect<TEvent>(object control)
        {
            return (TEvent)Connect(typeof(TEvent), control);
        }

        public static object Connect(Type events, object control)
        {
            return Activator.CreateInstance(events.GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider, control);
        }

        /// <summary>
        /// Each method of a COM class is called through IDispatch by its own DispId, so it must
        /// carry the DispId of every interface method it implements.
        /// </summary>
        public static void AssertDispIdsMatch(Type comClass)
        {
            foreach (Type implemented in comClass.GetInterfaces())
            {
                InterfaceMapping map = comClass.GetInterfaceMap(implemented);
                for (int i = 0; i < map.InterfaceMethods.Length; i++)
                {
                    int? expected = map.InterfaceMethods[i].GetCustomAttribute<DispIdAttribute>()?.Value;
                    int? actual = map.TargetMethods[i].GetCustomAttribute<DispIdAttribute>()?.Value;
                    Assert.True(expected == actual, $"{comClass.Name}.{map.TargetMethods[i].Name} has DispId {actual}, {implemented.Name} expects {expected}");
                }
            }
        }
    }
}
