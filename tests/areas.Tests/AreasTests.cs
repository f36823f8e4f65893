/*
 * Exercises the areas module's geometry and data routines directly on structures built in
 * unmanaged memory. New and P allocate with Crt.malloc. Parcela appends points to a set's doubly
 * linked point list and links a parallel vertex ring that refers to them. The computation tests
 * pass null as the owning object and compare results to 9 or 12 decimals. The settings test
 * round-trips a raw block through a temp file. The last tests create the parcel manager and the
 * division dialog, and raise their grids' private handlers by reflection to follow each grid
 * message to the dialog's message map.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using areas;
using Xunit;

public unsafe class AreasTests
{
    static T* New<T>() where T : unmanaged => (T*)Crt.malloc((uint)sizeof(T));
    /// <summary>
    /// Copies the values into a fresh block of 8-byte doubles, so P(0, 0, 0) is a 24-byte 3D point
    /// and P(1, 2) a 2D one; callers cast the block to whatever point or polygon layout the routine
    /// takes.
    /// </summary>
    static double* P(params double[] v) { var p = (double*)Crt.malloc((uint)(8 * v.Length)); for (int i = 0; i < v.Length; i++) p[i] = v[i]; return p; }

    /// <summary>A parcel of the set with the given corners (its points numbered 1, 2, ... join the set's point list).</summary>
    internal static PARCELA* Parcela(CParcelario* set, params double[] xy)
    {
        PARCELA* parcela = New<PARCELA>();
        _VERTICESPARCELA* previo = null;
        // Walks to the tail of the point list so that new points are appended after those an
        // earlier parcel added to the same set.
        _EDITOR* ultimo = set->primerPunto;
        while (ultimo != null && ultimo->pSiguiente != null) ultimo = ultimo->pSiguiente;
        for (int i = 0; i < xy.Length / 2; i++)
        {
            _EDITOR* e = New<_EDITOR>();
            e->x = xy[2 * i]; e->y = xy[2 * i + 1];
            // The number is a single character, '1' plus MaximoNumero of the set as it stands;
            // each new point raises that maximum, so an empty set numbers its corners 1, 2, 3, …
            // in order.
            e->numero[0] = (sbyte)('1' + Module1.MaximoNumero(set));
            // Points are linked in both directions, so a walk backwards through pAnterior sees the
            // same order.
            if (ultimo == null) set->primerPunto = e; else { ultimo->pSiguiente = e; e->pAnterior = ultimo; }
            ultimo = e;
            _VERTICESPARCELA* v = New<_VERTICESPARCELA>();
            v->pVertice = e;
            // The vertex ring follows the corner order, and BucleParcela is its first record.
            if (previo == null) parcela->BucleParcela = v; else { previo->Siguiente = v; v->Anterior = previo; }
            previo = v;
        }
        // The parcel is pushed on the front of the set's parcel list, so the latest parcel made
        // this way becomes primeraParcela.
        parcela->nextParcela = set->primeraParcela;
        set->primeraParcela = parcela;
        return parcela;
    }

    [Fact]
    public void SegmentIntersectionFollowsTheTypeCodes()
    {
        // r receives the meeting point whenever cbc returns true.
        double* r = P(0, 0, 0);
        // The diagonals of the square 0..2 cross at (1, 1); the first type code, 1, is the one the
        // later cases vary.
        Assert.True(Module1.cbc(null, P(0, 0, 0), P(2, 2, 0), P(0, 2, 0), P(2, 0, 0), r, 1, 1, 0.001));
        Assert.Equal(1, r[0], 9); Assert.Equal(1, r[1], 9);
        // beyond the end of A: only an infinite line (4) reaches it
        Assert.False(Module1.cbc(null, P(0, 0, 0), P(1, 1, 0), P(0, 3, 0), P(3, 0, 0), r, 1, 1, 0.001));
        // Segment A from (0, 0) to (1, 1), taken as code 4, meets the line x + y = 3 at (1.5,
        // 1.5).
        Assert.True(Module1.cbc(null, P(0, 0, 0), P(1, 1, 0), P(0, 3, 0), P(3, 0, 0), r, 4, 1, 0.001));
        Assert.Equal(1.5, r[0], 9);
        // meeting at A's end: 0 and 3 exclude that end, 2 excludes only the start
        foreach (var (type, found) in new[] { (1, true), (0, false), (3, false), (2, true) })
            Assert.Equal(found, Module1.cbc(null, P(0, 0, 0), P(2, 2, 0), P(2, 2, 0), P(4, 0, 0), r, (sbyte)type, 1, 0.001));
        // Both segments have slope 1, so no meeting point is found.
        Assert.False(Module1.cbc(null, P(0, 0, 0), P(2, 2, 0), P(0, 1, 0), P(2, 3, 0), r, 1, 1, 0.001)); // parallel
    }

    [Fact]
    public void AreasAndPerimeterOfPolygonsAndParcels()
    {
        // Four 3D points, 24 bytes each, trace the unit square counterclockwise; cbd's signed
        // result is expected to be +1 for them and -1 for the clockwise order below.
        a.gl* ccw = (a.gl*)P(0, 0, 0, 1, 0, 0, 1, 1, 0, 0, 1, 0);
        Assert.Equal(1, Module1.cbd(null, ccw, 4), 12);
        a.gl* cw = (a.gl*)P(0, 0, 0, 0, 1, 0, 1, 1, 0, 1, 0, 0);
        Assert.Equal(-1, Module1.cbd(null, cw, 4), 12);
        // With only two points the expected area is 0.
        Assert.Equal(0, Module1.cbd(null, cw, 2));
        CParcelario* set = New<CParcelario>();
        // A 10 by 10 square gives area 100 and perimeter 4 × 10 = 40.
        PARCELA* parcela = Parcela(set, 0, 0, 10, 0, 10, 10, 0, 10);
        Assert.Equal(100, Module1.CalcularArea(set, parcela), 9);
        Assert.Equal(40, Module1.CalcularPerimetro(set, parcela), 9);
    }

    [Fact]
    public void ArcCentreTakesTheSideOfRadiusAndArc()
    {
        double* c = P(0, 0, 0);
        // A radius of √2 over the chord from (0, 0) to (2, 0) puts the centre 1 below or above the
        // chord's midpoint (1, 0), since √(2 − 1²) = 1.
        double r = Math.Sqrt(2);
        // For the 2.2 case the sign of the radius picks the side; with 6 (the major arc) the
        // centre moves to the other side even with a positive radius.
        Assert.Equal(5100, Module1.cbe(null, r, 2.2, P(0, 0), P(2, 0), c));
        Assert.Equal(1, c[0], 9); Assert.Equal(-1, c[1], 9);
        Module1.cbe(null, -r, 2.2, P(0, 0), P(2, 0), c);
        Assert.Equal(1, c[1], 9);
        Module1.cbe(null, r, 6, P(0, 0), P(2, 0), c); // the major arc
        Assert.Equal(1, c[1], 9);
        // A zero radius returns -5001 instead of 5100.
        Assert.Equal(-5001, Module1.cbe(null, 0, 2.2, P(0, 0), P(2, 0), c));
    }

    [Fact]
    public void BearingsInGon()
    {
        // The expected bearings run clockwise from +y in gon: (1, 1) is 50, (1, 0) is 100, (1, -1)
        // is 150, and so on round to (-1, 1) at 350; both routines must agree.
        foreach (var (dx, dy, gon) in new[] { (1.0, 1.0, 50.0), (1, -1, 150), (-1, -1, 250), (-1, 1, 350), (1, 0, 100), (-1, 0, 300) })
        {
            Assert.Equal(gon, Module1.caw(null, P(0, 0), P(dx, dy)), 9);
            Assert.Equal(gon, Module1.CalcularAcimut(null, 0, 0, dx, dy), 9);
        }
        // Two equal points give 0 rather than an undefined bearing.
        Assert.Equal(0, Module1.CalcularAcimut(null, 1, 1, 1, 1));
    }

    [Fact]
    public void PointInPolygon()
    {
        // The same eight doubles, four 2D corners of the unit square, are cast to the layout each
        // call takes.
        a.ig* square = (a.ig*)P(0, 0, 1, 0, 1, 1, 0, 1);
        Assert.True(Module1.PuntoEnPoligono(null, square, 4, 0.5, 0.5));
        Assert.False(Module1.PuntoEnPoligono(null, square, 4, 2, 0.5));
        // A point above the top edge is outside.
        Assert.False(Module1.PuntoEnPoligono(null, (_ppoligon*)square, 4, 0.5, 1.5));
    }

    [Fact]
    public void ShortestBoundaryBetweenTwoVertices()
    {
        CGestorParcelas* g = New<CGestorParcelas>();
        // The parcel is built in the manager's own dxfParcelario, so it belongs to the set held by
        // g.
        PARCELA* parcela = Parcela(&g->dxfParcelario, 0, 0, 10, 0, 10, 10, 0, 10);
        _VERTICESPARCELA* v = parcela->BucleParcela;
        // Adjacent corners are 10 apart whichever way the ring is walked; opposite corners are 20
        // either way, and a null vertex gives 0.
        Assert.Equal(10, Module1.CalcularDistanciaMinima(g, parcela, v->pVertice, v->Siguiente->pVertice), 9);
        Assert.Equal(10, Module1.CalcularDistanciaMinima(g, parcela, v->pVertice, v->Siguiente->Siguiente->Siguiente->pVertice), 9);
        Assert.Equal(20, Module1.CalcularDistanciaMinima(g, parcela, v->pVertice, v->Siguiente->Siguiente->pVertice), 9);
        Assert.Equal(0, Module1.CalcularDistanciaMinima(g, parcela, null, v->pVertice));
    }

    [Fact]
    public void SettingsBlockIsSavedAndReadBack()
    {
        // A fixed file in the temp folder, deleted first so that the first read finds no file.
        string path = Path.Combine(Path.GetTempPath(), "areas_datos_gener.bin");
        File.Delete(path);
        // The path is narrowed char by char into an sbyte buffer one byte longer than its length.
        sbyte* name = (sbyte*)Crt.malloc((uint)path.Length + 1);
        for (int i = 0; i < path.Length; i++) name[i] = (sbyte)path[i];
        CDATOS_GENER* d = New<CDATOS_GENER>();
        byte* block = (byte*)&d->CAMPOS_TEXTO;
        // Reading before any save returns -5001; the read after a save returns 5100.
        Assert.Equal(-5001, Module1.bpx(d, name));
        // The block is 1513 bytes starting at CAMPOS_TEXTO; i × 7 is truncated to a byte, so the
        // last byte holds 10584 mod 256 = 88.
        for (int i = 0; i < 1513; i++) block[i] = (byte)(i * 7);
        Assert.True(Module1.bpy(d, name));
        // The file holds exactly the block and nothing else.
        Assert.Equal(1513, new FileInfo(path).Length);
        // Clearing the block first proves that the last byte comes back from the file.
        Crt.memset(block, 0, 1513);
        Assert.Equal(5100, Module1.bpx(d, name));
        Assert.Equal(unchecked((byte)(1512 * 7)), block[1512]);
    }

    [Fact]
    public void TerrainPointListsKeepBreakLinePointsCountAndReverse()
    {
        CMDTVar* mdt = New<CMDTVar>();
        // Each 40-byte node keeps its flag at byte 28 and its links as 32-bit ints, next at 32 and
        // previous at 36, so the casts here assume 32-bit pointers.
        byte* Lista(params bool[] rotura)
        {
            byte* head = null, prev = null;
            foreach (bool r in rotura)
            {
                byte* n = (byte*)Crt.malloc(40);
                n[28] = (byte)(r ? 1 : 0);
                if (prev == null) head = n; else { *(int*)(prev + 32) = (int)n; *(int*)(n + 36) = (int)prev; }
                prev = n;
            }
            return head;
        }
        // The list head lives in the int at offset 64 of the mdt record; ccj gets the slot's
        // address so that it can rewrite the head.
        int* slot = (int*)((byte*)mdt + 64);
        byte* kept = Lista(false, true, false, true) + 0;
        byte* second = (byte*)*(int*)(kept + 32);
        *slot = (int)kept;
        Assert.Equal(4, Module1.cck(mdt, (_PUNTOS*)*slot));
        // From nodes flagged false, true, false, true, ccj with false is expected to drop the
        // unflagged ones, leaving the second node as head with a count of 2; with true it drops
        // the rest and sets the head to 0.
        Assert.True(Module1.ccj(mdt, (_PUNTOS**)slot, false));
        Assert.Equal((int)second, *slot);
        Assert.Equal(2, Module1.cck(mdt, (_PUNTOS*)*slot));
        Assert.True(Module1.ccj(mdt, (_PUNTOS**)slot, true));
        Assert.Equal(0, *slot);
        byte* first = Lista(false, false, false);
        byte* last = (byte*)*(int*)((byte*)*(int*)(first + 32) + 32);
        int list = (int)first;
        // cco reverses the three-node list through the pointer it is given, so the old last node
        // becomes the head; ccn from that head is expected to return the old first node, and the
        // count stays 3.
        Module1.cco(mdt, (_PUNTOS**)&list);
        Assert.Equal((int)last, list);
        Assert.Equal((int)first, (int)Module1.ccn(mdt, (_PUNTOS*)list));
        Assert.Equal(3, Module1.cck(mdt, (_PUNTOS*)list));
    }

    [Fact]
    public void UtmEllipsoidAndMeridianArc()
    {
        CGeoUTM* geo = New<CGeoUTM>();
        *(double*)((byte*)geo + 8) = 1;
        Module1.EstablecerElipsoide(geo, false);
        // EstablecerElipsoide writes its constants into the same record, so each choice is read
        // back from the record at offsets 32 and 16, and the call with true rewrites the record in
        // place.
        Assert.Equal(0.0818191908, *(double*)((byte*)geo + 32), 9);
        Assert.Equal(0, Module1.CalcularArcoMeridiano(geo, 0, 0), 6);
        // Latitude 45, given both in degrees and as π/4 radians, is expected to give a meridian
        // arc of 4984944 to the nearest unit.
        Assert.Equal(4984944, Module1.CalcularArcoMeridiano(geo, 45, Math.PI / 4), 0);
        Module1.EstablecerElipsoide(geo, true);
        Assert.Equal(6378388, *(double*)((byte*)geo + 16));
    }

    /// <summary>
    /// Invokes a private handler by reflection with a null sender, the way the control's own event
    /// would call it.
    /// </summary>
    static void Raise(object control, string handler, EventArgs args) =>
        control.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { null, args });

    /// <summary>The manager's grids send 2034 / 2036 to the manager; its handler of each message switches on the code.</summary>
    [Fact]
    public void ManagerGridsReachTheirHandlersThroughTheMessageMap()
    {
        // ShowModeless is turned off before Create runs the manager's initialisation.
        CGestorParcelas* g = Module1.NuevoGestor();
        PARCELA* parcela = Parcela(&g->dxfParcelario, 0, 0, 10, 0, 10, 10, 0, 10);
        Mfc.ShowModeless = false;
        Assert.Equal(1, Mfc.Create((CDialog*)g, (char*)100, null)); // OnInitDialogGestor: the grids' Papa, the tree
        TableGestor gestor = Module1.GetTableGestor(&g->tableGestorParcelas);
        var puntos = (TablePuntos)Mfc.GetControl((CWnd*)&g->tablePuntosMapaGestorParcelas);
        // Selecting the parcel's tree item loads its vertices into the grid, and nodoGestorActivo
        // becomes 1.
        Win32.SendMessageW(g->m_arbol.m_hWnd, 0x110B, 9, parcela->hItemArbol); // TVM_SELECTITEM: the manager is told
        Assert.Equal(1, g->nodoGestorActivo);

        DataGridView grid = gestor.dataGridView1;                              // 2034 / 13, an edit: StartTests
        grid.CurrentCell = grid.Rows[1].Cells[1];
        // CellClick is raised for row 2 while row 1 is current; seleccionadoFilaGrid is expected
        // to follow the current cell, 1.
        Raise(gestor, "dataGridView1_CellClick", new DataGridViewCellEventArgs(-1, 2)); // 2034 / 4
        Assert.Equal(1, g->seleccionadoFilaGrid);
        grid.CurrentCell = grid.Rows[3].Cells[1];
        // With row 3 current, the fourth vertex is deleted, leaving 3 in the ring.
        Raise(gestor, "borrarFilastSuprToolStripMenuItem_Click", EventArgs.Empty); // 2034 / 1
        Assert.Equal(3, Module1.ContarElementos(&g->dxfParcelario, parcela->BucleParcela));
        // The new point is numbered 5 because the set already holds points 1 to 4, and the grid
        // grows back to 4 rows.
        Raise(gestor, "añadirFilatCtrlToolStripMenuItem_Click", EventArgs.Empty); // 2034 / 3: a new point 5
        Assert.Equal(4, grid.RowCount);
        Assert.Equal("5", grid.Rows[3].Cells[0].Value);
        puntos.dataGridView1.CurrentCell = puntos.dataGridView1.Rows[0].Cells[0];
        grid.CurrentCell = grid.Rows[0].Cells[0];
        // The double click in the point table inserts the point of its current row, 1, after the
        // grid's current row 0.
        Raise(puntos, "dataGridView1_CellMouseDoubleClick", null); // 2036: point 1 joins after row 0
        Assert.Equal(5, grid.RowCount);
        Assert.Equal("1", grid.Rows[1].Cells[0].Value);
        grid.Rows[2].Cells[2].Value = "-5"; // left without finishing the edit: leaving the parcel keeps it
        // Leaving for the root node must write the pending -5 into the third vertex's y before the
        // grid is refilled with the set's points.
        Win32.SendMessageW(g->m_arbol.m_hWnd, 0x110B, 9, (int)g->arbol_ParcelasNodoPadre);
        Assert.Equal(0, g->nodoGestorActivo);
        Assert.Equal(-5, parcela->BucleParcela->Siguiente->Siguiente->pVertice->y);
        Assert.Equal(5, grid.RowCount); // the root lists the points of the set
        Win32.DestroyWindow(g->m_hWnd);
    }

    /// <summary>The first matching entry of the manager's map answers alone: its own (empty) OK handler keeps it open.</summary>
    [Fact]
    public void TheManagersOwnOkEntryAnswersItsOkAlone()
    {
        CGestorParcelas* g = Module1.NuevoGestor();
        Mfc.ShowModeless = false;
        Assert.Equal(1, Mfc.Create((CDialog*)g, (char*)100, null));
        Win32.SendMessageW(g->m_hWnd, Win32.WM_COMMAND, 1, 0); // IDOK: EmptyHandler1, not CDialog's OnOK
        Assert.False(Win32.Get(g->m_hWnd).Ended);
        Win32.DestroyWindow(g->m_hWnd);
    }

    /// <summary>
    /// Starts at 99 so that a handler never reached leaves a value neither assertion expects.
    /// </summary>
    static uint lastDivisionCode = 99;
    /// <summary>
    /// Keeps only the wParam of the 2035 message; lParam is ignored.
    /// </summary>
    static int OnDivision(CDivisionParcelas* d, uint wParam, int lParam) { lastDivisionCode = wParam; return 0; }

    /// <summary>CDivisionParcelas hosts TableDividir through its DoDataExchange; the grid's 2035 reaches the dialog's map.</summary>
    [Fact]
    public void DivisionGridSendsItsCodesToThePapaWindow()
    {
        CDivisionParcelas* d = New<CDivisionParcelas>();
        // After construction, the object's first int is overwritten with the class registered
        // here, so the framework calls btr for data exchange and MapaDivision for the message map.
        Mfc.CDialog_Construct((CDialog*)d, 0, null);
        *(int*)d = Mfc.RegisterClass(new MfcClass
        {
            Name = "CDivisionParcelas",
            DoDataExchange = (delegate*<CDivisionParcelas*, CDataExchange*, void>)&Module1.btr,
            GetMessageMap = (delegate*<CDivisionParcelas*, AFX_MSGMAP*>)&MapaDivision,
        });
        Mfc.ShowModeless = false;
        Mfc.Create((CDialog*)d, (char*)100, null);
        // Papa is set by hand to the dialog so that the grid's messages reach d.
        TableDividir tabla = Module1.bur(&d->m_Table);
        tabla.Papa = (CWnd*)d;
        // Entering a cell is expected to send code 0, and finishing an edit code 13.
        Raise(tabla, "dataGridView1_CellEnter", new DataGridViewCellEventArgs(0, 0));
        Assert.Equal(0u, lastDivisionCode);
        Raise(tabla, "dataGridView1_CellEndEdit", new DataGridViewCellEventArgs(0, 0));
        Assert.Equal(13u, lastDivisionCode);
        Win32.DestroyWindow(((CWnd*)d)->m_hWnd);
    }

    /// <summary>
    /// MapaDivision builds this on its first call from btt's map plus one OnMessage entry for 2035,
    /// then returns the same pointer on every later call.
    /// </summary>
    static AFX_MSGMAP* mapaDivision;
    /// <summary>The code has no handler of 2035 for the division dialog: this map adds one to the dialog's own map.</summary>
    static AFX_MSGMAP* MapaDivision(CDivisionParcelas* d) => mapaDivision != null ? mapaDivision
        : (mapaDivision = Mfc.BuildMap(Module1.btt(), Mfc.OnMessage(2035, (delegate*<CDivisionParcelas*, uint, int, int>)&OnDivision)));
}
