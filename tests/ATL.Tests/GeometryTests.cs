using System;
using Xunit;

// Plane geometry of 004_ATL (Module1.cs, Module1.Alignments.cs, Module1.PlaneGeometryHelpers.cs) on points built in the low heap.
public unsafe class GeometryTests
{
    internal static double* P(params double[] v)
    {
        double* p = (double*)Crt.malloc((uint)(v.Length < 3 ? 24 : v.Length * 8));
        for (int i = 0; i < v.Length; i++) p[i] = v[i];
        return p;
    }

    static bool Cut(double[] a0, double[] a1, double[] b0, double[] b1, sbyte endsA, sbyte endsB, out double x, out double y)
    {
        double* cut = P(0, 0, 0);
        bool found = Module1.agr(null, P(a0), P(a1), P(b0), P(b1), cut, endsA, endsB, 0.001);
        x = cut[0]; y = cut[1];
        return found;
    }

    [Fact]
    public void ParallelSegmentsApartDoNotMeet()
    {
        Assert.False(Cut(new[] { 0.0, 0 }, new[] { 10.0, 10 }, new[] { 0.0, 1 }, new[] { 10.0, 11 }, 1, 1, out _, out _));
    }

    [Fact]
    public void EndModesChooseWhichTouchingEndCounts()
    {
        // A ends where B starts, at (10, 10).
        double[] a0 = { 0, 0 }, a1 = { 10, 10 }, b0 = { 10, 10 }, b1 = { 20, 0 };
        Assert.True(Cut(a0, a1, b0, b1, 1, 1, out double x, out double y));
        Assert.Equal(10, x, 9);
        Assert.False(Cut(a0, a1, b0, b1, 0, 1, out _, out _));  // 0: no end of A
        Assert.True(Cut(a0, a1, b0, b1, 2, 1, out _, out _));   // 2: only A's start is excluded
        Assert.False(Cut(a0, a1, b0, b1, 3, 1, out _, out _));  // 3: A's end is excluded
        Assert.False(Cut(a0, a1, b0, b1, 1, 2, out _, out _));  // B's start is excluded
    }

    [Fact]
    public void EndMode4TakesTheWholeLine()
    {
        double[] a0 = { 0, 0 }, a1 = { 1, 1 }, b0 = { 10, 0 }, b1 = { 0, 10 };
        Assert.False(Cut(a0, a1, b0, b1, 1, 1, out _, out _));
        Assert.True(Cut(a0, a1, b0, b1, 4, 1, out double x, out double y));
        Assert.Equal(5, x, 9);
        Assert.Equal(5, y, 9);
    }

    [Fact]
    public void LineMeetsCircleTwiceAndSegmentOnlyWhereItReaches()
    {
        double* first = P(0, 0, 0), second = P(0, 0, 0);
        Assert.Equal(2, Module1.ags(null, P(-10, 0), P(10, 0), 5, P(0, 0), first, second, true, 1));
        Assert.Equal(5, first[0], 9);
        Assert.Equal(-5, second[0], 9);
        Assert.Equal(1, Module1.ags(null, P(0, 0), P(10, 0), 5, P(0, 0), first, second, false, 1));
        Assert.Equal(5, first[0], 9);
        Assert.Equal(0, first[1], 9);
    }

    [Fact]
    public void SegmentMeetsArcOnlyOnTheArcsSide()
    {
        // Arc of radius 5 about the origin over the chord (5,0)-(-5,0); the sign of the radius picks the side.
        double* first = P(0, 0, 0), second = P(0, 0, 0);
        Assert.Equal(1, Module1.agt(null, P(0, 0), 5, 0, P(5, 0), P(-5, 0), P(0, -10), P(0, 10), first, second, 1, 1));
        Assert.Equal(-5, first[1], 6);
        Assert.Equal(1, Module1.agt(null, P(0, 0), -5, 0, P(5, 0), P(-5, 0), P(0, -10), P(0, 10), first, second, 1, 1));
        Assert.Equal(5, first[1], 6);
    }

    [Fact]
    public void PointInPolygonCountsCrossings()
    {
        double* square = P(0, 0, 10, 0, 10, 10, 0, 10);
        Assert.True(Module1.agx(null, P(5, 5), (sbyte*)square, 4, 16));
        Assert.False(Module1.agx(null, P(15, 5), (sbyte*)square, 4, 16));
        // Below a square off the axis, in line with its vertical right edge: outside.
        double* raised = P(0, 100, 10, 100, 10, 110, 0, 110);
        Assert.False(Module1.agx(null, P(10, 50), (sbyte*)raised, 4, 16));
    }

    [Fact]
    public void OffsetPointTurnsAQuarterToTheSideOfTheSign()
    {
        double* result = P(0, 0);
        Assert.Equal(5100, Module1.agy(null, 2, P(0, 0), 0, result));
        Assert.Equal(2, result[0], 9);
        Assert.Equal(-5001, Module1.agy(null, 0, P(0, 0), 0, result));
        Module1.agy(null, -2, P(0, 0), 0, result);
        Assert.Equal(-2, result[0], 9);
    }

    [Fact]
    public void AzimuthIsInGradsFromNorthTowardEast()
    {
        Assert.Equal(0, Module1.agj(null, P(0, 0), P(0, 5)), 9);
        Assert.Equal(100, Module1.agj(null, P(0, 0), P(5, 0)), 9);
        Assert.Equal(350, Module1.agj(null, P(0, 0), P(-1, 1)), 9);
        Assert.Equal(-1, Module1.agm(null, P(0, 0), P(10, 0), 3, 1), 9);
        Assert.Equal(0, Module1.agm(null, P(1, 1), P(1, 1), 3, 1), 9);
    }

    [Fact]
    public void ArcCentreLiesAtTheRadiusFromBothEnds()
    {
        double* centre = P(0, 0), a = P(0, 0), b = P(10, 0);
        Assert.Equal(5100, Module1.ComputeOffsetBearing(null, 10, 5, a, b, centre));
        Assert.Equal(10, Module1.agl(null, centre, a), 9);
        Assert.Equal(10, Module1.agl(null, centre, b), 9);
    }

    [Fact]
    public void ArcEndTurnsByLengthOverRadius()
    {
        double* end = P(0, 0);
        Module1.ComputeArcEndBearing(null, P(5, 0), 5 * Math.PI / 2, 5, P(0, 0), end);
        Assert.Equal(0, end[0], 9);
        Assert.Equal(-5, end[1], 9);
    }

    // Each line P-Q found touches both circles: P and Q on them, each centre at its radius from the line, on one side
    // for the outer pair (radii of one sign), on both sides for the crossing pair; none where no such line exists.
    [Theory]
    [InlineData(4, 2, 20, 5, true)] [InlineData(2, 4, 20, 5, true)] [InlineData(4, -2, 20, 5, true)] [InlineData(2, -4, 20, 5, true)]
    [InlineData(3, -3, 20, 0, true)] [InlineData(4, 2, 5, 0, true)] [InlineData(4, 2, 1, 0, false)] [InlineData(4, -2, 3, 0, false)]
    public void TangentLinesTouchBothCircles(double r1, double r2, double x2, double y2, bool exist)
    {
        double* c1 = P(0, 0), c2 = P(x2, y2), p1 = P(0, 0), p2 = P(0, 0), q1 = P(0, 0), q2 = P(0, 0);
        Assert.Equal(exist, Module1.SolveIntersectionPoints(null, c1, c2, r1, r2, p1, p2, q1, q2));
        if (exist) foreach (var (p, q) in new[] { ((IntPtr)p1, (IntPtr)q1), ((IntPtr)p2, (IntPtr)q2) })
            {
                double* a = (double*)p, b = (double*)q;
                Assert.Equal(Math.Abs(r1), Module1.agl(null, a, c1), 3);
                Assert.Equal(Math.Abs(r2), Module1.agl(null, b, c2), 3);
                double s1 = Module1.agm(null, a, b, c1[0], c1[1]), s2 = Module1.agm(null, a, b, c2[0], c2[1]);
                Assert.Equal((Math.Abs(r1), Math.Abs(r2), Math.Sign(r1 * r2)), (Math.Round(Math.Abs(s1), 3), Math.Round(Math.Abs(s2), 3), Math.Sign(s1 * s2)));
            }
    }
}
