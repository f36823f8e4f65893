/*
 * Copies a point of three doubles from one pointer to another through raw pointer access.
 */
using System.Runtime.InteropServices;

namespace CommonTest.tw
{
    /// <summary>
    /// Size 24 fixes room for three doubles although the struct declares no fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct ZcGePoint3d
    {
        /// <summary>
        /// Writes b from e; neither pointer is checked for null.
        /// </summary>
        public static unsafe void jrr(ZcGePoint3d* b, ZcGePoint3d* e)
        {
            *(double*)b = *(double*)e;
            *((double*)b + 1) = *((double*)e + 1);
            *((double*)b + 2) = *((double*)e + 2);
        }
    }
}
