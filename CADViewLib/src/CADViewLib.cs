/*
 * Declares five creatable COM classes through which .NET code reaches entity objects in an
 * unmanaged COM library. None of them holds managed fields or logic. Their extern members are
 * supplied by the runtime, so each call goes straight to the COM object's matching interface
 * method, and constructing a class activates the COM object registered under its Guid. All five
 * declare the same core entity members at dispatch IDs 202 to 225 and the same three events from
 * the IEntityEvents source interface. The two attribute classes add text members at 301 to 303,
 * and ArcClass adds area and indexed point members at 401 to 420.
 */
namespace CADViewLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Calling new ArcClass() creates the COM object registered under this Guid, which FCanCreate
    /// allows. ClassInterfaceType.None means no class interface is generated, so callers reach
    /// members only through the implemented interfaces. The ComSourceInterfaces string is a list of
    /// source interface names ended by two nulls, and it names IEntityEvents as the event source.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("09EE256C-303E-4B6E-9FFF-3D26E4E94A96"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("CADViewLib.IEntityEvents\0\0")]
    public class ArcClass : IArc, Arc, IEntityEvents_Event
    {
        /// <summary>
        /// DispId 202 is the identifier a late-bound dispatch caller uses for this member.
        /// InternalCall together with ComImport makes the runtime forward the call to the COM
        /// object instead of running a managed body. The BSTR result is converted into a managed
        /// string by the marshaler.
        /// </summary>
        [DispId(202), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string EntName();

        /// <summary>
        /// The Entity argument crosses as a COM interface pointer and is marshaled in one direction
        /// only, so the caller's variable is never replaced by the call.
        /// </summary>
        [DispId(203), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddEntity([In, MarshalAs(UnmanagedType.Interface)] Entity AEntity);
        /// <summary>
        /// FHidden marks this member hidden in the type library, so it is kept out of
        /// browsing lists but can still be called; CreateEntity and FreeEntity carry this flag on
        /// every class.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(204), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CreateEntity();
        [DispId(0xcd), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FreeEntity();
        /// <summary>
        /// The hex dispatch IDs continue the decimal ones above: 0xcd is 205, 0xce is 206 and 0xcf
        /// is 207. The next one is 0xdd (221) for SetLType, so no member of this class sits at 208
        /// to 220.
        /// </summary>
        [DispId(0xce), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetBoxPoints([In] bool Full);
        [DispId(0xcf), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetThickness();
        [DispId(0xdd), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetLType([In, MarshalAs(UnmanagedType.Interface)] Entity Value);
        [DispId(0xde), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetLWeight([In] int Value);
        [DispId(0xe0), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AssignEntity([In, MarshalAs(UnmanagedType.Interface)] Entity Source);
        [DispId(0xe1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Iterate([In, MarshalAs(UnmanagedType.Interface)] Converter AConverter);

        /// <summary>
        /// 0x191 is 401, the first member outside the shared entity block. Among these five classes
        /// only ArcClass declares members in the 400 range.
        /// </summary>
        [DispId(0x191), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetArea();

        /// <summary>
        /// get_Arrows and set_Arrows share DispId 0x198 (408) because they are the get and put
        /// halves of one indexed COM property. SpecialName marks them as accessor methods rather
        /// than ordinary ones.
        /// </summary>
        [SpecialName, DispId(0x198), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Point3D get_Arrows([In] int Index);
        /// <summary>
        /// Index selects the element on the put side just as it does on the get side. The Point3D
        /// value is sent as an interface pointer.
        /// </summary>
        [SpecialName, DispId(0x198), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Arrows([In] int Index, [In, MarshalAs(UnmanagedType.Interface)] Point3D Value);
        /// <summary>
        /// DispId 410 is 0x19a in the hex style of its neighbours. DottedPoints has a getter but no
        /// setter here, so it is read-only through this class.
        /// </summary>
        [DispId(410), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Point3D get_DottedPoints([In] int Index);
        /// <summary>
        /// Points at 0x1a2 (418) is likewise read-only here, with only a get accessor declared.
        /// </summary>
        [SpecialName, DispId(0x1a2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Point3D get_Points([In] int Index);
        /// <summary>
        /// The result comes back as a VARIANT marshaled into object, so its managed type depends on
        /// what the COM object places in the variant. Callers should check that type before
        /// casting.
        /// </summary>
        [SpecialName, DispId(0x1a4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_PolyFaceVertexIndexes([In] int Index);

        /// <summary>
        /// These extern events are supplied by the runtime through IEntityEvents_Event, which
        /// connects handlers to the COM object's IEntityEvents event source. No managed code in
        /// this class raises them.
        /// </summary>
        public virtual extern event IEntityEvents_OnDrawEventHandler OnDraw;
        public virtual extern event IEntityEvents_OnBoxPointProcEventHandler OnBoxPointProc;
        public virtual extern event IEntityEvents_OnIterateEventHandler OnIterate;
    }

    /// <summary>
    /// AttDefClass repeats the shared entity members and events at the same dispatch IDs as
    /// ArcClass, activates the COM class under its own Guid, and adds three members in the 301 to
    /// 303 range.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("CADViewLib.IEntityEvents\0\0"), Guid("43F5BAF6-0764-4B61-B0D1-B512804A631F"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class AttDefClass : IAttDef, AttDef, IEntityEvents_Event
    {
        [DispId(202), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string EntName();

        [DispId(203), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddEntity([In, MarshalAs(UnmanagedType.Interface)] Entity AEntity);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(204)]
        public virtual extern void CreateEntity();
        [DispId(0xcd), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FreeEntity();
        [DispId(0xce), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetBoxPoints([In] bool Full);
        [DispId(0xcf), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetThickness();
        [DispId(0xdd), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetLType([In, MarshalAs(UnmanagedType.Interface)] Entity Value);
        [DispId(0xde), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetLWeight([In] int Value);
        [DispId(0xe0), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AssignEntity([In, MarshalAs(UnmanagedType.Interface)] Entity Source);
        [DispId(0xe1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Iterate([In, MarshalAs(UnmanagedType.Interface)] Converter AConverter);

        /// <summary>
        /// DoNewText is declared first but sits at 0x12e (302), while 0x12d (301) belongs to
        /// GetSHXMatrix. Dispatch order and declaration order therefore differ here.
        /// </summary>
        [DispId(0x12e), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DoNewText([In, MarshalAs(UnmanagedType.BStr)] string ANewText);
        /// <summary>
        /// Base and Start are in/out interface references: the caller passes Point3D objects in and
        /// the callee may hand back different ones. Callers should reread both variables after the
        /// call rather than keep earlier references.
        /// </summary>
        [DispId(0x12f), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetBase([In] double AWidth, [In] double AHeight, [In, Out, MarshalAs(UnmanagedType.Interface)] ref Point3D Base, [Out, In, MarshalAs(UnmanagedType.Interface)] ref Point3D Start);
        /// <summary>
        /// Matrix travels as a VARIANT in both directions. Whatever the caller puts in is sent, and
        /// the variable receives the variant the COM method leaves behind.
        /// </summary>
        [DispId(0x12d), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSHXMatrix([In, Out, MarshalAs(UnmanagedType.Struct)] ref object Matrix);

        public virtual extern event IEntityEvents_OnDrawEventHandler OnDraw;
        public virtual extern event IEntityEvents_OnBoxPointProcEventHandler OnBoxPointProc;
        public virtual extern event IEntityEvents_OnIterateEventHandler OnIterate;
    }

    /// <summary>
    /// AttribClass declares the same members and dispatch IDs as AttDefClass, including the 301 to
    /// 303 text members. It activates a different COM class through its own Guid and implements
    /// IAttrib and Attrib instead.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("CADViewLib.IEntityEvents\0\0"), Guid("9A6A346C-80BD-4064-AC14-55FCF8A1E254"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class AttribClass : IAttrib, Attrib, IEntityEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(202)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string EntName();

        [DispId(203), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddEntity([In, MarshalAs(UnmanagedType.Interface)] Entity AEntity);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(204), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CreateEntity();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcd), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void FreeEntity();
        [DispId(0xce), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetBoxPoints([In] bool Full);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcf)]
        public virtual extern double GetThickness();
        [DispId(0xdd), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetLType([In, MarshalAs(UnmanagedType.Interface)] Entity Value);
        [DispId(0xde), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetLWeight([In] int Value);
        [DispId(0xe0), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AssignEntity([In, MarshalAs(UnmanagedType.Interface)] Entity Source);
        [DispId(0xe1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Iterate([In, MarshalAs(UnmanagedType.Interface)] Converter AConverter);

        [DispId(0x12e), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DoNewText([In, MarshalAs(UnmanagedType.BStr)] string ANewText);
        [DispId(0x12f), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetBase([In] double AWidth, [In] double AHeight, [Out, In, MarshalAs(UnmanagedType.Interface)] ref Point3D Base, [In, MarshalAs(UnmanagedType.Interface), Out] ref Point3D Start);
        [DispId(0x12d), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSHXMatrix([MarshalAs(UnmanagedType.Struct), In, Out] ref object Matrix);

        public virtual extern event IEntityEvents_OnDrawEventHandler OnDraw;
        public virtual extern event IEntityEvents_OnBoxPointProcEventHandler OnBoxPointProc;
        public virtual extern event IEntityEvents_OnIterateEventHandler OnIterate;
    }

    /// <summary>
    /// BlockClass declares only the shared entity members at 202 to 225 and the three events, with
    /// no dispatch range of its own.
    /// </summary>
    [ComImport, ComSourceInterfaces("CADViewLib.IEntityEvents\0\0"), Guid("4C9FCC60-6EF8-4F2F-BC6F-4CCD5D6BE4AF"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class BlockClass : IBlock, Block, IEntityEvents_Event
    {
        [DispId(202), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string EntName();

        [DispId(203), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddEntity([In, MarshalAs(UnmanagedType.Interface)] Entity AEntity);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(204), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void CreateEntity();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0xcd)]
        public virtual extern void FreeEntity();
        [DispId(0xce), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetBoxPoints([In] bool Full);
        [DispId(0xcf), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetThickness();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xdd)]
        public virtual extern void SetLType([In, MarshalAs(UnmanagedType.Interface)] Entity Value);
        [DispId(0xde), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetLWeight([In] int Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe0)]
        public virtual extern void AssignEntity([In, MarshalAs(UnmanagedType.Interface)] Entity Source);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe1)]
        public virtual extern void Iterate([In, MarshalAs(UnmanagedType.Interface)] Converter AConverter);

        /// <summary>
        /// Handlers attached here run only when the COM block object raises the matching
        /// IEntityEvents notification.
        /// </summary>
        public virtual extern event IEntityEvents_OnDrawEventHandler OnDraw;
        public virtual extern event IEntityEvents_OnBoxPointProcEventHandler OnBoxPointProc;
        public virtual extern event IEntityEvents_OnIterateEventHandler OnIterate;
    }

    /// <summary>
    /// CADLineClass has the same declared members as BlockClass. Only its Guid and its implemented
    /// interfaces decide which COM object is created and which interfaces it can be cast to.
    /// </summary>
    [ComImport, ComSourceInterfaces("CADViewLib.IEntityEvents\0\0"), Guid("775F9F48-ED45-4B9F-8D4F-29FF487978FE"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CADLineClass : ICADLine, CADLine, IEntityEvents_Event
    {
        [DispId(202), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string EntName();

        [DispId(203), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddEntity([In, MarshalAs(UnmanagedType.Interface)] Entity AEntity);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(204)]
        public virtual extern void CreateEntity();
        [DispId(0xcd), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void FreeEntity();
        [DispId(0xce), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetBoxPoints([In] bool Full);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcf)]
        public virtual extern double GetThickness();
        [DispId(0xdd), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetLType([In, MarshalAs(UnmanagedType.Interface)] Entity Value);
        [DispId(0xde), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetLWeight([In] int Value);
        [DispId(0xe0), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AssignEntity([In, MarshalAs(UnmanagedType.Interface)] Entity Source);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe1)]
        public virtual extern void Iterate([In, MarshalAs(UnmanagedType.Interface)] Converter AConverter);

        /// <summary>
        /// The event delegate types are shared by all five classes, so one handler method can be
        /// attached to arcs, attribute definitions, attributes, blocks and lines alike.
        /// </summary>
        public virtual extern event IEntityEvents_OnDrawEventHandler OnDraw;
        public virtual extern event IEntityEvents_OnBoxPointProcEventHandler OnBoxPointProc;
        public virtual extern event IEntityEvents_OnIterateEventHandler OnIterate;
    }
}
