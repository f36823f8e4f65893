using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualC.MFC;

// The cross sections the part reads in a session: the import's OK (CImportarTransversales: the file named in 8828, read
// line by line with khe, each line through khg or khh), the list the part keeps of them, TRANSVERSALES' chainage grid
// over that list, and the volumes by average end areas (oie) that the volume dialogs (CALCULOVOLUMEN, VERVOLUMEN) show of it.
internal unsafe partial class Module1
{
    /// <summary>The cross sections read in this session (_TRANSV list: station 0, points 8, next 12, prev 16).</summary>
    internal static _TRANSV* seccionesLeidas;
    /// <summary>The file last imported, offered again by the import dialog.</summary>
    static string ficheroTransversales = "";

    /// <summary>CImportarTransversales::OnInitDialog: the file name field (8828) offers the file last imported.</summary>
    internal static int ImportarTransversalesOnInitDialog(CImportarTransversales* dialog)
    {
        Mfc.CDialog_OnInitDialog((CDialog*)dialog);
        fixed (char* nombre = ficheroTransversales) Mfc.SetWindowTextW((CWnd*)((byte*)dialog + 116), nombre);
        return 1;
    }

    /// <summary>Size of the buffer that the text-file line readers khe and itu fill, terminator included.</summary>
    internal const int LongitudLineaFichero = 4096;

    /// <summary>
    /// CImportarTransversales::OnOK: reads the file named in 8828 (FILE at 488) line by line with khe; a `"name",station`
    /// head, a `*` comment and the lines after a named head go through khg, the others (`station,count` blocks) through
    /// khh, into the dialog's list at 484, which then becomes the session's sections in station order. A file that
    /// does not open leaves the dialog open.
    /// </summary>
    internal static void ImportarTransversalesOnOK(CImportarTransversales* dialog)
    {
        ficheroTransversales = Win32.Get(((CWnd*)((byte*)dialog + 116))->m_hWnd)?.Text.Trim() ?? "";
        byte[] ruta = Encoding.UTF8.GetBytes(ficheroTransversales + "\0");
        _iobuf* fichero;
        sbyte* modo = stackalloc sbyte[] { (sbyte)'r', 0 };
        fixed (byte* r = ruta) fichero = Crt.fopen((sbyte*)r, modo);
        if (fichero == null) return;
        *(int*)((byte*)dialog + 488) = (int)fichero;
        sbyte* linea = (sbyte*)malloc(LongitudLineaFichero);
        double estacion = 1000000000;
        int estado = 5100;
        while (estado != -5001 && feof(fichero) == 0 && (estado = khe(dialog, linea)) == 5100)
            estado = *linea == '"' || *linea == '*' || estacion != 1000000000 ? khg(dialog, linea, &estacion) : khh(dialog, linea);
        free(linea);
        Crt.fclose(fichero);
        *(int*)((byte*)dialog + 488) = 0;
        fixed (_TRANSV** secciones = &seccionesLeidas) ogy(null, secciones);
        seccionesLeidas = (_TRANSV*)*(int*)((byte*)dialog + 484);
        *(int*)((byte*)dialog + 484) = 0;
        fixed (_TRANSV** secciones = &seccionesLeidas) ogz(null, secciones);
        Mfc.CDialog_OnOK((CDialog*)dialog);
    }

    /// <summary>The session's section at a row of the chainage grid (rows count from 0), or null past the end.</summary>
    static _TRANSV* SeccionEnFila(int fila)
    {
        _TRANSV* seccion = seccionesLeidas;
        for (int i = 0; i < fila && seccion != null; i++) seccion = (_TRANSV*)*(int*)((byte*)seccion + 12);
        return fila < 0 ? null : seccion;
    }

    /// <summary>TRANSVERSALES: the chainage grid (TablePKs) gets a row per section of the session, the first one's points shown.</summary>
    internal static void TransversalesMostrarSecciones(CTransversales* dlg)
    {
        DataGridView pks = ((Ixrotra.TablePKs)Mfc.GetControl((CWnd*)&dlg->pTablePKs)).dataGridView1;
        for (_TRANSV* seccion = seccionesLeidas; seccion != null; seccion = (_TRANSV*)*(int*)((byte*)seccion + 12))
            pks.Rows.Add(Numero(*(double*)seccion));
        TransversalesMostrarPuntos(dlg, 0);
    }

    /// <summary>The points grid (TableTransversales) shows the offset and elevation of each point of the section at a row.</summary>
    static void TransversalesMostrarPuntos(CTransversales* dlg, int fila)
    {
        DataGridView puntos = ((Ixrotra.TableTransversales)Mfc.GetControl((CWnd*)&dlg->pTableEnteros)).dataGridView1;
        puntos.Rows.Clear();
        _TRANSV* seccion = SeccionEnFila(fila);
        for (byte* p = seccion == null ? null : (byte*)*(int*)((byte*)seccion + 8); p != null; p = (byte*)*(int*)(p + 36))
            puntos.Rows.Add(Numero(*(double*)p), Numero(*(double*)(p + 16)));
    }

    /// <summary>
    /// CTransversales: the chainage grid's message 2059 (code in wParam): 9 a row entered shows its section's points;
    /// 3 appends and 2 inserts above the current row an empty section and its row; 13 an edited chainage becomes its
    /// section's station.
    /// </summary>
    internal static int TransversalesOnTablaPKs(CTransversales* dlg, uint codigo, int lParam)
    {
        DataGridView pks = ((Ixrotra.TablePKs)Mfc.GetControl((CWnd*)&dlg->pTablePKs)).dataGridView1;
        int fila = pks.CurrentCell?.RowIndex ?? -1;
        if (codigo == 9) TransversalesMostrarPuntos(dlg, fila);
        else if (codigo == 13 && SeccionEnFila(fila) != null
            && double.TryParse(Convert.ToString(pks.Rows[fila].Cells[0].Value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out double pk))
            *(double*)SeccionEnFila(fila) = pk;
        else if (codigo == 2 || codigo == 3)
        {
            int nueva = codigo == 3 || fila < 0 ? pks.RowCount : fila;
            var seccion = (_TRANSV*)malloc((uint)sizeof(_TRANSV));
            Crt.memset(seccion, 0, (uint)sizeof(_TRANSV));
            _TRANSV* siguiente = SeccionEnFila(nueva), anterior = nueva == 0 ? null : SeccionEnFila(nueva - 1);
            *(int*)((byte*)seccion + 12) = (int)siguiente;
            *(int*)((byte*)seccion + 16) = (int)anterior;
            if (siguiente != null) *(int*)((byte*)siguiente + 16) = (int)seccion;
            if (anterior != null) *(int*)((byte*)anterior + 12) = (int)seccion;
            else seccionesLeidas = seccion;
            pks.Rows.Insert(nueva, 1);
            pks.CurrentCell = pks.Rows[nueva].Cells[0];
        }
        return 0;
    }

    /// <summary>
    /// The cut (desmonte, sd) and fill (terraplén, st) areas of a section against the level of its axis point (offset
    /// 0, between the points around it, or the nearest end point): the parts of the line above and below that level.
    /// </summary>
    static void AreasSeccion(_TRANSV* seccion, out double sd, out double st)
    {
        double desmonte = 0, terraplen = 0;
        void Sumar(double area) { if (area > 0) desmonte += area; else terraplen -= area; }
        byte* primero = (byte*)*(int*)((byte*)seccion + 8);
        double nivel = *(double*)(primero + 16), cerca = Math.Abs(*(double*)primero);
        for (byte* p = primero, q; p != null && (q = (byte*)*(int*)(p + 36)) != null; p = q)
        {
            double x1 = *(double*)p, z1 = *(double*)(p + 16), x2 = *(double*)q, z2 = *(double*)(q + 16);
            if (x1 != x2 && Math.Min(x1, x2) <= 0 && Math.Max(x1, x2) >= 0) { nivel = z1 + (z2 - z1) * (0 - x1) / (x2 - x1); cerca = 0; }
            else if (Math.Abs(x2) < cerca) { nivel = z2; cerca = Math.Abs(x2); }
        }
        for (byte* p = primero, q; p != null && (q = (byte*)*(int*)(p + 36)) != null; p = q)
        {
            double d1 = *(double*)(p + 16) - nivel, d2 = *(double*)(q + 16) - nivel, ancho = Math.Abs(*(double*)q - *(double*)p);
            if (d1 * d2 >= 0) Sumar((d1 + d2) * ancho / 2);
            else { double t = d1 / (d1 - d2); Sumar(d1 * t * ancho / 2); Sumar(d2 * (1 - t) * ancho / 2); }
        }
        sd = desmonte;
        st = terraplen;
    }

    /// <summary>The volume list of the session's sections in station order: a _VOLUMEN (oib) per section with points.</summary>
    internal static CVolumen* VolumenSecciones()
    {
        var volumen = (CVolumen*)malloc((uint)sizeof(CVolumen));
        Crt.memset(volumen, 0, (uint)sizeof(CVolumen));
        fixed (_TRANSV** secciones = &seccionesLeidas) ogz(null, secciones);
        _VOLUMEN* ultimo = null;
        for (_TRANSV* seccion = seccionesLeidas; seccion != null; seccion = (_TRANSV*)*(int*)((byte*)seccion + 12))
            if (*(int*)((byte*)seccion + 8) != 0)
            {
                AreasSeccion(seccion, out double sd, out double st);
                ultimo = oib(volumen, ultimo, *(double*)seccion, st, sd, 0);
            }
        return volumen;
    }

    /// <summary>
    /// The volume table: a row per section with points, in station order: its chainage and the cut and fill volumes
    /// from the first section to it (oie over the entries up to it).
    /// </summary>
    internal static void VolumenesEnTabla(DataGridView tabla)
    {
        tabla.Rows.Clear();
        CVolumen* volumen = VolumenSecciones();
        double sumaSd, sumaSt, volumenSd, volumenSt;
        for (byte* entrada = (byte*)*(int*)((byte*)volumen + 4); entrada != null; entrada = (byte*)*(int*)(entrada + 28))
        {
            int siguiente = *(int*)(entrada + 28);
            *(int*)(entrada + 28) = 0;
            oie(volumen, &sumaSd, &sumaSt, &volumenSd, &volumenSt);
            *(int*)(entrada + 28) = siguiente;
            tabla.Rows.Add(Numero(*(double*)entrada), Numero(volumenSd), Numero(volumenSt));
        }
        oia(volumen);
        free(volumen);
    }

    /// <summary>CVerVolumen::OnInitDialog: the volume table shows the session's volumes (Actualizar).</summary>
    internal static int VerVolumenOnInitDialog(CVerVolumen* dlg)
    {
        Mfc.CDialog_OnInitDialog((CDialog*)dlg);
        dlg->Actualizar(0, 0);
        return 1;
    }

    /// <summary>CCalculoVolumen::OnInitDialog: 8619 and 8613 show the cut and fill volumes oie computes from the session's sections.</summary>
    internal static int CalculoVolumenOnInitDialog(CCalculoVolumen* dialog)
    {
        Mfc.CDialog_OnInitDialog((CDialog*)dialog);
        CVolumen* volumen = VolumenSecciones();
        double sumaSd, sumaSt, volumenSd, volumenSt;
        oie(volumen, &sumaSd, &sumaSt, &volumenSd, &volumenSt);
        fixed (char* texto = "Desmonte " + Numero(volumenSd)) Mfc.SetWindowTextW((CWnd*)((byte*)dialog + 116), texto);
        fixed (char* texto = "Terraplén " + Numero(volumenSt)) Mfc.SetWindowTextW((CWnd*)((byte*)dialog + 200), texto);
        oia(volumen);
        free(volumen);
        return 1;
    }
}
