/*
 * Declares the callbacks a COM source invokes on a managed sink, with the same three DispIds and
 * signatures as IBlockEvents but its own IID.
 */
namespace CADViewLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Calls arrive through Invoke by DispId, so only the DispIds and parameter types must match
    /// what the source sends.
    /// </summary>
    [Guid("B9CABB65-E7C4-47A5-9398-FA6EF4D7C0CB")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ICADLineEvents {
        
        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnDraw();
        
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnBoxPointProc([In()] double X, [In()] double Y, [In()] double Z);
        
        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnIterate([In()] [MarshalAs(UnmanagedType.IDispatch)] object Entity);
    }
}
