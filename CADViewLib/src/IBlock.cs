/*
 * Declares a dual COM interface, derived from IGroup, through which managed code reaches an
 * object's entity members: name, added and assigned entities, line type and weight, thickness, box
 * points and iteration with a Converter. The members are ComImport stubs the CLR generates from
 * their attributes. Their declaration order fixes the vtable slots that early-bound callers use,
 * while late-bound callers go by DispId.
 */
namespace CADViewLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// This IID is what the runtime requests in QueryInterface when an object is cast to IBlock.
    /// </summary>
    [Guid("B6E86566-0AD2-437F-BEA3-17093C6B0B77")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IBlock : IGroup {
        
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string EntName();
        
        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddEntity([In()] [MarshalAs(UnmanagedType.Interface)] Entity AEntity);
        
        /// <summary>
        /// FHidden hides CreateEntity in the type library.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CreateEntity();
        
        [DispId(205)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void FreeEntity();
        
        /// <summary>
        /// Full and the result travel as VARIANT_BOOL by default on a COM interface.
        /// </summary>
        [DispId(206)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool GetBoxPoints([In()] bool Full);
        
        [DispId(207)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetThickness();
        
        [DispId(221)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetLType([In()] [MarshalAs(UnmanagedType.Interface)] Entity Value);
        
        /// <summary>
        /// The weight crosses as a 4-byte integer by value; nothing is returned.
        /// </summary>
        [DispId(222)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetLWeight([In()] int Value);
        
        [DispId(224)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AssignEntity([In()] [MarshalAs(UnmanagedType.Interface)] Entity Source);
        
        /// <summary>
        /// The DispIds from 202 to 225 here are the same as those given to the same names on
        /// IAttDef and ICADLine, so a late-bound call by DispId reaches the same member on each of
        /// them.
        /// </summary>
        [DispId(225)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Iterate([In()] [MarshalAs(UnmanagedType.Interface)] Converter AConverter);
    }
}
