using System;

/// <summary>
/// The part's own functions that the computing files call and that the first commit lacks, written from their callers.
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// Grade (in %, as the stored grades) on the parabolic vertical curve centred on this vertex: the derivative of
    /// the parabola of oba, g1 + d/K, with d measured from the curve start.
    /// </summary>
    internal static double obc(CLongitudinal* profile, _PERFILES* vertex, double station)
    {
        _PERFILES* previous = (_PERFILES*)*((int*)vertex + 16);
        _PERFILES* next = (_PERFILES*)*((int*)vertex + 15);
        double slopeIn = (*((double*)vertex + 2) - *((double*)previous + 2)) / (*((double*)vertex + 1) - *((double*)previous + 1));
        double slopeOut = (*((double*)next + 2) - *((double*)vertex + 2)) / (*((double*)next + 1) - *((double*)vertex + 1));
        double parameter = Math.Abs(*((double*)vertex + 5));
        if (slopeOut < slopeIn)
        {
            parameter = parameter * -1;
        }
        double distance = station - (*((double*)vertex + 1) - *((double*)vertex + 4) / 2);
        return (slopeIn + distance / parameter) * 100;
    }

    /// <summary>
    /// Sorts a profile's vertex list by chainage (offset 8), relinking next (60) and previous (64) and moving the
    /// head. Vertices with equal chainage keep their order. (The flag is false at every call in the code.)
    /// </summary>
    internal static bool oay(CLongitudinal* profile, _PERFILES** first, bool flag)
    {
        _PERFILES* sorted = null;
        _PERFILES* vertex = (_PERFILES*)*(int*)first;
        while (vertex != null)
        {
            _PERFILES* next = (_PERFILES*)*((int*)vertex + 15);
            // Insert after the last vertex whose chainage is not greater.
            _PERFILES* after = null;
            for (_PERFILES* p = sorted; p != null && *((double*)p + 1) <= *((double*)vertex + 1); p = (_PERFILES*)*((int*)p + 15))
            {
                after = p;
            }
            if (after == null)
            {
                *((int*)vertex + 15) = (int)sorted;
                if (sorted != null) *((int*)sorted + 16) = (int)vertex;
                sorted = vertex;
            }
            else
            {
                _PERFILES* following = (_PERFILES*)*((int*)after + 15);
                *((int*)vertex + 15) = (int)following;
                if (following != null) *((int*)following + 16) = (int)vertex;
                *((int*)after + 15) = (int)vertex;
            }
            *((int*)vertex + 16) = (int)after;
            vertex = next;
        }
        *(int*)first = (int)sorted;
        return true;
    }

    /// <summary>
    /// Footpoint latitude (radians) of a northing y: the latitude whose meridian arc (olx, scaled by k0) is y,
    /// found by fixed-point iteration on the arc's linear term.
    /// </summary>
    internal static double omd(CGeoUTM* self, double y)
    {
        double e = *(double*)((byte*)self + 32);
        double a = *(double*)((byte*)self + 16);
        double k0 = *(double*)((byte*)self + 8);
        double coefA = 1d + 0.75 * e * e + 0.703125 * Math.Pow(e, 4d) + 0.68359375 * Math.Pow(e, 6d);
        double rate = k0 * coefA * a * (1d - e * e);
        double latitude = y / rate;
        for (int i = 0; i < 20; i++)
        {
            latitude = latitude + (y - olx(self, latitude * 180d / Math.PI, latitude)) / rate;
        }
        return latitude;
    }

    /// <summary>
    /// AcArray::setPhysicalLength for arrays of 16-byte points: a new buffer of that many items, the kept items
    /// copied, the old buffer released; the logical length shrinks with it.
    /// </summary>
    internal static xo* nzd(xo* array, int physical) => (xo*)SetPhysicalLength((int*)array, physical, 16);

    /// <summary>The same for arrays of 24-byte points.</summary>
    internal static eb* jek(eb* array, int physical) => (eb*)SetPhysicalLength((int*)array, physical, 24);

    /// <summary>The same for arrays of doubles.</summary>
    internal static qj* nzk(qj* array, int physical) => (qj*)SetPhysicalLength((int*)array, physical, 8);

    static int* SetPhysicalLength(int* array, int physical, int itemSize)
    {
        byte* items = null;
        if (physical > 0)
        {
            items = (byte*)Crt.newArray((uint)(physical * itemSize));
        }
        int kept = array[2] < physical ? array[2] : physical;
        if (kept > 0 && items != null)
        {
            Crt.memcpy(items, (void*)array[0], (uint)(kept * itemSize));
        }
        if (array[0] != 0)
        {
            Crt.deleteArray((void*)array[0]);
        }
        array[0] = (int)items;
        array[1] = items != null ? physical : 0;
        if (array[2] > array[1])
        {
            array[2] = array[1];
        }
        return array;
    }

    /// <summary>CPunto's destructor: a point holds its strings in place and owns no other memory.</summary>
    internal static void oan(CPunto* point) { }

    /// <summary>CPosicion's destructor: its fields are flags; it owns no memory.</summary>
    internal static void oaj(CPosicion* position) { }

    /// <summary>
    /// Appends to *target a copy of the cross-section point list source (x y z 0/8/16, chainage 24), with offset
    /// added to each z. Returns 5100, or -5001 when a node cannot be allocated.
    /// </summary>
    internal static short nwh(CPerfill* perfill, _PERFILL** target, _PERFILL* source, double offset)
    {
        double* point = stackalloc double[3];
        for (_PERFILL* node = source; node != null; node = (_PERFILL*)*(int*)((byte*)node + 36))
        {
            point[0] = *(double*)node;
            point[1] = *(double*)((byte*)node + 8);
            point[2] = *(double*)((byte*)node + 16) + offset;
            if (nwm(perfill, target, null, false, point, *(double*)((byte*)node + 24)) == null)
            {
                return -5001;
            }
        }
        return 5100;
    }

    /// <summary>
    /// Sorts the point list of the point editor by the kind the column header gives: 0 X, 1 Y, 2 Z (doubles at
    /// 0, 8, 16), 3 number, 4 station, 5 code (the point's texts at 72, 87, 192; numbers compare by value when
    /// both texts are numbers). Equal keys keep their order. The list is relinked (next 296, previous 300).
    /// </summary>
    internal static void oae(CPuntoProp* list, int tipo)
    {
        int count = nzx(list);
        if (count < 2)
        {
            return;
        }
        _PUNTOPROP*[] nodes = new _PUNTOPROP*[count];
        int n = 0;
        for (_PUNTOPROP* p = list->primera; p != null; p = p->segunda)
        {
            nodes[n++] = p;
        }
        int[] order = new int[count];
        for (int i = 0; i < count; i++) order[i] = i;
        Comparison<int> compare = (i, j) =>
        {
            int c = ComparePoints(nodes[i], nodes[j], tipo);
            return c != 0 ? c : i.CompareTo(j);
        };
        Array.Sort(order, compare);
        _PUNTOPROP* previous = null;
        for (int k = 0; k < count; k++)
        {
            _PUNTOPROP* p = nodes[order[k]];
            p->primera = previous;
            p->segunda = null;
            if (previous == null) list->primera = p; else previous->segunda = p;
            previous = p;
        }
    }

    static int ComparePoints(_PUNTOPROP* a, _PUNTOPROP* b, int tipo)
    {
        if (tipo >= 0 && tipo <= 2)
        {
            return (*((double*)a + tipo)).CompareTo(*((double*)b + tipo));
        }
        int offset = tipo == 3 ? 72 : tipo == 4 ? 87 : 192;
        string ta = new string((sbyte*)a + offset), tb = new string((sbyte*)b + offset);
        if (tipo != 5 && double.TryParse(ta, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double da)
            && double.TryParse(tb, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double db))
        {
            return da.CompareTo(db);
        }
        return string.CompareOrdinal(ta, tb);
    }

    /// <summary>
    /// CGraphSeries::GetData: the value (y, at 4) of the series' data set (CGraphDataSet) of this group (x, at 0);
    /// 0 when the series has none. The data sets are kept in the series' CObList at 8.
    /// </summary>
    internal static int nne(CGraphSeries* series, int dataGroup)
    {
        CObList* sets = (CObList*)((byte*)series + 8);
        for (int node = sets->m_pNodeHead; node != 0; node = ((CObList.CNode*)node)->pNext)
        {
            CGraphDataSet* set = (CGraphDataSet*)((CObList.CNode*)node)->data;
            if (nmp(set) == dataGroup)
            {
                return nmq(set);
            }
        }
        return 0;
    }

    /// <summary>CGraphSeries::GetDataCount: the number of data sets in the series' list.</summary>
    internal static int nnf(CGraphSeries* series) => ((CObList*)((byte*)series + 8))->m_nCount;

    /// <summary>
    /// CGraph's drawing of its series for each quadrant layout (1..4): the graph is drawn only through the device
    /// context, and nothing the code reads comes back from drawing, so there is nothing to compute here.
    /// </summary>
    internal static void nlx(CGraph* self, CDC* pDC) { }
    internal static void nly(CGraph* self, CDC* pDC) { }
    internal static void nlz(CGraph* self, CDC* pDC) { }
    internal static void nma(CGraph* self, CDC* pDC) { }

    /// <summary>CUnirDlg: reads and checks the join tolerance (DDX/DDV of nko); false keeps the dialog open.</summary>
    internal static bool nkt(CUnirDlg* self) => Mfc.UpdateData((CWnd*)self, 1) != 0;

    /// <summary>CLineasTaludesDlg: reads the three slope-line distances (DDX of nik) back before closing.</summary>
    internal static void niq(CLineasTaludesDlg* self) => Mfc.UpdateData((CWnd*)self, 1);

    /// <summary>
    /// CCalculoRadialesDlg: after a list of radiations (_PREAL) is freed, the dialog shows it again (its controls
    /// are redrawn from the lists).
    /// </summary>
    internal static void nor(CCalculoRadialesDlg* self) => Mfc.Invalidate((CWnd*)self, 1);
    internal static void nos(CCalculoRadialesDlg* self) => Mfc.Invalidate((CWnd*)self, 1);

    // Message maps of the dialogs and windows of Module1.ChartAndToolDialogs, GeometryCalculations, ArraysAndProfileVertices, ProfileTerrainLists and LibraryClassHelpers: each built once, on its base class's map.
    // A handler is bound where the code shows the control it serves (njm reads combo box 9099's selection).
    static AFX_MSGMAP* mapCalcularPuntos, mapCuadricula, mapLineasTaludes, mapPonerElevacion, mapProyectarPolilinea,
        mapUnir, mapGraph, mapAadirPREAL, mapAcercaDe, mapCalculoRadiales, mapConfigurarOpciones, mapGeograficas,
        mapKMLGoogle, mapRejilla, mapInsertarAcuerdos, mapPuntoPinchado, mapInsterAlineaciones, mapSeleccionarColor,
        mapSepararPuntos, mapCuadroColor, mapPreviewDWG, mapInternet, mapMensajes;
    static AFX_MSGMAP* WindowMap(ref AFX_MSGMAP* map) => map != null ? map : (map = Mfc.BuildMap(Mfc.CWndMessageMap()));
    internal static AFX_MSGMAP* nhv() => Mapa(ref mapCalcularPuntos);
    internal static AFX_MSGMAP* nic() => Mapa(ref mapCuadricula);
    // nir and nku end in CDialog::OnCancel (oxd): they are their dialogs' OnCancel, the handler of IDCANCEL (2).
    internal static AFX_MSGMAP* nim() => mapLineasTaludes != null ? mapLineasTaludes : (mapLineasTaludes =
        Mfc.BuildMap(Mfc.CDialogMessageMap(), Mfc.OnCommand(2, (delegate*<CLineasTaludesDlg*, void>)&nir)));
    internal static AFX_MSGMAP* nja() => Mapa(ref mapPonerElevacion);
    internal static AFX_MSGMAP* nji() => mapProyectarPolilinea != null ? mapProyectarPolilinea : (mapProyectarPolilinea =
        Mfc.BuildMap(Mfc.CDialogMessageMap(), Mfc.OnControl(1 /* CBN_SELCHANGE */, 9099, (delegate*<CProyectarPolilineaDlg*, void>)&njm)));
    internal static AFX_MSGMAP* nkq() => mapUnir != null ? mapUnir : (mapUnir =
        Mfc.BuildMap(Mfc.CDialogMessageMap(), Mfc.OnCommand(2, (delegate*<CUnirDlg*, void>)&nku)));
    internal static AFX_MSGMAP* nlb() => WindowMap(ref mapGraph);
    internal static AFX_MSGMAP* nnp() => Mapa(ref mapAadirPREAL);
    internal static AFX_MSGMAP* noa() => Mapa(ref mapAcercaDe);
    internal static AFX_MSGMAP* nol() => Mapa(ref mapCalculoRadiales);
    internal static AFX_MSGMAP* npj() => Mapa(ref mapConfigurarOpciones);
    internal static AFX_MSGMAP* npt() => Mapa(ref mapGeograficas);
    internal static AFX_MSGMAP* nqe() => Mapa(ref mapKMLGoogle);
    internal static AFX_MSGMAP* nqp() => Mapa(ref mapRejilla);
    internal static AFX_MSGMAP* nre() => Mapa(ref mapInsertarAcuerdos);
    internal static AFX_MSGMAP* nrr() => Mapa(ref mapPuntoPinchado);
    internal static AFX_MSGMAP* nsj() => Mapa(ref mapInsterAlineaciones);
    internal static AFX_MSGMAP* olm() => Mapa(ref mapSeleccionarColor);
    internal static AFX_MSGMAP* omn() => Mapa(ref mapSepararPuntos);
    internal static AFX_MSGMAP* onr() => WindowMap(ref mapCuadroColor);
    internal static AFX_MSGMAP* onx() => WindowMap(ref mapPreviewDWG);
    internal static AFX_MSGMAP* oot() => WindowMap(ref mapInternet);
    internal static AFX_MSGMAP* opx() => Mapa(ref mapMensajes);

    // CCuadricula (drawing a coordinate grid, Module1.CrossSectionLists ofd / ofh): the user's picks. The selection set is kept at 816
    // (ofd frees it after ofc); the two corners of the grid's window at 824 and 848 (x y z). Each step answers the
    // CAD program's status: 5100 (RTNORM) goes on, anything else ends the command.
    /// <summary>Selects the entities to draw the grid over.</summary>
    internal static short ofa(CCuadricula* grid) => (short)Cad.acedSSGet(null, null, null, null, (int*)((byte*)grid + 816));
    /// <summary>Counts the selected entities; an empty selection ends the loop.</summary>
    internal static short ofc(CCuadricula* grid)
    {
        int length;
        int status = Cad.acedSSLength((int*)((byte*)grid + 816), &length);
        return (short)(status == 5100 && length > 0 ? 5100 : -5001);
    }
    /// <summary>Picks the first corner of the grid's window.</summary>
    internal static short ofe(CCuadricula* grid) => (short)Cad.acedGetPoint(null, null, (double*)((byte*)grid + 824));
    /// <summary>Picks the opposite corner, from the first.</summary>
    internal static short ofg(CCuadricula* grid) => (short)Cad.acedGetCorner((double*)((byte*)grid + 824), null, (double*)((byte*)grid + 848));

    /// <summary>
    /// Appends a vertex holding the values given (number 0, chainage 8, elevation 16, grade 24, L 32, Kv 40, E 48,
    /// overlap flags 56 / 57) after the vertex after (after the list's last one when after is null), and returns
    /// it; null when it cannot be allocated. The profile's vertex count is the caller's.
    /// </summary>
    internal static _PERFILES* obg(CLongitudinal* profile, _PERFILES** first, _PERFILES* after, double chainage, double elevation,
        int number, double grade, double length, double kv, double e, sbyte flagPrevious, sbyte flagNext)
    {
        _PERFILES* vertex = (_PERFILES*)malloc(72);
        if (vertex == null)
        {
            return null;
        }
        *(int*)vertex = number;
        *((double*)vertex + 1) = chainage;
        *((double*)vertex + 2) = elevation;
        *((double*)vertex + 3) = grade;
        *((double*)vertex + 4) = length;
        *((double*)vertex + 5) = kv;
        *((double*)vertex + 6) = e;
        *((sbyte*)vertex + 56) = flagPrevious;
        *((sbyte*)vertex + 57) = flagNext;
        if (after == null && *(int*)first != 0)
        {
            after = (_PERFILES*)*(int*)first;
            while (*((int*)after + 15) != 0) after = (_PERFILES*)*((int*)after + 15);
        }
        if (after == null)
        {
            *((int*)vertex + 15) = 0;
            *((int*)vertex + 16) = 0;
            *(int*)first = (int)vertex;
        }
        else
        {
            *((int*)vertex + 15) = *((int*)after + 15);
            if (*((int*)after + 15) != 0) *((int*)*((int*)after + 15) + 16) = (int)vertex;
            *((int*)vertex + 16) = (int)after;
            *((int*)after + 15) = (int)vertex;
        }
        return vertex;
    }

    /// <summary>
    /// Normalises a line of the cross-section import file in place: blanks and tabs outside quotes are dropped.
    /// </summary>
    internal static void nxp(CUsos* usos, sbyte* line)
    {
        bool quoted = false;
        sbyte* to = line;
        for (sbyte* from = line; *from != 0; from++)
        {
            sbyte c = *from;
            if (c == '"') quoted = !quoted;
            if (!quoted && (c == ' ' || c == '\t')) continue;
            *to++ = c;
        }
        *to = 0;
    }
}
