using Microsoft.VisualC.MFC;

// The property sheets' constructors, which the code lacks: the sheet record (zeroed), CPropertySheet's constructor
// and the sheet's class (its map; CPropertySheet's OnInitDialog / OnOK), its pages constructed in place at the offsets
// its code passes to AddPage (CPropertyPage's constructor, then the page's class: the virtual functions its code has),
// then the code's own AddPage function (imp, BuscarInterseccionesAddPages, kdz). Each page's type at an offset follows
// the room the offsets leave and the fields its DoDataExchange reads (a page with a double sits 8-aligned); pages of
// one size go in the order of their classes in the code, as in the sheets where the sizes tell. CVolumenConfigurarTransporte's
// code adds no page: its pages 1-5 follow each other after the sheet and are added in that order. Nor does
// CConfigurarDibujarLongitudinales': its pages are the CLonDibujar* pages (the profile-drawing pages, which no other
// sheet adds; CLonDibujarGeneral ends "its parent sheet" with 3025), in the same way.
internal unsafe partial class Module1
{
    static int claseControlPref, claseBuscarIntersecciones, claseDibujarTransversales, claseVolumenConfigurarTransporte;
    static int clasePrefEjes, clasePrefFecha, clasePrefGeneral, clasePrefGrafico, clasePrefImprimir, clasePrefReplanteo, clasePrefTramos;
    static int claseInterseccion1, claseInterseccion2, claseInterseccion3;
    static int claseDibGeneral, claseDibGrid, claseDibGuitarra, claseDibHoja, claseDibPerfiles, claseDibTransversal1, claseDibVolumen;
    static int claseTransporte1, claseTransporte2, claseTransporte3, claseTransporte4, claseTransporte5;
    static int claseConfigurarDibujarLongitudinales, claseLonDiagramas, claseLonGeneral, claseLonGuitarra, claseLonPKsCotas, claseLonParabolas, claseLonTextos;

    /// <summary>The sheet record from the low heap, zeroed, CPropertySheet's constructor, the sheet's class at offset 0.</summary>
    static T* NuevaHoja<T>(ref int clase, CWnd* pParent, string nombre, void* getMessageMap) where T : unmanaged
    {
        T* h = (T*)malloc((uint)sizeof(T));
        Crt.memset(h, 0, (uint)sizeof(T));
        Mfc.CPropertySheet_Construct((CPropertySheet*)h, pParent);
        if (clase == 0) clase = Mfc.RegisterClass(Mfc.SheetClass(nombre, getMessageMap));
        *(int*)h = clase;
        return h;
    }

    /// <summary>A page member of a sheet: CPropertyPage's constructor at the offset, then the page's class at its offset 0.</summary>
    static void Pagina(void* hoja, int offset, ref int clase, string nombre, void* doDataExchange, void* getMessageMap,
        void* onSetActive = null, void* onOK = null, void* onInit = null, void* onKillActive = null)
    {
        var p = (CPropertyPage*)((byte*)hoja + offset);
        Mfc.CPropertyPage_Construct(p, 0, 0);
        if (clase == 0)
            clase = Mfc.RegisterClass(new MfcClass { Name = nombre, DoDataExchange = doDataExchange, GetMessageMap = getMessageMap, OnSetActive = onSetActive, OnOK = onOK, OnInitDialog = onInit, OnKillActive = onKillActive });
        *(int*)p = clase;
    }

    /// <summary>CControlPref: seven CPref* pages (Replanteo 476 bytes at 592, Fecha 224 at 1208, the others 140).</summary>
    internal static CControlPref* NuevoControlPref(CWnd* pParent)
    {
        var h = NuevaHoja<CControlPref>(ref claseControlPref, pParent, "CControlPref", (delegate*<CControlPref*, AFX_MSGMAP*>)&imq);
        Pagina(h, 172, ref clasePrefEjes, "CPrefEjes", (delegate*<CPrefEjes*, CDataExchange*, void>)&ipy, (delegate*<CPrefEjes*, AFX_MSGMAP*>)&ipz);
        Pagina(h, 312, ref clasePrefGeneral, "CPrefGeneral", (delegate*<CPrefGeneral*, CDataExchange*, void>)&iqy, (delegate*<CPrefGeneral*, AFX_MSGMAP*>)&iqz);
        Pagina(h, 452, ref clasePrefGrafico, "CPrefGrafico", (delegate*<CPrefGrafico*, CDataExchange*, void>)&irj, (delegate*<CPrefGrafico*, AFX_MSGMAP*>)&irk);
        Pagina(h, 592, ref clasePrefReplanteo, "CPrefReplanteo", (delegate*<CPrefReplanteo*, CDataExchange*, void>)&isf, (delegate*<CPrefReplanteo*, AFX_MSGMAP*>)&isg);
        Pagina(h, 1068, ref clasePrefImprimir, "CPrefImprimir", (delegate*<CPrefImprimir*, CDataExchange*, void>)&iru, (delegate*<CPrefImprimir*, AFX_MSGMAP*>)&irv);
        Pagina(h, 1208, ref clasePrefFecha, "CPrefFecha", (delegate*<CPrefFecha*, CDataExchange*, void>)&iql, (delegate*<CPrefFecha*, AFX_MSGMAP*>)&iqm);
        Pagina(h, 1432, ref clasePrefTramos, "CPrefTramos", (delegate*<CPrefTramos*, CDataExchange*, void>)&isq, (delegate*<CPrefTramos*, AFX_MSGMAP*>)&isr);
        imp(h);
        return h;
    }

    /// <summary>CBuscarIntersecciones: CInterseccion1 at 176 (its OnSetActive kiy), CInterseccion2 at 608, CInterseccion3 at 40880.</summary>
    internal static CBuscarIntersecciones* NuevoBuscarIntersecciones(CWnd* pParent)
    {
        var h = NuevaHoja<CBuscarIntersecciones>(ref claseBuscarIntersecciones, pParent, "CBuscarIntersecciones", (delegate*<CBuscarIntersecciones*, AFX_MSGMAP*>)&BuscarInterseccionesGetMessageMap);
        Pagina(h, 176, ref claseInterseccion1, "CInterseccion1", (delegate*<CInterseccion1*, CDataExchange*, void>)&kir, (delegate*<CInterseccion1*, AFX_MSGMAP*>)&kis, onSetActive: (delegate*<CInterseccion1*, int>)&kiy);
        Pagina(h, 608, ref claseInterseccion2, "CInterseccion2", (delegate*<CInterseccion2*, CDataExchange*, void>)&kji, (delegate*<CInterseccion2*, AFX_MSGMAP*>)&kjj);
        Pagina(h, 40880, ref claseInterseccion3, "CInterseccion3", (delegate*<CInterseccion3*, CDataExchange*, void>)&kkg, (delegate*<CInterseccion3*, AFX_MSGMAP*>)&kkh);
        BuscarInterseccionesAddPages(h);
        return h;
    }

    /// <summary>CDibujarTransversales: General 176, Grid 336, Guitarra 480 (a double at 160), Hoja 648, Perfiles 788, Transversal1 948, Volumen 1088.</summary>
    internal static CDibujarTransversales* NuevoDibujarTransversales(CWnd* pParent)
    {
        var h = NuevaHoja<CDibujarTransversales>(ref claseDibujarTransversales, pParent, "CDibujarTransversales", (delegate*<CDibujarTransversales*, AFX_MSGMAP*>)&kea);
        Pagina(h, 176, ref claseDibGeneral, "CDibujarGeneral", (delegate*<CDibujarGeneral*, CDataExchange*, void>)&kag, (delegate*<CDibujarGeneral*, AFX_MSGMAP*>)&kah);
        Pagina(h, 336, ref claseDibGrid, "CDibujarGrid", (delegate*<CDibujarGrid*, CDataExchange*, void>)&kba, (delegate*<CDibujarGrid*, AFX_MSGMAP*>)&kbb);
        Pagina(h, 480, ref claseDibGuitarra, "CDibujarGuitarra", (delegate*<CDibujarGuitarra*, CDataExchange*, void>)&kbn, (delegate*<CDibujarGuitarra*, AFX_MSGMAP*>)&kbo);
        Pagina(h, 648, ref claseDibHoja, "CDibujarHoja", (delegate*<CDibujarHoja*, CDataExchange*, void>)&kcc, (delegate*<CDibujarHoja*, AFX_MSGMAP*>)&kcd);
        Pagina(h, 788, ref claseDibPerfiles, "CDibujarPerfiles", (delegate*<CDibujarPerfiles*, CDataExchange*, void>)&kcr, (delegate*<CDibujarPerfiles*, AFX_MSGMAP*>)&kcs);
        Pagina(h, 948, ref claseDibTransversal1, "CDibujarTransversal1", (delegate*<CDibujarTransversal1*, CDataExchange*, void>)&kdk, (delegate*<CDibujarTransversal1*, AFX_MSGMAP*>)&kdl);
        Pagina(h, 1088, ref claseDibVolumen, "CDibujarVolumen", (delegate*<CDibujarVolumen*, CDataExchange*, void>)&kek, (delegate*<CDibujarVolumen*, AFX_MSGMAP*>)&kel);
        kdz(h);
        return h;
    }

    /// <summary>CVolumenConfigurarTransporte: pages 1-5 at 176, 408, 616, 752 (its OnOK ksj), 2120, added in that order.</summary>
    internal static CVolumenConfigurarTransporte* NuevoVolumenConfigurarTransporte(CWnd* pParent)
    {
        var h = NuevaHoja<CVolumenConfigurarTransporte>(ref claseVolumenConfigurarTransporte, pParent, "CVolumenConfigurarTransporte", (delegate*<CVolumenConfigurarTransporte*, AFX_MSGMAP*>)&kqj);
        Pagina(h, 176, ref claseTransporte1, "CVolumenConfigurarTransporte1", (delegate*<CVolumenConfigurarTransporte1*, CDataExchange*, void>)&kqr, (delegate*<CVolumenConfigurarTransporte1*, AFX_MSGMAP*>)&kqs);
        Pagina(h, 408, ref claseTransporte2, "CVolumenConfigurarTransporte2", (delegate*<CVolumenConfigurarTransporte2*, CDataExchange*, void>)&krc, (delegate*<CVolumenConfigurarTransporte2*, AFX_MSGMAP*>)&krd);
        Pagina(h, 616, ref claseTransporte3, "CVolumenConfigurarTransporte3", (delegate*<CVolumenConfigurarTransporte3*, CDataExchange*, void>)&krn, (delegate*<CVolumenConfigurarTransporte3*, AFX_MSGMAP*>)&kro);
        Pagina(h, 752, ref claseTransporte4, "CVolumenConfigurarTransporte4", (delegate*<CVolumenConfigurarTransporte4*, CDataExchange*, void>)&ksf, (delegate*<CVolumenConfigurarTransporte4*, AFX_MSGMAP*>)&ksg, onOK: (delegate*<CVolumenConfigurarTransporte4*, void>)&ksj);
        Pagina(h, 2120, ref claseTransporte5, "CVolumenConfigurarTransporte5", (delegate*<CVolumenConfigurarTransporte5*, CDataExchange*, void>)&kuv, (delegate*<CVolumenConfigurarTransporte5*, AFX_MSGMAP*>)&kuw);
        foreach (int offset in new[] { 176, 408, 616, 752, 2120 }) Mfc.CPropertySheet_AddPage((CPropertySheet*)h, (CPropertyPage*)((byte*)h + offset));
        return h;
    }

    /// <summary>
    /// CConfigurarDibujarLongitudinales: CLonDibujarDiagramas 176, General 336 (its OnOK, OnSetActive, OnKillActive),
    /// Guitarra 472 (its OnOK, OnKillActive; OnInitDialog in Module1.GuitarPageInit.cs; its settings record at 332), PKsCotas 816, Parabolas 992, Textos 1168 (its OnInitDialog, OnOK, OnSetActive).
    /// </summary>
    internal static CConfigurarDibujarLongitudinales* NuevoConfigurarDibujarLongitudinales(CWnd* pParent)
    {
        var h = NuevaHoja<CConfigurarDibujarLongitudinales>(ref claseConfigurarDibujarLongitudinales, pParent, "CConfigurarDibujarLongitudinales", (delegate*<CConfigurarDibujarLongitudinales*, AFX_MSGMAP*>)&kwi);
        Pagina(h, 176, ref claseLonDiagramas, "CLonDibujarDiagramas", (delegate*<CLonDibujarDiagramas*, CDataExchange*, void>)&lbj, (delegate*<CLonDibujarDiagramas*, AFX_MSGMAP*>)&lbk);
        Pagina(h, 336, ref claseLonGeneral, "CLonDibujarGeneral", (delegate*<CLonDibujarGeneral*, CDataExchange*, void>)&lcg, (delegate*<CLonDibujarGeneral*, AFX_MSGMAP*>)&lch,
            onSetActive: (delegate*<CLonDibujarGeneral*, int>)&ldb, onOK: (delegate*<CLonDibujarGeneral*, void>)&lcu, onKillActive: (delegate*<CLonDibujarGeneral*, int>)&lde);
        Pagina(h, 472, ref claseLonGuitarra, "CLonDibujarGuitarra", (delegate*<CLonDibujarGuitarra*, CDataExchange*, void>)&ldn, (delegate*<CLonDibujarGuitarra*, AFX_MSGMAP*>)&ldo,
            onOK: (delegate*<CLonDibujarGuitarra*, void>)&led, onKillActive: (delegate*<CLonDibujarGuitarra*, int>)&len, onInit: (delegate*<CLonDibujarGuitarra*, int>)&GuitarraOnInitDialog);
        Pagina(h, 816, ref claseLonPKsCotas, "CLonDibujarPKsCotas", (delegate*<CLonDibujarPKsCotas*, CDataExchange*, void>)&lgq, (delegate*<CLonDibujarPKsCotas*, AFX_MSGMAP*>)&lgr);
        Pagina(h, 992, ref claseLonParabolas, "CLonDibujarParabolas", (delegate*<CLonDibujarParabolas*, CDataExchange*, void>)&lfk, (delegate*<CLonDibujarParabolas*, AFX_MSGMAP*>)&lfl);
        Pagina(h, 1168, ref claseLonTextos, "CLonDibujarTextos", (delegate*<CLonDibujarTextos*, CDataExchange*, void>)&lhe, (delegate*<CLonDibujarTextos*, AFX_MSGMAP*>)&lhf,
            onSetActive: (delegate*<CLonDibujarTextos*, int>)&lhl, onOK: (delegate*<CLonDibujarTextos*, void>)&lhk, onInit: (delegate*<CLonDibujarTextos*, int>)&lhh);
        foreach (int offset in new[] { 176, 336, 472, 816, 992, 1168 }) Mfc.CPropertySheet_AddPage((CPropertySheet*)h, (CPropertyPage*)((byte*)h + offset));
        *(int*)((byte*)h + 472 + 332) = (int)Crt.calloc(1, 220); // the settings record the guitar page reads: its texts' list at 216
        return h;
    }

    /// <summary>A sheet command's work: runs the sheet modal, then destroys it.</summary>
    static void AbrirHoja<T>(T* h) where T : unmanaged
    {
        ultimoResultado = Mfc.CPropertySheet_DoModal((CPropertySheet*)h);
        Mfc.CDialog_Destruct((CDialog*)h);
        free(h);
    }

    static void ComandoControlPref() => AbrirHoja(NuevoControlPref(null));
    static void ComandoBuscarIntersecciones() => AbrirHoja(NuevoBuscarIntersecciones(null));
    static void ComandoDibujarTransversales() => AbrirHoja(NuevoDibujarTransversales(null));
    static void ComandoVolumenConfigurarTransporte() => AbrirHoja(NuevoVolumenConfigurarTransporte(null));
    static void ComandoConfigurarDibujarLongitudinales() => AbrirHoja(NuevoConfigurarDibujarLongitudinales(null));
}
