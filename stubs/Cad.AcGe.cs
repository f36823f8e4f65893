// Stand-in for the CAD program's geometry library (AcGe): the point, vector and matrix records the parts hand to it,
// as x86 records, and the members the code calls (AcGePoint3d::transformBy).
//
// The point: AcGePoint3d here is the one 24-byte point record (x, y, z doubles at 0, 8, 16). Each part also carries
// it, as the compiler kept it, under the name ZcGePoint3d (001_areas/src/ZcGePoint3d.cs,
// 005_Ixrotra/src/Teigha/Core/ZcGePoint3d.cs, 006_Transversales/src/CommonTest/tw/ZcGePoint3d.cs: the same three
// doubles, with a copy operator that no code calls). The code names the point only as AcGePoint3d, which resolves to
// this record in every part, so the parts' files need no change; a ZcGePoint3d* and an AcGePoint3d* address the same
// 24 bytes. (A per-part alias `AcGePoint3d = ZcGePoint3d` cannot stand beside a global AcGePoint3d: CS0576.)
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct AcGePoint2d
{
    public double x, y;
    public AcGePoint2d(double x, double y) { this.x = x; this.y = y; }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct AcGeVector2d
{
    public double x, y;
    public AcGeVector2d(double x, double y) { this.x = x; this.y = y; }
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
public unsafe struct AcGePoint3d
{
    public double x, y, z;
    public AcGePoint3d(double x, double y, double z) { this.x = x; this.y = y; this.z = z; }

    /// <summary>AcGePoint3d::transformBy: the point becomes M·(x, y, z, 1); returns the point.</summary>
    public static AcGePoint3d* transformBy(AcGePoint3d* self, AcGeMatrix3d* leftSide)
    {
        double* m = (double*)leftSide;
        double x = self->x, y = self->y, z = self->z;
        double w = m[12] * x + m[13] * y + m[14] * z + m[15];
        if (w == 0) w = 1;
        self->x = (m[0] * x + m[1] * y + m[2] * z + m[3]) / w;
        self->y = (m[4] * x + m[5] * y + m[6] * z + m[7]) / w;
        self->z = (m[8] * x + m[9] * y + m[10] * z + m[11]) / w;
        return self;
    }
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
public struct AcGeVector3d
{
    public double x, y, z;
    public AcGeVector3d(double x, double y, double z) { this.x = x; this.y = y; this.z = z; }
}

/// <summary>A 4×4 matrix, row by row (entry[row][column] at byte 32·row + 8·column), 128 bytes. No field is
/// declared: Mono copies a struct holding a fixed buffer wrongly, so the entries are reached through the address.</summary>
[StructLayout(LayoutKind.Sequential, Size = 128)]
public unsafe struct AcGeMatrix3d
{
    public double this[int row, int column]
    {
        get { fixed (AcGeMatrix3d* m = &this) return ((double*)m)[row * 4 + column]; }
        set { fixed (AcGeMatrix3d* m = &this) ((double*)m)[row * 4 + column] = value; }
    }

    public static AcGeMatrix3d kIdentity
    {
        get { var m = new AcGeMatrix3d(); m[0, 0] = m[1, 1] = m[2, 2] = m[3, 3] = 1; return m; }
    }

    /// <summary>AcGeMatrix3d::translation(v).</summary>
    public static AcGeMatrix3d translation(AcGeVector3d v)
    {
        var m = kIdentity;
        m[0, 3] = v.x; m[1, 3] = v.y; m[2, 3] = v.z;
        return m;
    }
}

/// <summary>AcGePlane: an AcGeEntity3d (vtable slot and implementation pointer); the code only passes its address.</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct AcGePlane
{
}
