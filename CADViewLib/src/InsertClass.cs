/*
 * Declares a runtime-callable wrapper for a native COM insert object. Every method is an extern
 * InternalCall tagged with a DispId, so the runtime forwards each call to the native object,
 * passing strings as BSTRs and entity arguments as COM interfaces. The shared entity members carry
 * the same DispIds, 0xca to 0xe1, as the layer and layout wrappers. Insert-only members add
 * DispIds 0x191 to 0x196 and an indexed attribute getter. Events arrive through the IEntityEvents
 * source interface.
 */
namespace CADViewLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using stdole;

    /// <summary>
    /// With ClassInterface None, no class interface is generated, so callers reach the object only
    /// through the interfaces it implements. The Guid is the CLSID used to create the native
    /// object, and the ComSourceInterfaces string is a null-separated list that ends with a double
    /// null.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("CADViewLib.IEntityEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("710CBAAA-69AA-45BE-8BC9-E4BC7D972AB8")]
    public class InsertClass : IInsert, Insert, IEntityEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xca)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string EntName();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcb)]
        public virtual extern void AddEntity([In, MarshalAs(UnmanagedType.Interface)] Entity AEntity);
        /// <summary>
        /// FHidden marks this member hidden in the type library; it is paired with
        /// FreeEntity below.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0xcc), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CreateEntity();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcd), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void FreeEntity();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xce)]
        public virtual extern bool GetBoxPoints([In] bool Full);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcf)]
        public virtual extern double GetThickness();
        [DispId(0xdd), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetLType([In, MarshalAs(UnmanagedType.Interface)] Entity Value);
        [DispId(0xde), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetLWeight([In] int Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe0)]
        public virtual extern void AssignEntity([In, MarshalAs(UnmanagedType.Interface)] Entity Source);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe1)]
        public virtual extern void Iterate([In, MarshalAs(UnmanagedType.Interface)] Converter AConverter);
        [DispId(0x191), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Attrib Attrib([In, MarshalAs(UnmanagedType.BStr)] string S, [In, MarshalAs(UnmanagedType.Interface)] Point3D P);
        [DispId(0x192), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Block FindBlock([In, MarshalAs(UnmanagedType.Interface)] Converter AConverter, [In, MarshalAs(UnmanagedType.BStr)] string AName);
        /// <summary>
        /// Matrix is passed by reference as an In/Out VARIANT, so the native side fills it and the
        /// caller reads the result back from the same object variable, while SetMatrix below only
        /// passes the value in.
        /// </summary>
        [DispId(0x193), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetMatrix([In, Out, MarshalAs(UnmanagedType.Struct)] ref object Matrix);
        /// <summary>
        /// Both the argument and the return value are OLE_COLOR values carried as uint.
        /// </summary>
        [DispId(0x194), MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("stdole.OLE_COLOR")]
        public virtual extern uint RealColor([In, ComAliasName("stdole.OLE_COLOR")] uint AColor);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x195)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Layer RealLayer();
        [DispId(0x196), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetMatrix([In, MarshalAs(UnmanagedType.Struct)] object Matrix);
        /// <summary>
        /// SpecialName marks this as the getter of the indexed Attribs property, and this wrapper
        /// passes the index to the native object without checking its range.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x12e)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Attrib get_Attribs([In] int Index);
        /// <summary>
        /// The three events are attached and detached through the runtime's connection-point
        /// support for IEntityEvents, not through managed delegate fields.
        /// </summary>
        public virtual extern event IEntityEvents_OnDrawEventHandler OnDraw;
        public virtual extern event IEntityEvents_OnBoxPointProcEventHandler OnBoxPointProc;
        public virtual extern event IEntityEvents_OnIterateEventHandler OnIterate;
    }
}
