namespace CADViewLib {
    using System.Runtime.InteropServices;


    /// <summary>
    /// Entity: any entity, as the members of the other interfaces take and return it. The files
    /// hold no EntityClass, so it names no coclass.
    /// </summary>
    [Guid("6C82BAAA-3D19-49C4-9E00-1DB908592EF6")]
    [ComImport()]
    public interface Entity : IEntity, IEntityEvents_Event {
    }

    /// <summary>
    /// Coclass interfaces: each carries the Guid of the interface it is named after, and new on it
    /// creates its coclass, whose events come through IEntityEvents_Event.
    /// </summary>
    [Guid("F85B334D-D3A0-49B3-907C-9208E72D7609")]
    [ComImport()]
    [CoClass(typeof(ArcClass))]
    public interface Arc : IArc, IEntityEvents_Event {
    }

    [Guid("289F7051-0BAA-491E-99D4-F4AB2B8BFA44")]
    [ComImport()]
    [CoClass(typeof(AttDefClass))]
    public interface AttDef : IAttDef, IEntityEvents_Event {
    }

    [Guid("0A030DB7-0F3A-49B6-BB13-C8694983B43D")]
    [ComImport()]
    [CoClass(typeof(AttribClass))]
    public interface Attrib : IAttrib, IEntityEvents_Event {
    }

    [Guid("B6E86566-0AD2-437F-BEA3-17093C6B0B77")]
    [ComImport()]
    [CoClass(typeof(BlockClass))]
    public interface Block : IBlock, IEntityEvents_Event {
    }

    [Guid("FE5230C9-C78E-42E0-94EB-07F9A0B4FB33")]
    [ComImport()]
    [CoClass(typeof(CADLineClass))]
    public interface CADLine : ICADLine, IEntityEvents_Event {
    }

    [Guid("4D030797-F568-4137-92EF-DBF4E4095107")]
    [ComImport()]
    [CoClass(typeof(InsertClass))]
    public interface Insert : IInsert, IEntityEvents_Event {
    }

    [Guid("ABED699C-F7BC-431C-9C99-ED6DF9858132")]
    [ComImport()]
    [CoClass(typeof(LayerClass))]
    public interface Layer : ILayer, IEntityEvents_Event {
    }

    [Guid("B8D8A3A3-6802-4B43-859A-EB2764CAB31E")]
    [ComImport()]
    [CoClass(typeof(LayoutClass))]
    public interface Layout : ILayout, IEntityEvents_Event {
    }

    [Guid("C91446C8-3594-4650-83FF-08BA242445F2")]
    [ComImport()]
    [CoClass(typeof(PolylineClass))]
    public interface Polyline : IPolyline, IEntityEvents_Event {
    }

    /// <summary>
    /// Point3D, Converter and Rect2D are used here only as parameter and return types, so they
    /// declare no members.
    /// </summary>
    [Guid("C753E252-ACDC-4E0E-AFC7-F0E92E699E54")]
    [ComImport()]
    public interface Point3D {
    }

    [Guid("9D1EEAE6-2570-486C-B8A0-9B90CD61172B")]
    [ComImport()]
    public interface Converter {
    }

    [Guid("0CD760B6-AB60-491C-AAC3-482609421EB6")]
    [ComImport()]
    public interface Rect2D {
    }
}
