/*
 * A COM runtime-callable wrapper for a polyline object. Every member is an extern InternalCall, so
 * each call is forwarded to the COM object by its DispId and no managed logic runs here. The
 * shared entity members keep DispIds 0xca through 0xe1, the same as in InsertClass, LayerClass and
 * LayoutClass. The polyline accessors take an int Index, which goes to COM unchecked.
 */
namespace CADViewLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using stdole;

    /// <summary>
    /// COM wrapper for polylines: shared entity members plus indexed access to points, arrows and
    /// area.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("FBDA4BE8-650E-48C7-8382-09827CC23FA2"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("CADViewLib.IEntityEvents\0\0")]
    public class PolylineClass : IPolyline, Polyline, IEntityEvents_Event
    {
        /// <summary>
        /// The BSTR returned by COM is converted to a managed string by the marshaller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xca)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string EntName();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcb)]
        public virtual extern void AddEntity([In, MarshalAs(UnmanagedType.Interface)] Entity AEntity);
        /// <summary>
        /// CreateEntity and FreeEntity are FHidden, so type-library browsers hide them, but their
        /// DispIds 0xcc and 0xcd must still match.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcc), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void CreateEntity();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0xcd)]
        public virtual extern void FreeEntity();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xce)]
        public virtual extern bool GetBoxPoints([In] bool Full);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcf)]
        public virtual extern double GetThickness();
        /// <summary>
        /// Value is marshalled as a COM interface pointer, so any Entity passed here must be a
        /// COM-backed object.
        /// </summary>
        [DispId(0xdd), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetLType([In, MarshalAs(UnmanagedType.Interface)] Entity Value);
        /// <summary>
        /// The int weight goes to COM as is; this wrapper adds no range check.
        /// </summary>
        [DispId(0xde), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetLWeight([In] int Value);
        [DispId(0xe0), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AssignEntity([In, MarshalAs(UnmanagedType.Interface)] Entity Source);
        [DispId(0xe1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Iterate([In, MarshalAs(UnmanagedType.Interface)] Converter AConverter);
        /// <summary>
        /// DispId 0x191 is reused from Attrib on InsertClass; DispIds only need to be unique within
        /// one interface.
        /// </summary>
        [DispId(0x191), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetArea();
        /// <summary>
        /// Arrows is a read/write indexed property, so the get and set accessors share DispId
        /// 0x198.
        /// </summary>
        [SpecialName, DispId(0x198), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Point3D get_Arrows([In] int Index);
        [DispId(0x198), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Arrows([In] int Index, [In, MarshalAs(UnmanagedType.Interface)] Point3D Value);
        /// <summary>
        /// Only a getter is declared for DottedPoints, so this wrapper exposes it as read-only.
        /// </summary>
        [SpecialName, DispId(0x19a), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Point3D get_DottedPoints([In] int Index);
        /// <summary>
        /// Each Point3D comes back as an interface pointer; an out-of-range Index is left for the
        /// COM side to handle.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a2)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Point3D get_Points([In] int Index);
        /// <summary>
        /// Returns a VARIANT (Struct marshalling); the caller must check the runtime type before
        /// using it.
        /// </summary>
        [DispId(0x1a4), MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_PolyFaceVertexIndexes([In] int Index);
        /// <summary>
        /// Adding or removing a handler goes through the IEntityEvents source interface named in
        /// ComSourceInterfaces, not a managed field.
        /// </summary>
        public virtual extern event IEntityEvents_OnDrawEventHandler OnDraw;
        public virtual extern event IEntityEvents_OnBoxPointProcEventHandler OnBoxPointProc;
        public virtual extern event IEntityEvents_OnIterateEventHandler OnIterate;
    }
}
