using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Ixrotra;
using Xunit;

// 005_Ixrotra, computing half: plane geometry, clothoid, vertical profile, terrain-model lists, UTM, the survey code
// parser, the point-property list, Module1.CrossSectionLists' cross-section and volume lists, and the nine grids.
public unsafe class ComputeTests
{
    static double* P(double x, double y, double z = 0) { var p = (double*)Crt.malloc(24); p[0] = x; p[1] = y; p[2] = z; return p; }
    static T* New<T>(int size) where T : unmanaged => (T*)Crt.malloc((uint)size);
    static int I(void* p, int at) => *(int*)((byte*)p + at);
    static double D(void* p, int at = 0) => *(double*)((byte*)p + at);
    static sbyte* Ansi(string s) { var p = (sbyte*)Crt.malloc((uint)s.Length + 1); for (int i = 0; i < s.Length; i++) p[i] = (sbyte)s[i]; return p; }
    static string Walk(void* head, int next, Func<IntPtr, string> show)
    {
        var s = new StringBuilder();
        for (byte* n = (byte*)head; n != null; n = (byte*)I(n, next)) s.Append(show((IntPtr)n)).Append(' ');
        return s.ToString().Trim();
    }

    [Fact]
    public void PlaneGeometry()
    {
        Assert.Equal(50, Module1.ntd(null, P(0, 0), P(100, 100)), 9);           // azimuth in grads from north
        var q = P(0, 0); Module1.nte(null, q, P(0, 0), 10, 100);
        Assert.Equal((10.0, 0.0), (Math.Round(q[0], 9), Math.Round(q[1], 9)));
        Assert.Equal(5, Module1.ntf(null, P(0, 0), P(3, 4)));
        Assert.True(Module1.ntm(null, P(0, 0), P(10, 10), P(0, 10), P(10, 0), q));
        Assert.Equal((5.0, 5.0), (q[0], q[1]));
        Assert.False(Module1.ntm(null, P(0, 0), P(10, 0), P(0, 1), P(10, 1), q));  // parallel
        // ntn: a segment that stops short meets only as an infinite line (type 4)
        Assert.False(Module1.ntn(null, P(0, 0), P(1, 1), P(0, 10), P(10, 0), q, 1, 1, 0.001));
        Assert.True(Module1.ntn(null, P(0, 0), P(1, 1), P(0, 10), P(10, 0), q, 4, 4, 0.001));
        Assert.Equal(5, q[0], 6);
        // ntt: line and circle; the segment keeps only the hit between its ends
        double* a = P(0, 0), b = P(0, 0);
        Assert.Equal(2, Module1.ntt(null, P(-20, 0), P(5, 0), 10, P(0, 0), a, b, true, 1));
        Assert.Equal(1, Module1.ntt(null, P(-20, 0), P(5, 0), 10, P(0, 0), a, b, false, 1));
        Assert.Equal(-10, a[0], 9);
        // ntu: the radius sign picks the side of the chord that holds the arc
        Assert.Equal(1, Module1.ntu(null, P(0, 0), 10, 0, P(10, 0), P(-10, 0), P(0, -20), P(0, 20), a, b, 1, 1));
        Assert.Equal(-10, a[1], 9);
        Assert.Equal(1, Module1.ntu(null, P(0, 0), -10, 0, P(10, 0), P(-10, 0), P(0, -20), P(0, 20), a, b, 1, 1));
        Assert.Equal(10, a[1], 9);
        // polygon (24-byte vertices): point inside, area, circle through three points
        var square = (double*)Crt.malloc(96);
        double[] xy = { 0, 0, 10, 0, 10, 10, 0, 10 };
        for (int i = 0; i < 4; i++) { square[3 * i] = xy[2 * i]; square[3 * i + 1] = xy[2 * i + 1]; }
        Assert.True(Module1.nua(null, P(5, 5), (sbyte*)square, 4, 24));
        Assert.False(Module1.nua(null, P(15, 5), (sbyte*)square, 4, 24));
        Assert.Equal(100, Module1.nuc(null, (d.eg*)square, 4), 9);
        double radius;
        Assert.Equal(5100, Module1.nuf(null, P(0, 10), P(10, 0), P(0, -10), q, &radius));
        Assert.Equal((0.0, 0.0, 10.0), (Math.Round(q[0], 9), Math.Round(q[1], 9), Math.Round(radius, 9)));
        fixed (char* dms = "-10 30 0") Assert.Equal(-10.5, Module1.nuw(null, dms), 9);
        fixed (char* dms = "  12 30 36") Assert.Equal(12.51, Module1.nuw(null, dms), 9);
    }

    // nuo: each tangent line (t1-t3, t2-t4) touches both circles: its points on them, each centre at its radius from the
    // line, on one side for the outer pair (radii of one sign), on both sides for the inner pair; none where none exists.
    [Theory]
    [InlineData(4, 2, 20, 5, true)] [InlineData(2, 4, 20, 5, true)] [InlineData(4, -2, 20, 5, true)] [InlineData(2, -4, 20, 5, true)]
    [InlineData(1, 1, 10, 0, true)] [InlineData(3, -3, 20, 0, true)] [InlineData(4, 2, 5, 0, true)] [InlineData(4, 2, 1, 0, false)] [InlineData(4, -2, 3, 0, false)]
    public void TangentLinesTouchBothCircles(double r1, double r2, double x2, double y2, bool exist)
    {
        double* c1 = P(0, 0), c2 = P(x2, y2), t1 = P(0, 0), t2 = P(0, 0), t3 = P(0, 0), t4 = P(0, 0);
        Assert.Equal(exist, Module1.nuo(null, c1, c2, r1, r2, t1, t2, t3, t4));
        if (exist) foreach (var (p, q) in new[] { ((IntPtr)t1, (IntPtr)t3), ((IntPtr)t2, (IntPtr)t4) })
            {
                double* a = (double*)p, b = (double*)q;
                Assert.Equal(Math.Abs(r1), Module1.ntf(null, a, c1), 3);
                Assert.Equal(Math.Abs(r2), Module1.ntf(null, b, c2), 3);
                double s1 = Module1.nth(null, a, b, c1[0], c1[1]), s2 = Module1.nth(null, a, b, c2[0], c2[1]);
                Assert.Equal((Math.Abs(r1), Math.Abs(r2), Math.Sign(r1 * r2)), (Math.Round(Math.Abs(s1), 3), Math.Round(Math.Abs(s2), 3), Math.Sign(s1 * s2)));
            }
    }

    [Fact]
    public void Clothoid()
    {
        // R = 200, L = 50: x and y are the Fresnel integrals of cos / sin(s^2 / 2RL), here by Simpson's rule
        double ix = 0, iy = 0, h = 50.0 / 1000;
        for (int k = 0; k <= 1000; k++)
        {
            double w = k == 0 || k == 1000 ? 1 : k % 2 == 1 ? 4 : 2, a = k * h * k * h / 20000;
            ix += w * Math.Cos(a) * h / 3; iy += w * Math.Sin(a) * h / 3;
        }
        Assert.Equal(ix, Module1.nvd(null, 50, 200, 50), 9);
        Assert.Equal(iy, Module1.nve(null, 50, 200, 50), 9);
        double x, y, tau, xm, shift, tk, tl;
        Assert.True(Module1.nvj(null, 50, -200, &x, &y, &tau, &xm, &shift, &tk, &tl));
        Assert.Equal(0.125 * 200 / Math.PI, tau, 9);
        Assert.Equal(x - 200 * Math.Sin(0.125), xm, 9);
        Assert.Equal(y / Math.Sin(0.125), tk, 9);
    }

    // Profile 0 of a CLongitudinal: count at 48, head at 52; a vertex (72 bytes): chainage 8, elevation 16, grade 24,
    // L 32, Kv 40, E 48, next 60, previous 64.
    static string Vertices(CLongitudinal* a) => Walk((void*)I(a, 52), 60, n => $"{D((void*)n, 8)}/{D((void*)n, 16)}");

    [Fact]
    public void VerticalProfile()
    {
        var a = New<CLongitudinal>(100);
        double[] chainage = { 400, 0, 200 }, z = { 100, 100, 104 };
        for (int i = 0; i < 3; i++)
        {
            var v = Module1.obo(a, 0, i, 3);
            *(double*)((byte*)v + 8) = chainage[i]; *(double*)((byte*)v + 16) = z[i];
            if (chainage[i] == 200) *(double*)((byte*)v + 32) = 100;     // L of the vertical curve
        }
        Assert.True(Module1.obq(a, 0, 3));                                   // sorts (oay), grades, Kv and E (obn)
        Assert.Equal("0/100 200/104 400/100", Vertices(a));
        var top = (void*)I((void*)I(a, 52), 60);
        Assert.Equal((2.0, 2500.0, 0.5), (D(top, 24), D(top, 40), D(top, 48)));
        Assert.Equal(103.5, Module1.obb(a, 0, 200, 0), 9);                  // on the vertex: minus E
        Assert.Equal(103.42, Module1.obb(a, 0, 180, 0), 9);                 // inside the parabola
        Assert.Equal(102, Module1.obb(a, 0, 100, 0), 9);                    // on the grade
        Assert.Equal(-1, Module1.obb(a, 0, 500, 0));
        Assert.Equal(0.8, Module1.obd(a, 0, 180), 9);                       // grade inside the parabola (obc)
        Assert.Equal((2.0, -2.0), (Module1.obd(a, 0, 100), Module1.obd(a, 0, 300)));
        Module1.obo(a, 0, 1, 3);                                             // insert before index 1: half way
        Assert.Equal((4, "0/100 100/100 200/104 400/100"), (I(a, 48), Vertices(a)));
        Module1.obr(a, (_PERFILES**)((byte*)a + 52));                        // reverse
        Assert.Equal("0/100 200/104 300/100 400/100", Vertices(a));
        Module1.obr(a, (_PERFILES**)((byte*)a + 52));
        Module1.obp(a, 0, 1, 3);                                             // delete it again
        Assert.Equal((3, "0/100 200/104 400/100"), (I(a, 48), Vertices(a)));
    }

    [Fact]
    public void TerrainModelPointLists()
    {
        // _PUNTOS: x y z 0/8/16, break-line flag 28, next 32, previous 36; the model's point list at 64
        var m = New<CMDTVar>(656);
        var head = (_PUNTOS**)((byte*)m + 64);
        _PUNTOS* last = null;
        for (int i = 1; i <= 4; i++)
        {
            var p = New<_PUNTOS>(40);
            *(double*)p = i; *((sbyte*)p + 28) = (sbyte)(i % 2);
            if (last == null) *(int*)head = (int)p; else { *(int*)((byte*)last + 32) = (int)p; *(int*)((byte*)p + 36) = (int)last; }
            last = p;
        }
        string X() => Walk((void*)*(int*)head, 32, n => D((void*)n).ToString());
        Assert.Equal((4, 4.0), (Module1.odl(m, (_PUNTOS*)*(int*)head), D(Module1.odp(m, (_PUNTOS*)*(int*)head))));
        Module1.odq(m, head);                                                // reverse
        Assert.Equal("4 3 2 1", X());
        Module1.odr(m, head, (_PUNTOS*)*(int*)head);                         // remove the head
        Assert.Equal("3 2 1", X());
        Module1.odk(m, head, false);                                         // keep only the break-line points
        Assert.Equal("3 1", X());
        Module1.odk(m, head, true);
        Assert.Equal(0, *(int*)head);
    }

    [Fact]
    public void UtmOfAGeographicPoint()
    {
        var utm = New<CGeoUTM>(64);
        *(double*)((byte*)utm + 8) = 0.9996;                                 // k0
        *(double*)((byte*)utm + 48) = Math.Sin(Math.PI / 648000);            // sin 1"
        Module1.olw(utm, false);                                             // WGS84
        double x, y; short zone = 0;
        Module1.oma(utm, 40, -3, &x, &y, &zone, false);
        Assert.Equal((30, 500000.0, 4427757.22), (zone, Math.Round(x, 3), Math.Round(y, 2)));
        Module1.oma(utm, 40, -2, &x, &y, &zone, false);                     // one degree east of the central meridian
        Assert.Equal((585360.46, 4428236.06), (Math.Round(x, 2), Math.Round(y, 2)));
        Assert.Equal(31, Module1.olz(utm, 3.5));
        Assert.Equal(40 * Math.PI / 180, Module1.omd(utm, 4427757.22), 9);  // footpoint latitude
    }

    [Fact]
    public void SurveyCodeAndImportLineParsers()
    {
        var line = Ansi(" -5.5 , 10.25\t");                                  // blanks and tabs dropped
        Module1.nxp(null, line);
        Assert.Equal("-5.5,10.25", new string(line));
        double h, v, d;
        Module1.oni(null, Ansi("12.5+3*4"), &h, &v, &d);
        Assert.Equal((12.5, 3.0, 4.0), (h, v, d));
        Module1.oni(null, Ansi("7"), &h, &v, &d);
        Assert.Equal((7.0, 0.0, 6.0), (h, v, d));
        Module1.oni(null, Ansi("5*2"), &h, &v, &d);
        Assert.Equal((5.0, 0.0, 2.0), (h, v, d));
    }

    // _PUNTOPROP (304 bytes): x y z 0/8/16, marked flag 32, number text 72, code text 192, next 296, previous 300
    static CPuntoProp* Points(params (double x, double y, string number, bool marked)[] points)
    {
        var list = New<CPuntoProp>(8);
        _PUNTOPROP* last = null;
        foreach (var (x, y, number, marked) in points)
        {
            var p = New<_PUNTOPROP>(304);
            ((double*)p)[0] = x; ((double*)p)[1] = y; p->estabonito = marked;
            for (int i = 0; i < number.Length; i++) ((sbyte*)p)[72 + i] = (sbyte)number[i];
            if (last == null) list->primera = p; else { last->segunda = p; p->primera = last; }
            last = p;
        }
        return list;
    }
    static string Numbers(CPuntoProp* list) => Walk(list->primera, 296, n => new string((sbyte*)n + 72));

    [Fact]
    public void PointPropertyList()
    {
        var list = Points((3, 9, "10", true), (1, 7, "2", false), (2, 8, "33", true));
        Assert.Equal((3, 2), (Module1.nzx(list), Module1.nzy(list)));
        Assert.Equal(9, Module1.oaa(list, 1));
        Assert.Equal("33", new string((sbyte*)Module1.nzz(list) + 72));
        Module1.oae(list, 0);                                                // sort by X
        Assert.Equal("2 33 10", Numbers(list));
        Module1.oae(list, 3);                                                // by number, as numbers
        Assert.Equal("2 10 33", Numbers(list));
        Module1.oab(list, list->primera->segunda);
        Assert.Equal("2 33", Numbers(list));
        Assert.True(Module1.nzw(list));
        Assert.True(list->primera == null);
    }

    // _TRANSV (24): chainage 0, point list 8, next 12, previous 16; _TODO holds 5 list heads; CLibTrans' CPerfill at 16
    [Fact]
    public void CrossSectionAndVolumeLists()
    {
        var lib = New<CLibTrans>(64);
        var todo = New<_TODO>(20);
        foreach (var pk in new[] { 30.0, 10.0, 20.0 })
        {
            var s = New<_TRANSV>(24);
            *(double*)s = pk;
            *(int*)((byte*)s + 12) = *(int*)todo;
            if (*(int*)todo != 0) *(int*)(I(todo, 0) + 16) = (int)s;
            *(int*)todo = (int)s;
            for (int i = 0; i < 2; i++)
                Module1.nwm((CPerfill*)((byte*)lib + 16), (_PERFILL**)((byte*)s + 8), null, false, P(i, 0, pk), i);
        }
        Assert.Equal(5100, Module1.ogz(lib, (_TRANSV**)todo));              // sort by chainage
        Assert.Equal("10 20 30", Walk((void*)I(todo, 0), 12, n => D((void*)n).ToString()));
        Assert.Equal(5100, Module1.ohe(lib, todo, 1, 0, 2.5, 20));          // copy with z + 2.5 to list 1
        var copy = (void*)I(todo, 4);
        Assert.Equal((20.0, "22.5 22.5"), (D(copy), Walk((void*)I(copy, 8), 36, n => D((void*)n, 16).ToString())));
        Assert.Equal(5100, Module1.ohd(lib, todo, 10, 40));                 // a copy of chainage 10 at 40
        Assert.Equal(2, Module1.ogx(lib, todo, 0, 40));
        var near = New<_TRANSV>(24);                                        // within 0.001 of the head: takes its place
        *(double*)near = 9.9996;
        Assert.True(Module1.ohj(lib, todo, 0, near));
        Assert.Equal("9.9996 20 30 40", Walk((void*)I(todo, 0), 12, n => D((void*)n).ToString()));
        Assert.Equal(5100, Module1.ogy(lib, (_TRANSV**)todo));
        Assert.Equal(0, I(todo, 0));
        // volumes by average end areas
        var vol = New<CVolumen>(8);
        var e = Module1.oib(vol, null, 0, 10, 4, 0);
        Module1.oib(vol, e, 20, 20, 6, 0);
        double sumSd, sumSt, volSd, volSt;
        Module1.oie(vol, &sumSd, &sumSt, &volSd, &volSt);
        Assert.Equal((10.0, 30.0, 100.0, 300.0), (sumSd, sumSt, volSd, volSt));
        Assert.True(Module1.oia(vol));
        Assert.Equal(0, I(vol, 4));
    }
}

// The grids under a virtual display: each sends its codes to its dialog (Papa) through the Win32 stand-in, and
// TableEditor1 shows its point list and writes an edited cell back.
public unsafe class GridTests
{
    static readonly List<(uint, uint)> received = new List<(uint, uint)>();
    static AFX_MSGMAP* map;
    static int Got(uint msg, uint w) { received.Add((msg, w)); return 0; }
    static int On2050(void* d, uint w, int l) => Got(2050, w);
    static int On2051(void* d, uint w, int l) => Got(2051, w);
    static int On2054(void* d, uint w, int l) => Got(2054, w);
    static int On2055(void* d, uint w, int l) => Got(2055, w);
    static int On2056(void* d, uint w, int l) => Got(2056, w);
    static int On2057(void* d, uint w, int l) => Got(2057, w);
    static int On2059(void* d, uint w, int l) => Got(2059, w);
    static AFX_MSGMAP* Map(void* dlg) => map != null ? map : (map = Mfc.BuildMap(Mfc.CDialogMessageMap(),
        Mfc.OnMessage(2050, (delegate*<void*, uint, int, int>)&On2050), Mfc.OnMessage(2051, (delegate*<void*, uint, int, int>)&On2051),
        Mfc.OnMessage(2054, (delegate*<void*, uint, int, int>)&On2054), Mfc.OnMessage(2055, (delegate*<void*, uint, int, int>)&On2055),
        Mfc.OnMessage(2056, (delegate*<void*, uint, int, int>)&On2056), Mfc.OnMessage(2057, (delegate*<void*, uint, int, int>)&On2057),
        Mfc.OnMessage(2059, (delegate*<void*, uint, int, int>)&On2059)));
    static CWnd* Dialog()
    {
        var w = Win32.CreateWindow(0, 0);
        w.IsDialog = true;
        var dlg = (CWnd*)Crt.malloc(116);
        dlg->vfptr = Mfc.RegisterClass(new MfcClass { Name = "test", GetMessageMap = (delegate*<void*, AFX_MSGMAP*>)&Map });
        Mfc.Attach(dlg, (HWND__*)w.Handle);
        return dlg;
    }
    static void Raise(object grid, string handler, EventArgs e = null) =>
        grid.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { null, e ?? EventArgs.Empty });

    [Fact]
    public void EachGridSendsItsCodesToPapa()
    {
        var papa = Dialog();
        received.Clear();
        Raise(new TablePKs { Papa = papa }, "insertarFilatInsertToolStripMenuItem_Click");
        Raise(new TableDibujarGuitarra { Papa = papa }, "toolStripMenuItem1_Click");
        Raise(new TableEditor1 { Papa = papa }, "copiarToolStripMenuItem_Click");
        Raise(new TableSeccionTipo2 { Papa = papa }, "copiarToolStripMenuItem_Click");
        Raise(new TableSeccionTipo3 { Papa = papa }, "borrarFilastSuprToolStripMenuItem_Click");
        Raise(new TableSeccionTipo4 { Papa = papa }, "añadirFilatCtrlToolStripMenuItem_Click");
        Assert.Equal(new[] { (2059u, 2u), (2054u, 8u), (2050u, 7u), (2055u, 7u), (2056u, 1u), (2057u, 3u) }, received);
    }

    [Fact]
    public void TableEditor1ShowsThePointsAndWritesAnEditedCellBack()
    {
        var list = (CPuntoProp*)Crt.malloc(8);
        _PUNTOPROP* last = null;
        for (int i = 0; i < 2; i++)
        {
            var p = (_PUNTOPROP*)Crt.malloc(304);
            ((double*)p)[0] = 100 + i; ((double*)p)[1] = 200; ((double*)p)[2] = 5;
            ((sbyte*)p)[72] = (sbyte)('1' + i); ((sbyte*)p)[192] = (sbyte)'B';
            if (last == null) list->primera = p; else { last->segunda = p; p->primera = last; }
            last = p;
        }
        bool modified = false;
        received.Clear();
        var table = new TableEditor1 { pp = list, Papa = Dialog(), modificado = &modified };
        using (var f = new Form())
        {
            table.Dock = DockStyle.Fill;
            f.Controls.Add(table); f.Show();
            table.InicializaDatos(2);
            Application.DoEvents();
            var g = table.dataGridView3;
            Assert.Equal(new object[] { "2", "", "101", "200", "5", "B" }, new[] { 0, 1, 2, 3, 4, 5 }.Select(c => g.Rows[1].Cells[c].Value));
            g.Rows[1].Cells[4].Value = "12.5";                               // CellValuePushed
            g.Rows[0].Cells[5].Value = "EJE";
            Assert.Equal(12.5, ((double*)list->primera->segunda)[2]);
            Assert.Equal("EJE", new string((sbyte*)list->primera + 192));
            Raise(table, "dataGridView3_CellMouseDoubleClick", new DataGridViewCellMouseEventArgs(0, 1, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
        }
        Assert.Equal(new[] { (2051u, 1u) }, received);
    }
}
