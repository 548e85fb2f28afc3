/*
 * Maps the COM block-reference object's dual interface: first the repeated entity members, then
 * the insert members, whose declaration order fixes their vtable slots. Matrices cross as a
 * VARIANT in both directions and colors as 32-bit OLE_COLOR values. Attrib, FindBlock and
 * RealLayer return interface pointers, which the runtime wraps.
 */
namespace CADViewLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Block reference interface: the common entity members, its attributes, block, matrix,
    /// color and layer.
    /// </summary>
    [Guid("4D030797-F568-4137-92EF-DBF4E4095107")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IInsert : IEntity {

        /// <summary>
        /// The members down to Iterate keep the entity DispIds, so late-bound callers reach them by
        /// the same numbers as on IEntity. They are declared again because the imported interface
        /// does not inherit the vtable slots of IEntity.
        /// </summary>
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string EntName();

        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddEntity([In()] [MarshalAs(UnmanagedType.Interface)] Entity AEntity);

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

        [DispId(225)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Iterate([In()] [MarshalAs(UnmanagedType.Interface)] Converter AConverter);

        /// <summary>
        /// S goes to the COM object as a BSTR and P as an interface pointer; the Attrib returned is
        /// a wrapped COM object.
        /// </summary>
        [DispId(401)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Attrib Attrib([In()] [MarshalAs(UnmanagedType.BStr)] string S, [In()] [MarshalAs(UnmanagedType.Interface)] Point3D P);

        [DispId(402)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Block FindBlock([In()] [MarshalAs(UnmanagedType.Interface)] Converter AConverter, [In()] [MarshalAs(UnmanagedType.BStr)] string AName);

        /// <summary>
        /// Matrix is a VARIANT passed by reference: the caller's object is sent in and replaced by
        /// whatever the COM side writes back.
        /// </summary>
        [DispId(403)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetMatrix([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object Matrix);

        /// <summary>
        /// ComAliasName only records the OLE_COLOR type-library alias; the value crosses as an
        /// unsigned 32-bit integer both ways.
        /// </summary>
        [DispId(404)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        uint RealColor([In()] [ComAliasName("stdole.OLE_COLOR")] uint AColor);

        [DispId(405)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Layer RealLayer();

        [DispId(406)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetMatrix([In()] [MarshalAs(UnmanagedType.Struct)] object Matrix);

        /// <summary>
        /// get_Attribs has DispId 302 but is declared last, after SetMatrix. Its vtable slot
        /// follows its position, not its DispId, so it has to stay at the end.
        /// </summary>
        [DispId(302)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Attrib get_Attribs([In()] int Index);
    }
}
