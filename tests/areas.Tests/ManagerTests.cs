using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using areas;
using Xunit;

/// <summary>The manager's grids as a user types and clicks in them, the decimals chosen, the dialogs' commands.</summary>
public unsafe class ManagerTests
{
    static Action prueba;
    static Exception fallo;
    static void Prueba() { try { prueba(); } catch (Exception ex) { fallo = ex; } }

    /// <summary>
    /// Runs the host: two parcels drawn and imported (0001: points 0001-0004, 0002: 0005-0008), the commands given,
    /// then test as a command; modal dialogs go to modal (OK by default).
    /// </summary>
    static void Run(string commands, Action test, Action<IntPtr> modal = null)
    {
        prueba = test; fallo = null;
        Cad.Drawing.Clear();
        Cad.acedRegCmds.addCommand("TEST", "PRUEBA", "PRUEBA", 0, &Prueba);
        Mfc.ModalRunner = modal ?? Ok;
        Mfc.ShowModeless = false;
        try
        {
            Host.Run(new[] { typeof(Module1).Assembly.Location }, new StringReader("LAYER PARCELAS\nPLINE PARCELAS 0,0 10,0 10,10 0,10\n" +
                "PLINE PARCELAS 10,0 20,0 20,10 10,10\nIMPORTARPOLILINEAS\n" + commands + "\nPRUEBA\n"), TextWriter.Null);
        }
        finally { Mfc.ModalRunner = null; Cad.acedRegCmds.removeGroup("TEST"); }
        if (fallo != null) ExceptionDispatchInfo.Capture(fallo).Throw();
    }

    static void Ok(IntPtr d) => StartTests.Click(d, 1);
    static CGestorParcelas* G => Module1.gestorParcelas;
    static TableGestor Gestor => Module1.GetTableGestor(&G->tableGestorParcelas);
    static DataGridView Puntos => ((TablePuntos)Mfc.GetControl((CWnd*)&G->tablePuntosMapaGestorParcelas)).dataGridView1;
    static void Seleccionar(PARCELA* p) => Win32.SendMessageW(G->m_arbol.m_hWnd, 0x110B /* TVM_SELECTITEM */, 9, p->hItemArbol);

    /// <summary>Types text into a cell of TableGestor as a user does (its edit box, then the edit ended).</summary>
    static void Teclear(int fila, int columna, string texto, Action mientras = null)
    {
        DataGridView grid = Gestor.dataGridView1;
        grid.CurrentCell = grid.Rows[fila].Cells[columna];
        grid.BeginEdit(false);
        grid.EditingControl.Text = texto.Substring(0, 1);
        mientras?.Invoke();
        grid.EditingControl.Text = texto;
        grid.EndEdit();
    }

    /// <summary>Mono raises the grid's MouseLeave when the edit box appears under the pointer: the typing stays whole.</summary>
    [Fact]
    public void TypingWithThePointerOnTheCellLandsWhole()
    {
        Run("GESTORPARCELAS", () =>
        {
            PARCELA* parcela = G->dxfParcelario.primeraParcela;
            Seleccionar(parcela);
            DataGridView grid = Gestor.dataGridView1;
            Rectangle celda = grid.GetCellDisplayRectangle(1, 2, false);
            Cursor.Position = grid.PointToScreen(new Point(celda.X + celda.Width / 2, celda.Y + celda.Height / 2));
            Teclear(2, 1, "27", () => StartTests.Raise(Gestor, "dataGridView1_MouseLeave", EventArgs.Empty));
            Assert.Equal(27, parcela->BucleParcela->Siguiente->Siguiente->pVertice->x);
        });
    }

    /// <summary>A click on a row header of TableGestor makes that row current and shows its point in TablePuntos.</summary>
    [Fact]
    public void RowHeaderClickShowsItsPoint()
    {
        Run("GESTORPARCELAS", () =>
        {
            Seleccionar(G->dxfParcelario.primeraParcela->nextParcela);
            DataGridView grid = Gestor.dataGridView1;
            Rectangle cabecera = grid.GetCellDisplayRectangle(-1, 2, false);
            StartTests.Raise(Gestor, "dataGridView1_MouseClick", new MouseEventArgs(MouseButtons.Left, 1, cabecera.X + cabecera.Width / 2, cabecera.Y + cabecera.Height / 2, 0));
            Assert.Equal(2, grid.CurrentCell.RowIndex);
            Assert.Equal("0007", Puntos.Rows[Puntos.CurrentCell.RowIndex].Cells[0].Value);
        });
    }

    /// <summary>An edit in TableGestor shows in TablePuntos at once.</summary>
    [Fact]
    public void BothGridsAgreeAfterAnEdit()
    {
        Run("GESTORPARCELAS", () =>
        {
            Seleccionar(G->dxfParcelario.primeraParcela->nextParcela);
            Teclear(2, 2, "25");
            Assert.Equal("0007", Puntos.Rows[6].Cells[0].Value);
            Assert.Equal(25, double.Parse((string)Puntos.Rows[6].Cells[2].Value, System.Globalization.CultureInfo.InvariantCulture));
        });
    }

    /// <summary>The decimal counts chosen in OPCIONESPROGRAMA: X and Y with the first, Z with the second.</summary>
    [Fact]
    public void TheGridsShowTheDecimalsChosen()
    {
        Run("OPCIONESPROGRAMA\nGESTORPARCELAS", () =>
        {
            Assert.Equal(new object[] { "0002", "10.00", "0.00", "0.0" }, Puntos.Rows[1].Cells.Cast<DataGridViewCell>().Take(4).Select(c => c.Value));
        }, d =>
        {
            var w = (CWnd*)d;
            fixed (char* t = "2") Win32.SetWindowTextW(Win32.GetDlgItem(w->m_hWnd, 10042), t);
            fixed (char* t = "1") Win32.SetWindowTextW(Win32.GetDlgItem(w->m_hWnd, 10046), t);
            Ok(d);
        });
    }

    /// <summary>Each dialog that no code of the part opens is a command: it opens its dialog, and OK ends it with 1.</summary>
    [Fact]
    public void EachOtherDialogOpensFromItsCommand()
    {
        var vistos = new System.Collections.Generic.List<string>();
        Run(string.Join("\nPRUEBA\n", ("ACERCADE ACERCADECALRIVIA ACERCADECALVINO CONFIG_CAPAS_ACOTAR CONFIGURACION1 DATOS_GENER PANTALLA_CONFIG_CAPAS " +
            "PANTALLA_CONFIG_CAPAS_FICHAS DIBUJARPPUNTOSCOORDENADAS DIBUJARPPUNTOSPARCELAS NOMBRECAMPO PANTALLA_REF_MANZANA PANTALLANUEVOPUNTO " +
            "SELECCIONARCAPA").Split(' ')), () => vistos.Add(Module1.ultimoResultado.ToString()), d => { vistos.Add(Mfc.ClassOf((void*)d).Name); Ok(d); });
        Assert.Equal("CImportarPolilineasDlg CAcercaDe 1 CAcercaDeCalrivia 1 CAcercaDeCalvino 1 CConfig_Capas_Acotar 1 CConfiguracion1Dlg 1 " +
            "CDATOS_GENER 1 CPantalla_Config_Capas 1 CPantalla_Config_Capas_Fichas 1 CDibujarPPuntosCoordenadas 1 CDibujarPPuntosParcelas 1 " +
            "CNombreCampoDlg 1 CPantalla_Ref_ManzanaDlg 1 CPantallaNuevoPuntoDlg 1 CSeleccionarCapa 1", string.Join(" ", vistos));
    }
}
