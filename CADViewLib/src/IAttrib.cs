/*
 * Declares a dual COM interface deriving from IAttDef whose members repeat IAttDef's, with the
 * same signatures and DispIds. COM interop builds a derived interface's vtable only from the
 * members declared in that interface, not from its managed base interfaces. For that reason every
 * inherited member is written out again here, in vtable order. Removing or reordering one shifts
 * every later slot for early-bound callers, while late-bound callers still reach the same native
 * methods by DispId.
 */
namespace CADViewLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// This IID differs from IAttDef's, so a cast to IAttrib succeeds only when the native object
    /// answers QueryInterface for it.
    /// </summary>
    [Guid("0A030DB7-0F3A-49B6-BB13-C8694983B43D")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IAttrib : IAttDef {
        
        /// <summary>
        /// This declaration hides IAttDef.EntName, so a call made through an IAttrib reference
        /// binds to this slot of the IAttrib vtable.
        /// </summary>
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string EntName();
        
        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddEntity([In()] [MarshalAs(UnmanagedType.Interface)] Entity AEntity);
        
        /// <summary>
        /// FHidden hides CreateEntity from type library browsers; code can still call it.
        /// </summary>
        [DispId(204)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CreateEntity();
        
        [DispId(205)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void FreeEntity();
        
        [DispId(206)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool GetBoxPoints([In()] bool Full);
        
        [DispId(207)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetThickness();
        
        [DispId(221)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetLType([In()] [MarshalAs(UnmanagedType.Interface)] Entity Value);
        
        [DispId(222)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetLWeight([In()] int Value);
        
        [DispId(224)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AssignEntity([In()] [MarshalAs(UnmanagedType.Interface)] Entity Source);
        
        /// <summary>
        /// The Converter is passed in only; if the callee replaces the pointer, the caller does not
        /// see it.
        /// </summary>
        [DispId(225)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Iterate([In()] [MarshalAs(UnmanagedType.Interface)] Converter AConverter);
        
        [DispId(302)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DoNewText([In()] [MarshalAs(UnmanagedType.BStr)] string ANewText);
        
        /// <summary>
        /// As on IAttDef, Base and Start may come back as different Point3D objects than the ones
        /// passed in.
        /// </summary>
        [DispId(303)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetBase([In()] double AWidth, [In()] double AHeight, [In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref Point3D Base, [In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref Point3D Start);
        
        /// <summary>
        /// This member stays last to keep its slot position matching IAttDef's, even though its
        /// DispId 301 is the lowest of the three text members.
        /// </summary>
        [DispId(301)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetSHXMatrix([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object Matrix);
    }
}
