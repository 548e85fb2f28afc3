/*
 * Defines the callbacks a COM source raises on its sinks: a draw notification, a point given as
 * three doubles, and an entity handed over as an IDispatch object. A managed sink implements this
 * interface to receive them.
 */
namespace CADViewLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// InterfaceIsIDispatch makes this a dispinterface, so the source raises these events
    /// through IDispatch.Invoke using the DispIds below.
    /// </summary>
    [Guid("16D0CD6F-EC05-4AD8-B1A6-D6C0513743DC")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IBlockEvents {
        
        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnDraw();
        
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnBoxPointProc([In()] double X, [In()] double Y, [In()] double Z);
        
        /// <summary>
        /// Entity arrives marshalled as IDispatch; casting it to a typed interface makes the
        /// runtime QueryInterface the native object.
        /// </summary>
        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnIterate([In()] [MarshalAs(UnmanagedType.IDispatch)] object Entity);
    }
}
