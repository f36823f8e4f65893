/*
 * Copies a point's three consecutive doubles from one raw pointer into another.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=24)]
unsafe internal struct ZcGePoint3d
{
    [SpecialName]
    public static void Assign(ZcGePoint3d* target, ZcGePoint3d* ptPnt)
    {
        *(double*)target = *(double*)ptPnt;
        *(double*)((IntPtr)target + 8) = *(double*)((IntPtr)ptPnt + 8);
        *(double*)((IntPtr)target + 16) = *(double*)((IntPtr)ptPnt + 16);
    }
}
