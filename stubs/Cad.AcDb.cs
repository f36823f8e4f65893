// Stand-in for the CAD program's database API (AcDb): the object and entity records (x86: vtable slot, then the
// implementation pointer at +4, so an entity's own data starts at +8), object ids, the AcDb enums, and the AcDbObject
// members the code calls. No object is open in a mode here, so the assert* members check nothing.
using System.Runtime.InteropServices;

public static partial class AcDb
{
    public enum Planarity { kNonPlanar = 0, kPlanar = 1, kLinear = 2 }
    public enum OpenMode { kForRead = 0, kForWrite = 1, kForNotify = 2 }
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
public unsafe struct AcDbObject
{
    public static void assertReadEnabled(AcDbObject* self) { }
    public static void assertWriteEnabled(AcDbObject* self, bool autoUndo = true, bool recordModified = true) { }
    public static void assertNotifyEnabled(AcDbObject* self) { }
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct AcDbEntity
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct AcDbPolyline
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct AcDbSpline
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct AcDbDxfFiler
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct AcDbEntityReactor
{
}

/// <summary>An object's entry in the drawing's object table: here its first slot holds the object's address.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct AcDbStub
{
}

/// <summary>AcDbObjectId: a 4-byte slot holding the AcDbStub address.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct AcDbObjectId
{
    public int mId;
    /// <summary>The same slot under the name the parts read.</summary>
    public int m_Id { get => mId; set => mId = value; }
}

public static unsafe partial class Cad
{
    /// <summary>acdbOpenAcDbEntity: the entity an id names (through its AcDbStub), or eInvalidInput for a null id.</summary>
    public static Acad.ErrorStatus acdbOpenAcDbEntity(AcDbEntity** pEnt, AcDbObjectId id, AcDb.OpenMode mode, bool openErasedEntity = false)
    {
        int entity = id.mId == 0 ? 0 : *(int*)id.mId;
        *pEnt = (AcDbEntity*)entity;
        return entity == 0 ? Acad.ErrorStatus.eInvalidInput : Acad.ErrorStatus.eOk;
    }
}
