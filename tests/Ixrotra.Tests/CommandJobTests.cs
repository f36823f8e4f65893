using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

/// <summary>Ixrotra's jobs typed at the host: each dialog's own OnInitDialog, message map and handlers do the work.</summary>
public unsafe class CommandJobTests
{
    /// <summary>Runs one command at the host (StartTests.Host_); its modal dialog goes to runner; the dialog's end code is returned.</summary>
    static int Run(string command, Action<IntPtr> runner)
    {
        StartTests.Host_(command + "\n", runner);
        return Module1.ultimoResultado;
    }

    [Fact]
    public void TablaDePeraltesMenuAddsRowsAndDeletingRebuildsItsList()
    {
        int filas = -1, nodos = -1;
        double radio = 0;
        Assert.Equal(1, Run("TABLADEPERALTES", d =>
        {
            var tabla = (Ixrotra.TableSeccionTipo4)Mfc.GetControl((CWnd*)((byte*)d + 116));
            tabla.ContextMenuStrip.Items[0].PerformClick(); // 2057 / 3 to the dialog (Papa): a row at the end
            tabla.ContextMenuStrip.Items[0].PerformClick();
            tabla.dataGridView1.Rows[1].Cells[0].Value = "250";
            tabla.dataGridView1.ClearSelection();
            tabla.dataGridView1.Rows[0].Selected = true;
            tabla.ContextMenuStrip.Items[2].PerformClick(); // 2057 / 1: the list from the rows, less the selected one
            filas = tabla.dataGridView1.Rows.Count;
            nodos = Module1.jbl((CTablaPeraltes*)((byte*)d + 464));
            radio = *(double*)(*(int*)((byte*)d + 468) + 8);
            StartTests.Click(d, 1);
        }));
        Assert.Equal((1, 1, 250.0), (filas, nodos, radio));
    }

    [Fact]
    public void EditarTramosMenuAddsAndInsertsSegmentRows()
    {
        int filas = -1, actual = -1;
        Run("EDITARTRAMOS", d =>
        {
            var tabla = (Ixrotra.TableSeccionTipo2)Mfc.GetControl((CWnd*)((byte*)d + 116));
            tabla.ContextMenuStrip.Items[0].PerformClick(); // 2055 / 3: add
            tabla.ContextMenuStrip.Items[0].PerformClick();
            tabla.dataGridView1.CurrentCell = tabla.dataGridView1.Rows[1].Cells[0];
            tabla.ContextMenuStrip.Items[1].PerformClick(); // 2055 / 2: insert above the current row
            filas = tabla.dataGridView1.Rows.Count;
            actual = tabla.dataGridView1.CurrentCell.RowIndex;
            StartTests.Click(d, 2);
        });
        Assert.Equal((3, 1), (filas, actual));
    }

    [Fact]
    public void CodigosOkWantsABlockAndVerVolumenTakesItsModeFromTheCombo()
    {
        int abierto = 0, modo = -1;
        Assert.Equal(2, Run("CODIGOS", d =>
        {
            StartTests.Click(d, 1); // OK: ElegirBloque(3) with no block chosen in 9139 keeps the dialog
            abierto = Win32.Get(((CWnd*)d)->hWnd).Ended ? 0 : 1;
            StartTests.Click(d, 2);
        }));
        Run("VERVOLUMEN", d =>
        {
            StartTests.Click(d, (Mfc.CBN_SELCHANGE << 16) | 9540); // Actualizar(1, 0)
            modo = *(int*)((byte*)d + 200);
            StartTests.Click(d, 2);
        });
        Assert.Equal((1, 1), (abierto, modo));
    }

    [Fact]
    public void EditorMovesToTheNextAndFoundRowsMarksTheFoundPointAndSortsTwice()
    {
        string filas = null, orden = null;
        Run("EDITOR", d =>
        {
            var dlg = (CEditorDlg*)d;
            var g = Module1.ltd(&dlg->editor).dataGridView3;
            int h = ((CWnd*)d)->hWnd;
            Assert.NotEqual(IntPtr.Zero, Module1.ltd(&dlg->editor).Handle); // the grid's window, as on screen
            var teclado = typeof(Ixrotra.TableEditor1).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(object), typeof(KeyEventArgs) }, null);
            Func<Keys, int> tecla = k => // a key on the grid at row 1 (its OnKeyDown: 2050 with the key's code); the row the cursor ends on
            {
                g.CurrentCell = g.Rows[0].Cells[0];
                teclado.Invoke(Module1.ltd(&dlg->editor), new object[] { g, new KeyEventArgs(k) });
                Application.DoEvents();
                return g.CurrentCell.RowIndex;
            };
            foreach (var (estacion, x, y) in new[] { ("E2", "100", "200"), ("E1", "50", "300"), ("E3", "-20", "100") })
            {
                Win32.SendMessageW(h, 2050, 1, IntPtr.Zero); // Ctrl +: a point at the end
                var fila = g.Rows[g.RowCount - 1];
                fila.Cells[1].Value = estacion; fila.Cells[2].Value = x; fila.Cells[3].Value = y;
            }
            fixed (char* texto = "E1") Win32.SendMessageW(Win32.GetDlgItem((HWND__*)h, 9042), Win32.WM_SETTEXT, 0, texto);
            filas = $"{tecla(Keys.F3)} {tecla(Keys.Control | Keys.F)} {tecla(Keys.Control | Keys.H)} {(Module1.PuntoEnFila(&dlg->PuntosProp, 1)->estabonito ? 1 : 0)}";
            var cabecera = typeof(Ixrotra.TableEditor1).GetMethod("dataGridView3_ColumnHeaderMouseClick",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            foreach (int columna in new[] { 2, 3 }) // X, then Y
                cabecera.Invoke(Module1.ltd(&dlg->editor), new object[] { g, new DataGridViewCellMouseEventArgs(columna, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
            orden = "";
            for (int i = 0; i < 3; i++) orden += new string((sbyte*)Module1.PuntoEnFila(&dlg->PuntosProp, i) + 87);
            StartTests.Click(d, 2);
        });
        Assert.Equal(("1 1 1 1", "E3E2E1"), (filas, orden));
    }

    /// <summary>
    /// Types text into a cell as a user does with the pointer left on it: Mono raises the grid's MouseLeave (handler) when
    /// the edit box appears after the first key.
    /// </summary>
    internal static void TypeWithThePointerOnTheCell(Control tabla, DataGridView g, string handler, int fila, int columna, string texto)
    {
        tabla.FindForm().Show(); // the dialog's Form as on screen
        Application.DoEvents();
        g.CurrentCell = g.Rows[fila].Cells[columna];
        Rectangle celda = g.GetCellDisplayRectangle(columna, fila, false);
        Cursor.Position = g.PointToScreen(new Point(celda.X + celda.Width / 2, celda.Y + celda.Height / 2));
        g.BeginEdit(false);
        g.EditingControl.Text = texto.Substring(0, 1);
        MouseLeave(tabla, g, handler);
        g.EditingControl.Text = texto;
        g.EndEdit();
    }

    /// <summary>The grid's MouseLeave handler, as the grid raises it.</summary>
    static void MouseLeave(Control tabla, DataGridView g, string handler) =>
        tabla.GetType().GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(object), typeof(EventArgs) }, null).Invoke(tabla, new object[] { g, EventArgs.Empty });

    [Fact]
    public void EditorTypingWithThePointerOnTheCellLandsWholeAndLeavingTheGridEndsTheEdit()
    {
        double x = 0, y = 0;
        int columna = -1;
        Run("EDITOR", d =>
        {
            var dlg = (CEditorDlg*)d;
            var tabla = Module1.ltd(&dlg->editor);
            var g = tabla.dataGridView3;
            Win32.SendMessageW(((CWnd*)d)->hWnd, 2050, 1, IntPtr.Zero); // Ctrl +: a point at the end
            TypeWithThePointerOnTheCell(tabla, g, "OnMouseLeave", 0, 2, "123");
            x = *(double*)Module1.PuntoEnFila(&dlg->PuntosProp, 0);
            g.CurrentCell = g.Rows[0].Cells[3]; // Y typed, then the pointer leaves the grid: the edit ends there
            g.BeginEdit(false);
            g.EditingControl.Text = "45";
            Cursor.Position = g.PointToScreen(new Point(-20, -20));
            MouseLeave(tabla, g, "OnMouseLeave");
            (columna, y) = (g.CurrentCell.ColumnIndex, ((double*)Module1.PuntoEnFila(&dlg->PuntosProp, 0))[1]);
            StartTests.Click(d, 2);
        });
        Assert.Equal((123.0, 45.0, 0), (x, y, columna));
    }

    /// <summary>The superelevation and segment grids (TableSeccionTipo4, 3, 2): a row added from the menu takes a value whole.</summary>
    [Theory]
    [InlineData("TABLADEPERALTES")]
    [InlineData("EDITARPERALTES")]
    [InlineData("EDITARTRAMOS")]
    public void SectionGridTypingWithThePointerOnTheCellLandsWhole(string command)
    {
        object valor = null;
        Run(command, d =>
        {
            var tabla = (Control)Mfc.GetControl((CWnd*)((byte*)d + 116));
            var g = (DataGridView)tabla.GetType().GetField("dataGridView1").GetValue(tabla);
            tabla.ContextMenuStrip.Items[0].PerformClick(); // "Añadir fila"
            TypeWithThePointerOnTheCell(tabla, g, "dataGridView1_MouseLeave", 0, 0, "250");
            valor = g.Rows[0].Cells[0].Value;
            StartTests.Click(d, 2);
        });
        Assert.Equal("250", valor);
    }

    [Fact]
    public void ImprimirTransporteTierrasMovesTheViewerThroughItsPages()
    {
        string paginas = "";
        Run("IMPRIMIRTRANSPORTETIERRAS", d =>
        {
            var visor = (CWnd*)((byte*)d + 116);
            Mfc.SetProperty(visor, 102, 3, 3); // the viewer's listing has 3 pages
            foreach (uint boton in new uint[] { 15139, 15138, 15137, 15136, 15138 }) // last, next, previous, first, next
            {
                StartTests.Click(d, boton);
                paginas += $"{*(int*)((byte*)d + 468)}{Mfc.GetProperty(visor, 101)} ";
            }
            StartTests.Click(d, 2);
        });
        Assert.Equal("33 33 22 11 22 ", paginas);
    }

    [Fact]
    public void CalculoSeccionTipoShowsItsSectionInTheTreeAndCutsTheSegmentSelected()
    {
        var d = Module1.NewCalculoSeccionTipoDlg(null);
        byte* a = (byte*)d;
        // the section the dialog edits (no opener of the part hands it one): an interval in list 1 holding a segment
        var intervalo = Module1.izt((int)(a + 200), (_INTERVALO**)(a + 1356), null, 10.0);
        sbyte* nombre = (sbyte*)Crt.calloc(1, 8);
        nombre[0] = (sbyte)'C';
        var tramo = Module1.izr((int)(a + 200), (_TRAMOS**)(a + 1696), null, 0, nombre, 0, 0, false, false, 0.0);
        Module1.jmj(d, intervalo, tramo, 0);
        string antes = null, despues = null;
        Mfc.ModalRunner = p =>
        {
            int arbol = *(int*)(a + 3832);
            Func<uint, int, int> item = (codigo, h) => Win32.SendMessageW(arbol, 0x110A, codigo, h); // TVM_GETNEXTITEM
            int segmento = item(4, item(4, item(4, item(0, 0)))); // root, list 1, the interval, its segment
            antes = $"{Win32.SendMessageW(arbol, 0x1105, 0, 0)} {segmento != 0}"; // TVM_GETCOUNT
            Win32.SendMessageW(arbol, 0x110B, 9, segmento); // the user selects it: TVN_SELCHANGED, jla, jmb
            StartTests.Click(p, 9633); // cut: to the clipboard, then jme
            despues = $"{Win32.SendMessageW(arbol, 0x1105, 0, 0)} {*(int*)(a + 2924)} {*(int*)((byte*)intervalo + 8)} {*(int*)(a + 1696)} {a[2816]} {*(int*)(a + 3400 + 12) != 0}";
            StartTests.Click(p, 2);
        };
        try { Assert.Equal(2, Mfc.DoModal((CDialog*)d)); }
        finally { Mfc.ModalRunner = null; }
        Assert.Equal(("7 True", "6 3 0 0 1 True"), (antes, despues));
    }
}
