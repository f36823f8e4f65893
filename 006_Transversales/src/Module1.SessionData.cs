using System;
using System.Collections.Generic;
using System.Globalization;
using Transversales;

// The part's data for the session, which its commands share: IMPORTAR reads cross-section text files into it,
// TRANSVERSALES opens with it and keeps what it changed, TIPOTALUDES edits its slope types, and the listing viewers
// show the volumes computed from it.
internal unsafe partial class Module1
{
    /// <summary>The session's lists, laid out as the main dialog holds them at 33320: PKs, configurations, volumes, station sets; then the slope types.</summary>
    static int* sesion;
    static int* Sesion => sesion != null ? sesion : (sesion = (int*)Crt.memset(malloc(20), 0, 20));

    /// <summary>TRANSVERSALES: the main dialog with the session's lists; what it leaves in them stays for the session.</summary>
    static void ComandoTransversales()
    {
        CTransversalesDlg* d = NuevoDialogo<CTransversalesDlg>();
        Buffer.MemoryCopy(Sesion, (byte*)d + 33320, 16, 16);
        ultimoResultado = Mfc.DoModal((CDialog*)d);
        Buffer.MemoryCopy((byte*)d + 33320, Sesion, 16, 16);
        Mfc.CDialog_Destruct((CDialog*)d);
        free(d);
    }

    /// <summary>
    /// IMPORTAR's OK: opens the file named in 13000 (FILE at 136) and reads it with ekz as one new configuration of
    /// the session, numbered after the last and named after the file. Each line: `*` a comment; `"name",station` a
    /// section head, the points `offset,elevation` that follow being its own; with no head open, `station,count` a
    /// block of count points. A section joins the PK at its station (within 0.0001) or a new PK in order of station,
    /// whose station goes into the first station set (made when there is none).
    /// </summary>
    internal static void ImportarDlgOnOK(CImportarDlg* b)
    {
        if (Mfc.UpdateData((CWnd*)b, 1) == 0)
        {
            return;
        }
        string nombre = ((CString*)((byte*)b + 116))->Value;
        byte[] ruta = System.Text.Encoding.UTF8.GetBytes(nombre + "\0");
        fixed (byte* r = ruta)
        {
            sbyte* modo = stackalloc sbyte[2] { (sbyte)'r', 0 };
            *(int*)((byte*)b + 136) = (int)Crt.fopen((sbyte*)r, modo);
        }
        if (*(int*)((byte*)b + 136) == 0)
        {
            Mfc.MessageBox((CWnd*)b, Mfc.CopyToHeap("No se puede abrir el fichero " + nombre), null, 0);
            return;
        }
        int leido = LeerSecciones(b, System.IO.Path.GetFileNameWithoutExtension(nombre));
        Crt.fclose((_iobuf*)*(int*)((byte*)b + 136));
        *(int*)((byte*)b + 136) = 0;
        if (leido == 5100)
        {
            Mfc.CDialog_OnOK((CDialog*)b);
        }
        else
        {
            Mfc.MessageBox((CWnd*)b, Mfc.CopyToHeap("Error al leer el fichero " + nombre), null, 0);
        }
    }

    static int LeerSecciones(CImportarDlg* b, string nombre)
    {
        int* s = Sesion;
        int id = 1;
        _CONFIGTRANS* config = null;
        for (byte* c = (byte*)s[1]; c != null; c = (byte*)*(int*)(c + 1056), id++)
        {
            config = (_CONFIGTRANS*)c;
        }
        goe(null, (_CONFIGTRANS**)(s + 1), config, false, id, 0, 0, false, false, 0, Ansi(nombre), Ansi(""), false, false, 0, 0, 0);
        if (s[3] == 0)
        {
            s[3] = (int)InitTrnRpks((_TRNRPKS*)malloc(276));
            Crt.strcpy((sbyte*)s[3] + 4, Ansi("P.K."));
        }
        sbyte* linea = (sbyte*)malloc(4096);
        _TRANS* seccion = null;
        int quedan = 0;
        int resultado = 5100;
        while (feof(*(int*)((byte*)b + 136)) == 0 && resultado == 5100)
        {
            *linea = 0;
            if ((resultado = ekz(b, linea)) != 5100 || *linea == '*')
            {
                continue;
            }
            sbyte* coma = Crt.strrchr(linea, ',');
            if (coma == null)
            {
                continue;
            }
            *coma = 0;
            if (*linea == '"')
            {
                sbyte* cierre = Crt.strchr(linea + 1, '"');
                if (cierre != null) *cierre = 0;
                seccion = Seccion(id, Crt.atof(coma + 1), linea + 1);
                quedan = -1;
            }
            else if (seccion == null || quedan == 0)
            {
                seccion = Seccion(id, Crt.atof(linea), linea);
                quedan = Crt.atoi(coma + 1);
            }
            else
            {
                double* punto = stackalloc double[3] { Crt.atof(linea), 0, Crt.atof(coma + 1) };
                goe(null, (_PERF**)((byte*)seccion + 8), null, false, punto, false, 0, 0, 0, false, 0, 0, 0, 0);
                quedan--;
            }
        }
        free(linea);
        gku(null, (_RPKS**)((byte*)s[3] + 260), true);
        return resultado;
    }

    /// <summary>A new section of configuration id in the session's PK at station (made, with its station, when missing).</summary>
    static _TRANS* Seccion(int id, double pk, sbyte* nombre)
    {
        int* s = Sesion;
        byte* p = (byte*)s[0];
        while (p != null && *(double*)p < pk - 0.0001)
        {
            p = (byte*)*(int*)(p + 280);
        }
        if (p == null || *(double*)p > pk + 0.0001)
        {
            if (Crt.strlen(nombre) > 255) nombre[255] = 0;
            p = (byte*)goe(null, (_PKTRANS**)s, (_PKTRANS*)p, p != null, pk, nombre, 0, false, 0, 0);
            gks(null, (_RPKS**)((byte*)s[3] + 260), null, false, pk, false, 8, 0, 0);
        }
        return goe(null, (_TRANS**)(p + 272), null, false, id, false, false, 0);
    }

    static sbyte* Ansi(string texto)
    {
        sbyte* t = (sbyte*)malloc((uint)texto.Length + 1);
        for (int i = 0; i < texto.Length; i++) t[i] = (sbyte)texto[i];
        t[texto.Length] = 0;
        return t;
    }

    // ---- the listings of the volume viewers (VERVOLUMEN, IMPRIMIRTRANSPORTETIERRAS) ----
    const int LineasPagina = 50;

    /// <summary>
    /// The volume listing: for each configuration after the first, a heading, a line per PK whose first section (its
    /// terrain) is of another configuration and which has a section of this one (its cut and fill areas against the
    /// terrain), and the totals of the average end areas.
    /// </summary>
    internal static List<string> ListadoVolumenes()
    {
        var lineas = new List<string>();
        byte* primera = (byte*)Sesion[1];
        for (byte* c = primera == null ? null : (byte*)*(int*)(primera + 1056); c != null; c = (byte*)*(int*)(c + 1056))
        {
            lineas.Add(new string((sbyte*)(c + 16)) + ": P.K., desmonte, terraplén");
            CVolumen volumen;
            *(int*)((byte*)&volumen + 4) = 0;
            _VOLUMEN* ultimo = null;
            for (byte* p = (byte*)Sesion[0]; p != null; p = (byte*)*(int*)(p + 280))
            {
                byte* terreno = (byte*)*(int*)(p + 272), seccion = terreno;
                while (seccion != null && *(int*)seccion != *(int*)c) seccion = (byte*)*(int*)(seccion + 12);
                if (seccion == null || seccion == terreno || *(int*)(terreno + 8) == 0 || *(int*)(seccion + 8) == 0) continue;
                double desmonte, terraplen;
                Areas((byte*)*(int*)(terreno + 8), (byte*)*(int*)(seccion + 8), &desmonte, &terraplen);
                ultimo = AgregarVolumen(&volumen, ultimo, *(double*)p, terraplen, desmonte, 0);
                lineas.Add(string.Format(CultureInfo.InvariantCulture, "{0:0.000} {1:0.000} {2:0.000}", *(double*)p, desmonte, terraplen));
            }
            double sd, st, vd, vt;
            TotalesVolumen(&volumen, &sd, &st, &vd, &vt);
            lineas.Add(string.Format(CultureInfo.InvariantCulture, "Total: desmonte {0:0.000} terraplén {1:0.000}", vd, vt));
            LiberarVolumenes(&volumen);
        }
        return lineas;
    }

    /// <summary>The elevation of a profile (offset 32, elevation 48, next 60, in order of offset) at offset x.</summary>
    static double Cota(byte* p, double x)
    {
        for (byte* n = (byte*)*(int*)(p + 60); n != null; p = n, n = (byte*)*(int*)(n + 60))
            if (x <= *(double*)(n + 32))
                return *(double*)(n + 32) == *(double*)(p + 32) ? *(double*)(n + 48)
                    : *(double*)(p + 48) + (*(double*)(n + 48) - *(double*)(p + 48)) * (x - *(double*)(p + 32)) / (*(double*)(n + 32) - *(double*)(p + 32));
        return *(double*)(p + 48);
    }

    /// <summary>The cut (terrain t above section v) and fill (below) areas over the offsets both profiles cover.</summary>
    static void Areas(byte* t, byte* v, double* desmonte, double* terraplen)
    {
        double desde = Math.Max(*(double*)(t + 32), *(double*)(v + 32)), hasta = Math.Min(Ultimo(t), Ultimo(v));
        var x = new List<double> { desde, hasta };
        for (byte* p = t; p != null; p = (byte*)*(int*)(p + 60)) if (*(double*)(p + 32) > desde && *(double*)(p + 32) < hasta) x.Add(*(double*)(p + 32));
        for (byte* p = v; p != null; p = (byte*)*(int*)(p + 60)) if (*(double*)(p + 32) > desde && *(double*)(p + 32) < hasta) x.Add(*(double*)(p + 32));
        x.Sort();
        *desmonte = *terraplen = 0;
        for (int i = 1; i < x.Count; i++)
        {
            double a = x[i - 1], c = x[i];
            if (c <= a) continue;
            double da = Cota(t, a) - Cota(v, a), dc = Cota(t, c) - Cota(v, c);
            if (da * dc < 0)
            {
                // The profiles cross inside: a triangle on each side of the crossing.
                double m = a + (c - a) * da / (da - dc);
                Tramo((m - a) * da / 2, desmonte, terraplen);
                Tramo((c - m) * dc / 2, desmonte, terraplen);
            }
            else
            {
                Tramo((c - a) * (da + dc) / 2, desmonte, terraplen);
            }
        }
    }

    static void Tramo(double area, double* desmonte, double* terraplen)
    {
        if (area > 0) *desmonte += area; else *terraplen -= area;
    }

    static double Ultimo(byte* p)
    {
        while (*(int*)(p + 60) != 0) p = (byte*)*(int*)(p + 60);
        return *(double*)(p + 32);
    }

    /// <summary>Hands a viewer (its CViewPro at 116) a listing of the given number of lines: its page count (fpc), page 1 shown.</summary>
    static int Paginar(CViewPro* visor, int lineas, int paginasMas)
    {
        fpc(visor, Math.Max(1, (lineas + LineasPagina - 1) / LineasPagina) + paginasMas);
        fpa(visor, 1);
        return 1;
    }

    /// <summary>CVerVolumenDlg: the volume listing, at its first page (224).</summary>
    internal static int OnInitDialogVerVolumen(CVerVolumenDlg* b)
    {
        Mfc.CDialog_OnInitDialog((CDialog*)b);
        *(int*)((byte*)b + 224) = Paginar((CViewPro*)((byte*)b + 116), ListadoVolumenes().Count, 0);
        return 1;
    }

    /// <summary>CImprimirTransporteTierrasDlg: the volume listing, then the page of the earth transport, at the first page (468).</summary>
    internal static int OnInitDialogTransporte(CImprimirTransporteTierrasDlg* b)
    {
        Mfc.CDialog_OnInitDialog((CDialog*)b);
        *(int*)((byte*)b + 468) = Paginar((CViewPro*)((byte*)b + 116), ListadoVolumenes().Count, 1);
        return 1;
    }
}
