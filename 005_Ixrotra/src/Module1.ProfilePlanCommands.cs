using System.Windows.Forms;
using Microsoft.VisualC.MFC;
using Transversales;

// What the part holds for the session: the profile file (CLON kind 0) and the plan file (CPla kind 0), read by their
// readers when a command names the file, and handed to the dialogs that show and edit them (an opener's hand-over),
// and the keys and menu that 005's grids have, given to the grids of 006 that its dialogs host.
internal unsafe partial class Module1
{
    /// <summary>The session's profiles: CLON with the file name at 8, the profiles (CLongitudinal) at 12, kind 0 at 16.</summary>
    static CLON* perfilSesion;
    /// <summary>The session's plan: CPla with the file name at 8, the element list at 12, the count read at 16, kind 0 at 24, libreria at 28.</summary>
    static CPla* plantaSesion;

    /// <summary>The file named after the command on its line (acedGetString), as an ANSI string; null when none is named.</summary>
    static sbyte* FicheroNombrado()
    {
        char* texto = stackalloc char[260];
        if (Cad.acedGetString(1, null, texto, 260) != Cad.RTNORM || *texto == 0) return null;
        byte[] ansi = System.Text.Encoding.UTF8.GetBytes(new string(texto));
        sbyte* nombre = (sbyte*)malloc((uint)ansi.Length + 1);
        for (int i = 0; i < ansi.Length; i++) nombre[i] = (sbyte)ansi[i];
        nombre[ansi.Length] = 0;
        return nombre;
    }

    static void Aviso(string texto)
    {
        fixed (char* t = texto) Win32.MessageBoxW(null, t, null, 0);
    }

    /// <summary>
    /// LONGITUDINAL [file]: a file named is read into the session's profiles (ixs, CLON kind 0: obe); the dialog gets a
    /// copy of them in its CLongitudinal (1360); on OK it gives them back and they are written to the file (ixy: obf).
    /// </summary>
    static void ComandoLongitudinal()
    {
        if (perfilSesion == null)
        {
            perfilSesion = (CLON*)Crt.calloc(1, (uint)sizeof(CLON));
            *(int*)((byte*)perfilSesion + 12) = (int)Crt.calloc(1, (uint)sizeof(CLongitudinal));
        }
        CLongitudinal* sesion = (CLongitudinal*)*(int*)((byte*)perfilSesion + 12);
        sbyte* nombre = FicheroNombrado();
        if (nombre != null)
        {
            *(int*)((byte*)perfilSesion + 8) = (int)nombre;
            if (!ixs(perfilSesion)) Aviso("The profile file " + new string(nombre) + " could not be read.");
        }
        CLongitudinalDlg* dlg = NuevoLongitudinalDlg(null);
        for (int k = 0; k < 5; k++)
        {
            _PERFILES* ultimo = null;
            for (_PERFILES* p = sesion->registroPerfiles[k].primero; p != null; p = (_PERFILES*)*((int*)p + 15))
                ultimo = obg(&dlg->pLongitudinal, (_PERFILES**)&dlg->pLongitudinal.registroPerfiles[k].head, ultimo, *((double*)p + 1), *((double*)p + 2),
                    *(int*)p, *((double*)p + 3), *((double*)p + 4), *((double*)p + 5), *((double*)p + 6), *((sbyte*)p + 56), *((sbyte*)p + 57));
            dlg->pLongitudinal.registroPerfiles[k].cantidad = sesion->registroPerfiles[k].cantidad;
        }
        ultimoResultado = Mfc.DoModal((CDialog*)dlg);
        if (ultimoResultado == 1)
        {
            for (int k = 0; k < 5; k++)
            {
                oaw(sesion, (_PERFILES**)&sesion->registroPerfiles[k].head);
                sesion->registroPerfiles[k] = dlg->pLongitudinal.registroPerfiles[k];
                dlg->pLongitudinal.registroPerfiles[k] = default;
            }
            if (*(int*)((byte*)perfilSesion + 8) != 0 && !ixy(perfilSesion))
                Aviso("The profile file " + new string((sbyte*)*(int*)((byte*)perfilSesion + 8)) + " could not be written.");
        }
        for (int k = 0; k < 5; k++) oaw(&dlg->pLongitudinal, (_PERFILES**)&dlg->pLongitudinal.registroPerfiles[k].head);
        Mfc.CDialog_Destruct((CDialog*)dlg);
        free(dlg);
    }

    /// <summary>
    /// CALCULOPLANTA [file]: a file named is read into the session's plan (iyk, CPla kind 0: nww); the dialog works on
    /// the plan's list (libreria 432, head 468) and leaves it to the session when it closes.
    /// </summary>
    static void ComandoCalculoPlanta()
    {
        if (plantaSesion == null) plantaSesion = (CPla*)Crt.calloc(1, (uint)sizeof(CPla));
        sbyte* nombre = FicheroNombrado();
        if (nombre != null)
        {
            *(int*)((byte*)plantaSesion + 8) = (int)nombre;
            if (!iyk(plantaSesion)) Aviso("The plan file " + new string(nombre) + " could not be read.");
        }
        CCalculoPlanta* dlg = NuevoCalculoPlanta(null);
        *(int*)((byte*)dlg + 468) = *(int*)((byte*)plantaSesion + 12);
        ultimoResultado = Mfc.DoModal((CDialog*)dlg);
        *(int*)((byte*)plantaSesion + 12) = *(int*)((byte*)dlg + 468);
        Mfc.CDialog_Destruct((CDialog*)dlg);
        free(dlg);
    }

    /// <summary>
    /// Gives a grid of 006 hosted by a dialog of this part the keys and menu of this part's grids (as TablePKs: Supr,
    /// Insert, Ctrl +): each order sends the dialog (papa) mensaje, its code in wParam and the current row in lParam.
    /// </summary>
    static void OrdenesTabla(DataGridView tabla, CWnd* papa, uint mensaje, params (string texto, Keys teclas, uint codigo)[] ordenes)
    {
        int hWnd = *(int*)((byte*)papa + 32);
        void Enviar(uint codigo) => SendMessageW(hWnd, mensaje, codigo, tabla.CurrentCell != null ? tabla.CurrentCell.RowIndex : -1);
        tabla.ContextMenuStrip = new ContextMenuStrip();
        foreach (var orden in ordenes)
        {
            uint codigo = orden.codigo;
            var item = new ToolStripMenuItem(orden.texto);
            if (orden.teclas != Keys.None) item.ShortcutKeyDisplayString = new KeysConverter().ConvertToString(orden.teclas);
            item.Click += (s, e) => Enviar(codigo);
            tabla.ContextMenuStrip.Items.Add(item);
        }
        tabla.KeyDown += (s, e) =>
        {
            foreach (var orden in ordenes)
                if (orden.teclas != Keys.None && e.KeyData == orden.teclas)
                {
                    e.Handled = true;
                    Enviar(orden.codigo);
                }
        };
    }

    /// <summary>
    /// CLongitudinalDlg's grid (TableLongitudinal, message 2061): 1 delete the selected rows (mag), 2 insert a vertex
    /// above the current row (mae), 3 append one (maf), 4 copy (mai), 5 cut (maj), 6 undo (mcs), 7 redo (mct), 14 the
    /// grid removed row lParam (Supr on selected rows: mcn, its vertex removed); 9, a cell entered, changes nothing.
    /// </summary>
    internal static int PerfilTabla(CLongitudinalDlg* dlg, uint codigo, int fila)
    {
        switch (codigo)
        {
            case 1: mag(dlg); break;
            case 2: mae(dlg); break;
            case 3: maf(dlg); break;
            case 4: mai(dlg); break;
            case 5: maj(dlg); break;
            case 6: mcs(dlg); break;
            case 7: mct(dlg); break;
            case 14: mcn(dlg, fila); break;
        }
        return 0;
    }

    /// <summary>The profile editor's grid: its orders, and each selected row that Supr removes sent as 14.</summary>
    static void OrdenesPerfil(CLongitudinalDlg* dlg)
    {
        DataGridView tabla = mdb(&dlg->bEditor).dataGridView1;
        OrdenesTabla(tabla, (CWnd*)dlg, 2061, ("Insertar fila", Keys.Insert, 2), ("Añadir fila", Keys.Control | Keys.Add, 3),
            ("Borrar filas", Keys.None, 1), ("Copiar", Keys.Control | Keys.C, 4), ("Cortar", Keys.Control | Keys.X, 5),
            ("Deshacer", Keys.Control | Keys.Z, 6), ("Rehacer", Keys.Control | Keys.Y, 7));
        // Mono's grid removes the selected rows on Supr without raising UserDeletedRow, as .NET's does: they are
        // removed here, the last first, each then told to the dialog.
        int hWnd = dlg->hWnd;
        tabla.KeyDown += (s, e) =>
        {
            if (e.KeyData != Keys.Delete || !tabla.AllowUserToDeleteRows || tabla.ReadOnly) return;
            e.Handled = true;
            var filas = new System.Collections.Generic.List<int>();
            foreach (DataGridViewRow fila in tabla.SelectedRows) filas.Add(fila.Index);
            filas.Sort();
            for (int i = filas.Count - 1; i >= 0; i--)
            {
                tabla.Rows.RemoveAt(filas[i]);
                SendMessageW(hWnd, 2061, 14, filas[i]);
            }
        };
    }

    /// <summary>
    /// CCalculoPlanta's grid (TablePlanta, message 2060): 1 delete the selected rows (lmh), 2 insert a row (lmg), 3
    /// append one (lmf), 4 a new plan (lmb); 10..13 the calculation modes (lne 1, lnd 2, lnf 3, lng 5), 21..24 the
    /// element kinds (lnj 1, lni 2, lnk 3, lnl 4); 9, a cell entered, changes nothing.
    /// </summary>
    internal static int PlantaTabla(CCalculoPlanta* dlg, uint codigo, int fila)
    {
        switch (codigo)
        {
            case 1: lmh(dlg); break;
            case 2: lmg(dlg); break;
            case 3: lmf(dlg); break;
            case 4: lmb(dlg); break;
            case 10: lne(dlg); break;
            case 11: lnd(dlg); break;
            case 12: lnf(dlg); break;
            case 13: lng(dlg); break;
            case 21: lnj(dlg); break;
            case 22: lni(dlg); break;
            case 23: lnk(dlg); break;
            case 24: lnl(dlg); break;
        }
        return 0;
    }

    /// <summary>The plan's grid: its orders.</summary>
    static void OrdenesPlanta(CCalculoPlanta* dlg, TablePlanta tabla) =>
        OrdenesTabla(tabla.dataGridView1, (CWnd*)dlg, 2060, ("Insertar fila", Keys.Insert, 2), ("Añadir fila", Keys.Control | Keys.Add, 3),
            ("Borrar filas", Keys.Delete, 1), ("Nueva planta", Keys.None, 4), ("Modo 1", Keys.None, 10), ("Modo 2", Keys.None, 11),
            ("Modo 3", Keys.None, 12), ("Modo 5", Keys.None, 13), ("Recta", Keys.None, 21), ("Arco", Keys.None, 22),
            ("Clotoide", Keys.None, 23), ("Encaje", Keys.None, 24));

    /// <summary>
    /// Writes a plan element into grid row fila: P.K. (0), type (8: Fijo, Acoplado, Móvil), element (9: Recta, Arco,
    /// Clotoide, Encaje), radius (88), parameter (96), and the X / Y of its start (16), end (40) and centre (64).
    /// </summary>
    static void FilaPlanta(TablePlanta tabla, int fila, Planta* p)
    {
        DataGridViewCellCollection c = tabla.dataGridView1.Rows[fila].Cells;
        string Numero(int desplazamiento) => Module1.Numero(*(double*)((byte*)p + desplazamiento));
        c["cpk"].Value = Numero(0);
        sbyte tipo = *((sbyte*)p + 8), elemento = *((sbyte*)p + 9);
        var tipos = ((DataGridViewComboBoxCell)c["ctipo"]).Items;
        var elementos = ((DataGridViewComboBoxCell)c["celemento"]).Items;
        c["ctipo"].Value = tipo >= 0 && tipo < tipos.Count ? tipos[tipo] : null;
        c["celemento"].Value = elemento >= 0 && elemento < elementos.Count ? elementos[elemento] : null;
        c["cradio"].Value = Numero(88);
        c["cparametro"].Value = Numero(96);
        c["cxinicial"].Value = Numero(16);
        c["cyinicial"].Value = Numero(24);
        c["cxfinal"].Value = Numero(40);
        c["cyfinal"].Value = Numero(48);
        c["cxcentro"].Value = Numero(64);
        c["cycentro"].Value = Numero(72);
    }
}
