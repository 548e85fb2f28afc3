/*
 * Describes the COM text entity's dual interface: the repeated entity members, then setting new
 * text, computing base and start points for a given width and height, and reading an SHX matrix.
 * Declaration order fixes the vtable slots, which is why the entity members come before the text
 * ones.
 */
namespace CADViewLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Text entity interface: the common entity members and the text members in the 300 range.
    /// </summary>
    [Guid("3A0CB23C-5C57-4312-8C22-7BF577E8DD80")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IText : IEntity {

        /// <summary>
        /// These entity members carry the same DispIds as on IEntity, so dispatch by number reaches
        /// the same method whichever interface the caller holds.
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
        /// The three text members are declared with DispIds 302, 303 and 301. Vtable calls follow
        /// this order and late-bound calls follow the numbers, so neither may change.
        /// </summary>
        [DispId(302)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DoNewText([In()] [MarshalAs(UnmanagedType.BStr)] string ANewText);

        /// <summary>
        /// Base and Start are in/out interface pointers: the references passed in are sent, and on
        /// return the variables hold whatever Point3D objects the COM side leaves there.
        /// </summary>
        [DispId(303)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetBase([In()] double AWidth, [In()] double AHeight, [In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref Point3D Base, [In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref Point3D Start);

        /// <summary>
        /// Matrix is a VARIANT passed in and read back, the same form IInsert uses for GetMatrix.
        /// </summary>
        [DispId(301)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetSHXMatrix([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object Matrix);
    }
}
