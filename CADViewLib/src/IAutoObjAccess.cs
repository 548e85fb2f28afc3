namespace CADViewLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// InterfaceIsIUnknown declares a plain IUnknown interface, so it is reached only through
    /// its vtable and never through IDispatch.
    /// </summary>
    [Guid("140A5E93-B304-41D0-9D22-556D445FB49B")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAutoObjAccess {
        
        /// <summary>
        /// The pointer is returned raw, with no marshalling, so the caller handles it as an
        /// unmanaged pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        System.IntPtr GetAutoObj();
    }
}
