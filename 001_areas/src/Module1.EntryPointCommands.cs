/*
 * Loads and unloads the parcel module inside the CAD host, and turns each registered command into
 * a native MFC dialog built in unmanaged memory. On load, acrxEntryPoint allocates the two
 * settings blocks and the modeless parcel manager, then registers every command under one group.
 * On unload it removes that group before it frees anything. Each dialog is malloc'd, zeroed,
 * constructed as a CDialog, stamped with a class id registered once per type, shown modally and
 * then destroyed by Borrar. The manager is the exception: it lives from load to unload. The import
 * reads closed polylines from the drawing and links them as parcels and points into the manager's
 * set, then rebuilds the tree if the manager's window is open.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using CrtImplementationDetails;

// The part's start: its entry point (load: the module start-up, the settings and the commands; unload: the commands
// removed), one command per top-level dialog, the dialogs' constructors, their missing OnInitDialog functions, and
// the import of the drawing's closed polylines as parcels.
internal unsafe partial class Module1
{
    /// <summary>
    /// Every command is added under this one group, so kUnloadAppMsg can drop them all with a
    /// single removeGroup call.
    /// </summary>
    const string GrupoComandos = "AREAS";

    /// <summary>The parcel manager (modeless, made on load): its parcel set is the one the import fills.</summary>
    internal static CGestorParcelas* gestorParcelas;
    /// <summary>The settings of the division and of the import, made with their defaults on load.</summary>
    internal static _DEFECTODIVISION* defectoDivision;
    internal static _DEFECTOIMPORTAR* defectoImportar;

    /// <summary>
    /// The entry point the CAD program calls: kInitAppMsg on load (the module start-up once per domain, as the
    /// module constructor did, then the settings and the commands), kUnloadAppMsg before unload.
    /// </summary>
    internal static AcRx.AppRetCode acrxEntryPoint(AcRx.AppMsgCode msg, void* appId)
    {
        // Only the load and unload messages are handled; any other message falls through and still
        // gets kRetOK.
        switch (msg)
        {
            case AcRx.AppMsgCode.kInitAppMsg:
                // The language start-up runs only while jc is 0, but the settings, the manager and
                // the commands below are made on every load message.
                if (jc == 0)
                {
                    LanguageSupport languageSupport;
                    ConstructLanguageSupport(&languageSupport);
                    // The finally destroys the language support even when Initialize throws, so
                    // the stack object is never left constructed.
                    try { Initialize(&languageSupport); }
                    finally { DestroyLanguageSupport(&languageSupport); }
                }
                // The settings are made before the manager and the commands, so a command run
                // right after registration finds them; the malloc'd block goes to bpz / bqd and
                // the pointer they return is what is kept.
                defectoDivision = bpz((_DEFECTODIVISION*)malloc((uint)sizeof(_DEFECTODIVISION)));
                defectoImportar = bqd((_DEFECTOIMPORTAR*)malloc((uint)sizeof(_DEFECTOIMPORTAR)));
                // Only one manager object exists for the session; ComandoGestorParcelas reopens
                // its window on this object and never makes a new one.
                gestorParcelas = NuevoGestor();
                Registrar("GESTORPARCELAS", &ComandoGestorParcelas);
                Registrar("DIVISIONPARCELAS", &ComandoDivisionParcelas);
                Registrar("DIBUJAR", &ComandoDibujar);
                Registrar("DIBUJARFICHAS", &ComandoDibujarFichas);
                Registrar("CALCULOREF_PARCELAS", &ComandoCalculoRef);
                Registrar("IMPORTARPOLILINEAS", &ComandoImportarPolilineas);
                Registrar("SUMARPARCELAS", &ComandoSumarParcelas);
                Registrar("DIBUJARPTOSCOTAS", &ComandoDibujarPtosCotas);
                Registrar("EXPORTARCOORD", &ComandoExportarCoord);
                Registrar("OPCIONESPROGRAMA", &ComandoOpcionesPrograma);
                Registrar("ACERCADE", &ComandoAcercaDe);
                Registrar("ACERCADECALRIVIA", &ComandoAcercaDeCalrivia);
                Registrar("ACERCADECALVINO", &ComandoAcercaDeCalvino);
                Registrar("CONFIG_CAPAS_ACOTAR", &ComandoConfigCapasAcotar);
                Registrar("CONFIGURACION1", &ComandoConfiguracion1);
                Registrar("DATOS_GENER", &ComandoDatosGener);
                Registrar("PANTALLA_CONFIG_CAPAS", &ComandoConfigCapas);
                Registrar("PANTALLA_CONFIG_CAPAS_FICHAS", &ComandoConfigCapasFichas);
                Registrar("DIBUJARPPUNTOSCOORDENADAS", &ComandoPPuntosCoordenadas);
                Registrar("DIBUJARPPUNTOSPARCELAS", &ComandoPPuntosParcelas);
                Registrar("NOMBRECAMPO", &ComandoNombreCampo);
                Registrar("PANTALLA_REF_MANZANA", &ComandoRefManzana);
                Registrar("PANTALLANUEVOPUNTO", &ComandoNuevoPunto);
                Registrar("SELECCIONARCAPA", &ComandoSeleccionarCapa);
                break;
            case AcRx.AppMsgCode.kUnloadAppMsg:
                // Commands are removed first, so none can run while the manager and the settings
                // are being freed below.
                Cad.acedRegCmds.removeGroup(GrupoComandos);
                // The window is destroyed before the lists it shows are freed and before the C++
                // object is destructed.
                CerrarGestor();
                // The parcel list is freed first, then the point list that the parcels' vertices
                // refer to; both are reached through the manager's embedded set.
                BorrarLista(&gestorParcelas->dxfParcelario, (PARCELA**)&gestorParcelas->dxfParcelario.parcelas);
                BorrarLista(&gestorParcelas->dxfParcelario, (_EDITOR**)&gestorParcelas->dxfParcelario.puntos);
                // CWnd_Destruct runs the destructor on the malloc'd block and free releases it,
                // pairing with the malloc in NuevoDialogo.
                Mfc.CWnd_Destruct((CWnd*)gestorParcelas);
                free(gestorParcelas);
                free(defectoDivision);
                free(defectoImportar);
                // gestorParcelas is cleared once its memory is released.
                gestorParcelas = null;
                break;
        }
        return AcRx.AppRetCode.kRetOK;
    }

    /// <summary>
    /// Every command is registered as modal, and the one name given serves as both its global and
    /// its local command name.
    /// </summary>
    static void Registrar(string nombre, delegate*<void> comando) =>
        Cad.acedRegCmds.addCommand(GrupoComandos, nombre, nombre, AcEdCommandStack.ACRX_CMD_MODAL, comando);

    // ---- constructors: CDialog's, then the class id (the vtable) of the dialog's type ----
    static int claseGestor, claseDivision, claseDibujar, claseFichas, claseCalculoRef, claseImportar, claseSumar,
        clasePtosCotas, claseExportar, claseOpciones;

    /// <summary>
    /// Builds a dialog in unmanaged memory. The block is zeroed first, so every member the CDialog
    /// constructor leaves alone starts as 0 or null. It is then constructed with no template and no
    /// parent, and its first int is set to the class id. That write must follow CDialog_Construct,
    /// which sets the same slot itself. The class is registered only on the first call for a type,
    /// and the id is cached in clase; while clase is 0, the next call registers again.
    /// </summary>
    static T* NuevoDialogo<T>(ref int clase, MfcClass virtuales) where T : unmanaged
    {
        T* d = (T*)malloc((uint)sizeof(T));
        Crt.memset(d, 0, (uint)sizeof(T));
        Mfc.CDialog_Construct((CDialog*)d, 0, null);
        if (clase == 0) clase = Mfc.RegisterClass(virtuales);
        *(int*)d = clase;
        return d;
    }

    /// <summary>
    /// Each factory pairs a dialog type with its own data exchange, start-up and message map
    /// entries, and passes its own cached class id so each type registers once.
    /// </summary>
    internal static CGestorParcelas* NuevoGestor() => NuevoDialogo<CGestorParcelas>(ref claseGestor, new MfcClass { Name = "CGestorParcelas",
        DoDataExchange = (delegate*<CGestorParcelas*, CDataExchange*, void>)&DoDataExchangeGestor,
        OnInitDialog = (delegate*<CGestorParcelas*, int>)&OnInitDialogGestor,
        GetMessageMap = (delegate*<CGestorParcelas*, AFX_MSGMAP*>)&GetGestorMessageMap });
    internal static CDivisionParcelas* NuevoDivision() => NuevoDialogo<CDivisionParcelas>(ref claseDivision, new MfcClass { Name = "CDivisionParcelas",
        DoDataExchange = (delegate*<CDivisionParcelas*, CDataExchange*, void>)&btr,
        OnInitDialog = (delegate*<CDivisionParcelas*, int>)&OnInitDialogDivision,
        GetMessageMap = (delegate*<CDivisionParcelas*, AFX_MSGMAP*>)&bts });
    internal static CDibujarDlg* NuevoDibujar() => NuevoDialogo<CDibujarDlg>(ref claseDibujar, new MfcClass { Name = "CDibujarDlg",
        DoDataExchange = (delegate*<CDibujarDlg*, CDataExchange*, void>)&bqt,
        OnInitDialog = (delegate*<CDibujarDlg*, int>)&OnInitDialogDibujar,
        GetMessageMap = (delegate*<CDibujarDlg*, AFX_MSGMAP*>)&bqu });
    internal static CDibujarFichasDlg* NuevoFichas() => NuevoDialogo<CDibujarFichasDlg>(ref claseFichas, new MfcClass { Name = "CDibujarFichasDlg",
        DoDataExchange = (delegate*<CDibujarFichasDlg*, CDataExchange*, void>)&bri,
        OnInitDialog = (delegate*<CDibujarFichasDlg*, int>)&OnInitDialogFichas,
        GetMessageMap = (delegate*<CDibujarFichasDlg*, AFX_MSGMAP*>)&brj });
    internal static CPant_CalculoRef_ParcelasDlg* NuevoCalculoRef() => NuevoDialogo<CPant_CalculoRef_ParcelasDlg>(ref claseCalculoRef, new MfcClass { Name = "CPant_CalculoRef_ParcelasDlg",
        DoDataExchange = (delegate*<CPant_CalculoRef_ParcelasDlg*, CDataExchange*, void>)&bwt,
        OnInitDialog = (delegate*<CPant_CalculoRef_ParcelasDlg*, int>)&OnInitDialogCalculoRef,
        GetMessageMap = (delegate*<CPant_CalculoRef_ParcelasDlg*, AFX_MSGMAP*>)&bwu });
    internal static CImportarPolilineasDlg* NuevoImportar() => NuevoDialogo<CImportarPolilineasDlg>(ref claseImportar, new MfcClass { Name = "CImportarPolilineasDlg",
        DoDataExchange = (delegate*<CImportarPolilineasDlg*, CDataExchange*, void>)&bvv,
        OnInitDialog = (delegate*<CImportarPolilineasDlg*, int>)&OnInitDialogImportar,
        GetMessageMap = (delegate*<CImportarPolilineasDlg*, AFX_MSGMAP*>)&bvw });
    internal static CSumarParcelasDlg* NuevoSumar() => NuevoDialogo<CSumarParcelasDlg>(ref claseSumar, new MfcClass { Name = "CSumarParcelasDlg",
        DoDataExchange = (delegate*<CSumarParcelasDlg*, CDataExchange*, void>)&bzi,
        GetMessageMap = (delegate*<CSumarParcelasDlg*, AFX_MSGMAP*>)&bzj });
    internal static CDibujarPtosCotasDlg* NuevoPtosCotas() => NuevoDialogo<CDibujarPtosCotasDlg>(ref clasePtosCotas, new MfcClass { Name = "CDibujarPtosCotasDlg",
        DoDataExchange = (delegate*<CDibujarPtosCotasDlg*, CDataExchange*, void>)&bsw,
        OnInitDialog = (delegate*<CDibujarPtosCotasDlg*, int>)&OnInitDialogPtosCotas,
        GetMessageMap = (delegate*<CDibujarPtosCotasDlg*, AFX_MSGMAP*>)&bsx });
    internal static CExportarCoordDlg* NuevoExportar() => NuevoDialogo<CExportarCoordDlg>(ref claseExportar, new MfcClass { Name = "CExportarCoordDlg",
        DoDataExchange = (delegate*<CExportarCoordDlg*, CDataExchange*, void>)&buy,
        OnInitDialog = (delegate*<CExportarCoordDlg*, int>)&bvb,
        GetMessageMap = (delegate*<CExportarCoordDlg*, AFX_MSGMAP*>)&buz });
    internal static COpcionesProgramaDlg* NuevoOpciones() => NuevoDialogo<COpcionesProgramaDlg>(ref claseOpciones, new MfcClass { Name = "COpcionesProgramaDlg",
        DoDataExchange = (delegate*<COpcionesProgramaDlg*, CDataExchange*, void>)&bwm,
        GetMessageMap = (delegate*<COpcionesProgramaDlg*, AFX_MSGMAP*>)&bwn });

    // ---- the commands: each opens its dialog (the manager modeless, the others modal) ----
    /// <summary>The last modal dialog's exit code (what DoModal gave its command).</summary>
    internal static int ultimoResultado;

    /// <summary>
    /// DoModal's result is kept both in ultimoResultado and as the return value, so callers can
    /// test IDOK inline.
    /// </summary>
    static int Modal<T>(T* d) where T : unmanaged
    {
        ultimoResultado = Mfc.DoModal((CDialog*)d);
        return ultimoResultado;
    }
    /// <summary>
    /// Pairs with NuevoDialogo: the dialog is destructed, then freed, and the pointer must not be
    /// used or passed to Borrar again afterwards.
    /// </summary>
    static void Borrar<T>(T* d) where T : unmanaged
    {
        Mfc.CWnd_Destruct((CWnd*)d);
        free(d);
    }

    /// <summary>
    /// Any open manager window is destroyed first, so running the command twice recreates the
    /// window on the same object instead of creating a second one over it. The object and its
    /// parcel set persist across calls.
    /// </summary>
    static void ComandoGestorParcelas()
    {
        CerrarGestor();
        // Create with template 0 and no parent makes the window modeless: the command returns
        // while the manager stays open.
        Mfc.Create((CDialog*)gestorParcelas, 0u, null);
    }

    /// <summary>Destroys the manager's window, if it has one, with its Form.</summary>
    static void CerrarGestor()
    {
        // A null handle means the window was never created or was already destroyed, so there is
        // nothing to close.
        if (gestorParcelas->m_hWnd == null) return;
        Mfc.DestroyWindow((CWnd*)gestorParcelas);
    }

    /// <summary>
    /// Each of these commands owns its dialog only for the command's duration: made, shown modally
    /// and freed, whatever the result.
    /// </summary>
    static void ComandoDivisionParcelas() { CDivisionParcelas* d = NuevoDivision(); Modal(d); Borrar(d); }
    static void ComandoDibujar() { CDibujarDlg* d = NuevoDibujar(); Modal(d); Borrar(d); }
    static void ComandoDibujarFichas() { CDibujarFichasDlg* d = NuevoFichas(); Modal(d); Borrar(d); }
    static void ComandoCalculoRef() { CPant_CalculoRef_ParcelasDlg* d = NuevoCalculoRef(); Modal(d); Borrar(d); }
    static void ComandoSumarParcelas() { CSumarParcelasDlg* d = NuevoSumar(); Modal(d); Borrar(d); }
    static void ComandoDibujarPtosCotas() { CDibujarPtosCotasDlg* d = NuevoPtosCotas(); Modal(d); Borrar(d); }

    /// <summary>The dialog shows the decimal counts in use; on OK they are kept for the session and an open manager shows them.</summary>
    static void ComandoOpcionesPrograma()
    {
        COpcionesProgramaDlg* d = NuevoOpciones();
        // The dialog is preloaded with the current counts, so Cancel leaves them unchanged; only
        // IDOK copies the edited values back.
        d->m_NumDec = decimalesXY;
        d->m_NumDec2 = decimalesZ;
        if (Modal(d) == IDOK)
        {
            decimalesXY = d->m_NumDec;
            decimalesZ = d->m_NumDec2;
            if (gestorParcelas->m_hWnd != null)
            {
                // The refresh is chosen by the active node: 1 (a parcel selected) goes to bli,
                // while the root or any other node goes to bmr with 0.
                if (gestorParcelas->nodoGestorActivo == 1) bli(gestorParcelas); else bmr(gestorParcelas, 0);
            }
        }
        Borrar(d);
    }

    static void ComandoExportarCoord()
    {
        CExportarCoordDlg* d = NuevoExportar();
        // The dialog receives the head of the manager's live parcel list, not a copy. It must be
        // set before Modal, because the dialog's start-up runs inside DoModal.
        d->pph_raiz = gestorParcelas->dxfParcelario.primeraParcela;
        Modal(d);
        Borrar(d);
    }

    /// <summary>On OK, the closed polylines of the chosen layer become parcels of the manager's set.</summary>
    static void ComandoImportarPolilineas()
    {
        CImportarPolilineasDlg* d = NuevoImportar();
        // An icapa of -1 (no selection), or an index past the drawing's layer count, fails the
        // range check, so nothing is imported and the tree is left as it was.
        if (Modal(d) == IDOK && d->icapa >= 0 && d->icapa < Cad.Drawing.Layers.Count)
        {
            // The layer is passed by name, and ImportarPolilineas matches it ignoring case.
            ImportarPolilineas(&gestorParcelas->dxfParcelario, Cad.Drawing.Layers[d->icapa], d->mVect);
            // The tree is rebuilt only while the manager's window exists; otherwise
            // OnInitDialogGestor builds it the next time the window opens.
            if (gestorParcelas->m_hWnd != null) LlenarArbol(gestorParcelas);
        }
        Borrar(d);
    }

    // ---- the dialogs no code of the part opens: each a command, its class name without the leading C and a trailing Dlg ----
    static int claseAcercaDe, claseCalrivia, claseCalvino, claseCapasAcotar, claseConfiguracion1, claseDatosGener, claseConfigCapas,
        claseConfigCapasFichas, clasePPuntosCoordenadas, clasePPuntosParcelas, claseNombreCampo, claseManzana, claseNuevoPunto,
        claseSeleccionarCapa;

    /// <summary>
    /// Shared body for the commands below: each run gets a fresh zeroed dialog, so nothing entered
    /// in one run reaches the next unless the dialog's own handlers store it.
    /// </summary>
    static void Dialogo<T>(ref int clase, MfcClass virtuales) where T : unmanaged { T* d = NuevoDialogo<T>(ref clase, virtuales); Modal(d); Borrar(d); }

    /// <summary>
    /// Where a table sets OnOK, as here, the OK button runs that handler in place of CDialog's
    /// default.
    /// </summary>
    static void ComandoAcercaDe() => Dialogo<CAcercaDe>(ref claseAcercaDe, new MfcClass { Name = "CAcercaDe",
        DoDataExchange = (delegate*<CAcercaDe*, CDataExchange*, void>)&bnt, OnOK = (delegate*<CAcercaDe*, void>)&OnOkAcercaDe,
        GetMessageMap = (delegate*<CAcercaDe*, AFX_MSGMAP*>)&bnu });
    static void ComandoAcercaDeCalrivia() => Dialogo<CAcercaDeCalrivia>(ref claseCalrivia, new MfcClass { Name = "CAcercaDeCalrivia",
        DoDataExchange = (delegate*<CAcercaDeCalrivia*, CDataExchange*, void>)&boc, GetMessageMap = (delegate*<CAcercaDeCalrivia*, AFX_MSGMAP*>)&bod });
    static void ComandoAcercaDeCalvino() => Dialogo<CAcercaDeCalvino>(ref claseCalvino, new MfcClass { Name = "CAcercaDeCalvino",
        DoDataExchange = (delegate*<CAcercaDeCalvino*, CDataExchange*, void>)&bol, GetMessageMap = (delegate*<CAcercaDeCalvino*, AFX_MSGMAP*>)&bom });
    static void ComandoConfigCapasAcotar() => Dialogo<CConfig_Capas_Acotar>(ref claseCapasAcotar, new MfcClass { Name = "CConfig_Capas_Acotar",
        DoDataExchange = (delegate*<CConfig_Capas_Acotar*, CDataExchange*, void>)&bou, OnOK = (delegate*<CConfig_Capas_Acotar*, void>)&bot,
        GetMessageMap = (delegate*<CConfig_Capas_Acotar*, AFX_MSGMAP*>)&bov });
    static void ComandoConfiguracion1() => Dialogo<CConfiguracion1Dlg>(ref claseConfiguracion1, new MfcClass { Name = "CConfiguracion1Dlg",
        DoDataExchange = (delegate*<CConfiguracion1Dlg*, CDataExchange*, void>)&bpf, OnOK = (delegate*<CConfiguracion1Dlg*, void>)&OnOkConfiguracion,
        GetMessageMap = (delegate*<CConfiguracion1Dlg*, AFX_MSGMAP*>)&bpg });
    static void ComandoDatosGener() => Dialogo<CDATOS_GENER>(ref claseDatosGener, new MfcClass { Name = "CDATOS_GENER",
        DoDataExchange = (delegate*<CDATOS_GENER*, CDataExchange*, void>)&bpq, GetMessageMap = (delegate*<CDATOS_GENER*, AFX_MSGMAP*>)&bpr });
    static void ComandoConfigCapas() => Dialogo<CPantalla_Config_Capas>(ref claseConfigCapas, new MfcClass { Name = "CPantalla_Config_Capas",
        DoDataExchange = (delegate*<CPantalla_Config_Capas*, CDataExchange*, void>)&bxl, OnOK = (delegate*<CPantalla_Config_Capas*, void>)&bra,
        GetMessageMap = (delegate*<CPantalla_Config_Capas*, AFX_MSGMAP*>)&bxm });
    static void ComandoConfigCapasFichas() => Dialogo<CPantalla_Config_Capas_Fichas>(ref claseConfigCapasFichas, new MfcClass { Name = "CPantalla_Config_Capas_Fichas",
        DoDataExchange = (delegate*<CPantalla_Config_Capas_Fichas*, CDataExchange*, void>)&bxw, OnOK = (delegate*<CPantalla_Config_Capas_Fichas*, void>)&brt,
        GetMessageMap = (delegate*<CPantalla_Config_Capas_Fichas*, AFX_MSGMAP*>)&bxx });
    static void ComandoPPuntosCoordenadas() => Dialogo<CDibujarPPuntosCoordenadas>(ref clasePPuntosCoordenadas, new MfcClass { Name = "CDibujarPPuntosCoordenadas",
        DoDataExchange = (delegate*<CDibujarPPuntosCoordenadas*, CDataExchange*, void>)&bsc, GetMessageMap = (delegate*<CDibujarPPuntosCoordenadas*, AFX_MSGMAP*>)&bsd });
    static void ComandoPPuntosParcelas() => Dialogo<CDibujarPPuntosParcelas>(ref clasePPuntosParcelas, new MfcClass { Name = "CDibujarPPuntosParcelas",
        DoDataExchange = (delegate*<CDibujarPPuntosParcelas*, CDataExchange*, void>)&bsn, GetMessageMap = (delegate*<CDibujarPPuntosParcelas*, AFX_MSGMAP*>)&bso });
    static void ComandoNombreCampo() => Dialogo<CNombreCampoDlg>(ref claseNombreCampo, new MfcClass { Name = "CNombreCampoDlg",
        DoDataExchange = (delegate*<CNombreCampoDlg*, CDataExchange*, void>)&bwd, OnOK = (delegate*<CNombreCampoDlg*, void>)&OnOkNombreCampo,
        GetMessageMap = (delegate*<CNombreCampoDlg*, AFX_MSGMAP*>)&bwe });
    static void ComandoRefManzana() => Dialogo<CPantalla_Ref_ManzanaDlg>(ref claseManzana, new MfcClass { Name = "CPantalla_Ref_ManzanaDlg",
        DoDataExchange = (delegate*<CPantalla_Ref_ManzanaDlg*, CDataExchange*, void>)&byi, GetMessageMap = (delegate*<CPantalla_Ref_ManzanaDlg*, AFX_MSGMAP*>)&byj });
    static void ComandoNuevoPunto() => Dialogo<CPantallaNuevoPuntoDlg>(ref claseNuevoPunto, new MfcClass { Name = "CPantallaNuevoPuntoDlg",
        DoDataExchange = (delegate*<CPantallaNuevoPuntoDlg*, CDataExchange*, void>)&byr, OnOK = (delegate*<CPantallaNuevoPuntoDlg*, void>)&OnOkNuevoPunto,
        GetMessageMap = (delegate*<CPantallaNuevoPuntoDlg*, AFX_MSGMAP*>)&bys });
    static void ComandoSeleccionarCapa() => Dialogo<CSeleccionarCapa>(ref claseSeleccionarCapa, new MfcClass { Name = "CSeleccionarCapa",
        DoDataExchange = (delegate*<CSeleccionarCapa*, CDataExchange*, void>)&bza, GetMessageMap = (delegate*<CSeleccionarCapa*, AFX_MSGMAP*>)&bzb });

    // ---- OnInitDialog: the base call, each hosted grid's Papa, the lists the handlers read ----
    /// <summary>The drawing's layers, the current one selected.</summary>
    static void LlenarCapas(CComboBox* combo)
    {
        // Rows are added in the order of Layers, so the position IndexOf returns is also the row
        // to select. fixed pins each name only for the bqq call. When the current layer is not in
        // the list, IndexOf gives -1, and that is what bqp receives.
        foreach (string capa in Cad.Drawing.Layers)
            fixed (char* texto = capa) bqq(combo, texto);
        bqp(combo, Cad.Drawing.Layers.IndexOf(Cad.Drawing.CurrentLayer));
    }

    /// <summary>The manager: the grids answer to it; the tree holds the root and a node per parcel; the root is selected.</summary>
    internal static int OnInitDialogGestor(CGestorParcelas* __this)
    {
        // The base call comes first because it runs the data exchange that attaches the controls,
        // and the hosted grids must be attached before their Papa is set.
        Mfc.CDialog_OnInitDialog((CDialog*)__this);
        GetTableGestor(&__this->tableGestorParcelas).Papa = (CWnd*)__this;
        GetTablePuntos(&__this->tablePuntosMapaGestorParcelas).Papa = (CWnd*)__this;
        // Node state starts at the root (0) with no parcel selected; LlenarArbol resets it again,
        // so both paths leave the same state.
        __this->nodoGestorActivo = __this->ultimoNodoGestorActivo = 0;
        __this->pParcelaSeleccionada = null;
        LlenarArbol(__this);
        // Returning 1 tells Windows to give focus to the first control.
        return 1;
    }

    /// <summary>The tree: the root node, under it one node per parcel (its reference), kept in hItemArbol.</summary>
    internal static void LlenarArbol(CGestorParcelas* g)
    {
        // Deleting TVI_ROOT empties the whole tree, so a refill after an import or an option
        // change never duplicates nodes.
        SendMessageW(g->m_arbol.m_hWnd, 0x1101 /* TVM_DELETEITEM */, 0, unchecked((int)0xFFFF0000) /* TVI_ROOT */);
        // Clearing the selection state here keeps it from referring to nodes that were just
        // deleted.
        g->ultimoNodoGestorActivo = g->nodoGestorActivo = 0;
        g->pParcelaSeleccionada = null;
        fixed (char* raiz = "Parcelas") g->arbol_ParcelasNodoPadre = Mfc.CTreeCtrl_InsertItem(&g->m_arbol, raiz, null, null);
        // Nodes follow the list order from primeraParcela, and each item handle is stored in its
        // parcel as a 4-byte int, so a parcel's node can be found without searching the tree.
        // Example: parcels 0001 and 0002 give two children under Parcelas, in that order.
        for (PARCELA* p = g->dxfParcelario.primeraParcela; p != null; p = p->nextParcela)
            p->hItemArbol = (int)Mfc.CTreeCtrl_InsertItem(&g->m_arbol, p->datosparcela.refcatParcela, g->arbol_ParcelasNodoPadre, null);
        // Selecting the root with TVGN_CARET makes it the current item, which matches
        // nodoGestorActivo 0.
        SendMessageW(g->m_arbol.m_hWnd, 0x110B /* TVM_SELECTITEM */, 9 /* TVGN_CARET */, (int)g->arbol_ParcelasNodoPadre);
    }

    internal static int OnInitDialogDivision(CDivisionParcelas* e)
    {
        Mfc.CDialog_OnInitDialog((CDialog*)e);
        // The division grid is given this dialog as its Papa only after the base call has attached
        // it.
        bur(&e->m_Table).Papa = (CWnd*)e;
        LlenarCapas(&e->m_EditInfra);
        return 1;
    }
    internal static int OnInitDialogDibujar(CDibujarDlg* e)
    {
        Mfc.CDialog_OnInitDialog((CDialog*)e);
        // Both combos get the full layer list with the current layer selected in each.
        LlenarCapas(&e->m_EditInfra);
        LlenarCapas(&e->m_EditInfra2);
        return 1;
    }
    internal static int OnInitDialogFichas(CDibujarFichasDlg* e)
    {
        Mfc.CDialog_OnInitDialog((CDialog*)e);
        LlenarCapas(&e->m_EditInfra);
        LlenarCapas(&e->m_EditInfra2);
        return 1;
    }
    internal static int OnInitDialogCalculoRef(CPant_CalculoRef_ParcelasDlg* e)
    {
        Mfc.CDialog_OnInitDialog((CDialog*)e);
        LlenarCapas(&e->m_EditInfra);
        return 1;
    }
    internal static int OnInitDialogImportar(CImportarPolilineasDlg* e)
    {
        Mfc.CDialog_OnInitDialog((CDialog*)e);
        LlenarCapas(&e->m_EditInfra);
        return 1;
    }
    internal static int OnInitDialogPtosCotas(CDibujarPtosCotasDlg* e)
    {
        Mfc.CDialog_OnInitDialog((CDialog*)e);
        LlenarCapas(&e->m_EditInfra);
        return 1;
    }

    // ---- the import ----
    /// <summary>
    /// Reads the closed polylines of layer capa from the drawing into parcels at the end of the set: each polyline a
    /// parcel (its reference the parcel's number, zero-filled), its vertices a ring of the set's points, each a new
    /// point numbered after the highest number (zero-filled); with mVect set, a vertex lying on a point of the set
    /// takes that point. A closing vertex that repeats the first is dropped. Returns the number of parcels made.
    /// </summary>
    internal static int ImportarPolilineas(CParcelario* parcelario, string capa, int mVect)
    {
        int importadas = 0;
        // Polylines are scanned in drawing order, and each accepted one is appended, so the new
        // parcels keep that order after any parcels already in the set.
        foreach (CadPolyline polilinea in Cad.Drawing.Polylines)
        {
            // Open polylines and polylines on other layers are skipped; the layer test is ordinal
            // and ignores case, so "Parcelas" matches "PARCELAS".
            if (!polilinea.Closed || !string.Equals(polilinea.Layer, capa, StringComparison.OrdinalIgnoreCase)) continue;
            var vertices = new List<(double X, double Y)>(polilinea.Vertices);
            // Only an exact repeat is dropped: a square drawn as (0,0) (10,0) (10,10) (0,10) (0,0)
            // loses its last vertex and keeps 4, while a closing vertex that is off by any amount
            // stays.
            if (vertices.Count > 1 && vertices[0] == vertices[vertices.Count - 1]) vertices.RemoveAt(vertices.Count - 1);
            // Fewer than three vertices left after the trim cannot bound an area, so the polyline
            // is skipped before any parcel, point or number is made for it.
            if (vertices.Count < 3) continue;
            PARCELA* parcela = (PARCELA*)malloc((uint)sizeof(PARCELA));
            Crt.memset(parcela, 0, (uint)sizeof(PARCELA));
            // The count is taken before the parcel is linked, so with 3 parcels already in the
            // set, the new one is numbered 4.
            Numerar(parcelario, parcela->datosparcela.refcatParcela, ContarElementos(parcelario, parcelario->primeraParcela) + 1);
            _VERTICESPARCELA* ultimo = null;
            foreach (var v in vertices)
            {
                // With mVect set, an earlier point at exactly the same coordinates is shared,
                // including points made by a previous polyline in this same run. Two adjoining
                // parcels therefore get common vertices instead of duplicates.
                _EDITOR* punto = mVect != 0 ? PuntoEn(parcelario, v.X, v.Y) : null;
                if (punto == null) punto = PuntoImportado(parcelario, v.X, v.Y);
                _VERTICESPARCELA* vertice = (_VERTICESPARCELA*)malloc((uint)sizeof(_VERTICESPARCELA));
                Crt.memset(vertice, 0, (uint)sizeof(_VERTICESPARCELA));
                // Vertices are linked forward and back in polyline order; the first vertex's
                // Anterior and the last vertex's Siguiente stay null from the memset.
                vertice->pVertice = punto;
                vertice->Anterior = ultimo;
                // The first vertex becomes the parcel's BucleParcela, and each later vertex hangs
                // off the one before it.
                if (ultimo == null) parcela->BucleParcela = vertice; else ultimo->Siguiente = vertice;
                ultimo = vertice;
            }
            // The tail is looked up again for every parcel, and an empty set makes the new parcel
            // its head.
            PARCELA* cola = UltimoElemento(parcelario, parcelario->primeraParcela);
            if (cola == null) parcelario->primeraParcela = parcela; else cola->nextParcela = parcela;
            importadas++;
        }
        return importadas;
    }

    /// <summary>The number n as 4-character text, zero-filled (RellenarConCeros).</summary>
    static void Numerar(CParcelario* parcelario, char* texto, int n)
    {
        // PadLeft pads with spaces to width 4, so 7 becomes "   7" before RellenarConCeros sees
        // it, while 12345 needs no padding and is copied as all 5 digits. texto must hold the
        // digits plus the terminating null.
        string s = n.ToString(CultureInfo.InvariantCulture).PadLeft(4);
        for (int i = 0; i < s.Length; i++) texto[i] = s[i];
        texto[s.Length] = '\0';
        RellenarConCeros(parcelario, texto);
    }

    static _EDITOR* PuntoEn(CParcelario* parcelario, double x, double y)
    {
        // Linear search from the head. Only exact equality of x and y counts, and z is not
        // compared, so the first point at that plan position wins.
        for (_EDITOR* p = parcelario->primerPunto; p != null; p = p->pSiguiente)
            if (p->x == x && p->y == y) return p;
        return null;
    }

    /// <summary>A new point at the end of the set's point list, numbered MaximoNumero + 1.</summary>
    static _EDITOR* PuntoImportado(CParcelario* parcelario, double x, double y)
    {
        // The point is zeroed first, so z, codigo and both links start at 0 until they are set.
        _EDITOR* p = (_EDITOR*)malloc((uint)sizeof(_EDITOR));
        Crt.memset(p, 0, (uint)sizeof(_EDITOR));
        p->x = x;
        p->y = y;
        char* numero = stackalloc char[32];
        // The number is built in a 32-char stack buffer and then handed to CopiarTexto together
        // with the 31-byte size of numero.
        Numerar(parcelario, numero, MaximoNumero(parcelario) + 1);
        CopiarTexto(p->numero, 31, new string(numero));
        return AlFinal(parcelario, p);
    }

    /// <summary>Links the new point p at the end of the set's point list.</summary>
    static _EDITOR* AlFinal(CParcelario* parcelario, _EDITOR* p)
    {
        // Walks to the last point. An empty list makes p the head; otherwise p is linked both ways
        // after the old tail, and p's own pSiguiente stays null from its memset.
        _EDITOR* ultimo = parcelario->primerPunto;
        while (ultimo != null && ultimo->pSiguiente != null) ultimo = ultimo->pSiguiente;
        if (ultimo == null) parcelario->primerPunto = p;
        else { ultimo->pSiguiente = p; p->pAnterior = ultimo; }
        return p;
    }
}
