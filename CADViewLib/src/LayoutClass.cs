/*
 * Declares the COM wrapper for a native layout object, with the same shared entity members and
 * DispIds as the insert and layer wrappers. Each extern call is forwarded by the runtime to the
 * native object, with strings marshalled as BSTRs and entities as interface pointers. The
 * IEntityEvents source supplies its three events.
 */
namespace CADViewLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using stdole;

    /// <summary>
    /// The Guid is the CLSID for creating the native layout, and FCanCreate marks the coclass as
    /// creatable.
    /// </summary>
    [ComImport, ComSourceInterfaces("CADViewLib.IEntityEvents\0\0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("E68587DD-AF84-42C0-8C4F-469536928780")]
    public class LayoutClass : ILayout, Layout, IEntityEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xca)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string EntName();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcb)]
        public virtual extern void AddEntity([In, MarshalAs(UnmanagedType.Interface)] Entity AEntity);
        /// <summary>
        /// The hidden create/free pair (FHidden) is kept so the interface layout matches
        /// the type library.
        /// </summary>
        [DispId(0xcc), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void CreateEntity();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0xcd)]
        public virtual extern void FreeEntity();
        [DispId(0xce), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetBoxPoints([In] bool Full);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcf)]
        public virtual extern double GetThickness();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xdd)]
        public virtual extern void SetLType([In, MarshalAs(UnmanagedType.Interface)] Entity Value);
        /// <summary>
        /// SetLWeight takes a plain int by value, while SetLType above takes an entity interface,
        /// so a line type is set from an object rather than from a number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xde)]
        public virtual extern void SetLWeight([In] int Value);
        [DispId(0xe0), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AssignEntity([In, MarshalAs(UnmanagedType.Interface)] Entity Source);
        [DispId(0xe1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Iterate([In, MarshalAs(UnmanagedType.Interface)] Converter AConverter);
        public virtual extern event IEntityEvents_OnDrawEventHandler OnDraw;
        public virtual extern event IEntityEvents_OnBoxPointProcEventHandler OnBoxPointProc;
        public virtual extern event IEntityEvents_OnIterateEventHandler OnIterate;
    }
}
