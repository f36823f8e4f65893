/*
 * Builds parcels with AreasTests.Parcela or by importing polylines from Cad.Drawing, runs
 * Module1's routines on them, and checks both the values and the link integrity. Ring walks a
 * parcel's vertex list forward, asserts that each Anterior points back to the record before it,
 * and returns the point numbers joined by spaces. The deletion test walks the set's point list the
 * same way.
 */
using System;
using Xunit;

// 001_areas' parcel measures and housekeeping: the centroid, geographic to plane coordinates, vertex reversal, the
// search for a vertex two parcels do not share and the deletion of marked points.
public unsafe class MeasuresTests
{
    static T* New<T>() where T : unmanaged => (T*)Crt.malloc((uint)sizeof(T));
    static string Ring(PARCELA* parcela)
    {
        string s = "";
        _VERTICESPARCELA* v = parcela->BucleParcela, previo = null;
        // A broken back link fails at that vertex, so Ring checks the relinking as well as the
        // order.
        for (; v != null; previo = v, v = v->Siguiente)
        {
            Assert.True(v->Anterior == previo);
            s += new string(v->pVertice->numero) + " ";
        }
        return s.Trim();
    }

    [Fact]
    public void CentroidIsTheMeanOfTheVertices()
    {
        var set = New<CParcelario>();
        // Six corners of an L shape; the expected result is the plain mean of the vertices,
        // (0+6+6+2+2+0)/6 = 16/6 and (0+0+2+2+5+5)/6 = 14/6, not the area centroid.
        PARCELA* parcela = AreasTests.Parcela(set, 0, 0, 6, 0, 6, 2, 2, 2, 2, 5, 0, 5);
        double x, y, z;
        Assert.True(Module1.CalcularCentroide(set, parcela, &x, &y, &z));
        Assert.Equal((16 / 6.0, 14 / 6.0, 0.0), (x, y, z));
        // A parcel with no vertices returns false and sets all three outputs to zero.
        Assert.False(Module1.CalcularCentroide(set, New<PARCELA>(), &x, &y, &z));   // no vertex
        Assert.Equal((0.0, 0.0, 0.0), (x, y, z));
    }

    [Fact]
    public void GeographicToPlaneTakesTheRadiusBetweenTheAxesByLatitude()
    {
        var geo = (CGeoUTM*)New<CGeoUTM>();
        Module1.EstablecerElipsoide(geo, false);
        // r is the mean of the two axes; at latitude 45 the expected y and z are each r·√½.
        double a = 6378137, b = 6356752.314, r = (a + b) / 2;
        double* p = (double*)Crt.malloc(24);
        Module1.GeograficasACartesianas(geo, 0, 0, 10, p);
        Assert.Equal((0, a + 10, 0), (Math.Round(p[0], 6), Math.Round(p[1], 6), Math.Round(p[2], 6)));
        Module1.GeograficasACartesianas(geo, 0, 90, 0, p);                          // east longitude turns to -x
        Assert.Equal((-a, 0, 0), (Math.Round(p[0], 6), Math.Round(p[1], 6), Math.Round(p[2], 6)));
        Module1.GeograficasACartesianas(geo, 45, 0, 0, p);
        Assert.Equal((0, Math.Round(r * Math.Sqrt(0.5), 6), Math.Round(r * Math.Sqrt(0.5), 6)), (Math.Round(p[0], 6), Math.Round(p[1], 6), Math.Round(p[2], 6)));
        // At latitude -90 only z is checked, and it must equal -b.
        Module1.GeograficasACartesianas(geo, -90, 0, 0, p);
        Assert.Equal(-b, p[2], 6);
    }

    [Fact]
    public void ReversingKeepsTheFirstVertexAndTurnsTheOthers()
    {
        var set = New<CParcelario>();
        PARCELA* parcela = AreasTests.Parcela(set, 0, 0, 10, 0, 10, 10, 0, 10);
        // Reversal keeps vertex 1 first, so 1 2 3 4 becomes 1 4 3 2 with its back links rebuilt.
        Assert.True(Module1.InvertirVertices(set, parcela));
        Assert.Equal("1 4 3 2", Ring(parcela));
    }

    [Fact]
    public void TheFirstVertexNotSharedIsFound()
    {
        Cad.Drawing.Clear();
        // Two squares share the edge x = 10, and Q, on its own layer, is a triangle on three of
        // the first square's corners.
        Cad.Drawing.AddPolyline("P", true, new[] { (0.0, 0.0), (10.0, 0.0), (10.0, 10.0), (0.0, 10.0) });
        Cad.Drawing.AddPolyline("P", true, new[] { (10.0, 10.0), (10.0, 0.0), (20.0, 0.0), (20.0, 10.0) });
        Cad.Drawing.AddPolyline("Q", true, new[] { (10.0, 0.0), (10.0, 10.0), (0.0, 10.0) });
        var set = New<CParcelario>();
        Assert.Equal(2, Module1.ImportarPolilineas(set, "P", 1));                     // the second shares 0002, 0003
        Assert.Equal(1, Module1.ImportarPolilineas(set, "Q", 1));
        PARCELA* p1 = set->primeraParcela, p2 = p1->nextParcela, p3 = p2->nextParcela;
        // Unlike Parcela, the import appends, so p1 is the first square, p2 the second and p3 the
        // Q triangle; p2 runs 0003, 0002, 0005, 0006, and 0005 is the first vertex p1 lacks.
        Assert.Equal("0005", new string(Module1.BuscarVerticeNoComun(set, p2, p1)->pVertice->numero));
        // Q lacks only p1's first vertex, 0001.
        Assert.Equal("0001", new string(Module1.BuscarVerticeNoComun(set, p1, p3)->pVertice->numero));
        Assert.True(Module1.BuscarVerticeNoComun(set, p3, p1) == null);                 // all of p3's vertices are p1's
        // The drawing is cleared again so these polylines do not stay in it for other tests.
        Cad.Drawing.Clear();
    }

    [Fact]
    public void DeletingMarkedPointsRelinksTheRest()
    {
        var set = New<CParcelario>();
        AreasTests.Parcela(set, 0, 0, 10, 0, 10, 10, 0, 10);
        // The head is marked along with a middle point, so the deletion must move primerPunto as
        // well as relink neighbours.
        set->primerPunto->marcado = 1;                                              // the head and a middle point
        set->primerPunto->pSiguiente->pSiguiente->marcado = 1;
        Assert.True(Module1.EliminarMarcados(set));
        string numeros = "";
        _EDITOR* previo = null;
        for (_EDITOR* p = set->primerPunto; p != null; previo = p, p = p->pSiguiente)
        {
            Assert.True(p->pAnterior == previo);
            numeros += new string(p->numero) + " ";
        }
        // Points 2 and 4 remain, in order, with their back links rebuilt.
        Assert.Equal("2 4 ", numeros);
    }
}
