using System;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.VisualC.MFC;
using Ixrotra;
using Transversales;

// The part's own functions that Module1.6 to Module1.10 and Ixrotra/Module1.cs call and that no file holds: the point
// editor's commands (CEditorDlg, dispatched by lso), the profile editor's grid and view (CLongitudinalDlg), the profile
// file (obe / obf), and the dialogs' constructors and message maps.
internal unsafe partial class Module1
{
    /// <summary>The language of the texts: 0 Spanish, otherwise English (menu items 10070 / 10071).</summary>
    internal static int QueIdioma;
    /// <summary>Whether the long names are shown (menu item 9577).</summary>
    internal static bool VerNombreLargo;

    // ---------------------------------------------------------------- point editor (CEditorDlg)

    /// <summary>The node at a row of a point list (rows count from 0), or null past the end.</summary>
    static _PUNTOPROP* PuntoEnFila(CPuntoProp* lista, int fila)
    {
        _PUNTOPROP* p = (_PUNTOPROP*)*((int*)lista + 1);
        for (int i = 0; p != null && i < fila; i++) p = (_PUNTOPROP*)*((int*)p + 74);
        return p;
    }

    /// <summary>Links node before the node at row fila of the list, or at its end when fila is past the end.</summary>
    static void EnlazarPunto(CPuntoProp* lista, _PUNTOPROP* nodo, int fila)
    {
        _PUNTOPROP* siguiente = fila < 0 ? null : PuntoEnFila(lista, fila);
        if (siguiente == null)
        {
            _PUNTOPROP* ultimo = nzz(lista);
            *((int*)nodo + 74) = 0;
            *((int*)nodo + 75) = (int)ultimo;
            if (ultimo == null) *((int*)lista + 1) = (int)nodo; else *((int*)ultimo + 74) = (int)nodo;
            return;
        }
        _PUNTOPROP* anterior = (_PUNTOPROP*)*((int*)siguiente + 75);
        *((int*)nodo + 74) = (int)siguiente;
        *((int*)nodo + 75) = (int)anterior;
        *((int*)siguiente + 75) = (int)nodo;
        if (anterior == null) *((int*)lista + 1) = (int)nodo; else *((int*)anterior + 74) = (int)nodo;
    }

    /// <summary>A new unlinked node: a copy of the coordinates and point of origen, or an empty one.</summary>
    static _PUNTOPROP* CopiaPunto(_PUNTOPROP* origen)
    {
        _PUNTOPROP* nodo = (_PUNTOPROP*)Crt.calloc(1, 304);
        if (origen != null)
        {
            *((double*)nodo) = *((double*)origen);
            *((double*)nodo + 1) = *((double*)origen + 1);
            *((double*)nodo + 2) = *((double*)origen + 2);
            oao((CPunto*)((byte*)nodo + 24), (CPunto*)((byte*)origen + 24));
        }
        return nodo;
    }

    /// <summary>The selected rows of the editor's grid, in ascending order.</summary>
    static int[] FilasSeleccionadas(TableEditor1 tabla)
    {
        int n = tabla.dataGridView3.Rows.GetRowCount(DataGridViewElementStates.Selected);
        int[] filas = new int[n];
        for (int i = 0; i < n; i++) filas[i] = tabla.dataGridView3.SelectedRows[i].Index;
        Array.Sort(filas);
        return filas;
    }

    static int FilaActual(TableEditor1 tabla) => tabla.dataGridView3.CurrentCell != null ? tabla.dataGridView3.CurrentCell.RowIndex : 0;

    /// <summary>
    /// Rebuilds the grid from the point list and puts the cursor on row fila (clamped to the list; -1 for the first).
    /// </summary>
    internal static void lpb(CEditorDlg* dlg, int fila)
    {
        TableEditor1 tabla = ltd(&dlg->editor);
        int total = nzx(&dlg->PuntosProp);
        tabla.pp = &dlg->PuntosProp;
        tabla.modificado = &dlg->modificado;
        tabla.InicializaDatos(total);
        tabla.Actual = (_PUNTOPROP*)*((int*)&dlg->PuntosProp + 1);
        tabla.Numero = 0;
        if (total > 0)
        {
            if (fila < 0) fila = 0;
            if (fila >= total) fila = total - 1;
            tabla.dataGridView3.CurrentCell = tabla.dataGridView3.Rows[fila].Cells[0];
        }
        tabla.UpdateDisplayedRows();
    }

    /// <summary>Moves the cursor to row fila and gives the grid the focus.</summary>
    internal static void lqh(CEditorDlg* dlg, int fila)
    {
        TableEditor1 tabla = ltd(&dlg->editor);
        if (fila >= 0 && fila < tabla.dataGridView3.RowCount)
            tabla.dataGridView3.CurrentCell = tabla.dataGridView3.Rows[fila].Cells[0];
        paf((CWnd*)&dlg->editor);
    }

    /// <summary>Command 0 (Insert): an empty point above the current row.</summary>
    internal static void loy(CEditorDlg* dlg)
    {
        TableEditor1 tabla = ltd(&dlg->editor);
        int fila = FilaActual(tabla);
        EnlazarPunto(&dlg->PuntosProp, CopiaPunto(null), fila);
        dlg->modificado = true;
        lpb(dlg, fila);
    }

    /// <summary>Command 1 (Ctrl +): an empty point at the end of the list.</summary>
    internal static void loz(CEditorDlg* dlg)
    {
        EnlazarPunto(&dlg->PuntosProp, CopiaPunto(null), -1);
        dlg->modificado = true;
        lpb(dlg, nzx(&dlg->PuntosProp) - 1);
    }

    /// <summary>Command 2 (Delete): removes the points of the selected rows.</summary>
    internal static void lpa(CEditorDlg* dlg)
    {
        TableEditor1 tabla = ltd(&dlg->editor);
        if (nzx(&dlg->PuntosProp) == 0) return;
        int fila = FilaActual(tabla);
        int[] filas = FilasSeleccionadas(tabla);
        if (filas.Length == 0) return;
        // The nodes are found first, so removing one does not move the rows of the others.
        int* nodos = stackalloc int[filas.Length];
        for (int i = 0; i < filas.Length; i++) nodos[i] = (int)PuntoEnFila(&dlg->PuntosProp, filas[i]);
        for (int i = 0; i < filas.Length; i++)
            if (nodos[i] != 0) oab(&dlg->PuntosProp, (_PUNTOPROP*)nodos[i]);
        dlg->modificado = true;
        lpb(dlg, fila);
    }

    /// <summary>Command 7 (Ctrl C): the points of the selected rows replace the editor's clipboard list.</summary>
    internal static void lpc(CEditorDlg* dlg)
    {
        TableEditor1 tabla = ltd(&dlg->editor);
        int[] filas = FilasSeleccionadas(tabla);
        if (filas.Length == 0) return;
        nzw(&dlg->Portapapeles);
        foreach (int fila in filas)
        {
            _PUNTOPROP* p = PuntoEnFila(&dlg->PuntosProp, fila);
            if (p != null) EnlazarPunto(&dlg->Portapapeles, CopiaPunto(p), -1);
        }
    }

    /// <summary>Pastes copies of the clipboard's points before row fila (at the end when fila is -1).</summary>
    static void PegarEn(CEditorDlg* dlg, int fila)
    {
        int n = 0;
        for (_PUNTOPROP* p = (_PUNTOPROP*)*((int*)&dlg->Portapapeles + 1); p != null; p = (_PUNTOPROP*)*((int*)p + 74), n++)
            EnlazarPunto(&dlg->PuntosProp, CopiaPunto(p), fila < 0 ? -1 : fila + n);
        if (n == 0) return;
        dlg->modificado = true;
        lpb(dlg, fila < 0 ? nzx(&dlg->PuntosProp) - 1 : fila);
    }

    /// <summary>Command 4 (Ctrl V): the clipboard's points above the current row.</summary>
    internal static void lpe(CEditorDlg* dlg)
    {
        PegarEn(dlg, nzx(&dlg->PuntosProp) == 0 ? -1 : FilaActual(ltd(&dlg->editor)));
    }

    /// <summary>Command 6 (Shift End): the clipboard's points at the end of the list.</summary>
    internal static void lpf(CEditorDlg* dlg)
    {
        PegarEn(dlg, -1);
    }

    /// <summary>Command 8 (Ctrl F): finds the next point, after the current row, whose row shows the text in edit 9042.</summary>
    internal static void lqi(CEditorDlg* dlg)
    {
        TableEditor1 tabla = ltd(&dlg->editor);
        string texto = TextoDe(oul((CWnd*)dlg, 9042));
        int total = tabla.dataGridView3.RowCount;
        if (texto.Length == 0 || total == 0) return;
        int desde = FilaActual(tabla);
        for (int k = 1; k <= total; k++)
        {
            int fila = (desde + k) % total;
            for (int c = 0; c < tabla.dataGridView3.ColumnCount; c++)
                if (Convert.ToString(tabla.dataGridView3.Rows[fila].Cells[c].Value, CultureInfo.InvariantCulture) == texto)
                {
                    lqh(dlg, fila);
                    return;
                }
        }
    }

    /// <summary>Command 9 (Ctrl H): like Ctrl F, then the found point is marked.</summary>
    internal static void lqf(CEditorDlg* dlg)
    {
        TableEditor1 tabla = ltd(&dlg->editor);
        int antes = FilaActual(tabla);
        lqi(dlg);
        if (FilaActual(tabla) != antes) tabla.MarcarQuitarMarcaFilasSeleccionadas(true);
    }

    /// <summary>Command 10 (F11): marks the points of the selected rows.</summary>
    internal static void lsq(CEditorDlg* dlg)
    {
        ltd(&dlg->editor).MarcarQuitarMarcaFilasSeleccionadas(true);
        dlg->modificado = true;
    }

    /// <summary>Command 11 (F12): takes the mark off the points of the selected rows.</summary>
    internal static void lsr(CEditorDlg* dlg)
    {
        ltd(&dlg->editor).MarcarQuitarMarcaFilasSeleccionadas(false);
        dlg->modificado = true;
    }

    /// <summary>Reads combo 9098's choice (lrl) and redraws the grid at the current row.</summary>
    internal static void lrk(CEditorDlg* dlg)
    {
        lrl(dlg);
        lpb(dlg, nzx(&dlg->PuntosProp) == 0 ? -1 : FilaActual(ltd(&dlg->editor)));
    }

    static string TextoDe(CWnd* wnd)
    {
        Window w = wnd == null ? null : Win32.Get(wnd->m_hWnd);
        return w == null ? "" : w.Text;
    }

    /// <summary>CWinFormsControl&lt;TableEditor1&gt;::CreateManagedControl.</summary>
    internal static int lte(qh* control, uint dwStyle, int nID, CWnd* pParentWnd) =>
        Mfc.CreateManagedControl((CWnd*)control, typeof(TableEditor1), dwStyle, nID, pParentWnd);

    /// <summary>CWinFormsControl&lt;TableLongitudinal&gt;::CreateManagedControl.</summary>
    internal static int mdc(ry* control, uint dwStyle, int nID, CWnd* pParentWnd) =>
        Mfc.CreateManagedControl((CWnd*)control, typeof(TableLongitudinal), dwStyle, nID, pParentWnd);

    // ---------------------------------------------------------------- profile editor (CLongitudinalDlg)

    static string Numero(double v) => v.ToString("F3", CultureInfo.InvariantCulture);

    /// <summary>Writes a vertex into grid row fila: chainage, elevation, grade, L, Kv, E and the two flags.</summary>
    internal static void lzf(CLongitudinalDlg* dlg, _PERFILES* perfil, short fila)
    {
        TableLongitudinal tabla = mdb(&dlg->bEditor);
        if (perfil == null || fila < 0 || fila >= tabla.dataGridView1.RowCount) return;
        DataGridViewRow row = tabla.dataGridView1.Rows[fila];
        for (int c = 0; c < 6; c++) row.Cells[c].Value = Numero(*((double*)perfil + 1 + c));
        row.Cells[6].Value = (*((sbyte*)perfil + 56)).ToString(CultureInfo.InvariantCulture);
        row.Cells[7].Value = (*((sbyte*)perfil + 57)).ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>Loads the grid with the shown profile (indexes 0 to 4; the others show no rows).</summary>
    internal static void lzh(CLongitudinalDlg* dlg)
    {
        TableLongitudinal tabla = mdb(&dlg->bEditor);
        if (dlg->clickBoton5 >= 5)
        {
            tabla.dataGridView1.RowCount = 0;
            return;
        }
        _REGISTROPERFIL* registro = dlg->pLongitudinal.registroPerfiles + dlg->clickBoton5;
        tabla.dataGridView1.Rows.Clear();
        if (registro->cantidad > 0) tabla.dataGridView1.Rows.Add(registro->cantidad);
        short fila = 0;
        for (_PERFILES* p = registro->primero; p != null; p = (_PERFILES*)*((int*)p + 15), fila++) lzf(dlg, p, fila);
    }

    /// <summary>Clears grid rows desde..hasta, the new rows of profile perfil, before their vertex is written.</summary>
    internal static void lze(CLongitudinalDlg* dlg, short desde, short hasta, int perfil)
    {
        TableLongitudinal tabla = mdb(&dlg->bEditor);
        for (int fila = desde; fila <= hasta && fila < tabla.dataGridView1.RowCount; fila++)
            foreach (DataGridViewCell celda in tabla.dataGridView1.Rows[fila].Cells) celda.Value = "";
    }

    /// <summary>
    /// The drawing's extents from the shown profile: chainage from 2168 to 2176 and, when alto, elevation from 2184 to
    /// 2192; then the drawing is repainted.
    /// </summary>
    internal static void map(CLongitudinalDlg* dlg, bool alto)
    {
        if (dlg->clickBoton5 < 5) Extension(dlg, dlg->clickBoton5, dlg->clickBoton5, alto);
        InvalidateRect(dlg->oC.m_hWnd, null, 0);
    }

    /// <summary>The same extents over the five profiles, for long profiles (ON_MESSAGE handler).</summary>
    internal static int maq(CLongitudinalDlg* dlg, uint wParam, int lParam)
    {
        Extension(dlg, 0, 4, true);
        InvalidateRect(dlg->oC.m_hWnd, null, 0);
        return 0;
    }

    static void Extension(CLongitudinalDlg* dlg, int desde, int hasta, bool alto)
    {
        bool hay = false;
        for (int k = desde; k <= hasta; k++)
            for (_PERFILES* p = dlg->pLongitudinal.registroPerfiles[k].primero; p != null; p = (_PERFILES*)*((int*)p + 15))
            {
                double x = *((double*)p + 1), z = *((double*)p + 2);
                if (!hay || x < *(double*)((byte*)dlg + 2168)) *(double*)((byte*)dlg + 2168) = x;
                if (!hay || x > *(double*)((byte*)dlg + 2176)) *(double*)((byte*)dlg + 2176) = x;
                if (alto && (!hay || z < *(double*)((byte*)dlg + 2184))) *(double*)((byte*)dlg + 2184) = z;
                if (alto && (!hay || z > *(double*)((byte*)dlg + 2192))) *(double*)((byte*)dlg + 2192) = z;
                hay = true;
            }
    }

    /// <summary>After an edit: the profile counts as modified and the state goes to the undo history.</summary>
    internal static void mac(CLongitudinalDlg* dlg)
    {
        *(sbyte*)((byte*)dlg + 18904) = 1;
        mcu(dlg);
    }

    /// <summary>Rebuilds the view of the shown sheet: grid, visibility boxes, drawing.</summary>
    internal static void lzd(CLongitudinalDlg* dlg)
    {
        lzh(dlg);
        lzj(dlg);
        map(dlg, true);
    }

    /// <summary>A pending update: every vertex of the shown profile is recomputed and the grid reloaded.</summary>
    internal static void lzi(CLongitudinalDlg* dlg)
    {
        for (_PERFILES* p = dlg->pLongitudinal.registroPerfiles[dlg->clickBoton5].primero; p != null; p = (_PERFILES*)*((int*)p + 15))
        {
            obm(&dlg->pLongitudinal, p, 0);
            obn(&dlg->pLongitudinal, p, dlg->casoPerfilSelec);
        }
        lzh(dlg);
        dlg->Actualizar = 0;
        dlg->cargarPerfilAEditor = 0;
        InvalidateRect(dlg->oC.m_hWnd, null, 0);
        mac(dlg);
    }

    /// <summary>The horizontal view (1 to 7) kept at 2200.</summary>
    internal static void mbn(CLongitudinalDlg* dlg, int vista)
    {
        *(int*)((byte*)dlg + 2200) = vista;
        map(dlg, false);
    }

    /// <summary>The vertical view (1 to 7) kept at 2204.</summary>
    internal static void mbt(CLongitudinalDlg* dlg, int vista)
    {
        *(int*)((byte*)dlg + 2204) = vista;
        map(dlg, true);
    }

    // ---------------------------------------------------------------- the profile file

    static readonly string[] CamposPerfil = { "pk", "z", "p", "l", "kv", "e" };

    /// <summary>
    /// Reads the profile file nombre into lon's five profiles (each one emptied first): a line "PERFIL n count", then one
    /// line per vertex with its number, chainage, elevation, grade, L, Kv, E and two flags. 5100, or -5001 when the
    /// file can't be opened or a line is wrong.
    /// </summary>
    internal static short obe(CLongitudinal* lon, sbyte* nombre)
    {
        string ruta = new string(nombre);
        if (!System.IO.File.Exists(ruta)) return -5001;
        string[] lineas = System.IO.File.ReadAllLines(ruta);
        _REGISTROPERFIL* registros = lon->registroPerfiles;
        for (int k = 0; k < 5; k++)
        {
            oaw(lon, &registros[k].primero);
            registros[k].cantidad = 0;
        }
        int perfil = -1;
        _PERFILES* ultimo = null;
        foreach (string linea in lineas)
        {
            string[] c = linea.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (c.Length == 0) continue;
            if (c[0] == "PERFIL" && c.Length == 3)
            {
                perfil = int.Parse(c[1], CultureInfo.InvariantCulture);
                if (perfil < 0 || perfil > 4) return -5001;
                ultimo = null;
                continue;
            }
            if (perfil < 0 || c.Length != 9) return -5001;
            double[] v = new double[6];
            for (int i = 0; i < 6; i++) v[i] = double.Parse(c[1 + i], CultureInfo.InvariantCulture);
            ultimo = obg(lon, &registros[perfil].primero, ultimo, v[0], v[1], int.Parse(c[0], CultureInfo.InvariantCulture), v[2], v[3], v[4], v[5],
                sbyte.Parse(c[7], CultureInfo.InvariantCulture), sbyte.Parse(c[8], CultureInfo.InvariantCulture));
            registros[perfil].cantidad++;
        }
        return 5100;
    }

    /// <summary>Writes lon's five profiles to the file nombre in the form obe reads. 5100, or -5001 when it can't write.</summary>
    internal static short obf(CLongitudinal* lon, sbyte* nombre)
    {
        var texto = new System.Text.StringBuilder();
        _REGISTROPERFIL* registros = lon->registroPerfiles;
        for (int k = 0; k < 5; k++)
        {
            texto.Append("PERFIL ").Append(k).Append(' ').Append(registros[k].cantidad).Append('\n');
            for (_PERFILES* p = registros[k].primero; p != null; p = (_PERFILES*)*((int*)p + 15))
            {
                texto.Append(*(int*)p);
                for (int i = 0; i < 6; i++) texto.Append(' ').Append((*((double*)p + 1 + i)).ToString("R", CultureInfo.InvariantCulture));
                texto.Append(' ').Append(*((sbyte*)p + 56)).Append(' ').Append(*((sbyte*)p + 57)).Append('\n');
            }
        }
        try { System.IO.File.WriteAllText(new string(nombre), texto.ToString()); }
        catch (System.IO.IOException) { return -5001; }
        catch (UnauthorizedAccessException) { return -5001; }
        return 5100;
    }
}
