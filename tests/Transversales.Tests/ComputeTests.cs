using System;
using Xunit;

// 006_Transversales, computing half: volumes, geometry, clothoid, terrain model and cross-section lists.
public unsafe class ComputeTests
{
    static double* P(double x, double y, double z = 0)
    {
        var p = (double*)Crt.malloc(24); p[0] = x; p[1] = y; p[2] = z; return p;
    }
    static T* Node<T>(int size) where T : unmanaged => (T*)Crt.malloc((uint)size);
    static int Link(void* p, int at) => *(int*)((byte*)p + at);
    static double D(void* p, int at = 0) => *(double*)((byte*)p + at);

    static CVolumen* Volumes(params double[] pkSdSt)
    {
        var v = Node<CVolumen>(8);
        _VOLUMEN* last = null;
        for (int i = 0; i < pkSdSt.Length; i += 3) last = Module1.AgregarVolumen(v, last, pkSdSt[i], pkSdSt[i + 2], pkSdSt[i + 1], 0);
        return v;
    }
    static string Pks(CVolumen* v)
    {
        var s = "";
        for (var n = (byte*)Link(v, 4); n != null; n = (byte*)Link(n, 28)) s += $"{D(n)}:{D(n, 8)}/{D(n, 16)} ";
        return s.Trim();
    }

    [Fact]
    public void VolumesByAverageEndAreas()
    {
        var v = Volumes(100, 10, 4, 120, 14, 6, 130, 0, 2);
        double sumSd, sumSt, volSd, volSt;
        Assert.True(Module1.TotalesVolumen(v, &sumSd, &sumSt, &volSd, &volSt));
        Assert.Equal((24.0, 12.0, 310.0, 140.0), (sumSd, sumSt, volSd, volSt));
    }

    [Fact]
    public void InsertarVolumenGoesBeforeTheIndexOrAtTheTail()
    {
        var v = Volumes(100, 1, 1, 130, 3, 3);
        var head = (_VOLUMEN**)((byte*)v + 4);
        var tail = (_VOLUMEN*)Link((void*)Link(v, 4), 28);
        Module1.InsertarVolumen(v, head, tail, true, 120, 2, 2, 0);
        Module1.InsertarVolumen(v, head, null, false, 140, 4, 4, 0);
        Module1.InsertarVolumen(v, head, (_VOLUMEN*)Link(v, 4), true, 90, 0, 0, 0);
        Assert.Equal("90:0/0 100:1/1 120:2/2 130:3/3 140:4/4", Pks(v));
    }

    [Fact]
    public void SumarAndRestarMergeByChainageWithinATenThousandth()
    {
        var a = Volumes(100, 1, 2, 120, 3, 4);
        var b = Volumes(100.00005, 10, 20, 110, 5, 6, 140, 7, 8);
        Module1.SumarVolumen(a, b);
        Assert.Equal("100:11/22 110:5/6 120:3/4 140:7/8", Pks(a));
        var c = Volumes(100, 1, 2);
        Module1.RestarVolumen(c, Volumes(90, 1, 1, 100, 4, 4));
        Assert.Equal("90:-1/-1 100:-3/-2", Pks(c));
    }

    [Theory]
    [InlineData(1, 1, 50)]
    [InlineData(-1, 1, 350)]
    [InlineData(0, -1, 200)]
    [InlineData(1, 0, 100)]
    [InlineData(-1, 0, 300)]
    public void AcimutInGradiansFromNorth(double x, double y, double expected)
        => Assert.Equal(expected, Module1.gkd(null, P(0, 0), P(x, y)), 9);

    [Fact]
    public void PolarPointDistancesAndLineSides()
    {
        var p = P(0, 0);
        Module1.gke(null, p, P(1, 1), 2, 100);
        Assert.Equal(3, p[0], 9); Assert.Equal(1, p[1], 9);
        Assert.Equal(5, Module1.gkf(null, P(0, 0), P(3, 4)));
        Assert.Equal(-3, Module1.gkh(null, P(0, 0), P(10, 0), 5, 3), 9);
        Assert.Equal(3, Module1.gkh(null, P(0, 0), P(10, 0), 5, -3), 9);
        Assert.Equal(0, Module1.gkh(null, P(1, 1), P(1, 1), 5, -3));
        Assert.True(Module1.EnSegmento(null, P(0, 0), P(10, 0), P(5, 0), 0.001));
        Assert.False(Module1.EnSegmento(null, P(0, 0), P(10, 0), P(12, 0), 0.001));
    }

    [Fact]
    public void LineIntersections()
    {
        var r = P(0, 0);
        Assert.True(Module1.Interseccion(null, P(0, 0), P(2, 2), P(0, 2), P(2, 0), r));
        Assert.Equal((1.0, 1.0), (r[0], r[1]));
        Assert.False(Module1.Interseccion(null, P(0, 0), P(2, 2), P(0, 1), P(2, 3), r));
        // gkn: segments must reach the crossing unless a line is unbounded (mode 4); mode 0 rejects ends.
        Assert.True(Module1.gkn(null, P(0, 0), P(2, 2), P(0, 2), P(2, 0), r, 1, 1, 0.001));
        Assert.Equal(1, r[0], 9); Assert.Equal(1, r[1], 9);
        Assert.False(Module1.gkn(null, P(0, 0), P(1, 1), P(0, 4), P(4, 0), r, 1, 1, 0.001));
        Assert.True(Module1.gkn(null, P(0, 0), P(1, 1), P(0, 4), P(4, 0), r, 4, 1, 0.001));
        Assert.Equal(2, r[0], 9);
        Assert.False(Module1.gkn(null, P(0, 0), P(2, 2), P(2, 2), P(4, 0), r, 0, 1, 0.001));
    }

    [Fact]
    public void CircleAndArcCrossings()
    {
        double* a = P(0, 0), b = P(0, 0);
        Assert.Equal(2, Module1.gkp(null, P(-10, 0), P(10, 0), 5, P(0, 0), a, b, false, 1));
        Assert.Equal((5.0, -5.0), (Math.Round(a[0], 9), Math.Round(b[0], 9)));
        Assert.Equal(0, Module1.gkp(null, P(-10, 6), P(10, 6), 5, P(0, 0), a, b, false, 1));
        // gkq keeps the hit on the arc's side of the chord (5,0)-(-5,0): the sign of the radius picks it.
        Assert.Equal(1, Module1.gkq(null, P(0, 0), 5, 0, P(5, 0), P(-5, 0), P(0, -10), P(0, 10), a, b, 1, 1));
        Assert.Equal(-5, a[1], 9);
        Assert.Equal(1, Module1.gkq(null, P(0, 0), -5, 0, P(5, 0), P(-5, 0), P(0, -10), P(0, 10), a, b, 1, 1));
        Assert.Equal(5, a[1], 9);
    }

    [Fact]
    public void PolygonsArcsAndBoxes()
    {
        var sq = (double*)Crt.malloc(96);
        double[] xy = { 0, 0, 10, 0, 10, 10, 0, 10 };
        for (int i = 0; i < 4; i++) { sq[3 * i] = xy[2 * i]; sq[3 * i + 1] = xy[2 * i + 1]; }
        Assert.True(Module1.PointInsidePolygon(null, P(5, 5), (sbyte*)sq, 4, 24));
        Assert.False(Module1.PointInsidePolygon(null, P(15, 5), (sbyte*)sq, 4, 24));
        Assert.Equal(100, Module1.PolygonArea(null, (a.ec*)sq, 4));
        Assert.Equal(0, Module1.PolygonArea(null, (a.ec*)sq, 2));
        var c = P(0, 0);
        Assert.Equal(5100, Module1.ArcCenter(null, 10, 5, P(0, 0), P(10, 0), c));
        Assert.Equal(5, c[0], 9); Assert.Equal(-Math.Sqrt(75), c[1], 9);
        Assert.Equal(-5001, Module1.ArcCenter(null, 0, 5, P(0, 0), P(10, 0), c));
        Module1.PointOnArc(null, P(0, 10), 5 * Math.PI, 10, P(0, 0), c);
        Assert.Equal(10, c[0], 9); Assert.Equal(0, c[1], 9);
        Module1.PointOnArc(null, P(0, 10), 5 * Math.PI, -10, P(0, 0), c);
        Assert.Equal(-10, c[0], 9);
        double* min = P(0, 0), max = P(0, 0);
        Assert.True(Module1.BoundingBox(null, P(3, -1), P(-2, 4), P(1, 7), null, min, max, 3));
        Assert.Equal((-2.0, -1.0, 3.0, 7.0), (min[0], min[1], max[0], max[1]));
    }

    [Fact]
    public void ClothoidSeriesAndEndValues()
    {
        Assert.Equal(10 - 1e5 / (10 * 4e6), Module1.gvk(null, 10, 100, 10), 6);
        Assert.Equal(1000.0 / 6000 - 1e7 / (42 * 8e9), Module1.gvl(null, 10, 100, 10), 7);
        Assert.Equal(0, Module1.gvk(null, 0, 100, 10));
        double x, y, tau, xm, p, tc, tl;
        Assert.True(Module1.gvo(null, -10, 100, &x, &y, &tau, &xm, &p, &tc, &tl));
        Assert.Equal(0.05 * 200 / Math.PI, tau, 9);
        Assert.Equal(x - 100 * Math.Sin(0.05), xm, 9);
        Assert.Equal(y / Math.Sin(0.05), tc, 9);
        Assert.Equal(x - y / Math.Tan(0.05), tl, 9);
    }

    static _PUNTOS* Points(params double[] xyz)
    {
        _PUNTOS* head = null, last = null;
        for (int i = 0; i < xyz.Length; i += 3)
        {
            var n = Node<_PUNTOS>(40);
            ((double*)n)[0] = xyz[i]; ((double*)n)[1] = xyz[i + 1]; ((double*)n)[2] = xyz[i + 2];
            if (last == null) head = n; else { *(int*)((byte*)last + 32) = (int)n; *(int*)((byte*)n + 36) = (int)last; }
            last = n;
        }
        return head;
    }

    [Fact]
    public void TerrainModelBoundsAndOrientation()
    {
        var mdt = Node<CMDT>(64);
        Assert.True(Module1.grp(mdt, Points(1, 5, 9, -3, 2, 4, 7, 0, 6), null, null));
        Assert.Equal(new[] { 7.0, 5, 9, -3, 0, 4 }, new[] { D(mdt, 16), D(mdt, 24), D(mdt, 32), D(mdt, 40), D(mdt, 48), D(mdt, 56) });
        Assert.False(Module1.grp(mdt, null, null, null));
        Assert.Equal(0, D(mdt, 16));
        Assert.Equal(1, Module1.grr(null, P(0, 0), P(1, 0), P(0, 1)));
        Assert.Equal(-1, Module1.grr(null, P(0, 0), P(0, 1), P(1, 0)));
        Assert.Equal(-1, Module1.grr(null, P(0, 0), P(1, 1), P(-1, -1)));
        Assert.Equal(-1, Module1.grr(null, P(0, 0), P(1, 0), P(-1, 0)));
        Assert.Equal(1, Module1.grr(null, P(0, 0), P(1, 1), P(2, 2)));
        Assert.Equal(0, Module1.grr(null, P(0, 0), P(1, 1), P(1, 1)));
    }

    [Fact]
    public void TerrainModelListsCountLastUnlinkFree()
    {
        var mdt = Node<CMDTVar>(656);
        var head = Node<int>(4);
        *head = (int)Points(1, 1, 1, 2, 2, 2, 3, 3, 3);
        var list = (_PUNTOS**)head;
        Assert.Equal(3, Module1.gsb(mdt, (_PUNTOS*)*head));
        Assert.Equal(3, D(Module1.gsd(mdt, (_PUNTOS*)*head)));
        var second = (_PUNTOS*)Link((void*)*head, 32);
        Assert.Equal(3, D(Module1.gse(mdt, list, second)));
        Assert.Equal(0, Link(Module1.gse(mdt, list, (_PUNTOS*)*head), 36));
        Assert.Equal(1, Module1.gsb(mdt, (_PUNTOS*)*head));
        // With borrarrotura false, flagged points (byte 28) are kept as the new list.
        *head = (int)Points(1, 1, 1, 2, 2, 2, 3, 3, 3);
        *((byte*)Link((void*)*head, 32) + 28) = 1;
        Module1.gsa(mdt, list, false);
        Assert.Equal(1, Module1.gsb(mdt, (_PUNTOS*)*head));
        Assert.Equal(2, D((void*)*head));
        Module1.gsa(mdt, list, true);
        Assert.Equal(0, *head);
    }

    [Fact]
    public void CrossSectionListsInsertUnlinkCountFree()
    {
        var head = Node<int>(4);
        var pks = (_PKTRANS**)head;
        sbyte* name = stackalloc sbyte[] { 65, 0 };
        var p2 = Module1.goe(null, pks, null, false, 20, name, 7, true, 0, 0);
        Module1.goe(null, pks, null, false, 30, name, 7, false, 0, 0);
        Module1.goe(null, pks, p2, true, 10, name, 7, true, 0, 0);
        Assert.Equal(3, Module1.CountList(null, (_PKTRANS*)*head));
        Assert.Equal(2, Module1.gow(null, (_PKTRANS*)*head));
        Assert.Equal(new[] { 10.0, 20, 30 }, new[] { D((void*)*head), D(p2), D((void*)Link(p2, 280)) });
        Assert.Equal(65, *((sbyte*)p2 + 9));
        // A PK owns sections, which own profiles: FreeList releases them all and clears the head.
        var t = Module1.goe(null, (_TRANS**)((byte*)p2 + 272), null, false, 1, true, false, 0);
        double* v = stackalloc double[] { 1, 2, 3 };
        Module1.goe(null, (_PERF**)((byte*)t + 8), null, false, v, true, 0, -1, 0, false, 0, 0, 0, 0);
        Assert.Equal(1, Module1.CountList(null, (_PERF*)Link(t, 8)));
        Assert.True(Module1.FreeList(null, pks));
        Assert.Equal(0, *head);
        // Slope rows: gof unlinks and returns the next row.
        var rows = (_STPTALUDGRID**)head;
        var r1 = Module1.goe(0, rows, null, false, 1, 0, false, 0);
        var r2 = Module1.goe(0, rows, null, false, 2, 0, false, 0);
        Assert.True(Module1.gof(0, rows, r1) == r2);
        Assert.Equal((int)r2, *head);
        Assert.Equal(0, Link(r2, 60));
        Assert.Equal(1, Module1.goc(0, (_STPTALUDGRID*)*head));
    }

    [Fact]
    public void StationsAreSortedByChainage()
    {
        var head = Node<int>(4);
        var list = (_RPKS**)head;
        _RPKS* last = null;
        foreach (double pk in new[] { 30.0, 10, 20 }) last = Module1.gks(null, list, last, false, pk, false, 8, 0, 0);
        Module1.gku(null, list, true);
        var n = (_RPKS*)*head;
        Assert.Equal(new[] { 10.0, 20, 30 }, new[] { D(n), D((void*)Link(n, 36)), D((void*)Link((void*)Link(n, 36), 36)) });
        Assert.Equal(8, *((sbyte*)n + 9));
        Assert.Equal(3, Module1.gkv(null, n));
    }
}
