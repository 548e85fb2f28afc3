/*
 * Declares the COM wrapper for a native layer object, which carries only the shared entity
 * members. These members use the same DispIds as the insert and layout wrappers, so a late-bound
 * caller can use one dispatch ID per operation across these types. The runtime forwards every call
 * to the native object, and the three IEntityEvents events are its outgoing callbacks.
 */
namespace CADViewLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using stdole;

    /// <summary>
    /// The Guid is the CLSID the runtime uses to create the native layer, and FCanCreate marks the
    /// coclass as creatable.
    /// </summary>
    [ComImport, Guid("5A8D2C75-1B24-46E9-9E85-29BB1ED8E98E"), ComSourceInterfaces("CADViewLib.IEntityEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class LayerClass : ILayer, Layer, IEntityEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xca)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string EntName();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcb)]
        public virtual extern void AddEntity([In, MarshalAs(UnmanagedType.Interface)] Entity AEntity);
        /// <summary>
        /// Hidden in the type library (FHidden) and paired with FreeEntity; the COM object
        /// manages the lifetime of its native entity.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0xcc)]
        public virtual extern void CreateEntity();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0xcd)]
        public virtual extern void FreeEntity();
        /// <summary>
        /// Full is passed by value and the box computation runs inside the native object, which
        /// reports its outcome only through the bool result.
        /// </summary>
        [DispId(0xce), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetBoxPoints([In] bool Full);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcf)]
        public virtual extern double GetThickness();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xdd)]
        public virtual extern void SetLType([In, MarshalAs(UnmanagedType.Interface)] Entity Value);
        [DispId(0xde), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetLWeight([In] int Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe0)]
        public virtual extern void AssignEntity([In, MarshalAs(UnmanagedType.Interface)] Entity Source);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe1)]
        public virtual extern void Iterate([In, MarshalAs(UnmanagedType.Interface)] Converter AConverter);
        public virtual extern event IEntityEvents_OnDrawEventHandler OnDraw;
        public virtual extern event IEntityEvents_OnBoxPointProcEventHandler OnBoxPointProc;
        public virtual extern event IEntityEvents_OnIterateEventHandler OnIterate;
    }
}
