using System;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.VisualC.MFC;
using Ixrotra;
using Transversales;

// The part's own functions that Module1.LongitudinalDrawDialogs.cs, Module1.PlanCalculationDialog.cs, Module1.LongitudinalDialog.cs, Module1.EditorConfigDialogs.cs, Module1.PointEditorDialogs.cs and Ixrotra/Module1.cs call and that no file holds: the point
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
    internal static _PUNTOPROP* PuntoEnFila(CPuntoProp* lista, int fila)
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
        if (total > 0)
        {
            if (fila < 0) fila = 0;
            if (fila >= total) fila = total - 1;
            tabla.dataGridView3.CurrentCell = tabla.dataGridView3.Rows[fila].Cells[0];
        }
        tabla.UpdateDisplayedRows();
    }

    /// <summary>
    /// Moves the cursor to row fila and gives the grid the focus; the move waits until the grid's OnKeyDown, which puts
    /// its caret back after each command, is done. Mono's DataGridView begins an edit on the command's key (Ctrl F / H)
    /// even when the key was handled: that edit is dropped.
    /// </summary>
    internal static void lqh(CEditorDlg* dlg, int fila)
    {
        TableEditor1 tabla = ltd(&dlg->editor);
        Action mover = () =>
        {
            tabla.dataGridView3.CancelEdit();
            if (fila >= 0 && fila < tabla.dataGridView3.RowCount) tabla.dataGridView3.CurrentCell = tabla.dataGridView3.Rows[fila].Cells[0];
        };
        if (tabla.IsHandleCreated) tabla.BeginInvoke(mover); else mover();
        Mfc.SetFocus((CWnd*)&dlg->editor);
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

    /// <summary>Command 8 (Ctrl F): the cursor to the point found (Buscar).</summary>
    internal static void lqi(CEditorDlg* dlg)
    {
        int fila = Buscar(dlg);
        if (fila >= 0) lqh(dlg, fila);
    }

    /// <summary>The row of the next point, after the current row, whose row shows the text in edit 9042; -1 for none.</summary>
    static int Buscar(CEditorDlg* dlg)
    {
        TableEditor1 tabla = ltd(&dlg->editor);
        string texto = TextoDe(GetDlgItem((CWnd*)dlg, 9042));
        int total = tabla.dataGridView3.RowCount;
        if (texto.Length == 0 || total == 0) return -1;
        int desde = FilaActual(tabla);
        for (int k = 1; k <= total; k++)
        {
            int fila = (desde + k) % total;
            for (int c = 0; c < tabla.dataGridView3.ColumnCount; c++)
                if (Convert.ToString(tabla.dataGridView3.Rows[fila].Cells[c].Value, CultureInfo.InvariantCulture) == texto)
                    return fila;
        }
        return -1;
    }

    /// <summary>Command 9 (Ctrl H): like Ctrl F, and the found point is marked.</summary>
    internal static void lqf(CEditorDlg* dlg)
    {
        int fila = Buscar(dlg);
        if (fila < 0) return;
        PuntoEnFila(&dlg->PuntosProp, fila)->estabonito = true;
        dlg->modificado = true;
        ltd(&dlg->editor).UpdateDisplayedRows();
        lqh(dlg, fila);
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
            oaw(lon, (_PERFILES**)&registros[k].head);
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
            ultimo = obg(lon, (_PERFILES**)&registros[perfil].head, ultimo, v[0], v[1], int.Parse(c[0], CultureInfo.InvariantCulture), v[2], v[3], v[4], v[5],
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

    // ---------------------------------------------------------------- profile pages, plan, printing (Module1.PlanCalculationDialog)

    /// <summary>Shows the guitar texts page's grid again (its rows hold the settings; nothing else is kept).</summary>
    internal static void lhi(CLonDibujarTextos* a) => lhs((ou*)((byte*)a + 140)).Invalidate();

    /// <summary>Takes the page's values from its controls (UpdateData).</summary>
    internal static void lhj(CLonDibujarTextos* a) => Mfc.UpdateData((CWnd*)a, 1);

    /// <summary>Takes the print dialog's values from its controls (UpdateData).</summary>
    internal static void ljb(CLonImprimir* a) => Mfc.UpdateData((CWnd*)a, 1);

    /// <summary>CWinFormsControl&lt;TableTextosGuitarra&gt;::CreateManagedControl.</summary>
    internal static int lht(ou* control, uint dwStyle, int nID, int pParentWnd) =>
        Mfc.CreateManagedControl((CWnd*)control, typeof(TableTextosGuitarra), dwStyle, nID, (CWnd*)pParentWnd);

    /// <summary>CWinFormsControl&lt;TablePlanta&gt;::CreateManagedControl.</summary>
    internal static int lny(pj* control, uint dwStyle, int nID, int pParentWnd) =>
        Mfc.CreateManagedControl((CWnd*)control, typeof(TablePlanta), dwStyle, nID, (CWnd*)pParentWnd);

    /// <summary>Repaints the plan's drawing (the window at 216).</summary>
    internal static void lle(CCalculoPlanta* a) => InvalidateRect((HWND__*)*(int*)((byte*)a + 216 + 32), null, 0);

    /// <summary>The grid gets one row per element of the plan (llh) and the drawing is repainted.</summary>
    internal static void lli(CCalculoPlanta* a)
    {
        llh(a);
        lle(a);
    }

    /// <summary>Reloads the grid; with dibujar the drawing is repainted too.</summary>
    internal static void lmi(CCalculoPlanta* a, bool dibujar)
    {
        if (dibujar) lli(a); else llh(a);
    }

    /// <summary>The plan's calculation mode (1, 2, 3 or 5) kept at 424, then grid and drawing are refreshed.</summary>
    internal static void lnc(CCalculoPlanta* a, int modo)
    {
        *(int*)((byte*)a + 424) = modo;
        lli(a);
    }

    /// <summary>The plan's element kind (1 to 4) kept at 428, then grid and drawing are refreshed.</summary>
    internal static void lnh(CCalculoPlanta* a, int tipo)
    {
        *(int*)((byte*)a + 428) = tipo;
        lli(a);
    }

    /// <summary>Frees a plan list (next at 104) and empties its head.</summary>
    internal static void nxa(libreria* library, Planta** first) => nwu(library, first);

    /// <summary>
    /// Reads the plan file named at nombre (an ANSI string) into the list at first: one element a line, its value at
    /// 0, the two flags 8 / 9, the three points 16..80 and the values 88 / 96 (14 numbers). With anadir 0 the list is
    /// emptied first. *leidos counts the elements read. 5100, or -5001 when the file can't be read or a line is wrong.
    /// </summary>
    internal static short nww(libreria* library, Planta** first, int nombre, int* leidos, int anadir)
    {
        string ruta = new string((sbyte*)nombre);
        if (!System.IO.File.Exists(ruta)) return -5001;
        if (anadir == 0) nwu(library, first);
        Planta* ultimo = (Planta*)*(int*)first;
        while (ultimo != null && *(int*)((byte*)ultimo + 104) != 0) ultimo = (Planta*)*(int*)((byte*)ultimo + 104);
        *leidos = 0;
        foreach (string linea in System.IO.File.ReadAllLines(ruta))
        {
            string[] c = linea.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (c.Length == 0) continue;
            if (c.Length != 14) return -5001;
            Planta* p = (Planta*)Crt.calloc(1, 112);
            *(double*)p = double.Parse(c[0], CultureInfo.InvariantCulture);
            *((sbyte*)p + 8) = sbyte.Parse(c[1], CultureInfo.InvariantCulture);
            *((sbyte*)p + 9) = sbyte.Parse(c[2], CultureInfo.InvariantCulture);
            for (int i = 0; i < 11; i++) *(double*)((byte*)p + 16 + 8 * i) = double.Parse(c[3 + i], CultureInfo.InvariantCulture);
            *(int*)((byte*)p + 108) = (int)ultimo;
            if (ultimo == null) *(int*)first = (int)p; else *(int*)((byte*)ultimo + 104) = (int)p;
            ultimo = p;
            (*leidos)++;
        }
        return 5100;
    }

    // ---------------------------------------------------------------- the main window (CIniDlg)

    /// <summary>The tree's selection changed: its item is resolved (lvq).</summary>
    internal static void lvr(CIniDlg* dlg) => lvq(dlg);

    /// <summary>Auto-save on activation: the dialog's values are taken from its controls.</summary>
    internal static void lup(CIniDlg* dlg) => Mfc.UpdateData((CWnd*)dlg, 1);

    /// <summary>After closing: the child process is forgotten.</summary>
    internal static void lvd(CIniDlg* dlg) => dlg->pI.hProcess = 0;

    /// <summary>The settings records' destructors: they own nothing to release.</summary>
    internal static void jwz(int defecto) { }
    internal static void imv(int defecto) { }
    internal static void ola(int defecto) { }

    // ---------------------------------------------------------------- message maps

    static AFX_MSGMAP* mapEditor, mapLongitudinal, mapIni, mapPlanta, mapTextos, mapEscala, mapEjeTransversal, mapImprimir, mapSumarZeta, mapPKInicial, mapPolilinea;

    /// <summary>CEditorDlg: the grid's commands (2050) to lso, activation, the menu's check marks, combo 9098.</summary>
    internal static AFX_MSGMAP* loj() => mapEditor != null ? mapEditor : (mapEditor = Mfc.BuildMap(Mfc.CDialogMessageMap(),
        Mfc.OnMessage(2050, (delegate*<CEditorDlg*, uint, int, int>)&lso),
        Mfc.OnWmActivate((delegate*<CEditorDlg*, uint, CWnd*, int, void>)&lsp),
        Mfc.OnMessage(0x0117 /* WM_INITMENUPOPUP */, (delegate*<CEditorDlg*, CMenu*, uint, int, void>)&lox, Mfc.Sig_vMenuwb),
        Mfc.OnControl(Mfc.CBN_SELCHANGE, 9098, (delegate*<CEditorDlg*, void>)&lrl)));

    /// <summary>CLongitudinalDlg: the profile tab (8372), the five visibility boxes 8874..8878, activation, menu.</summary>
    internal static AFX_MSGMAP* lyv() => mapLongitudinal != null ? mapLongitudinal : (mapLongitudinal = Mfc.BuildMap(Mfc.CDialogMessageMap(),
        Mfc.OnNotify(Mfc.TCN_SELCHANGE, 8372, (delegate*<CLongitudinalDlg*, tagNMHDR*, int*, void>)&lzm),
        Mfc.OnCommand(8874, (delegate*<CLongitudinalDlg*, void>)&lzv),
        Mfc.OnCommand(8875, (delegate*<CLongitudinalDlg*, void>)&lzw),
        Mfc.OnCommand(8876, (delegate*<CLongitudinalDlg*, void>)&lzx),
        Mfc.OnCommand(8877, (delegate*<CLongitudinalDlg*, void>)&lzy),
        Mfc.OnCommand(8878, (delegate*<CLongitudinalDlg*, void>)&lzz),
        Mfc.OnMessage(2061, (delegate*<CLongitudinalDlg*, uint, int, int>)&PerfilTabla),
        Mfc.OnWmActivate((delegate*<CLongitudinalDlg*, uint, CWnd*, int, void>)&mcp),
        Mfc.OnMessage(0x0117 /* WM_INITMENUPOPUP */, (delegate*<CLongitudinalDlg*, CMenu*, uint, int, void>)&maw, Mfc.Sig_vMenuwb)));

    /// <summary>CIniDlg: the tree (8582), the menu's toggles auto-save (9680) and quality control (9682), activation, menu.</summary>
    internal static AFX_MSGMAP* luc() => mapIni != null ? mapIni : (mapIni = Mfc.BuildMap(Mfc.CDialogMessageMap(),
        Mfc.OnNotify(Mfc.TVN_SELCHANGED, 8582, (delegate*<CIniDlg*, tagNMHDR*, int*, void>)&lvk),
        Mfc.OnCommand(9680, (delegate*<CIniDlg*, void>)&luq),
        Mfc.OnCommand(9682, (delegate*<CIniDlg*, void>)&luu),
        Mfc.OnWmActivate((delegate*<CIniDlg*, uint, CWnd*, int, void>)&lun),
        Mfc.OnMessage(0x0117 /* WM_INITMENUPOPUP */, (delegate*<CIniDlg*, CMenu*, uint, int, void>)&luo, Mfc.Sig_vMenuwb)));

    /// <summary>CCalculoPlanta: activation, menu, and the plan commands.</summary>
    internal static AFX_MSGMAP* lla() => mapPlanta != null ? mapPlanta : (mapPlanta = Mfc.BuildMap(Mfc.CDialogMessageMap(),
        Mfc.OnMessage(2060, (delegate*<CCalculoPlanta*, uint, int, int>)&PlantaTabla),
        Mfc.OnWmActivate((delegate*<CCalculoPlanta*, uint, CWnd*, int, void>)&lnt),
        Mfc.OnMessage(0x0117 /* WM_INITMENUPOPUP */, (delegate*<CCalculoPlanta*, CMenu*, uint, int, void>)&lmy, Mfc.Sig_vMenuwb)));

    /// <summary>CLonDibujarTextos: activation.</summary>
    internal static AFX_MSGMAP* lhg() => mapTextos != null ? mapTextos : (mapTextos = Mfc.BuildMap(Mfc.CDialogMessageMap(),
        Mfc.OnWmActivate((delegate*<CLonDibujarTextos*, uint, CWnd*, int, void>)&lho)));

    internal static AFX_MSGMAP* lib() => mapEscala != null ? mapEscala : (mapEscala = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    internal static AFX_MSGMAP* lij() => mapEjeTransversal != null ? mapEjeTransversal : (mapEjeTransversal = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    /// <summary>CLonImprimir: closing and OK take the values first.</summary>
    internal static AFX_MSGMAP* lit() => mapImprimir != null ? mapImprimir : (mapImprimir = Mfc.BuildMap(Mfc.CDialogMessageMap(),
        Mfc.OnMessage(Win32.WM_CLOSE, (delegate*<CLonImprimir*, void>)&ljc, Mfc.Sig_vv),
        Mfc.OnCommand(1, (delegate*<CLonImprimir*, void>)&ljd)));
    internal static AFX_MSGMAP* ljm() => mapSumarZeta != null ? mapSumarZeta : (mapSumarZeta = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    internal static AFX_MSGMAP* ljt() => mapPKInicial != null ? mapPKInicial : (mapPKInicial = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    internal static AFX_MSGMAP* lka() => mapPolilinea != null ? mapPolilinea : (mapPolilinea = Mfc.BuildMap(Mfc.CDialogMessageMap()));

    // ---------------------------------------------------------------- constructors and OnInitDialog

    static int claseEditor, claseLongitudinal;

    /// <summary>CEditorDlg::CEditorDlg: the dialog, its lists empty, registered with its virtual functions.</summary>
    internal static CEditorDlg* NuevoEditorDlg(CWnd* padre)
    {
        CEditorDlg* dlg = (CEditorDlg*)Crt.calloc(1, (uint)sizeof(CEditorDlg));
        Mfc.CDialog_Construct((CDialog*)dlg, 9180, padre);
        if (claseEditor == 0) claseEditor = Mfc.RegisterClass(new MfcClass
        {
            Name = "CEditorDlg",
            DoDataExchange = (delegate*<CEditorDlg*, CDataExchange*, void>)&loh,
            OnInitDialog = (delegate*<CEditorDlg*, int>)&EditorOnInitDialog,
            GetMessageMap = (delegate*<CEditorDlg*, AFX_MSGMAP*>)&loi
        });
        *(int*)dlg = claseEditor;
        return dlg;
    }

    /// <summary>CEditorDlg::OnInitDialog: the grid is made (DDX), answers to the dialog, takes the default layout and the list.</summary>
    internal static int EditorOnInitDialog(CEditorDlg* dlg)
    {
        Mfc.CDialog_OnInitDialog((CDialog*)dlg);
        TableEditor1 tabla = ltd(&dlg->editor);
        tabla.Papa = (CWnd*)dlg;
        lry(dlg);
        lpb(dlg, 0);
        return 1;
    }

    /// <summary>CLongitudinalDlg::CLongitudinalDlg: the dialog, its profiles empty, registered with its virtual functions.</summary>
    internal static CLongitudinalDlg* NuevoLongitudinalDlg(CWnd* padre)
    {
        CLongitudinalDlg* dlg = (CLongitudinalDlg*)Crt.calloc(1, (uint)sizeof(CLongitudinalDlg));
        Mfc.CDialog_Construct((CDialog*)dlg, 8873, padre);
        *(int*)((byte*)dlg + 1720) = -1;
        if (claseLongitudinal == 0) claseLongitudinal = Mfc.RegisterClass(new MfcClass
        {
            Name = "CLongitudinalDlg",
            DoDataExchange = (delegate*<CLongitudinalDlg*, CDataExchange*, void>)&lyt,
            OnInitDialog = (delegate*<CLongitudinalDlg*, int>)&LongitudinalOnInitDialog,
            GetMessageMap = (delegate*<CLongitudinalDlg*, AFX_MSGMAP*>)&lyu
        });
        *(int*)dlg = claseLongitudinal;
        return dlg;
    }

    /// <summary>CLongitudinalDlg::OnInitDialog: the grid is made (DDX), answers to the dialog, and shows the profile.</summary>
    internal static int LongitudinalOnInitDialog(CLongitudinalDlg* dlg)
    {
        Mfc.CDialog_OnInitDialog((CDialog*)dlg);
        mdb(&dlg->bEditor).Papa = (CWnd*)dlg;
        OrdenesPerfil(dlg);
        mcv(dlg);
        // A tab per profile, up to the last one that has vertices; the first one is shown (lzm: its grid and boxes).
        int ultimo = 0;
        for (int k = 0; k < 5; k++) if (dlg->pLongitudinal.registroPerfiles[k].cantidad > 0) ultimo = k;
        for (int k = 0; k <= ultimo; k++)
            fixed (char* texto = "Perfil " + (k + 1)) Mfc.CTabCtrl_InsertItem(&dlg->progreso, k, texto);
        int resultado;
        lzm(dlg, null, &resultado);
        mcu(dlg);
        return 1;
    }

    // ---------------------------------------------------------------- the cross-section editor (CTransversales)

    /// <summary>DDX_ManagedControl for the grid of the tab's points (CWinFormsControl&lt;TableTransversales&gt;).</summary>
    internal static void mha(CDataExchange* pDX, int nIDC, CWinFormsControl<Ixrotra.TableTransversales>* control) => Mfc.DDX_ManagedControl(pDX, nIDC, (CWnd*)control, typeof(Ixrotra.TableTransversales));

    /// <summary>DDX_ManagedControl for the grid of the chainages (CWinFormsControl&lt;TablePKs&gt;).</summary>
    internal static void mhb(CDataExchange* pDX, int nIDC, CWinFormsControl<Ixrotra.TablePKs>* control) => Mfc.DDX_ManagedControl(pDX, nIDC, (CWnd*)control, typeof(Ixrotra.TablePKs));

    /// <summary>Clears the cells of rows desde..hasta of the points grid, the new rows of tab pestana.</summary>
    internal static void mex(CTransversales* trans, short desde, short hasta, int pestana)
    {
        Ixrotra.TableTransversales tabla = (Ixrotra.TableTransversales)Mfc.GetControl((CWnd*)&trans->pTableEnteros);
        for (int fila = desde; fila <= hasta && fila < tabla.dataGridView1.RowCount; fila++)
            foreach (DataGridViewCell celda in tabla.dataGridView1.Rows[fila].Cells) celda.Value = "";
    }

    /// <summary>After a tab change: the points grid is shown again and the drawing (144) repainted.</summary>
    internal static void mew(CTransversales* trans, int pestana, bool recargar)
    {
        Ixrotra.TableTransversales tabla = (Ixrotra.TableTransversales)Mfc.GetControl((CWnd*)&trans->pTableEnteros);
        if (recargar) tabla.dataGridView1.Refresh();
        InvalidateRect((HWND__*)*(int*)((byte*)trans + 144 + 32), null, 0);
    }

    static AFX_MSGMAP* mapTransversales;

    /// <summary>CTransversales: the tab (8372), the chainage grid (2059), activation, the menu's check mark, the mouse, keeping the focus.</summary>
    internal static AFX_MSGMAP* mec() => mapTransversales != null ? mapTransversales : (mapTransversales = Mfc.BuildMap(Mfc.CDialogMessageMap(),
        Mfc.OnNotify(Mfc.TCN_SELCHANGE, 8372, (delegate*<CTransversales*, tagNMHDR*, int*, void>)&meq),
        Mfc.OnMessage(2059, (delegate*<CTransversales*, uint, int, int>)&TransversalesOnTablaPKs),
        Mfc.OnWmActivate((delegate*<ref CTransversales, uint, ref CWnd, int, void>)&CTransversales_OnActivate),
        Mfc.OnMessage(0x0117 /* WM_INITMENUPOPUP */, (delegate*<ref CTransversales, ref CMenu, uint, int, void>)&CTransversales_OnInitMenuPopup, Mfc.Sig_vMenuwb),
        Mfc.OnMessage(0x0202 /* WM_LBUTTONUP */, (delegate*<ref CTransversales, uint, CPoint, void>)&CTransversales_OnLButtonUp, Mfc.Sig_vwp),
        Mfc.OnMessage(0x7101 /* WM_ACAD_KEEPFOCUS */, (delegate*<CTransversales*, uint, int, int>)&med)));

    // ---------------------------------------------------------------- survey point dialogs (Module1.PointEditorDialogs)

    /// <summary>CSCom::get_PortOpen (DISPID 24): nonzero while the port is open.</summary>
    internal static int nkj(CSCom* self)
    {
        object abierto = Mfc.GetProperty((CWnd*)self, 24);
        return abierto != null && Convert.ToInt32(abierto) != 0 ? 1 : 0;
    }

    /// <summary>CMarcadoEspecialDlg: takes the marking values from the controls.</summary>
    internal static void neh(CMarcadoEspecialDlg* dialog) => Mfc.UpdateData((CWnd*)dialog, 1);

    static AFX_MSGMAP* mapReplantear3, mapReplantear4, mapXYZ, mapReplantear1, mapDatos, mapBloques, mapPPuntos, mapPuntos, mapCasio,
        mapImportarDibujo, mapASCII, mapImportarExportar, mapImprimirCoordenadas, mapImprimirExportar, mapRenumerar, mapReplantear,
        mapSumar, mapSumarTextos, mapEnviarRecibir, mapUTM, mapIntercambiar, mapMarcado, mapProtocolo, mapSustituir, mapTodos,
        mapAcotar, mapBorrarArea;

    static AFX_MSGMAP* Mapa(ref AFX_MSGMAP* mapa, params AFX_MSGMAP_ENTRY[] entradas) => mapa != null ? mapa : (mapa = Mfc.BuildMap(Mfc.CDialogMessageMap(), entradas));

    internal static AFX_MSGMAP* mqu() => Mapa(ref mapReplantear3);
    internal static AFX_MSGMAP* mrk() => Mapa(ref mapReplantear4);
    internal static AFX_MSGMAP* mrv() => Mapa(ref mapXYZ);
    internal static AFX_MSGMAP* msk() => Mapa(ref mapReplantear1);
    /// <summary>CEditorDatos: closing, OK and destroying close the serial port first.</summary>
    internal static AFX_MSGMAP* mtq() => Mapa(ref mapDatos,
        Mfc.OnMessage(Win32.WM_CLOSE, (delegate*<CEditorDatos*, void>)&mtt, Mfc.Sig_vv),
        Mfc.OnMessage(0x0002 /* WM_DESTROY */, (delegate*<CEditorDatos*, void>)&mts, Mfc.Sig_vv),
        Mfc.OnCommand(1, (delegate*<CEditorDatos*, void>)&mtu));
    internal static AFX_MSGMAP* muc() => Mapa(ref mapBloques);
    internal static AFX_MSGMAP* mum() => Mapa(ref mapPPuntos);
    internal static AFX_MSGMAP* muv() => Mapa(ref mapPuntos);
    internal static AFX_MSGMAP* mvt() => Mapa(ref mapCasio);
    internal static AFX_MSGMAP* mwg() => Mapa(ref mapImportarDibujo);
    internal static AFX_MSGMAP* mwo() => Mapa(ref mapASCII);
    internal static AFX_MSGMAP* mxh() => Mapa(ref mapImportarExportar);
    internal static AFX_MSGMAP* mzy() => Mapa(ref mapImprimirCoordenadas, Mfc.OnCommand(2, (delegate*<CEditorImprimirCoordenadas*, void>)&nak));
    internal static AFX_MSGMAP* nav() => Mapa(ref mapImprimirExportar);
    internal static AFX_MSGMAP* nbe() => Mapa(ref mapRenumerar);
    internal static AFX_MSGMAP* nbk() => Mapa(ref mapReplantear,
        Mfc.OnCommand(1, (delegate*<CEditorReplantear*, void>)&nbl),
        Mfc.OnCommand(2, (delegate*<CEditorReplantear*, void>)&nbx));
    internal static AFX_MSGMAP* ncj() => Mapa(ref mapSumar);
    internal static AFX_MSGMAP* ncr() => Mapa(ref mapSumarTextos);
    internal static AFX_MSGMAP* ncz() => Mapa(ref mapEnviarRecibir);
    internal static AFX_MSGMAP* ndl() => Mapa(ref mapUTM);
    internal static AFX_MSGMAP* ndx() => Mapa(ref mapIntercambiar);
    /// <summary>CMarcadoEspecialDlg: OK takes the values and ends the dialog (nej).</summary>
    internal static AFX_MSGMAP* nee() => Mapa(ref mapMarcado, Mfc.OnCommand(1, (delegate*<CMarcadoEspecialDlg*, void>)&nej));
    /// <summary>CProtocoloDlg: Cancel keeps the two combos' choices (neu).</summary>
    internal static AFX_MSGMAP* nes() => Mapa(ref mapProtocolo, Mfc.OnCommand(2, (delegate*<CProtocoloDlg*, void>)&neu));
    internal static AFX_MSGMAP* nfd() => Mapa(ref mapSustituir);
    internal static AFX_MSGMAP* nfk() => Mapa(ref mapTodos);
    internal static AFX_MSGMAP* nge() => Mapa(ref mapAcotar);
    /// <summary>CBorrarAreaDlg: the mode radios 9023..9025, the side radios 9026 / 9027, and the pair 9136 / 9137 (nhp clears
    /// the flag at 2476 that nho sets, and unchecks 9136 as nho unchecks 9137).</summary>
    internal static AFX_MSGMAP* nhb() => Mapa(ref mapBorrarArea,
        Mfc.OnCommand(9023, (delegate*<CBorrarAreaDlg*, void>)&nhf),
        Mfc.OnCommand(9024, (delegate*<CBorrarAreaDlg*, void>)&nhg),
        Mfc.OnCommand(9025, (delegate*<CBorrarAreaDlg*, void>)&nhh),
        Mfc.OnCommand(9026, (delegate*<CBorrarAreaDlg*, void>)&nhd),
        Mfc.OnCommand(9027, (delegate*<CBorrarAreaDlg*, void>)&nhe),
        Mfc.OnCommand(9136, (delegate*<CBorrarAreaDlg*, void>)&nho),
        Mfc.OnCommand(9137, (delegate*<CBorrarAreaDlg*, void>)&nhp));

    // ---------------------------------------------------------------- profile drawing pages, volume chart (Module1.LongitudinalDrawDialogs)

    /// <summary>CGraphSeries::~CGraphSeries: its label and its list of data sets.</summary>
    internal static void nna(CGraphSeries* series)
    {
        Mfc.CString_Destruct((CString*)((byte*)series + 4));
        Mfc.CObList_RemoveAll((CObList*)((byte*)series + 8));
    }

    /// <summary>CGraph::DrawGraph on a device context: nothing is drawn here.</summary>
    internal static void nlh(int graph, int dc) { }

    /// <summary>
    /// The chart's series (kvl) and axes (kvk) come from the volumes of the drawing, which this dialog's code does not
    /// hold: nothing is set.
    /// </summary>
    internal static void kvl(CVolumenEstadisticasDlg* dlg) { }
    internal static void kvk(CVolumenEstadisticasDlg* dlg) { }

    /// <summary>Takes the dialog's values from its controls (UpdateData) after the combo's choice (128) changed.</summary>
    internal static void kvz(CCalcularPKCota* dlg) => Mfc.UpdateData((CWnd*)dlg, 1);

    /// <summary>Takes the dialog's values from its controls before it ends with 3025.</summary>
    internal static void kxd(CConfigurarEdicionDinamica* dlg) => Mfc.UpdateData((CWnd*)dlg, 1);

    /// <summary>The general page's values from its controls (ldc) and into them (ldd).</summary>
    internal static void ldc(CLonDibujarGeneral* page) => Mfc.UpdateData((CWnd*)page, 1);
    internal static void ldd(CLonDibujarGeneral* page) => Mfc.UpdateData((CWnd*)page, 0);

    /// <summary>CWinFormsControl&lt;TableDibujarGuitarra&gt;::CreateManagedControl.</summary>
    internal static int lfb(Microsoft.VisualC.MFC.ol* control, uint dwStyle, int nID, int pParentWnd) =>
        Mfc.CreateManagedControl((CWnd*)control, typeof(TableDibujarGuitarra), dwStyle, nID, (CWnd*)pParentWnd);

    // The guitar texts (_GUITARRA, 228 bytes): chainage 0, shown flag 8, text 9 (up to 210 characters), next 220,
    // prev 224; the list's head at 216 of the settings record whose address the page keeps at 332.
    static TableDibujarGuitarra Guitarra(CLonDibujarGuitarra* page) => (TableDibujarGuitarra)Mfc.GetControl((CWnd*)((byte*)page + 248));

    /// <summary>The guitar list into the page's grid, a row per text (chainage, shown, text).</summary>
    internal static void leh(CLonDibujarGuitarra* page)
    {
        if (*(int*)((byte*)page + 332) == 0) return;
        TableDibujarGuitarra tabla = Guitarra(page);
        _GUITARRA* p = (_GUITARRA*)*(int*)(*(int*)((byte*)page + 332) + 216);
        tabla.dataGridView1.Rows.Clear();
        int n = kyd(null, p);
        if (n > 0) tabla.dataGridView1.Rows.Add(n);
        for (int fila = 0; p != null; p = (_GUITARRA*)*(int*)((byte*)p + 220), fila++)
        {
            DataGridViewRow row = tabla.dataGridView1.Rows[fila];
            row.Cells["cpk"].Value = Numero(*(double*)p);
            row.Cells["cver"].Value = *((byte*)p + 8) != 0 ? "True" : "False";
            row.Cells["ctexto"].Value = new string((sbyte*)p + 9);
        }
    }

    /// <summary>The page's grid into the guitar list: the old list is freed, each row with a chainage becomes a text.</summary>
    internal static void lei(CLonDibujarGuitarra* page)
    {
        if (*(int*)((byte*)page + 332) == 0) return;
        TableDibujarGuitarra tabla = Guitarra(page);
        int* cabeza = (int*)(*(int*)((byte*)page + 332) + 216);
        for (_GUITARRA* p = (_GUITARRA*)*cabeza; p != null;)
        {
            _GUITARRA* siguiente = (_GUITARRA*)*(int*)((byte*)p + 220);
            free(p);
            p = siguiente;
        }
        *cabeza = 0;
        _GUITARRA* ultimo = null;
        foreach (DataGridViewRow row in tabla.dataGridView1.Rows)
        {
            if (!double.TryParse(Convert.ToString(row.Cells["cpk"].Value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out double pk)) continue;
            _GUITARRA* g = (_GUITARRA*)Crt.calloc(1, 228);
            *(double*)g = pk;
            *((byte*)g + 8) = (byte)(Convert.ToString(row.Cells["cver"].Value) == "True" ? 1 : 0);
            string texto = Convert.ToString(row.Cells["ctexto"].Value) ?? "";
            for (int i = 0; i < texto.Length && i < 210; i++) *((sbyte*)g + 9 + i) = (sbyte)texto[i];
            *(int*)((byte*)g + 224) = (int)ultimo;
            if (ultimo == null) *cabeza = (int)g; else *(int*)((byte*)ultimo + 220) = (int)g;
            ultimo = g;
        }
    }

    /// <summary>Leaving the guitar page keeps its grid in the list.</summary>
    internal static void ldv(CLonDibujarGuitarra* page) => lei(page);

    /// <summary>Sorts a guitar list (head at the address cabeza) by chainage, ascending or descending; stable.</summary>
    internal static void nut(CGeometria* geometria, int cabeza, bool ascendente)
    {
        var nodos = new System.Collections.Generic.List<int>();
        for (int p = *(int*)cabeza; p != 0; p = *(int*)(p + 220)) nodos.Add(p);
        var orden = new System.Collections.Generic.List<int>(nodos);
        orden.Sort((a, b) =>
        {
            int c = (*(double*)a).CompareTo(*(double*)b);
            return c != 0 ? (ascendente ? c : -c) : nodos.IndexOf(a).CompareTo(nodos.IndexOf(b));
        });
        int anterior = 0;
        foreach (int p in orden)
        {
            *(int*)(p + 224) = anterior;
            if (anterior == 0) *(int*)cabeza = p; else *(int*)(anterior + 220) = p;
            anterior = p;
        }
        if (anterior != 0) *(int*)(anterior + 220) = 0;
    }

    /// <summary>Command 1 (Supr / menu): deletes the selected rows of the guitar grid.</summary>
    internal static void ler(CLonDibujarGuitarra* page)
    {
        if (*(int*)((byte*)page + 332) == 0) return;
        TableDibujarGuitarra tabla = Guitarra(page);
        var filas = new System.Collections.Generic.List<DataGridViewRow>();
        foreach (DataGridViewRow row in tabla.dataGridView1.SelectedRows) filas.Add(row);
        foreach (DataGridViewRow row in filas) tabla.dataGridView1.Rows.Remove(row);
    }

    /// <summary>Command 13 (copy PKs): each selected row's chainage becomes its text.</summary>
    internal static void lel(CLonDibujarGuitarra* page)
    {
        if (*(int*)((byte*)page + 332) == 0) return;
        foreach (DataGridViewRow row in Guitarra(page).dataGridView1.SelectedRows) row.Cells["ctexto"].Value = row.Cells["cpk"].Value;
    }

    /// <summary>
    /// Commands 8, 9 and 10 (automatic chainages, automatic texts, ASCII file) work from the alignment and the drawing,
    /// which this page's code does not hold: they change nothing.
    /// </summary>
    internal static void lej(CLonDibujarGuitarra* page) { }
    internal static void lek(CLonDibujarGuitarra* page) { }
    internal static void lem(CLonDibujarGuitarra* page) { }

    static AFX_MSGMAP* mapTransporte4, mapTransporte5, mapEstadisticas, mapPKCota, mapConfLongitudinales, mapEdicionDinamica,
        mapGrafico, mapGraficoLongitudinal, mapImportarLongitudinal, mapInterseccionEje, mapAddPKs, mapCopiarPKs, mapDiagramas,
        mapGeneral, mapGuitarra, mapParabolas, mapPKsCotas;

    internal static AFX_MSGMAP* ksh() => Mapa(ref mapTransporte4);
    internal static AFX_MSGMAP* kux() => Mapa(ref mapTransporte5);
    internal static AFX_MSGMAP* kvi() => Mapa(ref mapEstadisticas, Mfc.OnCommand(1, (delegate*<CVolumenEstadisticasDlg*, void>)&kvn));
    /// <summary>CCalcularPKCota: combo 9098's choice (kwa); edit 9042 focused selects its text (kvy).</summary>
    internal static AFX_MSGMAP* kvu() => Mapa(ref mapPKCota, Mfc.OnControl(Mfc.CBN_SELCHANGE, 9098, (delegate*<CCalcularPKCota*, void>)&kwa),
        Mfc.OnControl(Mfc.EN_SETFOCUS, 9042, (delegate*<CCalcularPKCota*, void>)&kvy));
    internal static AFX_MSGMAP* kwj() => Mapa(ref mapConfLongitudinales);
    internal static AFX_MSGMAP* kwt() => Mapa(ref mapEdicionDinamica, Mfc.OnCommand(1, (delegate*<CConfigurarEdicionDinamica*, void>)&kxf));
    /// <summary>CConfigurarGrafico: the four check boxes 9032..9035 switch their pairs of edits.</summary>
    internal static AFX_MSGMAP* kxm() => Mapa(ref mapGrafico,
        Mfc.OnCommand(9032, (delegate*<CConfigurarGrafico*, void>)&kxo),
        Mfc.OnCommand(9033, (delegate*<CConfigurarGrafico*, void>)&kxp),
        Mfc.OnCommand(9034, (delegate*<CConfigurarGrafico*, void>)&kxq),
        Mfc.OnCommand(9035, (delegate*<CConfigurarGrafico*, void>)&kxr));
    internal static AFX_MSGMAP* kzd() => Mapa(ref mapGraficoLongitudinal);
    internal static AFX_MSGMAP* kzn() => Mapa(ref mapImportarLongitudinal);
    internal static AFX_MSGMAP* kzx() => Mapa(ref mapInterseccionEje);
    internal static AFX_MSGMAP* lam() => Mapa(ref mapAddPKs);
    internal static AFX_MSGMAP* laz() => Mapa(ref mapCopiarPKs);
    internal static AFX_MSGMAP* lbl() => Mapa(ref mapDiagramas);
    internal static AFX_MSGMAP* lci() => Mapa(ref mapGeneral);
    /// <summary>CLonDibujarGuitarra: its grid's commands (2054) to lev, activation.</summary>
    internal static AFX_MSGMAP* ldp() => Mapa(ref mapGuitarra,
        Mfc.OnMessage(2054, (delegate*<CLonDibujarGuitarra*, uint, int, int>)&lev),
        Mfc.OnWmActivate((delegate*<CLonDibujarGuitarra*, uint, CWnd*, int, void>)&lex));
    internal static AFX_MSGMAP* lfm() => Mapa(ref mapParabolas);
    internal static AFX_MSGMAP* lgs() => Mapa(ref mapPKsCotas);

    // ---------------------------------------------------------------- cross sections, codes, volumes (Module1.EditorConfigDialogs)

    /// <summary>CWinFormsControl&lt;T&gt;::CreateManagedControl for the grids held by value.</summary>
    internal static int CreateManagedControl<T>(ref CWinFormsControl<T> control, uint dwStyle, int nID, CWnd* pParentWnd) where T : Control
    {
        fixed (CWinFormsControl<T>* p = &control) return Mfc.CreateManagedControl((CWnd*)p, typeof(T), dwStyle, nID, pParentWnd);
    }

    internal static CRuntimeClass* CPropertyPage_GetThisClass() => Mfc.CPropertyPage_GetThisClass();
    internal static CRuntimeClass* CPropertySheet_GetThisClass() => Mfc.CPropertySheet_GetThisClass();
    internal static CRuntimeClass* CDialogEx_GetThisClass() => Mfc.RuntimeClass("CDialogEx", 116, Mfc.CDialog_GetThisClass());

    /// <summary>
    /// CTransversales::OnChar: Ctrl C (3) copies the selected rows of the points grid as text lines (cells separated by
    /// tabs) to the clipboard; other characters have no command.
    /// </summary>
    internal static void TransversalesOnChar(CTransversales* trans, uint nChar, uint nFlags)
    {
        if (nChar != 3) return;
        Ixrotra.TableTransversales tabla = (Ixrotra.TableTransversales)Mfc.GetControl((CWnd*)&trans->pTableEnteros);
        var texto = new System.Text.StringBuilder();
        var filas = new System.Collections.Generic.List<DataGridViewRow>();
        foreach (DataGridViewRow row in tabla.dataGridView1.SelectedRows) filas.Add(row);
        filas.Sort((a, b) => a.Index.CompareTo(b.Index));
        foreach (DataGridViewRow row in filas)
        {
            for (int c = 0; c < row.Cells.Count; c++) texto.Append(c == 0 ? "" : "\t").Append(Convert.ToString(row.Cells[c].Value, CultureInfo.InvariantCulture));
            texto.Append("\r\n");
        }
        if (texto.Length > 0) Clipboard.SetText(texto.ToString());
    }

    /// <summary>
    /// CTransversales::OnCopyPaste: the clipboard's text lines become rows of the points grid, inserted above the
    /// current row, or (block) written over the rows from the current one on. Tab 5 takes no rows.
    /// </summary>
    internal static void TransversalesOnCopyPaste(CTransversales* trans, bool block)
    {
        int pestana = trans->pTab.GetCurSel();
        if (pestana == 5 || !Clipboard.ContainsText()) return;
        Ixrotra.TableTransversales tabla = (Ixrotra.TableTransversales)Mfc.GetControl((CWnd*)&trans->pTableEnteros);
        DataGridView grid = tabla.dataGridView1;
        int fila = grid.CurrentCell != null ? grid.CurrentCell.RowIndex : grid.RowCount;
        foreach (string linea in Clipboard.GetText().Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
        {
            if (!block || fila >= grid.RowCount) grid.Rows.Insert(fila, 1);
            string[] celdas = linea.Split('\t');
            for (int c = 0; c < celdas.Length && c < grid.ColumnCount; c++) grid.Rows[fila].Cells[c].Value = celdas[c];
            fila++;
        }
        trans->cambios = true;
        trans->combiado = true;
    }

    /// <summary>CVerVolumen::Actualizar: the volumes grid shows the session's volumes again (mode from combo 9540 kept at 200).</summary>
    internal static void VerVolumenActualizar(CVerVolumen* dlg, int modo, int fila)
    {
        *(int*)((byte*)dlg + 200) = modo;
        TableVerVolumen tabla = (TableVerVolumen)Mfc.GetControl((CWnd*)&dlg->plblobs);
        if (tabla != null) VolumenesEnTabla(tabla.dataGridView1);
    }

    /// <summary>
    /// CCodigosDlg::ElegirBloque: takes the block chosen in combo 9139 (kept at 284); false when none is chosen.
    /// </summary>
    internal static bool CodigosElegirBloque(CCodigosDlg* dlg, int modo)
    {
        *(int*)((byte*)dlg + 284) = Win32.SendMessageW(dlg->pcbbloques.m_hWnd, 0x0147 /* CB_GETCURSEL */, 0, 0);
        return dlg->bloque >= 0;
    }

    /// <summary>CCodigosDlg: the block combo's choice changed.</summary>
    internal static void CodigosSelchangeBloques(CCodigosDlg* dlg) => CodigosElegirBloque(dlg, 0);

    static AFX_MSGMAP* mapVerVolumen, mapGraficoMDT, mapCodigos, mapFecha, mapDibujarConf, mapBorrarIguales, mapBuscar, mapBuscarReemplazar,
        mapCotaMDT, mapCodigosImprimir, mapPosicionBloque, mapCruces, mapDatosConf, mapDobleClick, mapExplode, mapConfImprimir,
        mapPagina, mapConfReplantear, mapConfReplantear2;

    internal static AFX_MSGMAP* CVerVolumen_GetThisMessageMap() => Mapa(ref mapVerVolumen,
        Mfc.OnControl(Mfc.CBN_SELCHANGE, 9540, (delegate*<ref CVerVolumen, void>)&CVerVolumen_OnCbnSelchangeVernormal));
    internal static AFX_MSGMAP* CGraficoMDT_GetThisMessageMap() => Mapa(ref mapGraficoMDT);
    /// <summary>CCodigosDlg: OK, the block combo 9139, activation.</summary>
    internal static AFX_MSGMAP* CCodigosDlg_GetThisMessageMap() => Mapa(ref mapCodigos,
        Mfc.OnCommand(1, (delegate*<ref CCodigosDlg, void>)&CCodigosDlg_OnBnClickedOk),
        Mfc.OnControl(Mfc.CBN_SELCHANGE, 9139, (delegate*<ref CCodigosDlg, void>)&CCodigosDlg_OnCbnSelchangeBloques),
        Mfc.OnWmActivate((delegate*<ref CCodigosDlg, uint, ref CWnd, int, void>)&CCodigosDlg_OnActivate));
    internal static AFX_MSGMAP* CConfigurarFechaImpresion_GetThisMessageMap() => Mapa(ref mapFecha);
    internal static AFX_MSGMAP* CDibujarConfigurarDlg_GetThisMessageMap() => Mapa(ref mapDibujarConf);
    internal static AFX_MSGMAP* CEditorBorrarIgualesDlg_GetThisMessageMap() => Mapa(ref mapBorrarIguales);
    internal static AFX_MSGMAP* CEditorBuscarDlg_GetThisMessageMap() => Mapa(ref mapBuscar);
    internal static AFX_MSGMAP* CEditorBuscarReemplazar_GetThisMessageMap() => Mapa(ref mapBuscarReemplazar);
    internal static AFX_MSGMAP* CEditorCalcularCotaMDT_GetThisMessageMap() => Mapa(ref mapCotaMDT);
    internal static AFX_MSGMAP* CEditorCodigosImprimirDlg_GetThisMessageMap() => Mapa(ref mapCodigosImprimir,
        Mfc.OnCommand(2, (delegate*<ref CEditorCodigosImprimirDlg, void>)&CEditorCodigosImprimirDlg_OnBnClickedCancel));
    internal static AFX_MSGMAP* CEditorCodigosPosicionBloque_GetThisMessageMap() => Mapa(ref mapPosicionBloque);
    internal static AFX_MSGMAP* CEditorConfigurarCruces_GetThisMessageMap() => Mapa(ref mapCruces);
    internal static AFX_MSGMAP* CEditorConfigurarDatosDlg_GetThisMessageMap() => Mapa(ref mapDatosConf);
    internal static AFX_MSGMAP* CEditorConfigurarDobleClickDlg_GetThisMessageMap() => Mapa(ref mapDobleClick);
    internal static AFX_MSGMAP* CEditorConfigurarExplodeDlg_GetThisMessageMap() => Mapa(ref mapExplode);
    internal static AFX_MSGMAP* CEditorConfigurarImprimir_GetThisMessageMap() => Mapa(ref mapConfImprimir);
    internal static AFX_MSGMAP* CEditorConfigurarPaginaDlg_GetThisMessageMap() => Mapa(ref mapPagina);
    internal static AFX_MSGMAP* CEditorConfigurarReplantear_GetThisMessageMap() => Mapa(ref mapConfReplantear);
    internal static AFX_MSGMAP* CEditorConfigurarReplantear2_GetThisMessageMap() => Mapa(ref mapConfReplantear2);
}
