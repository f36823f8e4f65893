/*
 * Builds records by hand in Crt.malloc memory, wiring their links and list heads through raw byte
 * offsets. It then checks the Module1 routines that compute profile elevations and grades, flag
 * curves that are too long, keep and free linked lists, filter and clear terrain data, and split
 * an INI path. Each helper fills only the fields that the routine under test reads. Addresses are
 * written into the records as 32-bit ints.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

// Vertical profile, alignment lists, terrain model and paths of 004_ATL, on records in the low heap.
public unsafe class RecordTests
{
    static T* New<T>() where T : unmanaged => (T*)Crt.malloc((uint)sizeof(T));
    /// <summary>
    /// Copies the low byte of each char into a NUL-terminated buffer, so only ASCII text comes
    /// through unchanged.
    /// </summary>
    static sbyte* S(string s) { var p = (sbyte*)Crt.malloc((uint)s.Length + 1); for (int i = 0; i < s.Length; i++) p[i] = (sbyte)s[i]; p[s.Length] = 0; return p; }
    static string Str(sbyte* p) => new string(p);

    // A profile of type 0 through (0, 100), (100, 102) with a curve of length 40 and Kv 2000, and (200, 100).
    static CLongitudinal* Profile(out _PERFILES* middle)
    {
        var lon = New<CLongitudinal>();
        _PERFILES* prev = null;
        // Each row is chainage, elevation and curve length. A nonzero length gives that vertex
        // Radio 2000 and Espesor 0.1, which is (40/2)² / (2 · 2000).
        double[,] v = { { 0, 100, 0 }, { 100, 102, 40 }, { 200, 100, 0 } };
        middle = null;
        for (int i = 0; i < 3; i++)
        {
            var p = New<_PERFILES>();
            // As the fields stand, yPt takes the chainage and xPt the elevation.
            p->yPt = v[i, 0]; p->xPt = v[i, 1]; p->Desplazado = v[i, 2]; p->Radio = v[i, 2] == 0 ? 0 : 2000; p->Espesor = v[i, 2] == 0 ? 0 : 0.1;
            p->Ant = prev;
            // The first node's address goes into the head slot at +52. Each later node hangs off
            // the previous node's Sig.
            if (prev != null) prev->Sig = p; else *(int*)((byte*)lon + 52) = (int)p;
            if (i == 1) middle = p;
            prev = p;
        }
        *(int*)((byte*)lon + 48) = 3;
        return lon;
    }

    [Fact]
    public void ProfileElevationFollowsGradesAndTheParabola()
    {
        var lon = Profile(out _);
        // The grade is 2% up to chainage 100 and -2% after it, and the curve spans 80 to 120. At
        // 50 the elevation is 100 + 0.02 · 50 = 101.
        Assert.Equal(101, Module1.ComputeProfileElevation(lon, 0, 50, 0), 9);        // on the grade
        Assert.Equal(101.775, Module1.ComputeProfileElevation(lon, 0, 90, 0), 9);    // in the crest curve: 101.8 - 10²/4000
        Assert.Equal(101.8, Module1.ComputeProfileElevation(lon, 0, 90, 1), 9);      // grade line only
        // 102 - 0.1 = 101.9, the same 0.1 that was put in Espesor.
        Assert.Equal(101.9, Module1.ComputeProfileElevation(lon, 0, 100, 0), 9);     // at the vertex, less E
        Assert.Equal(-1, Module1.ComputeProfileElevation(lon, 0, 250, 0), 9);        // past the end
        Assert.Equal(0, Module1.ComputeProfileElevation(lon, 1, 50, 0), 9);          // a type with no profile
    }

    [Fact]
    public void EditingAVertexSetsItsGradeInPercent()
    {
        Profile(out _PERFILES* middle);
        // Mode 0 derives the grade in percent from the previous vertex: (102 - 100) / 100 · 100 =
        // 2.
        Assert.True(Module1.ProcessProfileNode(null, middle, 0));
        Assert.Equal(2, middle->incrementoCota, 9);
        middle->incrementoCota = 3;
        // Mode 2 works the other way and sets the elevation from the grade: 100 + 3% of 100 = 103.
        Module1.ProcessProfileNode(null, middle, 2);
        Assert.Equal(103, middle->xPt, 9);
    }

    [Fact]
    public void CurvesReachingPastANeighbourAreFlagged()
    {
        Profile(out _PERFILES* middle);
        // Half of 250 is 125, which reaches past both neighbours 100 away, so both flags read 2. A
        // negative length then gives acuerdo 3.
        middle->Desplazado = 250;
        Module1.UpdateProfileFlags(null, middle);
        Assert.Equal(2, middle->acuerdo);
        Assert.Equal(2, middle->dobleAcuerdo);
        middle->Desplazado = -1;
        Module1.UpdateProfileFlags(null, middle);
        Assert.Equal(3, middle->acuerdo);
    }

    /// <summary>
    /// Appends a node, or inserts it before 'before', with NumElemento n and description "recta n",
    /// so the order can be read back from the list.
    /// </summary>
    static _ALINEACION* Add(_ALINEACION** list, _ALINEACION* before, int n) =>
        Module1.AppendNode(null, list, before, n, false, 0, 1, n, false, 0, false, 0, false, 0, 0, 0, 10, 0, 0, 0, 10, 0, S("recta " + n));

    [Fact]
    public void AlignmentListAppendsInsertsRemovesAndFrees()
    {
        _ALINEACION* list = null;
        var a = Add(&list, null, 1);
        var c = Add(&list, null, 3);
        Add(&list, null, 4);
        var b = Add(&list, c, 2);          // before c, which is not the tail
        // Inserting before c links b between a and c, so the list reads 1 2 3 4.
        Assert.Equal(4, Module1.CountNodes(null, list));
        Assert.Equal(1, list->NumElemento);
        Assert.Equal(2, list->Sig->NumElemento);
        Assert.Equal(3, list->Sig->Sig->NumElemento);
        Assert.Equal("recta 2", Str(b->descripcion));
        // Removing the head returns its successor. list moves to that successor, and b's Ant is
        // cleared.
        Assert.True(Module1.RemoveNode(null, &list, &a) == b);
        Assert.True(list == b && b->Ant == null);
        Assert.Equal(3, Module1.CountNodes(null, list));
        // FreeList releases every node and sets the head to null through the pointer.
        Assert.True(Module1.FreeList(null, &list));
        Assert.True(list == null);
    }

    [Fact]
    public void OwnedListsAreReleasedAndTheirHeadsCleared()
    {
        // The point list's head is at +4 and the next link at +296, which makes this a two-node
        // list.
        var props = New<CPuntoProp>();
        var node = (byte*)New<_PUNTOPROP>();
        *(int*)(node + 296) = (int)New<_PUNTOPROP>();
        *(int*)((byte*)props + 4) = (int)node;
        Assert.True(Module1.FreePropPointList(props));
        Assert.Equal(0, *(int*)((byte*)props + 4));

        // The language file's string list head sits at +8, and clearing must leave 0 there.
        var language = New<CFicheroIdioma>();
        *(int*)((byte*)language + 8) = (int)New<_CADENA>();
        Assert.True(Module1.ClearLanguageStrings(language));
        Assert.Equal(0, *(int*)((byte*)language + 8));
    }

    // A terrain point list in the CMDTVar's slot at +64: the middle point is on a break line (flag at +28).
    static CMDTVar* Terrain(out _PUNTOS* kept)
    {
        // Links three points, with next at +32 and prev at +36, and puts the first into the head
        // at +64. The double at +16 is set to 5 so that the filter's reset of it shows.
        var terrain = New<CMDTVar>();
        byte* prev = null;
        kept = null;
        for (int i = 0; i < 3; i++)
        {
            byte* p = (byte*)New<_PUNTOS>();
            p[28] = (byte)(i == 1 ? 1 : 0);
            *(int*)(p + 36) = (int)prev;
            if (prev != null) *(int*)(prev + 32) = (int)p; else *(int*)((byte*)terrain + 64) = (int)p;
            if (i == 1) kept = (_PUNTOS*)p;
            prev = p;
        }
        *(double*)((byte*)terrain + 16) = 5;
        return terrain;
    }

    [Fact]
    public void FilteringPointsKeepsTheBreakLinePoints()
    {
        var terrain = Terrain(out _PUNTOS* kept);
        // Only the flagged middle point survives. The head points to it, both of its links are 0,
        // and the double at +16, set to 5 before, reads 0.
        Assert.True(Module1.FilterPointList(terrain, (_PUNTOS**)((byte*)terrain + 64), false));
        Assert.Equal((int)kept, *(int*)((byte*)terrain + 64));
        Assert.Equal(0, *(int*)((byte*)kept + 32));
        Assert.Equal(0, *(int*)((byte*)kept + 36));
        Assert.Equal(0, *(double*)((byte*)terrain + 16));
    }

    [Fact]
    public void ClearingTheTerrainEmptiesEveryListAndResetsTheConfiguration()
    {
        var terrain = Terrain(out _);
        // A break-line record with a line hung at +260 goes into the list slot at +76, so the
        // clear has a nested list to release.
        var rotura = (byte*)New<_LINEASROTURA>();
        *(int*)(rotura + 260) = (int)New<_LINEAS>();
        *(int*)((byte*)terrain + 76) = (int)rotura;
        Module1.ClearMdtVar(terrain);
        // The six list heads from +64 to +84 must all be 0. The configuration block at +88 gets 30
        // both as an int at +516 and as a double at +528.
        for (int at = 64; at <= 84; at += 4) Assert.Equal(0, *(int*)((byte*)terrain + at));
        Assert.Equal(30, *(int*)((byte*)terrain + 88 + 516));
        Assert.Equal(30, *(double*)((byte*)terrain + 88 + 528));
    }

    [Fact]
    public void IniPathRootIsServerAndShare()
    {
        var root = (sbyte*)Crt.malloc(64);
        // The root keeps the leading double backslash, the server and the share, with a closing
        // backslash. A path with no share after the server fails.
        Assert.True(Module1.ParseIniPath(null, S(@"\\srv\share\dir\x.ini"), root));
        Assert.Equal(@"\\srv\share\", Str(root));
        Assert.False(Module1.ParseIniPath(null, S(@"\\srv"), root));
    }
}
