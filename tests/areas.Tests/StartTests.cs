/*
 * Runs the areas module inside Host.Run on scripts that draw polylines, import them and open each
 * command's dialog. Modal dialogs go to a callback that sets controls and clicks a button. Host_
 * clears the drawing and turns off modeless display before each run, and clears the runner
 * afterwards. One test registers an extra command, Comprobar, which runs after the part's own
 * commands and stores the manager's state in static fields that the test checks once the host
 * returns. The last tests call ImportarPolilineas directly on a drawing built in code.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using areas;
using Xunit;

/// <summary>areas in the CAD host stand-in: its commands, the import and the dialogs they open.</summary>
public unsafe class StartTests
{
    static readonly string Areas = typeof(Module1).Assembly.Location;

    /// <summary>Runs the host on a script; dialogs opened modally go to runner (the dialog's pointer) instead of the screen.</summary>
    static string Host_(string script, Action<IntPtr> runner = null)
    {
        // Clearing first means only the script's PLINE commands fill the drawing.
        Cad.Drawing.Clear();
        var output = new StringWriter();
        Mfc.ModalRunner = runner;
        Mfc.ShowModeless = false;
        try { Host.Run(new[] { Areas }, new StringReader(script), output); }
        finally { Mfc.ModalRunner = null; }
        return output.ToString();
    }

    static int Dlg(IntPtr d) => ((CWnd*)d)->hWnd;
    internal static void Click(IntPtr d, uint id) => Win32.SendMessageW(Dlg(d), Win32.WM_COMMAND, id, IntPtr.Zero);
    /// <summary>
    /// Sets a button's check state to 1 without sending a click.
    /// </summary>
    static void Check(IntPtr d, int id) => Win32.CheckDlgButton((HWND__*)Dlg(d), id, 1);
    internal static void Raise(object control, string handler, EventArgs args) =>
        control.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { null, args });

    /// <summary>
    /// Comprobar fills these during the host run and the test reads them afterwards; they are
    /// static because the command is a plain function pointer that carries no state.
    /// </summary>
    static double areaAntes, areaDespues;
    static int filasVertices, filasPuntos, nodos, conservaFoco;
    static string referencia;

    /// <summary>A test command run by the host after the part's: selects the imported parcel and edits a vertex.</summary>
    static void Comprobar()
    {
        CGestorParcelas* g = Module1.gestorParcelas;
        PARCELA* parcela = g->dxfParcelario.primeraParcela;
        // The tree's item count is taken before any selection is made.
        nodos = Win32.Get(g->m_arbol.m_hWnd).Tree.Count;
        conservaFoco = Win32.SendMessageW(g->hWnd, 0x7101 /* WM_ACAD_KEEPFOCUS */, 0, IntPtr.Zero);
        // The imported parcel's reference is expected to be 0001, since it is the first parcel.
        referencia = new string(parcela->datosparcela.refcatParcela);
        // Selecting the parcel loads its vertices, so the row counts are read after this step.
        Win32.SendMessageW(g->m_arbol.m_hWnd, 0x110B /* TVM_SELECTITEM */, 9, parcela->hItemArbol);
        TableGestor gestor = Module1.GetTableGestor(&g->tableGestorParcelas);
        filasVertices = gestor.dataGridView1.RowCount;
        filasPuntos = ((TablePuntos)Mfc.GetControl((CWnd*)&g->tablePuntosMapaGestorParcelas)).dataGridView1.RowCount;
        // Before the edit, the 10 by 10 square gives 100.
        areaAntes = Module1.CalcularArea(&g->dxfParcelario, parcela);
        // Row 2 is the third vertex (10, 10), and column 1 is x; moving it to x = 20 gives a
        // trapezoid with parallel sides 10 and 20 over a height of 10, area 150.
        gestor.dataGridView1.CurrentCell = gestor.dataGridView1.Rows[2].Cells[1];
        gestor.dataGridView1.Rows[2].Cells[1].Value = "20";
        Raise(gestor, "dataGridView1_CellEndEdit", new DataGridViewCellEventArgs(1, 2)); // 2034 / 13 to its Papa
        areaDespues = Module1.CalcularArea(&g->dxfParcelario, parcela);
    }

    [Fact]
    public void HostLoadsAreasAndTheManagerEditsAnImportedPolyline()
    {
        // Group TEST is registered before the run so that the host can find COMPROBAR in the
        // script, and it is removed once the run is over.
        Cad.acedRegCmds.addCommand("TEST", "COMPROBAR", "COMPROBAR", 0, &Comprobar);
        // The script draws a square whose last vertex repeats the first on PARCELAS and a polyline
        // on another layer, then imports, opens the manager, runs the check and ends with an
        // unknown command; every dialog is accepted with IDOK.
        string output = Host_("LAYER PARCELAS\nPLINE PARCELAS 0,0 10,0 10,10 0,10 0,0\nPLINE OTRA 0,0 5,0 5,5\nIMPORTARPOLILINEAS\n" +
            "GESTORPARCELAS\nCOMPROBAR\nNOEXISTE\n", d => Click(d, 1));
        Cad.acedRegCmds.removeGroup("TEST");
        Assert.Contains("GESTORPARCELAS", output);
        Assert.Contains("Unknown command \"NOEXISTE\".", output);
        // After the run, GESTORPARCELAS is no longer registered.
        Assert.Null(Cad.acedRegCmds.lookupCmd("GESTORPARCELAS"));
        Assert.Equal(2, nodos); // the root and the parcel
        Assert.Equal(0, conservaFoco); // the keep-focus answer: nothing in the part sets ConservarFocus
        Assert.Equal("0001", referencia);
        // Four vertex rows, because the repeated closing vertex was dropped on import.
        Assert.Equal(4, filasVertices);
        Assert.Equal(4, filasPuntos);
        Assert.Equal(100, areaAntes, 9);
        Assert.Equal(150, areaDespues, 9);
    }

    [Fact]
    public void DivisionOpensWithItsDefaults()
    {
        // The starting values show in the assertions if the runner never ran.
        int papa = 0, selected = -1, items = 0;
        Host_("PLINE PARCELAS 0,0 10,0 10,10\nDIVISIONPARCELAS\n", d =>
        {
            var dlg = (CDivisionParcelas*)d;
            papa = (int)Module1.bur(&dlg->m_Table).Papa;
            items = Win32.Get(dlg->m_EditInfra.m_hWnd).Items.Count;
            selected = Win32.Get(dlg->m_EditInfra.m_hWnd).CurSel;
            Click(d, 1);
        });
        Assert.NotEqual(0, papa);
        Assert.Equal(2, items); // layers 0 and PARCELAS, the current one (0) selected
        Assert.Equal(0, selected);
        Assert.Equal(1, Module1.ultimoResultado);
    }

    /// <summary>Each other command's dialog: the user's choices, the OK path, the values in the record, the exit code.</summary>
    [Theory]
    [InlineData("DIBUJAR", 1u, 1, "1 1 1 0")]
    [InlineData("DIBUJARFICHAS", 10190u, 3000, "1 1 1")]
    [InlineData("CALCULOREF_PARCELAS", 10192u, 1000, "1 1 1")]
    [InlineData("DIBUJARPTOSCOTAS", 10191u, 1000, "1 1")]
    [InlineData("EXPORTARCOORD", 1u, 1, "1")]
    [InlineData("OPCIONESPROGRAMA", 1u, 1, "3 5")]
    public void EachCommandRunsItsOkPath(string command, uint ok, int code, string values)
    {
        // ok is the id clicked to accept, code is the expected ultimoResultado, and values are the
        // record fields joined by spaces; three commands accept through their own buttons and
        // record 3000 or 1000.
        string got = null;
        Host_("LAYER PARCELAS\nPLINE PARCELAS 0,0 10,0 10,10\nIMPORTARPOLILINEAS\n" + command + "\n", d =>
        {
            var w = (CWnd*)d;
            // The import dialog opens first in every script and is simply accepted.
            if (Mfc.ClassOf(w).Name == "CImportarPolilineasDlg") { Click(d, 1); return; }
            // Every command dialog gets the same four checks, combo index 1 and the texts 3 and 5;
            // each case below reads only the fields its own dialog has.
            foreach (int id in new[] { 10069, 10073, 10142, 10067 }) Check(d, id);
            Win32.SendMessageW(Win32.GetDlgItem(w->m_hWnd, 10117), 0x014E /* CB_SETCURSEL */, 1, 0);
            fixed (char* t = "3") Win32.SetWindowTextW(Win32.GetDlgItem(w->m_hWnd, 10042), t);
            fixed (char* t = "5") Win32.SetWindowTextW(Win32.GetDlgItem(w->m_hWnd, 10046), t);
            // Fields are read after the accept click, since the OK path is what copies the
            // controls into the record.
            Click(d, ok);
            switch (command)
            {
                case "DIBUJAR": var a = (CDibujarDlg*)d; got = $"{a->icapa} {a->icapa2} {a->dibujarPuntos} {a->dibujarTextos}"; break;
                case "DIBUJARFICHAS": var f = (CDibujarFichasDlg*)d; got = $"{f->icapa} {f->icapa2} {f->dibujarPuntos}"; break;
                case "CALCULOREF_PARCELAS": var c = (CPant_CalculoRef_ParcelasDlg*)d; got = $"{c->icapa} {c->tipoCalculo} {c->tipoNumeracion}"; break;
                case "DIBUJARPTOSCOTAS": var p = (CDibujarPtosCotasDlg*)d; got = $"{p->icapa} {p->dibujarCotas}"; break;
                // For EXPORTARCOORD only the combo's item count is checked.
                case "EXPORTARCOORD": got = Win32.Get(((CExportarCoordDlg*)d)->m_Combo.m_hWnd).Items.Count.ToString(); break;
                case "OPCIONESPROGRAMA": var o = (COpcionesProgramaDlg*)d; got = $"{o->m_NumDec} {o->m_NumDec2}"; break;
            }
        });
        Assert.Equal(values, got);
        Assert.Equal(code, Module1.ultimoResultado);
    }

    /// <summary>Only closed polylines of the layer are read; a closing vertex that repeats the first is dropped.</summary>
    [Fact]
    public void ImportReadsTheClosedPolylinesOfTheLayer()
    {
        // Layer A holds a closed triangle whose last vertex repeats the first and an open
        // polyline, B is another layer, and a is the same name in lower case.
        Cad.Drawing.Clear();
        Cad.Drawing.AddPolyline("A", true, new[] { (0.0, 0.0), (4.0, 0.0), (4.0, 3.0), (0.0, 0.0) });
        Cad.Drawing.AddPolyline("A", false, new[] { (0.0, 0.0), (1.0, 0.0), (1.0, 1.0) });
        Cad.Drawing.AddPolyline("B", true, new[] { (0.0, 0.0), (1.0, 0.0), (1.0, 1.0) });
        Cad.Drawing.AddPolyline("a", true, new[] { (4.0, 0.0), (8.0, 0.0), (8.0, 3.0) });
        var set = (CParcelario*)Crt.malloc((uint)sizeof(CParcelario));
        // The count of 2 means layer a matches A regardless of case and the open polyline is
        // skipped; with flag 0 the point (4, 0) is stored twice, giving 3 + 3 = 6 points.
        Assert.Equal(2, Module1.ImportarPolilineas(set, "A", 0));
        Assert.Equal(3, Module1.ContarElementos(set, set->primeraParcela->BucleParcela));
        Assert.Equal(6, Module1.ContarElementos(set, set->primerPunto));
        Assert.Equal("0006", new string(set->primerPunto->pSiguiente->pSiguiente->pSiguiente->pSiguiente->pSiguiente->numero));
        Assert.Equal("0002", new string(set->primeraParcela->nextParcela->datosparcela.refcatParcela));
        // The first parcel is the right triangle with legs 4 and 3, area 4 × 3 / 2 = 6.
        Assert.Equal(6, Module1.CalcularArea(set, set->primeraParcela), 9);
    }

    /// <summary>With the flag, a vertex lying on a point of the set takes that point (the parcels share it).</summary>
    [Fact]
    public void ImportWithTheFlagSharesPoints()
    {
        Cad.Drawing.Clear();
        Cad.Drawing.AddPolyline("A", true, new[] { (0.0, 0.0), (4.0, 0.0), (4.0, 3.0) });
        Cad.Drawing.AddPolyline("A", true, new[] { (4.0, 0.0), (8.0, 0.0), (4.0, 3.0) });
        var set = (CParcelario*)Crt.malloc((uint)sizeof(CParcelario));
        Module1.ImportarPolilineas(set, "A", 1);
        // The corners (4, 0) and (4, 3) are reused, so 3 + 1 = 4 points, and the second parcel's
        // first vertex is found in the first parcel.
        Assert.Equal(4, Module1.ContarElementos(set, set->primerPunto));
        Assert.True(Module1.BuscarVertice(set, set->primeraParcela->nextParcela->BucleParcela->pVertice, set->primeraParcela) != null);
    }
}
