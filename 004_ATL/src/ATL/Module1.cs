/*
 * Provides static helpers that work on native records through raw pointers and fixed byte offsets.
 * They free singly linked node lists, reset records and copy them field by field, grow point
 * arrays, compute clothoid transition geometry, and return fixed answers to drawable and entity
 * queries. Linked lists store their head and next links as 32-bit ints. Every list walker reads a
 * node's next link before freeing the node, then writes zero back to the head. ClearMdtVar is the
 * main composite path: it calls the per-list clear helpers in turn, including FilterPointList,
 * then resets numeric fields and configuration defaults. The point-list helpers share one four-int
 * header that InitPoint2dList and InitPoint3dList set up and that SetPoint2dCount and
 * SetPoint3dCount later grow.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

unsafe partial class Module1
{
    /// <summary>
    /// Passes only non-null pointers on to Crt.delete; a null argument returns without any call.
    /// </summary>
    internal static void FreeIfNotNull(void* pointer)
    {
        if (pointer != null)
        {
            Crt.delete(pointer);
        }
    }


    /// <summary>
    /// Copies into root any leading separator bytes (value 92), the first segment, its closing
    /// separator, the second segment and its closing separator, then zero-terminates root and
    /// returns true. If the string ends before either closing separator is reached, it returns
    /// false and root holds the partial copy with no terminator written. Example, with S for byte
    /// 92: S S a S b S c gives root S S a S b S and true; S a S b gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ParseIniPath(CDirIni* iniDirectory, sbyte* path, sbyte* root)
    {
        sbyte* source;
        sbyte* target;
        source = path;
        target = root;
        // Leading separators are copied first, so a path that starts with one or more of them
        // keeps them in root.
        while ((*source != 0) && (*source == 92))
        {
            *target = *source;
            source = (sbyte*)((nint)source + 1);
            target = (sbyte*)((nint)target + 1);
        }
        // First segment: copied up to, but not including, the next separator or the end of the
        // string.
        while ((*source != 0) && (*source != 92))
        {
            *target = *source;
            source = (sbyte*)((nint)source + 1);
            target = (sbyte*)((nint)target + 1);
        }
        bool found;
        // Reaching the end here means no separator follows the first segment, so there is no
        // second segment to take.
        if (*source == 0)
        {
            found = false;
        }
        else
        {
            *target = *source;
            source = (sbyte*)((nint)source + 1);
            target = (sbyte*)((nint)target + 1);
            // Second segment, copied the same way after the separator that ended the first one.
            while ((*source != 0) && (*source != 92))
            {
                *target = *source;
                source = (sbyte*)((nint)source + 1);
                target = (sbyte*)((nint)target + 1);
            }
            // A second segment that runs to the end of the string without a closing separator also
            // yields false.
            if (*source == 0)
            {
                found = false;
            }
            else
            {
                *target = *source;
                source = (sbyte*)((nint)source + 1);
                target = (sbyte*)((nint)target + 1);
                *target = 0;
                found = true;
            }
        }
        return found;
    }


    /// <summary>
    /// Walks the list whose head is stored at *list. Each node's next link at offset 108 is read
    /// before the node is freed, so the link is never read from freed memory. The head is then set
    /// to zero, and 5100 is returned in every case, including an empty list.
    /// </summary>
    internal static short FreeEditorList(CCoordenadas* coordinates, _EDITOR** list)
    {
        _EDITOR* node;
        _EDITOR* next;
        short status;
        node = (_EDITOR*)*(int*)list;
        while (node != null)
        {
            next = (_EDITOR*)*(int*)((nint)node + 108);
            free(node);
            node = next;
        }
        *(int*)list = 0;
        status = unchecked((short)5100);
        return status;
    }


    /// <summary>
    /// Evaluates the truncated power series for the x coordinate of a clothoid at arc length
    /// length, with scale = 2 · radius · totalLength. When totalLength is the full spiral length,
    /// that is twice the square of the clothoid parameter. Six terms are summed with alternating
    /// signs. Example: length = totalLength = 100 and radius = 200 give scale = 40000 and x ≈ 100 −
    /// 0.625 + 0.0018 ≈ 99.377.
    /// </summary>
    internal static double ClothoidSeriesX(CClotoide* clothoid, double length, double radius, double totalLength)
    {
        double scale;
        double safeScale;
        double result;
        // Zero length returns exactly 0 and skips the series.
        if (length == 0)
        {
            result = 0;
        }
        else
        {
            // A zero product would divide by zero in every term, so 0.001 is used as the scale
            // instead; negative products are kept as they are.
            if (2 * radius * totalLength == 0) { safeScale = 0.001; }
            else { safeScale = 2 * radius * totalLength; }
            scale = safeScale;
            double value;
            // Term n, for n = 0 to 5, is length^(4n+1) / (c · scale^(2n)), with signs alternating
            // from +.
            value = length - System.Math.Pow(length, 5) / (10 * System.Math.Pow(scale, 2)) + System.Math.Pow(length, 9) / (216 * System.Math.Pow(scale, 4)) - System.Math.Pow(length, 13) / (9360 * System.Math.Pow(scale, 6)) + System.Math.Pow(length, 17) / (685440 * System.Math.Pow(scale, 8)) - System.Math.Pow(length, 21) / (7.62048E+07 * System.Math.Pow(scale, 10));
            result = value;
        }
        return result;
    }


    /// <summary>
    /// Companion of ClothoidSeriesX for the y (offset) coordinate, using the same scale and zero
    /// guards. Term n, for n = 0 to 5, is length^(4n+3) / (c · scale^(2n+1)). Example: length =
    /// totalLength = 100, radius = 200 and scale = 40000 give y ≈ 8.333 − 0.037 ≈ 8.296.
    /// </summary>
    internal static double ClothoidSeriesY(CClotoide* clothoid, double length, double radius, double totalLength)
    {
        double scale;
        double safeScale;
        double result;
        if (length == 0)
        {
            result = 0;
        }
        else
        {
            // Same fallback as in ClothoidSeriesX, so both coordinates are computed with the same
            // scale.
            if (2 * radius * totalLength == 0) { safeScale = 0.001; }
            else { safeScale = 2 * radius * totalLength; }
            scale = safeScale;
            double value;
            value = System.Math.Pow(length, 3) / (3 * scale) - System.Math.Pow(length, 7) / (42 * System.Math.Pow(scale, 3)) + System.Math.Pow(length, 11) / (1320 * System.Math.Pow(scale, 5)) - System.Math.Pow(length, 15) / (75600 * System.Math.Pow(scale, 7)) + System.Math.Pow(length, 19) / (6.89472E+06 * System.Math.Pow(scale, 9)) - System.Math.Pow(length, 23) / (9.180864E+08 * System.Math.Pow(scale, 11));
            result = value;
        }
        return result;
    }


    /// <summary>
    /// Fills the outputs with the geometry of a clothoid of the given length that ends on a circle
    /// of the given radius, and always returns true. Signs of both inputs are dropped first. x and
    /// y are the spiral's end point and angle its end tangent angle. centerX and shift give the
    /// circle centre's abscissa and the radial shift. The two tangents are the short and long
    /// tangent lengths, and angle is finally returned in gon. Example: length 100 and radius 200
    /// give x ≈ 99.377, y ≈ 8.296, angle ≈ 15.915 gon, centerX ≈ 49.90, shift ≈ 2.08, shortTangent
    /// ≈ 33.5 and longTangent ≈ 66.9.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ComputeClothoidParams(CClotoide* clothoid, double length, double radius, double* x, double* y, double* angle, double* centerX, double* shift, double* shortTangent, double* longTangent)
    {
        radius = System.Math.Abs(radius);
        length = System.Math.Abs(length);
        double parameter;
        double safeParameter;
        // The clothoid parameter A = √(radius · length). A zero radius or length would make A zero
        // and divide by zero below, so 0.0001 is used instead.
        if (radius * length == 0) { safeParameter = 0.0001; }
        else { safeParameter = System.Math.Sqrt(radius * length); }
        parameter = safeParameter;
        *x = ClothoidSeriesX(clothoid, length, radius, length);
        *y = ClothoidSeriesY(clothoid, length, radius, length);
        *angle = 0.5 * length / parameter * length / parameter;
        // angle = length² / (2A²) = length / (2 · radius) radians, 0.25 in the example. A zero
        // value would make the sin and tan divisions below infinite, so it is nudged to 1e-6.
        if (*angle == 0) { *angle = 1E-06; }
        *centerX = *x - radius * System.Math.Sin(*angle);
        *shift = *y + radius * (System.Math.Cos(*angle) - 1);
        *shortTangent = *y / System.Math.Sin(*angle);
        *longTangent = *x - *y / System.Math.Tan(*angle);
        *angle = *angle * (200 / (System.Math.Acos(0) * 2));
        bool result;
        result = true;
        return result;
    }


    /// <summary>
    /// Sets up the four-int header of a 2D point list: offset 0 holds the data pointer, 4 the
    /// physical capacity, 8 the logical count (starting at 0) and 12 the grow length. A capacity of
    /// zero or less allocates nothing and leaves the data pointer zero. Otherwise an array of that
    /// many zeroed 16-byte points is allocated. The same pointer is returned so the call can be
    /// chained.
    /// </summary>
    internal static Point2dList* InitPoint2dList(Point2dList* list, int initPhysicalLength, int initGrowLength)
    {
        *(int*)list = 0;
        *(int*)((nint)list + 4) = initPhysicalLength;
        *(int*)((nint)list + 8) = 0;
        *(int*)((nint)list + 12) = initGrowLength;
        if (*(int*)((nint)list + 4) > 0)
        {
            void* cursor;
            AcGePoint2d* buffer;
            int remaining;
            AcGePoint2d* initialized;
            uint count;
            uint length;
            length = ((uint)(*(int*)((nint)list + 4)));
            count = length;
            uint byteCount;
            // Each point is 16 bytes. Counts above 268435455 would overflow the 32-bit byte count,
            // so the request becomes the maximum uint instead of wrapping to a small size.
            if (count <= ((uint)268435455)) { byteCount = (count * 16); }
            else { byteCount = ((uint)4294967295); }
            buffer = ((AcGePoint2d*)(Crt.newArray(byteCount)));
            bool completed = false;
            AcGePoint2d* data;
            try
            {
                // A null result from the allocator skips the zeroing loop and leaves data null.
                if (buffer != null)
                {
                    remaining = ((int)(length));
                    cursor = buffer;
                    while (true)
                    {
                        // remaining is decremented before the test, so the body runs exactly
                        // length times and writes x = 0 and y = 0 for each point.
                        remaining = remaining - 1;
                        if ((remaining < 0))
                        {
                            break;
                        }
                        *(double*)cursor = ((double)0);
                        *(double*)((nint)cursor + 8) = ((double)0);
                        cursor = (void*)((nint)cursor + 16);
                    }
                    initialized = buffer;
                }
                else { initialized = null; }
                data = initialized;
                // Set only after zeroing finishes. If anything above throws, the finally block
                // sees it still false and releases the buffer, so the array is not leaked.
                completed = true;
            }
            finally
            {
                if (!completed) { Crt.deleteArray(((void*)(buffer))); }
            }
            *(int*)list = ((int)(data));
            // A failed allocation leaves no data, so capacity is reset to 0 to keep the header
            // consistent with the missing buffer.
            if ((*(int*)list == 0))
            {
                *(int*)((nint)list + 4) = 0;
            }
        }
        Point2dList* result;
        result = list;
        return result;
    }


    /// <summary>
    /// Releases only the data array; the header keeps its old pointer value and counts.
    /// </summary>
    internal static void FreePoint2dList(Point2dList* list)
    {
        if (*(int*)list != 0) { Crt.deleteArray((void*)(*(int*)list)); }
    }


    /// <summary>
    /// Sets the logical count, growing capacity first when count exceeds it. The growth step is the
    /// current capacity while capacity · 16 is below 65536 (capacity under 4096), and 4096
    /// otherwise. It is raised to the stored grow length when that is larger. The new capacity is
    /// old capacity plus step, or count if that is still larger, and is passed to alu. Example:
    /// capacity 10, grow 0, count 11 gives step 10 and capacity 20; capacity 5000 gives step 4096.
    /// Negative counts are stored as 0.
    /// </summary>
    internal static Point2dList* SetPoint2dCount(Point2dList* list, int count)
    {
        int newCapacity;
        int clampedCount;
        int growBy;
        int defaultGrow;
        if (count > *(int*)((nint)list + 4))
        {
            int candidate;
            if ((uint)(*(int*)((nint)list + 4) * 16) < 65536u) { candidate = *(int*)((nint)list + 4); }
            else { candidate = 4096; }
            defaultGrow = candidate;
            if (defaultGrow > *(int*)((nint)list + 12)) { growBy = defaultGrow; }
            else { growBy = *(int*)((nint)list + 12); }
            newCapacity = *(int*)((nint)list + 4) + growBy;
            if (count > newCapacity) { newCapacity = count; }
            alu(list, newCapacity);
        }
        if (count >= 0) { clampedCount = count; }
        else { clampedCount = 0; }
        *(int*)((nint)list + 8) = clampedCount;
        Point2dList* result;
        result = list;
        return result;
    }


    /// <summary>
    /// Same header layout and allocation scheme as InitPoint2dList, but each element is a 24-byte
    /// 3D point and all three coordinates are zeroed.
    /// </summary>
    internal static Point3dList* InitPoint3dList(Point3dList* list, int initPhysicalLength, int initGrowLength)
    {
        *(int*)list = 0;
        *(int*)((nint)list + 4) = initPhysicalLength;
        *(int*)((nint)list + 8) = 0;
        *(int*)((nint)list + 12) = initGrowLength;
        if (*(int*)((nint)list + 4) > 0)
        {
            void* cursor;
            AcGePoint3d* buffer;
            int remaining;
            AcGePoint3d* initialized;
            uint count;
            uint length;
            length = ((uint)(*(int*)((nint)list + 4)));
            count = length;
            uint byteCount;
            // 178956970 is the largest count whose 24-byte product fits in 32 bits. Larger counts
            // request the maximum uint, so the allocation does not wrap to a small size.
            if (count <= ((uint)178956970)) { byteCount = (count * 24); }
            else { byteCount = ((uint)4294967295); }
            buffer = ((AcGePoint3d*)(Crt.newArray(byteCount)));
            bool completed = false;
            AcGePoint3d* data;
            try
            {
                if (buffer != null)
                {
                    remaining = ((int)(length));
                    cursor = buffer;
                    while (true)
                    {
                        remaining = remaining - 1;
                        if ((remaining < 0))
                        {
                            break;
                        }
                        *(double*)cursor = ((double)0);
                        *(double*)((nint)cursor + 8) = ((double)0);
                        *(double*)((nint)cursor + 16) = ((double)0);
                        cursor = (void*)((nint)cursor + 24);
                    }
                    initialized = buffer;
                }
                else { initialized = null; }
                data = initialized;
                completed = true;
            }
            finally
            {
                // As in the 2D version, the buffer is freed here only when the zeroing block did
                // not complete.
                if (!completed) { Crt.deleteArray(((void*)(buffer))); }
            }
            *(int*)list = ((int)(data));
            if ((*(int*)list == 0))
            {
                *(int*)((nint)list + 4) = 0;
            }
        }
        Point3dList* result;
        result = list;
        return result;
    }


    /// <summary>
    /// Frees the 3D data array only; the header fields keep their old values.
    /// </summary>
    internal static void FreePoint3dList(Point3dList* list)
    {
        if (*(int*)list != 0) { Crt.deleteArray((void*)(*(int*)list)); }
    }


    /// <summary>
    /// Growth rule mirrors SetPoint2dCount with 24-byte elements. The step is the capacity while
    /// capacity · 24 is below 65536 (capacity up to 2730), and 2730 otherwise. It is raised to the
    /// grow length if that is larger, and the result goes to aly. Example: capacity 3000, grow 100,
    /// count 3001 gives step 2730 and new capacity 5730.
    /// </summary>
    internal static Point3dList* SetPoint3dCount(Point3dList* list, int count)
    {
        int newCapacity;
        int clampedCount;
        int growBy;
        int defaultGrow;
        if (count > *(int*)((nint)list + 4))
        {
            int candidate;
            if ((uint)(*(int*)((nint)list + 4) * 24) < 65536u) { candidate = *(int*)((nint)list + 4); }
            else { candidate = 2730; }
            defaultGrow = candidate;
            if (defaultGrow > *(int*)((nint)list + 12)) { growBy = defaultGrow; }
            else { growBy = *(int*)((nint)list + 12); }
            newCapacity = *(int*)((nint)list + 4) + growBy;
            if (count > newCapacity) { newCapacity = count; }
            aly(list, newCapacity);
        }
        if (count >= 0) { clampedCount = count; }
        else { clampedCount = 0; }
        *(int*)((nint)list + 8) = clampedCount;
        Point3dList* result;
        result = list;
        return result;
    }


    internal static void ReleaseRxObject(AcRxObject* rxObject)
    {
    }


    internal static void ReleaseEventReactor(AcRxEventReactor* reactor)
    {
    }


    internal static void ReleaseEditorReactor(AcEditorReactor* reactor)
    {
    }


    /// <summary>
    /// Hands the CPosicion embedded at offset 516 of the record to aob.
    /// </summary>
    internal static void ClearGeneralPosition(_DGENERAL* general)
    {
        aob(((CPosicion*)((nint)general + 516)));
    }


    /// <summary>
    /// Hands the CPunto embedded at offset 264 to aof. ClearLayerPropertiesState does the same for
    /// the one at offset 1000, and FreePropPointList for the one at offset 24 of each node.
    /// </summary>
    internal static void ClearCopyPointState(CopyPointDefect* state)
    {
        aof(((CPunto*)((nint)state + 264)));
    }


    internal static void ClearLayerPropertiesState(LayerPropertiesDefect* state)
    {
        aof(((CPunto*)((nint)state + 1000)));
    }


    /// <summary>
    /// Copies the six single-byte fields at offsets 4 through 9 from source to target and returns
    /// target; bytes 0 to 3 of target are not written.
    /// </summary>
    internal static CPosicion* CopyPosition(CPosicion* target, CPosicion* source)
    {
        *(byte*)((nint)target + 7) = *(byte*)((nint)source + 7);
        *(byte*)((nint)target + 8) = *(byte*)((nint)source + 8);
        *(byte*)((nint)target + 9) = *(byte*)((nint)source + 9);
        *(sbyte*)((nint)target + 4) = *(sbyte*)((nint)source + 4);
        *(sbyte*)((nint)target + 5) = *(sbyte*)((nint)source + 5);
        *(sbyte*)((nint)target + 6) = *(sbyte*)((nint)source + 6);
        CPosicion* result;
        result = target;
        return result;
    }


    /// <summary>
    /// Copies four zero-terminated strings stored 256 bytes apart (offsets 4, 260, 516 and 772),
    /// each byte by byte up to and including its terminator. It then copies the four ints at
    /// offsets 1028 to 1040. Bytes after each terminator and the first four bytes of target keep
    /// their old contents. Returns target.
    /// </summary>
    internal static CPuntoExplode* CopyExplodePoint(CPuntoExplode* target, CPuntoExplode* source)
    {
        CPuntoExplode* toField4;
        CPuntoExplode* toField3;
        CPuntoExplode* toField2;
        CPuntoExplode* toField1;
        CPuntoExplode* fromField4;
        CPuntoExplode* fromField3;
        CPuntoExplode* fromField2;
        CPuntoExplode* fromField1;
        fromField1 = ((CPuntoExplode*)((nint)source + 4));
        toField1 = ((CPuntoExplode*)((nint)target + 4));
        sbyte char4;
        sbyte char3;
        sbyte char2;
        sbyte char1;
        CPuntoExplode* result;
        CPuntoExplode* start4;
        CPuntoExplode* start3;
        CPuntoExplode* start2;
        CPuntoExplode* start1;
        start1 = toField1;
        // The test runs after the byte is stored, so the terminator is copied too and an empty
        // source string still writes one zero byte.
        do
        {
            char1 = *(sbyte*)fromField1;
            *(sbyte*)toField1 = char1;
            fromField1 = (CPuntoExplode*)((nint)fromField1 + 1);
            toField1 = (CPuntoExplode*)((nint)toField1 + 1);
        } while (char1 != 0);
        fromField2 = ((CPuntoExplode*)((nint)source + 260));
        toField2 = ((CPuntoExplode*)((nint)target + 260));
        start2 = toField2;
        do
        {
            char2 = *(sbyte*)fromField2;
            *(sbyte*)toField2 = char2;
            fromField2 = (CPuntoExplode*)((nint)fromField2 + 1);
            toField2 = (CPuntoExplode*)((nint)toField2 + 1);
        } while (char2 != 0);
        fromField3 = ((CPuntoExplode*)((nint)source + 516));
        toField3 = ((CPuntoExplode*)((nint)target + 516));
        start3 = toField3;
        do
        {
            char3 = *(sbyte*)fromField3;
            *(sbyte*)toField3 = char3;
            fromField3 = (CPuntoExplode*)((nint)fromField3 + 1);
            toField3 = (CPuntoExplode*)((nint)toField3 + 1);
        } while (char3 != 0);
        fromField4 = ((CPuntoExplode*)((nint)source + 772));
        toField4 = ((CPuntoExplode*)((nint)target + 772));
        start4 = toField4;
        do
        {
            char4 = *(sbyte*)fromField4;
            *(sbyte*)toField4 = char4;
            fromField4 = (CPuntoExplode*)((nint)fromField4 + 1);
            toField4 = (CPuntoExplode*)((nint)toField4 + 1);
        } while (char4 != 0);
        *(int*)((nint)target + 1028) = *(int*)((nint)source + 1028);
        *(int*)((nint)target + 1032) = *(int*)((nint)source + 1032);
        *(int*)((nint)target + 1036) = *(int*)((nint)source + 1036);
        *(int*)((nint)target + 1040) = *(int*)((nint)source + 1040);
        result = target;
        return result;
    }


    /// <summary>
    /// Copies a CPunto field by field. First come the scalar ints, bytes and doubles at fixed
    /// offsets, then three zero-terminated strings at offsets 48, 63 and 168, then three pairs of
    /// doubles at offsets 80, 128 and 224. Bytes 0 to 7 and any bytes between these fields are not
    /// copied. Returns target.
    /// </summary>
    internal static CPunto* CopyPoint(CPunto* target, CPunto* source)
    {
        *(int*)((nint)target + 44) = *(int*)((nint)source + 44);
        *(sbyte*)((nint)target + 24) = *(sbyte*)((nint)source + 24);
        *(sbyte*)((nint)target + 41) = *(sbyte*)((nint)source + 41);
        *(double*)((nint)target + 16) = *(double*)((nint)source + 16);
        *(double*)((nint)target + 32) = *(double*)((nint)source + 32);
        *(byte*)((nint)target + 40) = *(byte*)((nint)source + 40);
        *(byte*)((nint)target + 104) = *(byte*)((nint)source + 104);
        *(double*)((nint)target + 112) = *(double*)((nint)source + 112);
        *(int*)((nint)target + 120) = *(int*)((nint)source + 120);
        *(byte*)((nint)target + 124) = *(byte*)((nint)source + 124);
        *(double*)((nint)target + 152) = *(double*)((nint)source + 152);
        *(sbyte*)((nint)target + 160) = *(sbyte*)((nint)source + 160);
        *(int*)((nint)target + 164) = *(int*)((nint)source + 164);
        *(byte*)((nint)target + 248) = *(byte*)((nint)source + 248);
        *(double*)((nint)target + 256) = *(double*)((nint)source + 256);
        *(int*)((nint)target + 264) = *(int*)((nint)source + 264);
        *(byte*)((nint)target + 8) = *(byte*)((nint)source + 8);
        CPunto* toField3;
        CPunto* toField2;
        CPunto* toField1;
        CPunto* fromField3;
        CPunto* fromField2;
        CPunto* fromField1;
        fromField1 = ((CPunto*)((nint)source + 48));
        toField1 = ((CPunto*)((nint)target + 48));
        sbyte char3;
        sbyte char2;
        sbyte char1;
        CPunto* start1;
        start1 = toField1;
        // String copies use the same copy-then-test loop as CopyExplodePoint, so each stops right
        // after its terminator.
        do
        {
            char1 = *(sbyte*)fromField1;
            *(sbyte*)toField1 = char1;
            fromField1 = (CPunto*)((nint)fromField1 + 1);
            toField1 = (CPunto*)((nint)toField1 + 1);
        } while (char1 != 0);
        fromField2 = ((CPunto*)((nint)source + 63));
        toField2 = ((CPunto*)((nint)target + 63));
        CPunto* start2;
        start2 = toField2;
        do
        {
            char2 = *(sbyte*)fromField2;
            *(sbyte*)toField2 = char2;
            fromField2 = (CPunto*)((nint)fromField2 + 1);
            toField2 = (CPunto*)((nint)toField2 + 1);
        } while (char2 != 0);
        fromField3 = ((CPunto*)((nint)source + 168));
        toField3 = ((CPunto*)((nint)target + 168));
        CPunto* start3;
        start3 = toField3;
        do
        {
            char3 = *(sbyte*)fromField3;
            *(sbyte*)toField3 = char3;
            fromField3 = (CPunto*)((nint)fromField3 + 1);
            toField3 = (CPunto*)((nint)toField3 + 1);
        } while (char3 != 0);
        double value6;
        double value5;
        double value4;
        double value3;
        double value2;
        double value1;
        // Each pair is moved as two separate doubles, element 0 then element 1.
        value1 = *(double*)((nint)source + 80 + 0 * 8);
        *(double*)((nint)target + 80 + 0 * 8) = value1;
        value2 = *(double*)((nint)source + 80 + 1 * 8);
        *(double*)((nint)target + 80 + 1 * 8) = value2;
        value3 = *(double*)((nint)source + 128 + 0 * 8);
        *(double*)((nint)target + 128 + 0 * 8) = value3;
        value4 = *(double*)((nint)source + 128 + 1 * 8);
        *(double*)((nint)target + 128 + 1 * 8) = value4;
        value5 = *(double*)((nint)source + 224 + 0 * 8);
        *(double*)((nint)target + 224 + 0 * 8) = value5;
        value6 = *(double*)((nint)source + 224 + 1 * 8);
        *(double*)((nint)target + 224 + 1 * 8) = value6;
        CPunto* result;
        result = target;
        return result;
    }


    /// <summary>
    /// Same walk-and-free pattern as FreeEditorList, with the next link at offset 32. The head ends
    /// at zero and 5100 is returned.
    /// </summary>
    internal static short FreeLineNodes(CLineas* lines, _LINEASS** list)
    {
        _LINEASS* node;
        _LINEASS* next;
        short status;
        node = (_LINEASS*)*(int*)list;
        while (node != null)
        {
            next = (_LINEASS*)*(int*)((nint)node + 32);
            free(node);
            node = next;
        }
        *(int*)list = 0;
        status = unchecked((short)5100);
        return status;
    }


    /// <summary>
    /// Next link at offset 36; otherwise identical to FreeLineNodes.
    /// </summary>
    internal static short FreeProfileNodes(CPerfill* profile, _PERFILL** list)
    {
        _PERFILL* node;
        _PERFILL* next;
        short status;
        node = (_PERFILL*)*(int*)list;
        while (node != null)
        {
            next = (_PERFILL*)*(int*)((nint)node + 36);
            free(node);
            node = next;
        }
        *(int*)list = 0;
        status = unchecked((short)5100);
        return status;
    }


    /// <summary>
    /// Returns the record to its starting values without freeing anything. Two byte flags and the
    /// nine doubles at offsets 16 to 80 become 0, and the doubles at 88 and 96 become −1. The ints
    /// at 104 and 108 become 0, and 5100 is returned.
    /// </summary>
    internal static short ResetPlant(Planta* plant)
    {
        *(sbyte*)((nint)plant + 8) = 0;
        *(sbyte*)((nint)plant + 9) = 0;
        *(double*)((nint)plant + 32) = 0;
        *(double*)((nint)plant + 24) = 0;
        *(double*)((nint)plant + 16) = 0;
        *(double*)((nint)plant + 56) = 0;
        *(double*)((nint)plant + 48) = 0;
        *(double*)((nint)plant + 40) = 0;
        *(double*)((nint)plant + 80) = 0;
        *(double*)((nint)plant + 72) = 0;
        *(double*)((nint)plant + 64) = 0;
        *(double*)((nint)plant + 96) = -1;
        *(double*)((nint)plant + 88) = -1;
        *(int*)((nint)plant + 108) = 0;
        *(int*)((nint)plant + 104) = 0;
        short status;
        status = unchecked((short)5100);
        return status;
    }


    /// <summary>
    /// Walks the list whose head is at offset 4, reading each node's next link at offset 296 first.
    /// The node's embedded CPunto at offset 24 goes to aof, and the node is then released with
    /// delete rather than free. The head is zeroed afterwards and true is returned.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool FreePropPointList(CPuntoProp* propPoints)
    {
        _PUNTOPROP* current;
        _PUNTOPROP* node;
        _PUNTOPROP* next;
        bool result;
        node = (_PUNTOPROP*)*(int*)((nint)propPoints + 4);
        while (node != null)
        {
            void* deleted;
            next = (_PUNTOPROP*)*(int*)((nint)node + 296);
            current = node;
            if (current != null)
            {
                aof(((CPunto*)((nint)current + 24)));
                if (((1 & 1) != 0))
                {
                    delete(current);
                }
                deleted = current;
            }
            else { deleted = null; }
            node = next;
        }
        *(int*)((nint)propPoints + 4) = 0;
        result = true;
        return result;
    }


    /// <summary>
    /// Reports kGeometry for every drawable without reading it.
    /// </summary>
    internal static AcGiDrawable.DrawableType GetDrawableType(AcGiDrawable* drawable)
    {
        AcGiDrawable.DrawableType type;
        type = AcGiDrawable.DrawableType.kGeometry;
        return type;
    }


    /// <summary>
    /// Returns 0 without reading any argument.
    /// </summary>
    internal static int HandleSubentMouse(AcGiDrawable* drawable, uint nSubentId, uint nMouseFlags, int bReset)
    {
        int result;
        result = 0;
        return result;
    }


    /// <summary>
    /// Returns 0 for every viewport.
    /// </summary>
    internal static uint GetViewportDrawFlags(AcGiDrawable* drawable, AcGiViewportDraw* vd)
    {
        uint flags;
        flags = 0;
        return flags;
    }


    /// <summary>
    /// Returns 0 for every entity.
    /// </summary>
    internal static int GetEntityFlags(AcDbEntity* entity)
    {
        int flags;
        flags = 0;
        return flags;
    }


    /// <summary>
    /// Answers eNotApplicable and leaves plane and planarity unwritten.
    /// </summary>
    internal static Acad.ErrorStatus GetEntityPlanarity(AcDbEntity* entity, AcGePlane* plane, AcDb.Planarity* planarity)
    {
        Acad.ErrorStatus status;
        status = Acad.ErrorStatus.eNotApplicable;
        return status;
    }


    /// <summary>
    /// Only checks that notification is enabled on the entity; no other state is touched.
    /// </summary>
    internal static void CloseEntityObject(AcDbEntity* entity)
    {
        AcDbObject.assertNotifyEnabled(((AcDbObject*)(entity)));
    }


    /// <summary>
    /// Checks read access, then returns 0 without drawing anything through worldDraw.
    /// </summary>
    internal static int WorldDrawPoint(CEntidadPunto* pointEntity, AcGiWorldDraw* worldDraw)
    {
        AcDbObject.assertReadEnabled(((AcDbObject*)(pointEntity)));
        int result;
        result = 0;
        return result;
    }


    /// <summary>
    /// Transforms the AcGePoint3d stored at offset 8 of the entity in place by the given matrix and
    /// returns eOk.
    /// </summary>
    internal static Acad.ErrorStatus TransformPointEntity(CEntidadPunto* pointEntity, AcGeMatrix3d* transform)
    {
        // The write check comes before the transform because the point is modified directly inside
        // the object.
        assertWriteEnabled(((AcDbObject*)(pointEntity)), 1, 1);
        AcGePoint3d.transformBy(((AcGePoint3d*)((nint)pointEntity + 8)), transform);
        Acad.ErrorStatus status;
        status = Acad.ErrorStatus.eOk;
        return status;
    }


    /// <summary>
    /// Returns the fixed value 1 for every polyline.
    /// </summary>
    internal static int GetPolylineFlags(AcDbPolyline* polyline)
    {
        int flags;
        flags = 1;
        return flags;
    }


    /// <summary>
    /// Writes 0 into width and reports eOk.
    /// </summary>
    internal static Acad.ErrorStatus GetPolylineWidth(AcDbPolyline* polyline, double* width)
    {
        *width = 0;
        Acad.ErrorStatus status;
        status = Acad.ErrorStatus.eOk;
        return status;
    }


    /// <summary>
    /// Reports eNotApplicable without writing to *spline, so *spline keeps whatever the caller put
    /// there.
    /// </summary>
    internal static Acad.ErrorStatus ConvertToSpline(AcDbPolyline* polyline, AcDbSpline** spline)
    {
        Acad.ErrorStatus status;
        status = Acad.ErrorStatus.eNotApplicable;
        return status;
    }


    /// <summary>
    /// Applies SetConfigurationDefaults and hands back the same pointer.
    /// </summary>
    internal static _MDTCONFIGURACION* ResetConfiguration(_MDTCONFIGURACION* configuration)
    {
        SetConfigurationDefaults(configuration);
        return configuration;
    }


    /// <summary>
    /// Writes defaults into a configuration block. The first byte and the fields at 492, 496, 504,
    /// 512 and 520 become 0, while the int at 516 and the double at 528 become 30. Bytes 1 to 491
    /// are left as they are.
    /// </summary>
    internal static void SetConfigurationDefaults(_MDTCONFIGURACION* configuration)
    {
        *(sbyte*)configuration = 0;
        *(int*)((nint)configuration + 492) = 0;
        *(double*)((nint)configuration + 496) = 0;
        *(double*)((nint)configuration + 504) = 0;
        *(sbyte*)((nint)configuration + 512) = 0;
        *(int*)((nint)configuration + 516) = 30;
        *(int*)((nint)configuration + 520) = 0;
        *(double*)((nint)configuration + 528) = 30;
    }


    /// <summary>
    /// Zeroes the flag byte at 8, the int at 12 and the six doubles at 16 to 56. FilterPointList
    /// calls it when the list it frees is the terrain's own point list.
    /// </summary>
    internal static void ResetMdtVarBounds(CMDTVar* terrain)
    {
        *(sbyte*)((nint)terrain + 8) = 0;
        *(int*)((nint)terrain + 12) = 0;
        *(double*)((nint)terrain + 32) = 0;
        *(double*)((nint)terrain + 24) = 0;
        *(double*)((nint)terrain + 16) = 0;
        *(double*)((nint)terrain + 56) = 0;
        *(double*)((nint)terrain + 48) = 0;
        *(double*)((nint)terrain + 40) = 0;
    }


    /// <summary>
    /// Frees each list the terrain holds in turn: the line, triangle, point, haz-point, break-line,
    /// contour and level-curve lists. It then zeroes the int at 12 and the six doubles at 16 to 56,
    /// and writes configuration defaults into the block at offset 88. The flag byte at 8 is cleared
    /// only through FilterPointList, which calls ResetMdtVarBounds when the point list at offset 64
    /// is non-empty.
    /// </summary>
    internal static void ClearMdtVar(CMDTVar* terrain)
    {
        ClearLineList(terrain, ((_LINEAS**)((nint)terrain + 68)));
        ClearTriangleList(terrain, ((_TRIANGULOS**)((nint)terrain + 72)));
        // true makes FilterPointList free every node instead of keeping flagged ones.
        FilterPointList(terrain, ((_PUNTOS**)((nint)terrain + 64)), true);
        ClearHazPointList(terrain, ((_HAZPUNTOS**)((nint)terrain + 648)));
        ClearBreakLineList(terrain, ((_LINEASROTURA**)((nint)terrain + 76)));
        ClearContourList(terrain, ((_CONTORNOS**)((nint)terrain + 80)));
        ClearLevelCurveList(terrain, ((_CURVASNIVEL**)((nint)terrain + 84)));
        *(int*)((nint)terrain + 12) = 0;
        *(double*)((nint)terrain + 32) = 0;
        *(double*)((nint)terrain + 24) = 0;
        *(double*)((nint)terrain + 16) = 0;
        *(double*)((nint)terrain + 56) = 0;
        *(double*)((nint)terrain + 48) = 0;
        *(double*)((nint)terrain + 40) = 0;
        SetConfigurationDefaults(((_MDTCONFIGURACION*)((nint)terrain + 88)));
    }


    /// <summary>
    /// Frees the point list at *line. With borrarrotura true, every node is freed and *line ends as
    /// null. With it false, nodes whose byte at offset 28 is non-zero are first unlinked into a
    /// separate list, keeping their order and relinking previous at 36 and next at 32. The rest are
    /// freed and *line is set to the kept list. Example: A(0) B(1) C(0) D(1) leaves B↔D.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool FilterPointList(CMDTVar* terrain, _PUNTOS** line, [MarshalAs(UnmanagedType.U1)] bool borrarrotura)
    {
        _PUNTOS* node;
        _PUNTOS* next;
        _PUNTOS* previous;
        _PUNTOS* lastKept;
        _PUNTOS* keptHead = default;
        _PUNTOS* remaining;
        if (!borrarrotura)
        {
            keptHead = null;
            lastKept = keptHead;
            node = (_PUNTOS*)*(int*)line;
            while (node != null)
            {
                // Unflagged nodes stay in the original list and are freed below.
                if (*(byte*)((nint)node + 28) == 0)
                {
                    node = (_PUNTOS*)*(int*)((nint)node + 32);
                }
                else
                {
                    // The flagged node's neighbours are saved and its own links cleared before it
                    // is appended to the kept list, so it carries no pointers into the old list.
                    previous = (_PUNTOS*)*(int*)((nint)node + 36);
                    next = (_PUNTOS*)*(int*)((nint)node + 32);
                    *(int*)((nint)node + 32) = 0;
                    *(int*)((nint)node + 36) = 0;
                    if (lastKept != null)
                    {
                        *(int*)((nint)lastKept + 32) = (int)node;
                        *(int*)((nint)node + 36) = (int)lastKept;
                    }
                    else
                    {
                        keptHead = node;
                    }
                    lastKept = node;
                    node = next;
                    // Closes the gap left by the removed node. If it was the head, the head moves
                    // to next, or to zero when it was the only node.
                    if (previous == null)
                    {
                        if (next == null)
                        {
                            *(int*)line = 0;
                        }
                        else
                        {
                            *(int*)((nint)next + 36) = (int)previous;
                            *(int*)line = (int)next;
                        }
                    }
                    else
                    {
                        *(int*)((nint)previous + 32) = (int)next;
                        if (next != null)
                        {
                            *(int*)((nint)next + 36) = (int)previous;
                        }
                    }
                }
            }
        }
        if (*(int*)line != 0)
        {
            // This runs after flagged nodes have been moved out. So if every node was flagged, the
            // list is empty here and the bounds are not reset.
            if (*(int*)line == *(int*)((nint)terrain + 64))
            {
                ResetMdtVarBounds(terrain);
            }
        }
        node = (_PUNTOS*)*(int*)line;
        while (node != null)
        {
            // previous is reused here to hold the next link read before the node is freed.
            previous = (_PUNTOS*)*(int*)((nint)node + 32);
            free(node);
            node = previous;
        }
        if (borrarrotura)
        {
            remaining = null;
        }
        else
        {
            remaining = keptHead;
        }
        *(int*)line = (int)remaining;
        bool result;
        result = true;
        return result;
    }


    /// <summary>
    /// Frees the line list using the next link at offset 24, zeroes the head and returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ClearLineList(CMDTVar* terrain, _LINEAS** line)
    {
        _LINEAS* node;
        _LINEAS* next;
        bool result;
        node = (_LINEAS*)*(int*)line;
        while (node != null)
        {
            next = (_LINEAS*)*(int*)((nint)node + 24);
            free(node);
            node = next;
        }
        *(int*)line = 0;
        result = true;
        return result;
    }


    /// <summary>
    /// Same as ClearLineList for triangles, with the next link at offset 28.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ClearTriangleList(CMDTVar* terrain, _TRIANGULOS** line)
    {
        _TRIANGULOS* node;
        _TRIANGULOS* next;
        bool result;
        node = (_TRIANGULOS*)*(int*)line;
        while (node != null)
        {
            next = (_TRIANGULOS*)*(int*)((nint)node + 28);
            free(node);
            node = next;
        }
        *(int*)line = 0;
        result = true;
        return result;
    }


    /// <summary>
    /// Same pattern for HazNode lists, with the next link at offset 16.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ClearHazList(CMDTVar* terrain, HazNode** line)
    {
        HazNode* node;
        HazNode* next;
        bool result;
        node = (HazNode*)*(int*)line;
        while (node != null)
        {
            next = (HazNode*)*(int*)((nint)node + 16);
            free(node);
            node = next;
        }
        *(int*)line = 0;
        result = true;
        return result;
    }


    /// <summary>
    /// Each haz-point node holds a HazNode list head in its first field (offset 0). That inner list
    /// is freed through ClearHazList before the node itself, and the node's next link at offset 4
    /// is read before either.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ClearHazPointList(CMDTVar* terrain, _HAZPUNTOS** line)
    {
        _HAZPUNTOS* node;
        _HAZPUNTOS* next;
        bool result;
        node = (_HAZPUNTOS*)*(int*)line;
        while (node != null)
        {
            next = (_HAZPUNTOS*)*(int*)((nint)node + 4);
            ClearHazList(terrain, ((HazNode**)node));
            free(node);
            node = next;
        }
        *(int*)line = 0;
        result = true;
        return result;
    }


    /// <summary>
    /// Each break-line node owns a line list whose head is at offset 260, released with
    /// ClearLineList before the node; the next link sits at offset 264.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ClearBreakLineList(CMDTVar* terrain, _LINEASROTURA** line)
    {
        _LINEASROTURA* node;
        _LINEASROTURA* next;
        bool result;
        node = (_LINEASROTURA*)*(int*)line;
        while (node != null)
        {
            next = (_LINEASROTURA*)*(int*)((nint)node + 264);
            ClearLineList(terrain, ((_LINEAS**)((nint)node + 260)));
            free(node);
            node = next;
        }
        *(int*)line = 0;
        result = true;
        return result;
    }


    /// <summary>
    /// Each contour node owns a point list at offset 260, freed in full by FilterPointList with
    /// true before the node; the next link is at offset 264.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ClearContourList(CMDTVar* terrain, _CONTORNOS** line)
    {
        _CONTORNOS* node;
        _CONTORNOS* next;
        bool result;
        node = (_CONTORNOS*)*(int*)line;
        while (node != null)
        {
            next = (_CONTORNOS*)*(int*)((nint)node + 264);
            FilterPointList(terrain, ((_PUNTOS**)((nint)node + 260)), true);
            free(node);
            node = next;
        }
        *(int*)line = 0;
        result = true;
        return result;
    }


    /// <summary>
    /// Level-curve nodes keep their point list at offset 12 and their next link at 16. As in
    /// ClearContourList, the inner list is freed first.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ClearLevelCurveList(CMDTVar* terrain, _CURVASNIVEL** line)
    {
        _CURVASNIVEL* node;
        _CURVASNIVEL* next;
        bool result;
        node = (_CURVASNIVEL*)*(int*)line;
        while (node != null)
        {
            next = (_CURVASNIVEL*)*(int*)((nint)node + 16);
            FilterPointList(terrain, ((_PUNTOS**)((nint)node + 12)), true);
            free(node);
            node = next;
        }
        *(int*)line = 0;
        result = true;
        return result;
    }


    internal static void ReleaseObject(CObject* value)
    {
    }


    /// <summary>
    /// Walks the string list whose head is at offset 8 of the language file, using the next link at
    /// offset 8 of each node and releasing nodes with delete. The head is then zeroed and true
    /// returned.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ClearLanguageStrings(CFicheroIdioma* languageFile)
    {
        _CADENA* node;
        _CADENA* next;
        bool result;
        node = (_CADENA*)*(int*)((nint)languageFile + 8);
        while (node != null)
        {
            next = (_CADENA*)*(int*)((nint)node + 8);
            delete(node);
            node = next;
        }
        *(int*)((nint)languageFile + 8) = 0;
        result = true;
        return result;
    }


    /// <summary>
    /// Copies field by field between two record types that share these offsets. In order: a byte at
    /// 8, an int at 12, strings at 16, 272 and 528, ints at 784 and 788, four doubles at 792 to
    /// 816, a string at 824, a byte at 1080, a double at 1088 and a byte at 1096. Strings stop
    /// after their terminator, and bytes 0 to 7 of target are not written. Returns target.
    /// </summary>
    internal static CTerrenoInterseccion* CopyTerrainIntersection(CTerrenoInterseccion* target, CVarTerrenoInterseccion* source)
    {
        *(byte*)((nint)target + 8) = *(byte*)((nint)source + 8);
        *(int*)((nint)target + 12) = *(int*)((nint)source + 12);
        CTerrenoInterseccion* toField4;
        CTerrenoInterseccion* toField3;
        CTerrenoInterseccion* toField2;
        CTerrenoInterseccion* toField1;
        CVarTerrenoInterseccion* fromField4;
        CVarTerrenoInterseccion* fromField3;
        CVarTerrenoInterseccion* fromField2;
        CVarTerrenoInterseccion* fromField1;
        fromField1 = ((CVarTerrenoInterseccion*)((nint)source + 16));
        toField1 = ((CTerrenoInterseccion*)((nint)target + 16));
        sbyte char4;
        sbyte char3;
        sbyte char2;
        sbyte char1;
        CTerrenoInterseccion* result;
        CTerrenoInterseccion* start4;
        CTerrenoInterseccion* start3;
        CTerrenoInterseccion* start2;
        CTerrenoInterseccion* start1;
        start1 = toField1;
        do
        {
            char1 = *(sbyte*)fromField1;
            *(sbyte*)toField1 = char1;
            fromField1 = (CVarTerrenoInterseccion*)((nint)fromField1 + 1);
            toField1 = (CTerrenoInterseccion*)((nint)toField1 + 1);
        } while (char1 != 0);
        fromField2 = ((CVarTerrenoInterseccion*)((nint)source + 272));
        toField2 = ((CTerrenoInterseccion*)((nint)target + 272));
        start2 = toField2;
        do
        {
            char2 = *(sbyte*)fromField2;
            *(sbyte*)toField2 = char2;
            fromField2 = (CVarTerrenoInterseccion*)((nint)fromField2 + 1);
            toField2 = (CTerrenoInterseccion*)((nint)toField2 + 1);
        } while (char2 != 0);
        fromField3 = ((CVarTerrenoInterseccion*)((nint)source + 528));
        toField3 = ((CTerrenoInterseccion*)((nint)target + 528));
        start3 = toField3;
        do
        {
            char3 = *(sbyte*)fromField3;
            *(sbyte*)toField3 = char3;
            fromField3 = (CVarTerrenoInterseccion*)((nint)fromField3 + 1);
            toField3 = (CTerrenoInterseccion*)((nint)toField3 + 1);
        } while (char3 != 0);
        *(int*)((nint)target + 784) = *(int*)((nint)source + 784);
        *(int*)((nint)target + 788) = *(int*)((nint)source + 788);
        *(double*)((nint)target + 792) = *(double*)((nint)source + 792);
        *(double*)((nint)target + 800) = *(double*)((nint)source + 800);
        *(double*)((nint)target + 808) = *(double*)((nint)source + 808);
        *(double*)((nint)target + 816) = *(double*)((nint)source + 816);
        fromField4 = ((CVarTerrenoInterseccion*)((nint)source + 824));
        toField4 = ((CTerrenoInterseccion*)((nint)target + 824));
        start4 = toField4;
        do
        {
            char4 = *(sbyte*)fromField4;
            *(sbyte*)toField4 = char4;
            fromField4 = (CVarTerrenoInterseccion*)((nint)fromField4 + 1);
            toField4 = (CTerrenoInterseccion*)((nint)toField4 + 1);
        } while (char4 != 0);
        *(byte*)((nint)target + 1080) = *(byte*)((nint)source + 1080);
        *(double*)((nint)target + 1088) = *(double*)((nint)source + 1088);
        *(byte*)((nint)target + 1096) = *(byte*)((nint)source + 1096);
        result = target;
        return result;
    }
}

namespace ATL
{
    /// <summary>
    /// Four-byte native value type whose copy and release go to Module1.CString_Assign and
    /// Module1.CString_Destruct rather than a plain byte copy.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
    [Microsoft.VisualC.MiscellaneousBits(((int)(64)))]
    [Microsoft.VisualC.DebugInfoInPDB()]
    [System.Runtime.CompilerServices.NativeCppClass()]
    internal unsafe struct NativeHandle
    {
        /// <summary>
        /// Assignment hook: target takes source's contents through CString_Assign.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public static void CopyFrom(NativeHandle* target, NativeHandle* source)
        {
            Module1.CString_Assign(target, source);
        }

        /// <summary>
        /// Destruction hook: passes the handle to CString_Destruct.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public static void Release(NativeHandle* handle)
        {
            Module1.CString_Destruct(handle);
        }
    }

}
