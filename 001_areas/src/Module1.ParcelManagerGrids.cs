using System;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.VisualC.MFC;
using areas;

internal unsafe partial class Module1
{
    /// <summary>The keep-focus answer of the parcel manager (IsFocusKept).</summary>
    internal static int ConservarFocus;

    // ---- trivial constructors / destructors of the point records ----
    internal static void cfo(CPosicion* e) { }
    internal static void cfs(CPunto* e) { }
    internal static void cfq(CPuntoExplode* e) { }

    internal static CPunto* cbq(CPunto* destino, CPunto* origen) => CopiarPunto(destino, origen);
    internal static int cdy(CParcelario* parcelario, _VERTICESPARCELA* primero) => ContarElementos(parcelario, primero);
    internal static bool BorrarLista(CParcelario* parcelario, _VERTICESPARCELA** lista) => cdx(parcelario, lista);
    internal static Control biw(CWinFormsControlSite* site) => GetControl(site);

    /// <summary>
    /// Grows the buffer of a growable array (data 0, capacity 4, length 8; 24-byte elements, as ccz counts them)
    /// to newCapacity elements, keeping the elements it holds.
    /// </summary>
    internal static void cda(dd* self, int newCapacity)
    {
        void* data = malloc((uint)(newCapacity * 24));
        if (*(int*)self != 0)
        {
            Crt.memcpy(data, (void*)*(int*)self, (uint)(*(int*)((byte*)self + 8) * 24));
            Crt.free((void*)*(int*)self);
        }
        *(int*)self = (int)data;
        *(int*)((byte*)self + 4) = newCapacity;
    }

    // ---- message maps (see stubs/Mfc.MessageMap.cs). Buttons the code names by no id get the ids below. ----
    const uint IDOK = 1, IDCANCEL = 2, WM_DESTROY = 0x0002, WM_ACAD_KEEPFOCUS = 0x7101;
    const uint ID_FICHAS_DESIGNAR = 10190, ID_COTAS_DESIGNAR = 10191, ID_REF_DESIGNAR = 10192, ID_REF_DESIGNAR2 = 10193,
        ID_SUMAR_DESIGNAR = 10194, ID_GESTOR_3 = 10195, ID_GESTOR_4 = 10196, ID_COTAS_5 = 10197, ID_COTAS_6 = 10198,
        ID_REF_7 = 10199, ID_REF_8 = 10200, ID_MANZANA_9 = 10201;

    static AFX_MSGMAP* mapGestor, mapAcercaDe, mapCalrivia, mapCalvino, mapCapasAcotar, mapConfiguracion1, mapDatosGener,
        mapDibujar, mapFichas, mapPPuntosCoordenadas, mapPPuntosParcelas, mapPtosCotas, mapDivision, mapExportar,
        mapGrafico, mapImportar, mapNombreCampo, mapOpciones, mapCalculoRef, mapConfigCapas, mapConfigCapasFichas,
        mapManzana, mapNuevoPunto, mapSeleccionarCapa, mapSumar;

    /// <summary>
    /// The parcel manager. The grids' action codes: TableGestor 2034 (1 delete, 2 insert, 3 add: context action;
    /// 4 row header click: row selected; 13 edit finished: row applied), TablePuntos 2036 (double click).
    /// </summary>
    internal static AFX_MSGMAP* bjh() => mapGestor != null ? mapGestor : (mapGestor = Mfc.BuildMap(Mfc.CDialogMessageMap(),
        Mfc.OnNotify(Mfc.TVN_SELCHANGED, 10001, (delegate*<CGestorParcelas*, tagNMHDR*, int*, void>)&OnArbolSelChanged),
        Mfc.OnMessage(2034, (delegate*<CGestorParcelas*, uint, int, int>)&OnTableGestor),
        Mfc.OnMessage(2036, (delegate*<CGestorParcelas*, uint, int, int>)&OnTablePuntos),
        Mfc.OnMessage(WM_ACAD_KEEPFOCUS, (delegate*<CGestorParcelas*, uint, int, int>)&IsFocusKept),
        Mfc.OnWmActivate((delegate*<CGestorParcelas*, uint, CWnd*, int, void>)&OnActivateGestor),
        Mfc.OnCommand(IDOK, (delegate*<CGestorParcelas*, void>)&EmptyHandler1),
        Mfc.OnCommand(IDCANCEL, (delegate*<CGestorParcelas*, void>)&EmptyHandler2),
        Mfc.OnCommand(ID_GESTOR_3, (delegate*<CGestorParcelas*, void>)&EmptyHandler3),
        Mfc.OnCommand(ID_GESTOR_4, (delegate*<CGestorParcelas*, void>)&EmptyHandler4)));

    /// <summary>TableGestor's message 2034: its action code in wParam to the manager's handlers for it.</summary>
    internal static int OnTableGestor(CGestorParcelas* self, uint codigo, int lParam)
    {
        switch (codigo)
        {
            case 1: case 2: case 3: OnContextCommand(self); break;
            case 4: OnRowSelect(self); OnRowSelectWhenActive(self); break;
            case 13: OnRowCommand(self); OnRowCommandWhenActive(self); break;
        }
        return 0;
    }
    /// <summary>TablePuntos' message 2036: code 1 (a double click) to OnGestorCommand.</summary>
    internal static int OnTablePuntos(CGestorParcelas* self, uint codigo, int lParam)
    {
        if (codigo == 1) OnGestorCommand(self);
        return 0;
    }

    internal static AFX_MSGMAP* bnv() => mapAcercaDe != null ? mapAcercaDe : (mapAcercaDe = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    internal static AFX_MSGMAP* boe() => mapCalrivia != null ? mapCalrivia : (mapCalrivia = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    internal static AFX_MSGMAP* bon() => mapCalvino != null ? mapCalvino : (mapCalvino = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    internal static AFX_MSGMAP* bow() => mapCapasAcotar != null ? mapCapasAcotar : (mapCapasAcotar = Mfc.BuildMap(Mfc.CDialogMessageMap(),
        Mfc.OnMessage(WM_DESTROY, (delegate*<CConfig_Capas_Acotar*, void>)&boy, Mfc.Sig_vv),
        Mfc.OnCommand(IDCANCEL, (delegate*<CConfig_Capas_Acotar*, void>)&bpa)));
    internal static AFX_MSGMAP* bph() => mapConfiguracion1 != null ? mapConfiguracion1 : (mapConfiguracion1 = Mfc.BuildMap(Mfc.CDialogMessageMap(),
        Mfc.OnCommand(IDCANCEL, (delegate*<CConfiguracion1Dlg*, void>)&bpk)));
    internal static AFX_MSGMAP* bps() => mapDatosGener != null ? mapDatosGener : (mapDatosGener = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    internal static AFX_MSGMAP* bqv() => mapDibujar != null ? mapDibujar : (mapDibujar = Mfc.BuildMap(Mfc.CDialogMessageMap(),
        Mfc.OnControl(Mfc.CBN_SELCHANGE, 10027, (delegate*<CDibujarDlg*, void>)&bqx),
        Mfc.OnControl(Mfc.CBN_SELCHANGE, 10117, (delegate*<CDibujarDlg*, void>)&bqy),
        Mfc.OnCommand(10069, (delegate*<CDibujarDlg*, void>)&brb),
        Mfc.OnCommand(10083, (delegate*<CDibujarDlg*, void>)&brc),
        Mfc.OnCommand(IDOK, (delegate*<CDibujarDlg*, void>)&brd)));
    internal static AFX_MSGMAP* brk() => mapFichas != null ? mapFichas : (mapFichas = Mfc.BuildMap(Mfc.CDialogMessageMap(),
        Mfc.OnCommand(10069, (delegate*<CDibujarFichasDlg*, void>)&brm),
        Mfc.OnCommand(ID_FICHAS_DESIGNAR, (delegate*<CDibujarFichasDlg*, void>)&bro),
        Mfc.OnCommand(IDOK, (delegate*<CDibujarFichasDlg*, void>)&brp)));
    internal static AFX_MSGMAP* bse() => mapPPuntosCoordenadas != null ? mapPPuntosCoordenadas : (mapPPuntosCoordenadas = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    internal static AFX_MSGMAP* bsp() => mapPPuntosParcelas != null ? mapPPuntosParcelas : (mapPPuntosParcelas = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    internal static AFX_MSGMAP* bsy() => mapPtosCotas != null ? mapPtosCotas : (mapPtosCotas = Mfc.BuildMap(Mfc.CDialogMessageMap(),
        Mfc.OnCommand(ID_COTAS_DESIGNAR, (delegate*<CDibujarPtosCotasDlg*, void>)&btc),
        Mfc.OnCommand(10073, (delegate*<CDibujarPtosCotasDlg*, void>)&bte),
        Mfc.OnCommand(ID_COTAS_5, (delegate*<CDibujarPtosCotasDlg*, void>)&btf),
        Mfc.OnCommand(ID_COTAS_6, (delegate*<CDibujarPtosCotasDlg*, void>)&bti),
        Mfc.OnCommand(IDCANCEL, (delegate*<CDibujarPtosCotasDlg*, void>)&btj)));
    internal static AFX_MSGMAP* btt() => mapDivision != null ? mapDivision : (mapDivision = Mfc.BuildMap(Mfc.CDialogMessageMap(),
        Mfc.OnWmActivate((delegate*<CDivisionParcelas*, uint, CWnd*, int, void>)&btz)));
    internal static AFX_MSGMAP* bva() => mapExportar != null ? mapExportar : (mapExportar = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    internal static AFX_MSGMAP* bvo() => mapGrafico != null ? mapGrafico : (mapGrafico = Mfc.BuildMap(Mfc.CWndMessageMap()));
    internal static AFX_MSGMAP* bvx() => mapImportar != null ? mapImportar : (mapImportar = Mfc.BuildMap(Mfc.CDialogMessageMap(),
        Mfc.OnCommand(IDOK, (delegate*<CImportarPolilineasDlg*, void>)&bvz),
        Mfc.OnCommand(IDCANCEL, (delegate*<CImportarPolilineasDlg*, void>)&bwa)));
    internal static AFX_MSGMAP* bwf() => mapNombreCampo != null ? mapNombreCampo : (mapNombreCampo = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    internal static AFX_MSGMAP* bwo() => mapOpciones != null ? mapOpciones : (mapOpciones = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    internal static AFX_MSGMAP* bwv() => mapCalculoRef != null ? mapCalculoRef : (mapCalculoRef = Mfc.BuildMap(Mfc.CDialogMessageMap(),
        Mfc.OnCommand(ID_REF_7, (delegate*<CPant_CalculoRef_ParcelasDlg*, void>)&bwx),
        Mfc.OnCommand(IDCANCEL, (delegate*<CPant_CalculoRef_ParcelasDlg*, void>)&bwy),
        Mfc.OnCommand(ID_REF_8, (delegate*<CPant_CalculoRef_ParcelasDlg*, void>)&bwz),
        Mfc.OnCommand(10141, (delegate*<CPant_CalculoRef_ParcelasDlg*, void>)&bxa),
        Mfc.OnCommand(10142, (delegate*<CPant_CalculoRef_ParcelasDlg*, void>)&bxb),
        Mfc.OnCommand(10144, (delegate*<CPant_CalculoRef_ParcelasDlg*, void>)&bxc),
        Mfc.OnCommand(ID_REF_DESIGNAR, (delegate*<CPant_CalculoRef_ParcelasDlg*, void>)&bxe),
        Mfc.OnCommand(10058, (delegate*<CPant_CalculoRef_ParcelasDlg*, void>)&bxf),
        Mfc.OnCommand(10067, (delegate*<CPant_CalculoRef_ParcelasDlg*, void>)&bxg),
        Mfc.OnCommand(ID_REF_DESIGNAR2, (delegate*<CPant_CalculoRef_ParcelasDlg*, void>)&bxi)));
    internal static AFX_MSGMAP* bxn() => mapConfigCapas != null ? mapConfigCapas : (mapConfigCapas = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    internal static AFX_MSGMAP* bxy() => mapConfigCapasFichas != null ? mapConfigCapasFichas : (mapConfigCapasFichas = Mfc.BuildMap(Mfc.CDialogMessageMap(),
        Mfc.OnCommand(IDCANCEL, (delegate*<CPantalla_Config_Capas_Fichas*, void>)&byb)));
    internal static AFX_MSGMAP* byk() => mapManzana != null ? mapManzana : (mapManzana = Mfc.BuildMap(Mfc.CDialogMessageMap(),
        Mfc.OnCommand(ID_MANZANA_9, (delegate*<CPantalla_Ref_ManzanaDlg*, void>)&bym),
        Mfc.OnCommand(IDCANCEL, (delegate*<CPantalla_Ref_ManzanaDlg*, void>)&byo)));
    internal static AFX_MSGMAP* byt() => mapNuevoPunto != null ? mapNuevoPunto : (mapNuevoPunto = Mfc.BuildMap(Mfc.CDialogMessageMap(),
        Mfc.OnCommand(IDCANCEL, (delegate*<CPantallaNuevoPuntoDlg*, void>)&byw)));
    internal static AFX_MSGMAP* bzc() => mapSeleccionarCapa != null ? mapSeleccionarCapa : (mapSeleccionarCapa = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    internal static AFX_MSGMAP* bzk() => mapSumar != null ? mapSumar : (mapSumar = Mfc.BuildMap(Mfc.CDialogMessageMap(),
        Mfc.OnCommand(IDOK, (delegate*<CSumarParcelasDlg*, void>)&bzm),
        Mfc.OnCommand(IDCANCEL, (delegate*<CSumarParcelasDlg*, void>)&bzn),
        Mfc.OnCommand(ID_SUMAR_DESIGNAR, (delegate*<CSumarParcelasDlg*, void>)&bzp)));

    // ---- dialogs' apply steps: the controls' values go to the dialog's record before it closes ----
    static int Seleccion(CComboBox* combo) => SendMessageW(combo->m_hWnd, 0x0147 /* CB_GETCURSEL */, 0, 0);
    static int Marcado(CWnd* dlg, int id) => SendMessageW(Mfc.GetDlgItem(dlg, id)->m_hWnd, 0x00F0 /* BM_GETCHECK */, 0, 0) != 0 ? 1 : 0;

    internal static void bqz(CDibujarDlg* e)
    {
        e->icapa = Seleccion(&e->m_EditInfra);
        e->icapa2 = Seleccion(&e->m_EditInfra2);
    }
    internal static void bre(CDibujarDlg* e)
    {
        bqz(e);
        e->dibujarPuntos = Marcado((CWnd*)e, 10069);
        e->dibujarTextos = Marcado((CWnd*)e, 10083);
    }
    internal static void brn(CDibujarFichasDlg* e)
    {
        e->icapa = Seleccion(&e->m_EditInfra);
        e->icapa2 = Seleccion(&e->m_EditInfra2);
        e->dibujarPuntos = Marcado((CWnd*)e, 10069);
    }
    internal static void btb(CDibujarPtosCotasDlg* e)
    {
        e->icapa = Seleccion(&e->m_EditInfra);
        e->dibujarCotas = Marcado((CWnd*)e, 10073);
    }
    /// <summary>The layer, the radio group 10141 / 10142 / 10144 (0, 1, 2; -1 none) and the pair 10058 / 10067 (0 / 1).</summary>
    internal static void bxh(CPant_CalculoRef_ParcelasDlg* e)
    {
        e->icapa = Seleccion(&e->m_EditInfra);
        e->tipoCalculo = Marcado((CWnd*)e, 10141) != 0 ? 0 : Marcado((CWnd*)e, 10142) != 0 ? 1 : Marcado((CWnd*)e, 10144) != 0 ? 2 : -1;
        e->tipoNumeracion = Marcado((CWnd*)e, 10067);
    }
    /// <summary>The code names no control of this dialog, so there is no value to store.</summary>
    internal static void bzo(CSumarParcelasDlg* e) { }

    // ---- the parcel manager ----
    static TablePuntos GetTablePuntos(fu* table) => table->m_pSite == null ? null : (TablePuntos)biw(table->m_pSite);

    /// <summary>The point shown on row fila of TableGestor: a vertex of the selected parcel (node 1), else a point of the set.</summary>
    static _EDITOR* PuntoDeFila(CGestorParcelas* g, int fila)
    {
        if (g->nodoGestorActivo == 1)
        {
            _VERTICESPARCELA* v = g->pParcelaSeleccionada == null ? null : g->pParcelaSeleccionada->BucleParcela;
            for (int i = 0; v != null && i < fila; i++) v = v->Siguiente;
            return v == null ? null : v->pVertice;
        }
        _EDITOR* p = g->dxfParcelario.primerPunto;
        for (int i = 0; p != null && i < fila; i++) p = p->pSiguiente;
        return p;
    }

    /// <summary>The decimal counts chosen in OPCIONESPROGRAMA for the session: X and Y (m_NumDec), Z (m_NumDec2).</summary>
    internal static int decimalesXY = 3, decimalesZ = 3;

    static object[] Fila(_EDITOR* p) => new object[] { new string(p->numero), p->x.ToString("F" + decimalesXY, CultureInfo.InvariantCulture),
        p->y.ToString("F" + decimalesXY, CultureInfo.InvariantCulture), p->z.ToString("F" + decimalesZ, CultureInfo.InvariantCulture), new string(p->codigo) };

    /// <summary>
    /// TableGestor sizes its columns to all their cells; Mono's grid does so only when asked and leaves out the cells'
    /// padding, which cuts the values shown: its columns are sized after each fill.
    /// </summary>
    static void AjustarColumnas(DataGridView grid)
    {
        grid.AutoResizeColumns();
        foreach (DataGridViewColumn c in grid.Columns) c.Width += grid.DefaultCellStyle.Padding.Horizontal;
    }

    static void LlenarPuntos(DataGridView grid, _EDITOR* p)
    {
        grid.Rows.Clear();
        for (; p != null; p = p->pSiguiente) grid.Rows.Add(Fila(p));
    }

    /// <summary>Loads the selected parcel: TableGestor gets its vertices, TablePuntos the points of the set.</summary>
    internal static void bli(CGestorParcelas* g)
    {
        DataGridView grid = GetTableGestor(&g->tableGestorParcelas).dataGridView1;
        grid.Rows.Clear();
        for (_VERTICESPARCELA* v = g->pParcelaSeleccionada->BucleParcela; v != null; v = v->Siguiente)
            grid.Rows.Add(Fila(v->pVertice));
        AjustarColumnas(grid);
        LlenarPuntos(GetTablePuntos(&g->tablePuntosMapaGestorParcelas).dataGridView1, g->dxfParcelario.primerPunto);
    }

    /// <summary>The root or another node: both grids list the points of the set, from row fila on.</summary>
    internal static void bmr(CGestorParcelas* g, int fila)
    {
        DataGridView grid = GetTableGestor(&g->tableGestorParcelas).dataGridView1;
        LlenarPuntos(grid, g->dxfParcelario.primerPunto);
        AjustarColumnas(grid);
        LlenarPuntos(GetTablePuntos(&g->tablePuntosMapaGestorParcelas).dataGridView1, g->dxfParcelario.primerPunto);
        if (fila < grid.RowCount) grid.FirstDisplayedScrollingRowIndex = fila;
    }

    /// <summary>A row was selected: the row's point becomes the current row of TablePuntos.</summary>
    internal static void bky(CGestorParcelas* g, int fila)
    {
        DataGridView puntos = GetTablePuntos(&g->tablePuntosMapaGestorParcelas).dataGridView1;
        int i = FilaDePunto(g, PuntoDeFila(g, fila));
        if (i >= 0 && i < puntos.RowCount) puntos.CurrentCell = puntos.Rows[i].Cells[0];
    }

    /// <summary>The row of TablePuntos (the points of the set, in order) that shows punto, or -1.</summary>
    static int FilaDePunto(CGestorParcelas* g, _EDITOR* punto)
    {
        int i = 0;
        for (_EDITOR* p = g->dxfParcelario.primerPunto; p != null; p = p->pSiguiente, i++)
            if (p == punto) return i;
        return -1;
    }

    /// <summary>
    /// A row was edited: its number, X, Y, Z and code go to its point (a cell that is no number keeps the old value),
    /// and both grids show the point as it now is.
    /// </summary>
    internal static void bkx(CGestorParcelas* g, int fila)
    {
        _EDITOR* p = PuntoDeFila(g, fila);
        DataGridView grid = GetTableGestor(&g->tableGestorParcelas).dataGridView1;
        if (p == null || fila >= grid.RowCount) return;
        DataGridViewCellCollection c = grid.Rows[fila].Cells;
        CopiarTexto(p->numero, 31, Convert.ToString(c[0].Value));
        double v;
        if (double.TryParse(Convert.ToString(c[1].Value), NumberStyles.Float, CultureInfo.InvariantCulture, out v)) p->x = v;
        if (double.TryParse(Convert.ToString(c[2].Value), NumberStyles.Float, CultureInfo.InvariantCulture, out v)) p->y = v;
        if (double.TryParse(Convert.ToString(c[3].Value), NumberStyles.Float, CultureInfo.InvariantCulture, out v)) p->z = v;
        CopiarTexto(p->codigo, 52, Convert.ToString(c[4].Value));
        grid.Rows[fila].SetValues(Fila(p));
        AjustarColumnas(grid);
        DataGridView puntos = GetTablePuntos(&g->tablePuntosMapaGestorParcelas).dataGridView1;
        int i = FilaDePunto(g, p);
        if (i >= 0 && i < puntos.RowCount) puntos.Rows[i].SetValues(Fila(p));
    }

    static void CopiarTexto(sbyte* destino, int max, string texto)
    {
        int n = Math.Min(texto.Length, max - 1);
        for (int i = 0; i < n; i++) destino[i] = (sbyte)texto[i];
        destino[n] = 0;
    }

    /// <summary>Leaving a parcel: every row of TableGestor goes back to its vertex, so the parcel keeps the edits.</summary>
    internal static void blg(CGestorParcelas* g)
    {
        int nodo = g->nodoGestorActivo;
        g->nodoGestorActivo = 1;
        for (int fila = 0; g->pParcelaSeleccionada != null && fila < GetTableGestor(&g->tableGestorParcelas).dataGridView1.RowCount; fila++)
            bkx(g, fila);
        g->nodoGestorActivo = nodo;
    }

    /// <summary>A new point of the set, numbered after the highest number (zero-filled to the width of the first one).</summary>
    static _EDITOR* NuevoPunto(CGestorParcelas* g, _EDITOR* modelo)
    {
        _EDITOR* p = (_EDITOR*)malloc((uint)sizeof(_EDITOR));
        Crt.memset(p, 0, (uint)sizeof(_EDITOR));
        if (modelo != null) { p->x = modelo->x; p->y = modelo->y; p->z = modelo->z; }
        _EDITOR* primero = g->dxfParcelario.primerPunto;
        string numero = (MaximoNumero(&g->dxfParcelario) + 1).ToString(CultureInfo.InvariantCulture);
        CopiarTexto(p->numero, 31, numero.PadLeft(primero == null ? 0 : new string(primero->numero).Length, '0'));
        return AlFinal(&g->dxfParcelario, p);
    }

    /// <summary>Links a new vertex for punto before the vertex antes (at the end when antes is null).</summary>
    static void InsertarVertice(PARCELA* parcela, _VERTICESPARCELA* antes, _EDITOR* punto)
    {
        _VERTICESPARCELA* v = (_VERTICESPARCELA*)malloc((uint)sizeof(_VERTICESPARCELA));
        Crt.memset(v, 0, (uint)sizeof(_VERTICESPARCELA));
        v->pVertice = punto;
        if (antes == null)
        {
            _VERTICESPARCELA* ultimo = UltimoElemento(null, parcela->BucleParcela);
            if (ultimo == null) parcela->BucleParcela = v;
            else { ultimo->Siguiente = v; v->Anterior = ultimo; }
            return;
        }
        v->Siguiente = antes;
        v->Anterior = antes->Anterior;
        if (antes->Anterior == null) parcela->BucleParcela = v; else antes->Anterior->Siguiente = v;
        antes->Anterior = v;
    }

    static int FilaActual(DataGridView grid) => grid.CurrentCell == null ? -1 : grid.CurrentCell.RowIndex;

    /// <summary>
    /// Context action on the selected parcel, by the grid's code (wParam of the message): 1 deletes the current
    /// vertex, 2 inserts a new point before it, 3 adds a new point at the end of the ring.
    /// </summary>
    internal static void ble(CGestorParcelas* g)
    {
        PARCELA* parcela = g->pParcelaSeleccionada;
        if (parcela == null) return;
        int fila = FilaActual(GetTableGestor(&g->tableGestorParcelas).dataGridView1);
        _VERTICESPARCELA* v = parcela->BucleParcela;
        for (int i = 0; v != null && i < fila; i++) v = v->Siguiente;
        switch (Mfc.GetCurrentMessage()->wParam)
        {
            case 1:
                if (v == null) return;
                if (v->Anterior == null) parcela->BucleParcela = v->Siguiente; else v->Anterior->Siguiente = v->Siguiente;
                if (v->Siguiente != null) v->Siguiente->Anterior = v->Anterior;
                free(v);
                break;
            case 2:
                InsertarVertice(parcela, v, NuevoPunto(g, v == null ? null : v->pVertice));
                break;
            case 3:
                _VERTICESPARCELA* ultimo = UltimoElemento(null, parcela->BucleParcela);
                InsertarVertice(parcela, null, NuevoPunto(g, ultimo == null ? null : ultimo->pVertice));
                break;
        }
        bli(g);
    }

    /// <summary>
    /// Context action on the points of the set (a node other than a parcel), by the grid's code: 1 deletes the
    /// current point when no parcel has it as a vertex, 2 and 3 add a new point.
    /// </summary>
    internal static void blf(CGestorParcelas* g)
    {
        int fila = FilaActual(GetTableGestor(&g->tableGestorParcelas).dataGridView1);
        _EDITOR* p = PuntoDeFila(g, fila < 0 ? 0 : fila);
        if (Mfc.GetCurrentMessage()->wParam == 1)
        {
            if (p == null || fila < 0) return;
            for (PARCELA* parcela = g->dxfParcelario.primeraParcela; parcela != null; parcela = parcela->nextParcela)
                if (BuscarVertice(&g->dxfParcelario, p, parcela) != null) return;
            p->marcado = 1;
            EliminarMarcados(&g->dxfParcelario);
        }
        else
            NuevoPunto(g, p);
        bmr(g, 0);
    }

    /// <summary>A point double-clicked in TablePuntos becomes a vertex of the selected parcel, after the current row.</summary>
    internal static void bld(CGestorParcelas* g)
    {
        if (g->nodoGestorActivo != 1 || g->pParcelaSeleccionada == null) return;
        int fila = FilaActual(GetTablePuntos(&g->tablePuntosMapaGestorParcelas).dataGridView1);
        _EDITOR* punto = g->dxfParcelario.primerPunto;
        for (int i = 0; punto != null && i < fila; i++) punto = punto->pSiguiente;
        if (fila < 0 || punto == null) return;
        int actual = FilaActual(GetTableGestor(&g->tableGestorParcelas).dataGridView1);
        _VERTICESPARCELA* v = g->pParcelaSeleccionada->BucleParcela;
        for (int i = 0; v != null && i <= actual; i++) v = v->Siguiente;
        InsertarVertice(g->pParcelaSeleccionada, actual < 0 ? null : v, punto);
        bli(g);
    }
}
