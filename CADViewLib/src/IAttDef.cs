/*
 * Declares the COM contract through which managed code calls a native entity object. The interface
 * is dual, so a call can go through the object's vtable or through IDispatch by DispId. ComImport
 * with InternalCall methods of Runtime code type means no managed body exists: the CLR builds each
 * call stub from the marshalling attributes. Early-bound calls reach native methods by declaration
 * order, so the order of these members fixes the vtable slots, whatever their DispIds say.
 */
namespace CADViewLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// The Guid is the IID the runtime asks for in QueryInterface when an object is cast to
    /// IAttDef; the cast fails unless the native object answers to this value.
    /// </summary>
    [Guid("289F7051-0BAA-491E-99D4-F4AB2B8BFA44")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IAttDef : IText {

        /// <summary>
        /// The returned BSTR is turned into a managed string, and the marshaller frees the native
        /// copy.
        /// </summary>
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string EntName();

        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddEntity([In()] [MarshalAs(UnmanagedType.Interface)] Entity AEntity);

        /// <summary>
        /// FHidden marks this member hidden in the type library, so object browsers do not
        /// list it.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(204)]
        void CreateEntity();

        [DispId(205)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void FreeEntity();

        /// <summary>
        /// With no MarshalAs, bool parameters and results on a COM interface travel as
        /// VARIANT_BOOL, not as a 4-byte Win32 BOOL.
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

        [DispId(222)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetLWeight([In()] int Value);

        [DispId(224)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AssignEntity([In()] [MarshalAs(UnmanagedType.Interface)] Entity Source);

        [DispId(225)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Iterate([In()] [MarshalAs(UnmanagedType.Interface)] Converter AConverter);

        [DispId(302)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DoNewText([In()] [MarshalAs(UnmanagedType.BStr)] string ANewText);

        /// <summary>
        /// Base and Start are In/Out interface pointers: the caller's current Point3D objects go
        /// in, and whatever the callee stores comes back, so the caller's variables may refer to
        /// different objects afterwards.
        /// </summary>
        [DispId(303)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetBase([In()] double AWidth, [In()] double AHeight, [In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref Point3D Base, [In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref Point3D Start);

        /// <summary>
        /// This member is declared last though its DispId 301 is lower than the two above. DispIds
        /// count only for late-bound calls, so moving this line changes which native method an
        /// early-bound call reaches. MarshalAs Struct passes Matrix as a VARIANT in both
        /// directions.
        /// </summary>
        [DispId(301)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetSHXMatrix([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object Matrix);
    }
}
