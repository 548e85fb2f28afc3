/*
 * Declares the arc's dual COM interface, which the runtime backs with interop stubs. Each call
 * reaches the native object either through its vtable or, when late-bound, through IDispatch by
 * DispId. The members shared with IEntity come first, with the same order and DispIds, followed by
 * area and the indexed point lists.
 */
namespace CADViewLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Arc interface, with the same members and DispIds as IPolyline.
    /// </summary>
    [Guid("F85B334D-D3A0-49B3-907C-9208E72D7609")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IArc : IEntity {

        /// <summary>
        /// These base members are declared again because a derived ComImport interface does not
        /// inherit its base's vtable slots. The order from here down fixes the slot of every
        /// method, so inserting, removing or reordering a member sends every later call to the
        /// wrong native method.
        /// </summary>
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string EntName();

        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddEntity([In()] [MarshalAs(UnmanagedType.Interface)] Entity AEntity);

        /// <summary>
        /// FHidden only hides CreateEntity and FreeEntity from type-library browsers. Both keep
        /// their vtable slots and can still be called.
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

        [DispId(225)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Iterate([In()] [MarshalAs(UnmanagedType.Interface)] Converter AConverter);

        /// <summary>
        /// DispIds jump from 225 to 401 here, so the arc's own members sit in a separate range from
        /// the shared entity members.
        /// </summary>
        [DispId(401)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetArea();

        /// <summary>
        /// get_Arrows and set_Arrows share DispId 408 because they are the get and put halves of
        /// one indexed property. Index selects the element, and the value crosses as a Point3D
        /// interface pointer.
        /// </summary>
        [DispId(408)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Point3D get_Arrows([In()] int Index);

        [DispId(408)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Arrows([In()] int Index, [In()] [MarshalAs(UnmanagedType.Interface)] Point3D Value);

        /// <summary>
        /// DottedPoints and Points have only getters, so through this interface their elements can
        /// be read but not replaced.
        /// </summary>
        [DispId(410)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Point3D get_DottedPoints([In()] int Index);

        [DispId(418)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Point3D get_Points([In()] int Index);

        /// <summary>
        /// UnmanagedType.Struct on an object return marshals a VARIANT. The caller receives
        /// whatever the VARIANT holds, whether a boxed value or an array, and has to check its type
        /// before use.
        /// </summary>
        [DispId(420)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_PolyFaceVertexIndexes([In()] int Index);
    }
}
