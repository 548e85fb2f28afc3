namespace CADViewLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The tool box raises no events that these libraries handle.
    /// </summary>
    [Guid("E7ED17F5-CF84-48B1-929E-8564AD2FDF48")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IToolBoxEvents {
    }

    [ComEventInterface(typeof(IToolBoxEvents), typeof(IToolBoxEvents_EventProvider))]
    [ComVisible(false)]
    public interface IToolBoxEvents_Event {
    }
}
