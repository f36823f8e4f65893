/*
 * Copies a terrain-intersection record field by field at fixed byte offsets, and walks singly
 * linked lists chained through sgte. The two free routines read the head through the
 * pointer-to-pointer, release each node, then zero the caller's head so it no longer points at
 * released memory.
 */
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.VisualC;
using Microsoft.VisualC.MFC;

internal partial class Module1
{
    
    /// <summary>
    /// Copies scalar fields and four zero-terminated strings at offsets 16, 272, 528 and 824. Each
    /// string loop stops after writing the zero byte, so target bytes beyond it keep their old
    /// contents. Returns e.
    /// </summary>
    internal static unsafe CTerrenoInterseccion* CopyTerrainIntersection(CTerrenoInterseccion* e, CVarTerrenoInterseccion* o)
    {
        byte* target = (byte*)e;
        byte* source = (byte*)o;
        target[8] = source[8];
        *(int*)(target + 12) = *(int*)(source + 12);

        byte* to = target + 16;
        byte* from = source + 16;
        byte c;
        do
        {
            c = *from++;
            *to++ = c;
        }
        while (c != 0);

        to = target + 272;
        from = source + 272;
        do
        {
            c = *from++;
            *to++ = c;
        }
        while (c != 0);

        to = target + 528;
        from = source + 528;
        do
        {
            c = *from++;
            *to++ = c;
        }
        while (c != 0);

        *(int*)(target + 784) = *(int*)(source + 784);
        *(int*)(target + 788) = *(int*)(source + 788);
        *(double*)(target + 792) = *(double*)(source + 792);
        *(double*)(target + 800) = *(double*)(source + 800);
        *(double*)(target + 808) = *(double*)(source + 808);
        *(double*)(target + 816) = *(double*)(source + 816);

        to = target + 824;
        from = source + 824;
        do
        {
            c = *from++;
            *to++ = c;
        }
        while (c != 0);

        target[1080] = source[1080];
        *(double*)(target + 1088) = *(double*)(source + 1088);
        target[1096] = source[1096];
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FreeTextList(CTexto* e, _TEXTO** inicio)
    {
        _TEXTO* ptr = (_TEXTO*)*(int*)inicio;
        while (ptr != null)
        {
            // The next pointer is saved before the node is released, since the node can't be read
            // after delete.
            _TEXTO* ptr2 = ptr->sgte;
            Module1.delete((void*)ptr);
            ptr = ptr2;
        }
        *(int*)inicio = 0;
        
        // Returns true in every case.
        return true;
    }

    internal static unsafe _TEXTO* FindLastText(CTexto* e, _TEXTO* inicio)
    {
        _TEXTO* result;
        // An empty list gives null; for A->B->C the loop stops at C, whose sgte is null.
        if (inicio == null)
        {
            result = null;
        }
        else
        {
            _TEXTO* ptr = inicio;
            while (ptr->sgte != null)
            {
                ptr = ptr->sgte;
            }
            result = ptr;
        }
        return result;
    }

    internal static unsafe short FreeLineList(CLineas* e, _LINEASS** o)
    {
        _LINEASS* ptr = (_LINEASS*)*(int*)o;
        while (ptr != null)
        {
            _LINEASS* ptr2 = ptr->sgte;
            // Nodes here are released with free, not with Module1.delete as in FreeTextList.
            free((void*)ptr);
            ptr = ptr2;
        }
        *(int*)o = 0;
        return 5100;
    }
}
