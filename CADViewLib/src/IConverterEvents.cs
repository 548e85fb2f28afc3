namespace CADViewLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The converter raises no events that these libraries handle.
    /// </summary>
    [Guid("9F786A66-A728-43AF-AE39-782E687A7A30")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IConverterEvents {
    }
}
