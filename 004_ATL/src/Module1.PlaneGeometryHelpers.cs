using System;

// The part's own functions that its callers name but that are missing from its files. The plane-geometry
// ones are the twins written out in 006_Transversales/src/Module1.VolumeLists.cs (Acimut, PuntoPolar, Distancia,
// DistanciaRecta); angles are in grads (400 to a turn), azimuths from +Y toward +X.
unsafe partial class Module1
{
    /// <summary>Azimuth from origin to destination in grads, in [0, 400).</summary>
    internal static double agj(CGeometria* e, double* origin, double* destination)
    {
        double azimuth;
        if (destination[1] != origin[1])
        {
            azimuth = Math.Atan((destination[0] - origin[0]) / (destination[1] - origin[1])) * 200 / (Math.Acos(0) * 2);
            if (origin[0] > destination[0])
                azimuth = origin[1] > destination[1] ? azimuth + 200 : azimuth + 400;
            else
                azimuth = origin[1] > destination[1] ? azimuth + 200 : azimuth;
        }
        else
            azimuth = origin[0] > destination[0] ? 300 : 100;
        return azimuth >= 399.99999999 ? 0 : azimuth;
    }

    /// <summary>Polar point: result = origin + |D| along azimuth Ang (grads). Only X and Y are written.</summary>
    internal static void agk(CGeometria* e, double* result, double* origin, double D, double Ang)
    {
        result[0] = origin[0] + Math.Abs(D) * Math.Sin(Ang * (Math.Acos(0) * 2) / 200);
        result[1] = origin[1] + Math.Abs(D) * Math.Cos(Ang * (Math.Acos(0) * 2) / 200);
    }

    /// <summary>Plane distance between two points.</summary>
    internal static double agl(CGeometria* e, double* origin, double* destination)
    {
        return Math.Sqrt((destination[0] - origin[0]) * (destination[0] - origin[0]) + (destination[1] - origin[1]) * (destination[1] - origin[1]));
    }

    /// <summary>Signed distance from (x, y) to the line origin-destination; 0 for a line of zero length.</summary>
    internal static double agm(CGeometria* e, double* origin, double* destination, double x, double y)
    {
        double difY = destination[1] - origin[1];
        double difX = origin[0] - destination[0];
        double term = -(origin[0] * difY + origin[1] * difX);
        if (difY * difY + difX * difX == 0)
            return 0;
        return (difY * x + difX * y + term) / Math.Sqrt(difY * difY + difX * difX);
    }

    /// <summary>AcArray&lt;AcGePoint2d&gt;::setPhysicalLength: a buffer of n points holding the logical ones.</summary>
    internal static Point2dList* alu(Point2dList* list, int n) => SetPhysicalLength((int*)list, n, 16);

    /// <summary>AcArray&lt;AcGePoint3d&gt;::setPhysicalLength.</summary>
    internal static Point3dList* aly(Point3dList* list, int n) => (Point3dList*)SetPhysicalLength((int*)list, n, 24);

    // AcArray layout: data 0, physical length 4, logical length 8, grow length 12.
    static Point2dList* SetPhysicalLength(int* list, int n, int size)
    {
        if (n == list[1])
            return (Point2dList*)list;
        byte* old = (byte*)list[0];
        byte* data = n > 0 ? (byte*)Crt.newArray((uint)(n * size)) : null;
        list[0] = (int)data;
        list[1] = n;
        if (n < list[2])
            list[2] = n;
        for (int i = 0; i < list[2] * size; i++)
            data[i] = old[i];
        if (old != null)
            Crt.deleteArray(old);
        return (Point2dList*)list;
    }

    // Record assignment operators: the copies written out in ATL/Module1.cs.
    internal static CPunto* amc(CPunto* target, CPunto* source) => CopyPoint(target, source);
    internal static CPosicion* ang(CPosicion* target, CPosicion* source) => CopyPosition(target, source);
    internal static CPuntoExplode* anf(CPuntoExplode* target, CPuntoExplode* source) => CopyExplodePoint(target, source);

    // Destructors of the plain records: they own nothing.
    internal static void aob(CPosicion* target) { }
    internal static void aod(CPuntoExplode* target) { }
    internal static void aof(CPunto* target) { }
}
