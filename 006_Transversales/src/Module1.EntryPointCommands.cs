using System;
using CrtImplementationDetails;
using Microsoft.VisualC.MFC;
using Transversales;

// The part's start: its entry point (load: the module start-up and one command per top-level dialog; unload: the
// commands removed), the dialogs' constructors and the OnInitDialog functions the code lacks. No code of the part
// opens any of its dialogs, so each dialog class is top-level: its command is its class name without the leading C
// and a trailing Dlg (CTransversalesDlg: TRANSVERSALES).
internal unsafe partial class Module1
{
    const string GrupoComandos = "TRANSVERSALES";

    /// <summary>
    /// The entry point the CAD program calls: kInitAppMsg on load (the module start-up once per domain, as the
    /// module constructor did, then the commands), kUnloadAppMsg before unload (the commands removed).
    /// </summary>
    internal static AcRx.AppRetCode acrxEntryPoint(AcRx.AppMsgCode msg, void* appId)
    {
        switch (msg)
        {
            case AcRx.AppMsgCode.kInitAppMsg:
                if (CurrentDomainInitialized == 0)
                {
                    LanguageSupport languageSupport;
                    ConstructLanguageSupport(&languageSupport);
                    try { Initialize(&languageSupport); }
                    finally { DestroyLanguageSupport(&languageSupport); }
                }
                RegistrarDialogos();
                break;
            case AcRx.AppMsgCode.kUnloadAppMsg:
                Cad.acedRegCmds.removeGroup(GrupoComandos);
                break;
        }
        return AcRx.AppRetCode.kRetOK;
    }

    /// <summary>Each dialog class with the virtual functions its code has (a null one is CDialog's own).</summary>
    static void RegistrarDialogos()
    {
        Dialogo(typeof(CTransversalesDlg), &ComandoTransversales, (delegate*<CTransversalesDlg*, CDataExchange*, void>)&fux, (delegate*<CTransversalesDlg*, AFX_MSGMAP*>)&fuy, (delegate*<CTransversalesDlg*, int>)&OnInitDialogTransversales);
        Dialogo(typeof(CAbrirVolumenesDlg), &Comando<CAbrirVolumenesDlg>, (delegate*<CAbrirVolumenesDlg*, CDataExchange*, void>)&AbrirVolumenesDlgDoDataExchange, (delegate*<CAbrirVolumenesDlg*, AFX_MSGMAP*>)&AbrirVolumenesDlgGetMessageMap);
        Dialogo(typeof(CAcercaDe), &Comando<CAcercaDe>, null, null);
        Dialogo(typeof(CAcercaDeCalriVia), &Comando<CAcercaDeCalriVia>, (delegate*<CAcercaDeCalriVia*, CDataExchange*, void>)&AcercaDeCalriViaDoDataExchange, (delegate*<CAcercaDeCalriVia*, AFX_MSGMAP*>)&AcercaDeCalriViaGetMessageMap);
        Dialogo(typeof(CAcercaDeTopoWin), &Comando<CAcercaDeTopoWin>, (delegate*<CAcercaDeTopoWin*, CDataExchange*, void>)&AcercaDeTopoWinDoDataExchange, (delegate*<CAcercaDeTopoWin*, AFX_MSGMAP*>)&AcercaDeTopoWinGetMessageMap);
        Dialogo(typeof(CCambiarDatosVerticeDlg), &Comando<CCambiarDatosVerticeDlg>, (delegate*<CCambiarDatosVerticeDlg*, CDataExchange*, void>)&CambiarDatosVerticeDlgDoDataExchange, (delegate*<CCambiarDatosVerticeDlg*, AFX_MSGMAP*>)&CambiarDatosVerticeDlgGetMessageMap);
        Dialogo(typeof(CCapasLineasDlg), &Comando<CCapasLineasDlg>, (delegate*<CCapasLineasDlg*, CDataExchange*, void>)&CapasLineasDlgDoDataExchange, (delegate*<CCapasLineasDlg*, AFX_MSGMAP*>)&CapasLineasDlgGetMessageMap, (delegate*<CCapasLineasDlg*, int>)&CapasLineasDlgOnInitDialog);
        Dialogo(typeof(CCoeficientesDlg), &Comando<CCoeficientesDlg>, (delegate*<CCoeficientesDlg*, CDataExchange*, void>)&CoeficientesDlgDoDataExchange, (delegate*<CCoeficientesDlg*, AFX_MSGMAP*>)&CoeficientesDlgGetMessageMap);
        Dialogo(typeof(CConfigurarBloqueCodigos), &Comando<CConfigurarBloqueCodigos>, (delegate*<CConfigurarBloqueCodigos*, CDataExchange*, void>)&ConfigurarBloqueCodigosDoDataExchange, (delegate*<CConfigurarBloqueCodigos*, AFX_MSGMAP*>)&ConfigurarBloqueCodigosGetMessageMap);
        Dialogo(typeof(CConiguracionLineasDinamicasDlg), &Comando<CConiguracionLineasDinamicasDlg>, (delegate*<CConiguracionLineasDinamicasDlg*, CDataExchange*, void>)&ConiguracionLineasDinamicasDlgDoDataExchange, (delegate*<CConiguracionLineasDinamicasDlg*, AFX_MSGMAP*>)&ConiguracionLineasDinamicasDlgGetMessageMap);
        Dialogo(typeof(CDibujarLimitesDlg), &Comando<CDibujarLimitesDlg>, (delegate*<CDibujarLimitesDlg*, CDataExchange*, void>)&DibujarLimitesDlgDoDataExchange, (delegate*<CDibujarLimitesDlg*, AFX_MSGMAP*>)&DibujarLimitesDlgGetMessageMap);
        Dialogo(typeof(CDibujarLineasDlg), &Comando<CDibujarLineasDlg>, (delegate*<CDibujarLineasDlg*, CDataExchange*, void>)&DibujarLineasDlgDoDataExchange, (delegate*<CDibujarLineasDlg*, AFX_MSGMAP*>)&DibujarLineasDlgGetMessageMap);
        Dialogo(typeof(CEtiquetar), &Comando<CEtiquetar>, (delegate*<CEtiquetar*, CDataExchange*, void>)&EtiquetarDoDataExchange, (delegate*<CEtiquetar*, AFX_MSGMAP*>)&EtiquetarGetMessageMap, (delegate*<CEtiquetar*, int>)&EtiquetarOnInitDialog);
        Dialogo(typeof(CExportarDlg), &Comando<CExportarDlg>, (delegate*<CExportarDlg*, CDataExchange*, void>)&ExportarDlgDoDataExchange, (delegate*<CExportarDlg*, AFX_MSGMAP*>)&ExportarDlgGetMessageMap);
        Dialogo(typeof(CGrabarVolumenesDlg), &Comando<CGrabarVolumenesDlg>, (delegate*<CGrabarVolumenesDlg*, CDataExchange*, void>)&GrabarVolumenesDlgDoDataExchange, (delegate*<CGrabarVolumenesDlg*, AFX_MSGMAP*>)&GrabarVolumenesDlgGetMessageMap);
        Dialogo(typeof(CImportarDibujoDlg), &Comando<CImportarDibujoDlg>, (delegate*<CImportarDibujoDlg*, CDataExchange*, void>)&ImportarDibujoDlgDoDataExchange, (delegate*<CImportarDibujoDlg*, AFX_MSGMAP*>)&ImportarDibujoDlgGetMessageMap);
        Dialogo(typeof(CImportarDlg), &Comando<CImportarDlg>, (delegate*<CImportarDlg*, CDataExchange*, void>)&ImportarDlgDoDataExchange, (delegate*<CImportarDlg*, AFX_MSGMAP*>)&eks);
        Dialogo(typeof(CImprimirExportarDlg), &Comando<CImprimirExportarDlg>, (delegate*<CImprimirExportarDlg*, CDataExchange*, void>)&eln, (delegate*<CImprimirExportarDlg*, AFX_MSGMAP*>)&elo, (delegate*<CImprimirExportarDlg*, int>)&elq);
        Dialogo(typeof(CImprimirTransporteTierrasDlg), &Comando<CImprimirTransporteTierrasDlg>, (delegate*<CImprimirTransporteTierrasDlg*, CDataExchange*, void>)&emi, (delegate*<CImprimirTransporteTierrasDlg*, AFX_MSGMAP*>)&emj, (delegate*<CImprimirTransporteTierrasDlg*, int>)&OnInitDialogTransporte);
        Dialogo(typeof(CIncrementoCotaDlg), &Comando<CIncrementoCotaDlg>, (delegate*<CIncrementoCotaDlg*, CDataExchange*, void>)&enf, (delegate*<CIncrementoCotaDlg*, AFX_MSGMAP*>)&eng);
        Dialogo(typeof(CIncrementoPK), &Comando<CIncrementoPK>, (delegate*<CIncrementoPK*, CDataExchange*, void>)&enl, (delegate*<CIncrementoPK*, AFX_MSGMAP*>)&enm, (delegate*<CIncrementoPK*, int>)&eno);
        Dialogo(typeof(CInsertarPKsInterpoladosDlg), &Comando<CInsertarPKsInterpoladosDlg>, (delegate*<CInsertarPKsInterpoladosDlg*, CDataExchange*, void>)&enu, (delegate*<CInsertarPKsInterpoladosDlg*, AFX_MSGMAP*>)&env);
        Dialogo(typeof(CInsertarVerticePKsMarcadosDlg), &Comando<CInsertarVerticePKsMarcadosDlg>, (delegate*<CInsertarVerticePKsMarcadosDlg*, CDataExchange*, void>)&eod, (delegate*<CInsertarVerticePKsMarcadosDlg*, AFX_MSGMAP*>)&eoe);
        Dialogo(typeof(CInterseccionDlg), &Comando<CInterseccionDlg>, (delegate*<CInterseccionDlg*, CDataExchange*, void>)&eol, (delegate*<CInterseccionDlg*, AFX_MSGMAP*>)&eom);
        Dialogo(typeof(CPasarTaludesLimites), &Comando<CPasarTaludesLimites>, (delegate*<CPasarTaludesLimites*, CDataExchange*, void>)&epa, (delegate*<CPasarTaludesLimites*, AFX_MSGMAP*>)&epb);
        Dialogo(typeof(CPegarPKDlg), &Comando<CPegarPKDlg>, (delegate*<CPegarPKDlg*, CDataExchange*, void>)&epi, (delegate*<CPegarPKDlg*, AFX_MSGMAP*>)&epj, (delegate*<CPegarPKDlg*, int>)&epl);
        Dialogo(typeof(CPegarVerticesDlg), &Comando<CPegarVerticesDlg>, (delegate*<CPegarVerticesDlg*, CDataExchange*, void>)&epq, (delegate*<CPegarVerticesDlg*, AFX_MSGMAP*>)&epr, (delegate*<CPegarVerticesDlg*, int>)&ept);
        Dialogo(typeof(CPegarVerticesPKsDlg), &Comando<CPegarVerticesPKsDlg>, (delegate*<CPegarVerticesPKsDlg*, CDataExchange*, void>)&epz, (delegate*<CPegarVerticesPKsDlg*, AFX_MSGMAP*>)&eqa);
        Dialogo(typeof(CPreferenciasDlg), &Comando<CPreferenciasDlg>, (delegate*<CPreferenciasDlg*, CDataExchange*, void>)&eql, (delegate*<CPreferenciasDlg*, AFX_MSGMAP*>)&eqm);
        Dialogo(typeof(CPreguntarOrigenDlg), &Comando<CPreguntarOrigenDlg>, (delegate*<CPreguntarOrigenDlg*, CDataExchange*, void>)&erb, (delegate*<CPreguntarOrigenDlg*, AFX_MSGMAP*>)&erc);
        Dialogo(typeof(CProcesoInterseccion), &Comando<CProcesoInterseccion>, (delegate*<CProcesoInterseccion*, CDataExchange*, void>)&fjo, (delegate*<CProcesoInterseccion*, AFX_MSGMAP*>)&fjp);
        Dialogo(typeof(CProlongarDlg), &Comando<CProlongarDlg>, (delegate*<CProlongarDlg*, CDataExchange*, void>)&erh, (delegate*<CProlongarDlg*, AFX_MSGMAP*>)&eri);
        Dialogo(typeof(CProyectarTransversalesDlg), &Comando<CProyectarTransversalesDlg>, (delegate*<CProyectarTransversalesDlg*, CDataExchange*, void>)&ert, (delegate*<CProyectarTransversalesDlg*, AFX_MSGMAP*>)&eru);
        Dialogo(typeof(CQuePerfil), &Comando<CQuePerfil>, (delegate*<CQuePerfil*, CDataExchange*, void>)&esc, (delegate*<CQuePerfil*, AFX_MSGMAP*>)&esd);
        Dialogo(typeof(CRecortarDlg), &Comando<CRecortarDlg>, (delegate*<CRecortarDlg*, CDataExchange*, void>)&esk, (delegate*<CRecortarDlg*, AFX_MSGMAP*>)&esl);
        Dialogo(typeof(CSeleccionaCodigoDlg), &Comando<CSeleccionaCodigoDlg>, (delegate*<CSeleccionaCodigoDlg*, CDataExchange*, void>)&DoDataExchange, (delegate*<CSeleccionaCodigoDlg*, AFX_MSGMAP*>)&GetMessageMap);
        Dialogo(typeof(CSeleccionarBloque), &Comando<CSeleccionarBloque>, (delegate*<CSeleccionarBloque*, CDataExchange*, void>)&fke, (delegate*<CSeleccionarBloque*, AFX_MSGMAP*>)&fkf);
        Dialogo(typeof(CSeleccionarCapa), &Comando<CSeleccionarCapa>, (delegate*<CSeleccionarCapa*, CDataExchange*, void>)&fkm, (delegate*<CSeleccionarCapa*, AFX_MSGMAP*>)&fkn);
        Dialogo(typeof(CSeleccionarCapaComboDlg), &Comando<CSeleccionarCapaComboDlg>, (delegate*<CSeleccionarCapaComboDlg*, CDataExchange*, void>)&DoDataExchange, (delegate*<CSeleccionarCapaComboDlg*, AFX_MSGMAP*>)&GetMessageMap);
        Dialogo(typeof(CSeleccionarCapaTransversales), &Comando<CSeleccionarCapaTransversales>, (delegate*<CSeleccionarCapaTransversales*, CDataExchange*, void>)&DoDataExchange, (delegate*<CSeleccionarCapaTransversales*, AFX_MSGMAP*>)&GetMessageMap);
        Dialogo(typeof(CSeleccionarColorDlg), &Comando<CSeleccionarColorDlg>, (delegate*<CSeleccionarColorDlg*, CDataExchange*, void>)&flb, (delegate*<CSeleccionarColorDlg*, AFX_MSGMAP*>)&flc);
        Dialogo(typeof(CSeleccionarEstilo), &Comando<CSeleccionarEstilo>, (delegate*<CSeleccionarEstilo*, CDataExchange*, void>)&flm, (delegate*<CSeleccionarEstilo*, AFX_MSGMAP*>)&fln);
        Dialogo(typeof(CSeleccionarLimitesDlg), &Comando<CSeleccionarLimitesDlg>, (delegate*<CSeleccionarLimitesDlg*, CDataExchange*, void>)&DoDataExchange, (delegate*<CSeleccionarLimitesDlg*, AFX_MSGMAP*>)&GetMessageMap);
        Dialogo(typeof(CSeleccionarListaPKs), &Comando<CSeleccionarListaPKs>, (delegate*<CSeleccionarListaPKs*, CDataExchange*, void>)&DoDataExchange, (delegate*<CSeleccionarListaPKs*, AFX_MSGMAP*>)&GetMessageMap);
        Dialogo(typeof(CSeleccionarOperacionDlg), &Comando<CSeleccionarOperacionDlg>, (delegate*<CSeleccionarOperacionDlg*, CDataExchange*, void>)&DoDataExchange, (delegate*<CSeleccionarOperacionDlg*, AFX_MSGMAP*>)&GetMessageMap);
        Dialogo(typeof(CTRNImportarPolilineas3D), &Comando<CTRNImportarPolilineas3D>, (delegate*<CTRNImportarPolilineas3D*, CDataExchange*, void>)&eul, (delegate*<CTRNImportarPolilineas3D*, AFX_MSGMAP*>)&eum);
        Dialogo(typeof(CTamanoTransversales), &Comando<CTamanoTransversales>, (delegate*<CTamanoTransversales*, CDataExchange*, void>)&DoDataExchange, (delegate*<CTamanoTransversales*, AFX_MSGMAP*>)&GetMessageMap);
        Dialogo(typeof(CTipoBloquesDlg), &Comando<CTipoBloquesDlg>, (delegate*<CTipoBloquesDlg*, CDataExchange*, void>)&DoDataExchange, (delegate*<CTipoBloquesDlg*, AFX_MSGMAP*>)&GetMessageMap);
        Dialogo(typeof(CTipoTaludesDlg), &Comando<CTipoTaludesDlg>, (delegate*<CTipoTaludesDlg*, CDataExchange*, void>)&ete, (delegate*<CTipoTaludesDlg*, AFX_MSGMAP*>)&etf, (delegate*<CTipoTaludesDlg*, int>)&OnInitDialogTaludes);
        Dialogo(typeof(CValorIncrementoDlg), &Comando<CValorIncrementoDlg>, (delegate*<CValorIncrementoDlg*, CDataExchange*, void>)&eve, (delegate*<CValorIncrementoDlg*, AFX_MSGMAP*>)&evf, (delegate*<CValorIncrementoDlg*, int>)&evh);
        Dialogo(typeof(CVerVolumenDlg), &Comando<CVerVolumenDlg>, (delegate*<CVerVolumenDlg*, CDataExchange*, void>)&evl, (delegate*<CVerVolumenDlg*, AFX_MSGMAP*>)&evm, (delegate*<CVerVolumenDlg*, int>)&OnInitDialogVerVolumen);
        Dialogo(typeof(CVolumenEstadisticasDlg), &Comando<CVolumenEstadisticasDlg>, (delegate*<CVolumenEstadisticasDlg*, CDataExchange*, void>)&fex, (delegate*<CVolumenEstadisticasDlg*, AFX_MSGMAP*>)&fey);
        Hoja(typeof(CDibujarTransversales), &ComandoDibujarTransversales);
        Hoja(typeof(CVolumenConfigurar), &ComandoVolumenConfigurar);
        Hoja(typeof(CVolumenConfigurarTransporte), &ComandoVolumenConfigurarTransporte);
    }

    /// <summary>The command of a dialog type: its class name without the leading C and a trailing Dlg, in capitals.</summary>
    internal static string NombreComando(Type dialogo)
    {
        string nombre = dialogo.Name.Substring(1);
        return (nombre.EndsWith("Dlg") ? nombre.Substring(0, nombre.Length - 3) : nombre).ToUpperInvariant();
    }

    static void Dialogo(Type tipo, delegate*<void> comando, void* doDataExchange, void* getMessageMap, void* onInitDialog = null)
    {
        ClassId(tipo.Name, doDataExchange, getMessageMap, onInitDialog);
        string nombre = NombreComando(tipo);
        Cad.acedRegCmds.addCommand(GrupoComandos, nombre, nombre, AcEdCommandStack.ACRX_CMD_MODAL, comando);
    }

    /// <summary>The dialog's constructor: its members zeroed, CDialog's, then the class id of its type at offset 0.</summary>
    internal static T* NuevoDialogo<T>() where T : unmanaged
    {
        T* d = (T*)malloc((uint)sizeof(T));
        Crt.memset(d, 0, (uint)sizeof(T));
        Mfc.CDialog_Construct((CDialog*)d, 0, null);
        *(int*)d = classes[typeof(T).Name];
        return d;
    }

    /// <summary>The last dialog's exit code (what DoModal gave its command).</summary>
    internal static int ultimoResultado;

    /// <summary>A command: constructs its dialog, runs it modal, destroys it.</summary>
    static void Comando<T>() where T : unmanaged
    {
        T* d = NuevoDialogo<T>();
        ultimoResultado = Mfc.DoModal((CDialog*)d);
        Mfc.CDialog_Destruct((CDialog*)d);
        free(d);
    }

    // ---- OnInitDialog where the code has none: the base call, each hosted grid's Papa, the lists the handlers read ----
    /// <summary>
    /// CTransversalesDlg: the eight grids answer to it; the tabs of 15011 (configuration, P.K., volumes: the trees fvr
    /// shows) and 15161 (points, P.K.); the option tree (15045) holds the configuration root (33256) with a node per
    /// configuration (33324, name 16, item 1052), the drawing and limits roots (33280, 33284) and the option root
    /// (33276) with its four items (33288-33300); the station tree (15049) the station root (33260) with a node per
    /// station (33320, name 9, item 276) and a second root (33268); the volume tree (15051) the volume root (33264)
    /// with a node per volume (33328, item 516), numbered; the P.K. and configuration grids show their lists; then the
    /// station sets and the active tab are shown.
    /// </summary>
    internal static int OnInitDialogTransversales(CTransversalesDlg* b)
    {
        Mfc.CDialog_OnInitDialog((CDialog*)b);
        byte* d = (byte*)b;
        GetControl((jo*)(d + 2188)).Papa = (CWnd*)b;
        GetControl((jp*)(d + 2272)).Papa = (CWnd*)b;
        GetControl((jq*)(d + 2356)).Papa = (CWnd*)b;
        GetControl((jr*)(d + 2440)).Papa = (CWnd*)b;
        GetControl((js*)(d + 2524)).Papa = (CWnd*)b;
        GetControl((jt*)(d + 2608)).Papa = (CWnd*)b;
        GetControl((ju*)(d + 2692)).Papa = (CWnd*)b;
        GetControl((jv*)(d + 2776)).Papa = (CWnd*)b;
        CTreeCtrl* opciones = (CTreeCtrl*)(d + 1776), estaciones = (CTreeCtrl*)(d + 1656), volumenes = (CTreeCtrl*)(d + 1536);
        Pestanas((CTabCtrl*)(d + 1896), "Configuración", "P.K.", "Volúmenes");
        Pestanas((CTabCtrl*)(d + 1280), "Puntos", "P.K.");
        _TREEITEM* raiz = Raiz(opciones, "Configuraciones", null, d + 33256);
        for (byte* c = (byte*)*(int*)(d + 33324); c != null; c = (byte*)*(int*)(c + 1056))
            *(int*)(c + 1052) = (int)Mfc.CTreeCtrl_InsertItem(opciones, chartowide((sbyte*)(c + 16)), raiz, null);
        Raiz(opciones, "Dibujo", null, d + 33280);
        Raiz(opciones, "Límites", null, d + 33284);
        raiz = Raiz(opciones, "Opciones", null, d + 33276);
        string[] paginas = { "Planta", "Longitudinal", "", "Códigos" };
        for (int i = 0; i < 4; i++)
            Raiz(opciones, paginas[i], raiz, d + 33288 + 4 * i);
        raiz = Raiz(estaciones, "P.K.", null, d + 33260);
        for (byte* p = (byte*)*(int*)(d + 33320); p != null; p = (byte*)*(int*)(p + 280))
            *(int*)(p + 276) = (int)Mfc.CTreeCtrl_InsertItem(estaciones, chartowide((sbyte*)(p + 9)), raiz, null);
        Raiz(estaciones, "Conjuntos de P.K.", null, d + 33268);
        raiz = Raiz(volumenes, "Volúmenes", null, d + 33264);
        int n = 0;
        for (byte* v = (byte*)*(int*)(d + 33328); v != null; v = (byte*)*(int*)(v + 520))
            *(int*)(v + 516) = (int)Mfc.CTreeCtrl_InsertItem(volumenes, Mfc.CopyToHeap((++n).ToString()), raiz, null);
        GetControl((js*)(d + 2524)).Lista = (int*)(d + 33320);
        GetControl((js*)(d + 2524)).RellenarTabla();
        GetControl((ju*)(d + 2692)).Lista = (int*)(d + 33324);
        GetControl((ju*)(d + 2692)).RellenarTabla();
        fvq(b, 1, 1, 0);
        fvr(b);
        return 1;
    }

    /// <summary>A tree item under padre (a root when null), its handle kept at slot.</summary>
    static _TREEITEM* Raiz(CTreeCtrl* arbol, string texto, _TREEITEM* padre, byte* slot)
    {
        _TREEITEM* item = Mfc.CTreeCtrl_InsertItem(arbol, Mfc.CopyToHeap(texto), padre, null);
        *(int*)slot = (int)item;
        return item;
    }

    /// <summary>Inserts a tab per text into the tab control (CTabCtrl::InsertItem).</summary>
    static void Pestanas(CTabCtrl* tab, params string[] textos)
    {
        for (int i = 0; i < textos.Length; i++)
            fixed (char* t = textos[i]) Mfc.CTabCtrl_InsertItem(tab, i, t);
    }

    /// <summary>
    /// CTipoTaludesDlg: the slope grid (at 208) answers to it; the combo 15226 lists the session's slope types (one,
    /// numbered 1, while there is none), each by its number with the type as its data, and the first is shown.
    /// </summary>
    internal static int OnInitDialogTaludes(CTipoTaludesDlg* b)
    {
        Mfc.CDialog_OnInitDialog((CDialog*)b);
        euc((gt*)((byte*)b + 208)).Papa = (CWnd*)b;
        if (Sesion[4] == 0)
        {
            byte* tipo = (byte*)Crt.memset(@new(292u), 0, 292);
            *(int*)tipo = 1;
            Sesion[4] = (int)tipo;
        }
        int combo = *(int*)((byte*)b + 116 + 32);
        for (byte* t = (byte*)Sesion[4]; t != null; t = (byte*)*(int*)(t + 284))
        {
            int i = SendMessageW(combo, 0x0143, 0, (int)Mfc.CopyToHeap((*(int*)t).ToString()));
            SendMessageW(combo, 0x0151, (uint)i, (int)t);
        }
        SendMessageW(combo, 0x014E, 0, 0);
        Taludes(b).Activo = TipoTalud(b);
        etl(b, 0);
        return 1;
    }

    /// <summary>The slope type chosen in the combo 15226 (its item data), or null.</summary>
    static _STPTALUD* TipoTalud(CTipoTaludesDlg* b)
    {
        int combo = *(int*)((byte*)b + 116 + 32);
        int i = SendMessageW(combo, 0x0147, 0, 0);
        return i < 0 ? null : (_STPTALUD*)SendMessageW(combo, 0x0150, (uint)i, 0);
    }
}
