/*
 * Registers one modal command per top-level dialog with the CAD host when the module loads, and
 * removes them all as one group on unload. acrxEntryPoint drives this: on load it may run the
 * start-up, then RegistrarComandos pairs each dialog class with its handler, and NombreComando
 * turns the class name into the command name. Every handler goes through Abrir, which runs the
 * dialog modal, keeps the exit code in the shared ultimoResultado, then destroys and frees the
 * dialog. The Nuevo constructors hand NewDialog a per-class static int, the class name, and the
 * class's data-exchange and message-map functions, plus an OnInitDialog for a few.
 */
using System;
using Microsoft.VisualC.MFC;

// The part's start: its entry point (load: the module start-up and one command per top-level dialog; unload: the
// commands removed), the constructors and OnInitDialog functions its top-level dialogs lack, and the commands. No code
// of the part constructs a dialog or calls DoModal; the property pages are opened by their sheets (AddPage), so every
// other dialog is top-level: its command is its class name without the leading C and a trailing Dlg, in capitals
// (CIniDlg: INI). The sheets (CControlPref, CBuscarIntersecciones, CDibujarTransversales, ...) are top-level too:
// their constructors and commands are in Module1.PropertySheetConstructors.cs.
internal unsafe partial class Module1
{
    /// <summary>
    /// Every command is added under this one group, and unload removes the group as a whole.
    /// Registration and removal must therefore use the same name; a command added under any other
    /// group would stay registered after unload.
    /// </summary>
    const string GrupoComandos = "IXROTRA";

    /// <summary>
    /// The entry point the CAD program calls: kInitAppMsg on load (the module start-up once per domain, as the
    /// module constructor did, then the commands), kUnloadAppMsg before unload (the commands removed).
    /// </summary>
    internal static AcRx.AppRetCode acrxEntryPoint(AcRx.AppMsgCode msg, void* appId)
    {
        // Only load and unload are handled. Every other message falls through the switch to the
        // final return, so the host sees kRetOK for all messages and nothing is done for them.
        switch (msg)
        {
            // Load is the only place commands get added, so a command handler can never be reached
            // before this branch has run at least once.
            case AcRx.AppMsgCode.kInitAppMsg:
                // The start-up block runs only while yr is 0. RegistrarComandos below runs on
                // every load message, whatever yr holds.
                if (yr == 0)
                {
                    // languageSupport lives in this stack frame, and only its address is handed to
                    // ikf, ike and ikg. None of them may keep that address past this block,
                    // because the frame is gone once the branch ends.
                    f.LanguageSupport languageSupport;
                    // ikf is given the struct before ike runs, and ikg is given it after. All
                    // three share the same instance.
                    ikf(&languageSupport);
                    // The finally makes ikg run even when ike throws, so the ikf and ikg calls
                    // stay paired. The exception still leaves the entry point, and then
                    // RegistrarComandos is not reached on that load.
                    try { ike(&languageSupport); }
                    finally { ikg(&languageSupport); }
                }
                // Registration comes after the start-up, so no command is added until any start-up
                // on this load has finished.
                RegistrarComandos();
                // Leaving the case here keeps load from running the unload branch.
                break;
            // The host sends this before the module goes away; after it, none of the function
            // pointers handed to addCommand may still be registered.
            case AcRx.AppMsgCode.kUnloadAppMsg:
                // A single removeGroup call drops every command Registrar added, so unload keeps
                // no per-command bookkeeping. A command added again later under GrupoComandos is
                // covered automatically.
                Cad.acedRegCmds.removeGroup(GrupoComandos);
                break;
        }
        return AcRx.AppRetCode.kRetOK;
    }

    /// <summary>The command of a dialog class: its name without the leading C and a trailing Dlg, in capitals.</summary>
    internal static string NombreComando(Type dialogo)
    {
        // Substring(1) drops the first character whatever it is, so the rule relies on every
        // dialog class starting with C. The type's simple Name is used, so any namespace plays no
        // part in the command.
        string nombre = dialogo.Name.Substring(1);
        // Only a trailing Dlg in exactly that case is cut; a Dlg in the middle stays. Examples:
        // CIniDlg becomes IniDlg, then Ini, then INI; CAcercaDe has no Dlg and becomes ACERCADE;
        // CEditorDlg becomes EDITOR. ToUpperInvariant keeps the result the same whatever culture
        // the user runs.
        return (nombre.EndsWith("Dlg") ? nombre.Substring(0, nombre.Length - 3) : nombre).ToUpperInvariant();
    }

    /// <summary>
    /// The derived name is passed as both the global and the local command name. ACRX_CMD_MODAL
    /// makes each command modal, so it can't start while another command is running. The class is
    /// used only for its name, so the typeof and the handler on each line must refer to the same
    /// dialog.
    /// </summary>
    static void Registrar(Type dialogo, delegate*<void> comando) =>
        Cad.acedRegCmds.addCommand(GrupoComandos, NombreComando(dialogo), NombreComando(dialogo), AcEdCommandStack.ACRX_CMD_MODAL, comando);

    /// <summary>
    /// One Registrar call per top-level dialog, in roughly alphabetical order. Each name is added
    /// on its own, so the order doesn't change the outcome. Names must stay distinct within the
    /// group: a class CEditor added beside CEditorDlg would also become EDITOR.
    /// </summary>
    static void RegistrarComandos()
    {
        // CAadirPREALDlg gives AADIRPREAL: the C and the Dlg are dropped, and the capitals already
        // in the name stay.
        Registrar(typeof(CAadirPREALDlg), &ComandoAadirPREAL);
        Registrar(typeof(CAcercaDe), &ComandoAcercaDe);
        Registrar(typeof(CAcercaDeInsteLUX1), &ComandoAcercaDeInsteLUX1);
        Registrar(typeof(CAcercaDeTopoWin), &ComandoAcercaDeTopoWin);
        Registrar(typeof(CAcotarManualmente), &ComandoAcotarManualmente);
        Registrar(typeof(CAddPK), &ComandoAddPK);
        Registrar(typeof(CAsociarSeccionTipo), &ComandoAsociarSeccionTipo);
        Registrar(typeof(CBorrarAreaDlg), &ComandoBorrarArea);
        Registrar(typeof(CBuscarCampoDlg), &ComandoBuscarCampo);
        // The property sheets are registered the same way as the dialogs. CBuscarIntersecciones
        // has no Dlg and becomes BUSCARINTERSECCIONES.
        Registrar(typeof(CBuscarIntersecciones), &ComandoBuscarIntersecciones);
        Registrar(typeof(CCalcularPKCota), &ComandoCalcularPKCota);
        Registrar(typeof(CCalcularPuntosAPartirDeCodigosDlg), &ComandoCalcularPuntosAPartirDeCodigos);
        Registrar(typeof(CCalcularSTP), &ComandoCalcularSTP);
        Registrar(typeof(CCalculoPlanta), &ComandoCalculoPlanta);
        Registrar(typeof(CCalculoRadialesDlg), &ComandoCalculoRadiales);
        Registrar(typeof(CCalculoSeccionTipoDlg), &ComandoCalculoSeccionTipo);
        Registrar(typeof(CCalculoVolumen), &ComandoCalculoVolumen);
        Registrar(typeof(CCapaTransversales), &ComandoCapaTransversales);
        Registrar(typeof(CCodigosDlg), &ComandoCodigos);
        Registrar(typeof(CConfigurarEdicionDinamica), &ComandoConfigurarEdicionDinamica);
        Registrar(typeof(CConfigurarDibujarLongitudinales), &ComandoConfigurarDibujarLongitudinales);
        Registrar(typeof(CConfigurarGrafico), &ComandoConfigurarGrafico);
        Registrar(typeof(CConfigurarVolumen), &ComandoConfigurarVolumen);
        // CControlPref gives CONTROLPREF. Its handler is paired here like every other one.
        Registrar(typeof(CControlPref), &ComandoControlPref);
        Registrar(typeof(CCopiarCapa), &ComandoCopiarCapa);
        Registrar(typeof(CCrearDirectorio), &ComandoCrearDirectorio);
        Registrar(typeof(CCuadriculaDlg), &ComandoCuadricula);
        Registrar(typeof(CCualCapa), &ComandoCualCapa);
        Registrar(typeof(CDibLin), &ComandoDibLin);
        Registrar(typeof(CDibujarTransversales), &ComandoDibujarTransversales);
        Registrar(typeof(CEdicionDinamica), &ComandoEdicionDinamica);
        Registrar(typeof(CEditarPK), &ComandoEditarPK);
        Registrar(typeof(CEditarPeraltes), &ComandoEditarPeraltes);
        Registrar(typeof(CEditarTramos), &ComandoEditarTramos);
        Registrar(typeof(CEditorConfigurarOpcionesDlg), &ComandoEditorConfigurarOpciones);
        Registrar(typeof(CEditorConfigurarReplantear3), &ComandoEditorConfigurarReplantear3);
        Registrar(typeof(CEditorConfigurarXYZ), &ComandoEditorConfigurarXYZ);
        Registrar(typeof(CEditorDatos), &ComandoEditorDatos);
        Registrar(typeof(CEditorDibujarBloquesDlg), &ComandoEditorDibujarBloques);
        Registrar(typeof(CEditorDibujarPPuntos), &ComandoEditorDibujarPPuntos);
        Registrar(typeof(CEditorDibujarPuntosDlg), &ComandoEditorDibujarPuntos);
        // CEditorDlg gives EDITOR. The CEditor classes without Dlg keep their whole tail:
        // CEditorDatos gives EDITORDATOS.
        Registrar(typeof(CEditorDlg), &ComandoEditor);
        Registrar(typeof(CEditorFicherosCasio), &ComandoEditorFicherosCasio);
        Registrar(typeof(CEditorImportarDibujoDlg), &ComandoEditorImportarDibujo);
        // These two are told apart only by their endings. CEditorImportarExportarASCII keeps its
        // ASCII and gives EDITORIMPORTAREXPORTARASCII; the Dlg of CEditorImportarExportarDlg is
        // cut, giving EDITORIMPORTAREXPORTAR.
        Registrar(typeof(CEditorImportarExportarASCII), &ComandoEditorImportarExportarASCII);
        Registrar(typeof(CEditorImportarExportarDlg), &ComandoEditorImportarExportar);
        Registrar(typeof(CEditorImprimirCoordenadas), &ComandoEditorImprimirCoordenadas);
        Registrar(typeof(CEditorImprimirExportarDlg), &ComandoEditorImprimirExportar);
        Registrar(typeof(CEditorRenumerarDlg), &ComandoEditorRenumerar);
        Registrar(typeof(CEditorReplantear), &ComandoEditorReplantear);
        Registrar(typeof(CEditorSumarDlg), &ComandoEditorSumar);
        Registrar(typeof(CEditorSumarTextosDlg), &ComandoEditorSumarTextos);
        Registrar(typeof(CEnviarRecibirDlg), &ComandoEnviarRecibir);
        Registrar(typeof(CEscalaVertical), &ComandoEscalaVertical);
        Registrar(typeof(CEtiquetar), &ComandoEtiquetar);
        Registrar(typeof(CExportarTransversales), &ComandoExportarTransversales);
        Registrar(typeof(CGeograficasUTMDlg), &ComandoGeograficasUTM);
        Registrar(typeof(CImportarFicheroGeograficasDlg), &ComandoImportarFicheroGeograficas);
        Registrar(typeof(CImportarFicheroKMLGoogleDlg), &ComandoImportarFicheroKMLGoogle);
        Registrar(typeof(CImportarFicheroRejillaDlg), &ComandoImportarFicheroRejilla);
        Registrar(typeof(CImportarLongitudinalDibujado), &ComandoImportarLongitudinalDibujado);
        Registrar(typeof(CImportarTransversales), &ComandoImportarTransversales);
        Registrar(typeof(CImprimir), &ComandoImprimir);
        Registrar(typeof(CImprimirTransporteTierrasDlg), &ComandoImprimirTransporteTierras);
        // CIniDlg gives INI. That command opens the main window built by NuevoIniDlg.
        Registrar(typeof(CIniDlg), &ComandoIni);
        Registrar(typeof(CInsertarAcuerdos), &ComandoInsertarAcuerdos);
        Registrar(typeof(CInsertarPuntoPinchado), &ComandoInsertarPuntoPinchado);
        Registrar(typeof(CInsterAlineacionesDlg), &ComandoInsterAlineaciones);
        Registrar(typeof(CIntercambiarColumnasDlg), &ComandoIntercambiarColumnas);
        Registrar(typeof(CInterseccionEje), &ComandoInterseccionEje);
        Registrar(typeof(CLibMensajes), &ComandoLibMensajes);
        Registrar(typeof(CLibSeleccionarColorDlg), &ComandoLibSeleccionarColor);
        Registrar(typeof(CLineasPlanta), &ComandoLineasPlanta);
        Registrar(typeof(CLineasTaludesDlg), &ComandoLineasTaludes);
        Registrar(typeof(CLonAddPKs), &ComandoLonAddPKs);
        Registrar(typeof(CLonCopiarPKs), &ComandoLonCopiarPKs);
        Registrar(typeof(CLonEscalaVertical), &ComandoLonEscalaVertical);
        Registrar(typeof(CLonImportarEjeTransversal), &ComandoLonImportarEjeTransversal);
        Registrar(typeof(CLonImprimir), &ComandoLonImprimir);
        Registrar(typeof(CLonSumarZeta), &ComandoLonSumarZeta);
        Registrar(typeof(CLongitudRecta), &ComandoLongitudRecta);
        Registrar(typeof(CLongitudinalDlg), &ComandoLongitudinal);
        // Capitals already in the name pass through unchanged: CMDTEdicionDinamica gives
        // MDTEDICIONDINAMICA.
        Registrar(typeof(CMDTEdicionDinamica), &ComandoMDTEdicionDinamica);
        Registrar(typeof(CMarcadoEspecialDlg), &ComandoMarcadoEspecial);
        Registrar(typeof(CNombresCapa), &ComandoNombresCapa);
        Registrar(typeof(CNumerarPKs), &ComandoNumerarPKs);
        Registrar(typeof(CPKInicialDlg), &ComandoPKInicial);
        Registrar(typeof(CPeraltesImprimir), &ComandoPeraltesImprimir);
        Registrar(typeof(CPolilineaDinamica), &ComandoPolilineaDinamica);
        Registrar(typeof(CPonerElevacionDlg), &ComandoPonerElevacion);
        Registrar(typeof(CPonerPK), &ComandoPonerPK);
        // CProcesando gives PROCESANDO. Like every entry here, it becomes a command that the user
        // can type.
        Registrar(typeof(CProcesando), &ComandoProcesando);
        Registrar(typeof(CProcesoInterseccion), &ComandoProcesoInterseccion);
        Registrar(typeof(CProlongarRecortarRecta), &ComandoProlongarRecortarRecta);
        Registrar(typeof(CProtocoloDlg), &ComandoProtocolo);
        Registrar(typeof(CProyectarPolilineaDlg), &ComandoProyectarPolilinea);
        Registrar(typeof(CProyectarTransversalesDlg), &ComandoProyectarTransversales);
        Registrar(typeof(CQuePerfil), &ComandoQuePerfil);
        Registrar(typeof(CQuePerfilLon), &ComandoQuePerfilLon);
        Registrar(typeof(CReplanteo), &ComandoReplanteo);
        Registrar(typeof(CSTPAgregarManualmentePeraltes), &ComandoSTPAgregarManualmentePeraltes);
        Registrar(typeof(CSTPAgregarPeraltesPorIncrementos), &ComandoSTPAgregarPeraltesPorIncrementos);
        Registrar(typeof(CSeleccionCapasDlg), &ComandoSeleccionCapas);
        Registrar(typeof(CSeleccionarBloque), &ComandoSeleccionarBloque);
        Registrar(typeof(CSeleccionarCapa), &ComandoSeleccionarCapa);
        Registrar(typeof(CSeleccionarEstilo), &ComandoSeleccionarEstilo);
        Registrar(typeof(CSepararPuntosIgualesDlg), &ComandoSepararPuntosIguales);
        Registrar(typeof(CSiguiente), &ComandoSiguiente);
        Registrar(typeof(CStpEscalarDlg), &ComandoStpEscalar);
        Registrar(typeof(CSumarPK), &ComandoSumarPK);
        Registrar(typeof(CSumarVertice), &ComandoSumarVertice);
        Registrar(typeof(CSustituirCodigosDlg), &ComandoSustituirCodigos);
        // CTRNCambiarLongitudDlg gives TRNCAMBIARLONGITUD. The TRN classes without Dlg below give
        // TRNPROLONGAR and TRNRECORTAR.
        Registrar(typeof(CTRNCambiarLongitudDlg), &ComandoTRNCambiarLongitud);
        Registrar(typeof(CTRNImportarPolilineas3D), &ComandoTRNImportarPolilineas3D);
        Registrar(typeof(CTRNProlongar), &ComandoTRNProlongar);
        Registrar(typeof(CTRNRecortar), &ComandoTRNRecortar);
        Registrar(typeof(CTablaDePeraltes), &ComandoTablaDePeraltes);
        Registrar(typeof(CTamTransversal), &ComandoTamTransversal);
        // CTipoConfiguracion gives TIPOCONFIGURACION. Names never collide with other groups' names
        // here, because removal goes by group and not by name.
        Registrar(typeof(CTipoConfiguracion), &ComandoTipoConfiguracion);
        Registrar(typeof(CTodosPropiedades), &ComandoTodosPropiedades);
        Registrar(typeof(CTransversales), &ComandoTransversales);
        Registrar(typeof(CUnirDlg), &ComandoUnir);
        Registrar(typeof(CValorIncremento), &ComandoValorIncremento);
        Registrar(typeof(CValoresClotoide), &ComandoValoresClotoide);
        Registrar(typeof(CVerErroresSeccionTipo), &ComandoVerErroresSeccionTipo);
        Registrar(typeof(CVerVolumen), &ComandoVerVolumen);
        Registrar(typeof(CVolCapas), &ComandoVolCapas);
        Registrar(typeof(CVolumenConfigurarTransporte), &ComandoVolumenConfigurarTransporte);
        // This is the last entry: CVolumenEstadisticasDlg gives VOLUMENESTADISTICAS. A dialog
        // added to the part needs a line here, or it gets no command.
        Registrar(typeof(CVolumenEstadisticasDlg), &ComandoVolumenEstadisticas);
    }

    /// <summary>The last dialog's exit code (what DoModal gave its command).</summary>
    internal static int ultimoResultado;

    /// <summary>A command's work: runs its dialog modal, then destroys it.</summary>
    static void Abrir<T>(T* d) where T : unmanaged
    {
        // DoModal blocks until the dialog closes. Its result overwrites whatever the previous
        // command left in ultimoResultado, so a reader must take it before the next command runs.
        // The casts treat each T as beginning with its CDialog, so the same address serves as the
        // dialog.
        ultimoResultado = Mfc.DoModal((CDialog*)d);
        // The destructor runs before free because it still works on the object's memory. Swapping
        // the two lines would destruct memory that has already been released.
        Mfc.CDialog_Destruct((CDialog*)d);
        // After this line d is released, so nothing may keep the dialog pointer past Abrir. Each
        // run of a command builds a fresh dialog, and none survives between runs.
        free(d);
    }

    /// <summary>
    /// Each handler takes no arguments, matching the pointer addCommand stores. It builds its
    /// dialog with a null parent and hands it straight to Abrir; with no parent given, MFC's
    /// DoModal picks the owner window itself.
    /// </summary>
    static void ComandoAadirPREAL() => Abrir(NuevoAadirPREALDlg(null));
    /// <summary>
    /// The New and Nuevo constructors are used alike. Abrir only needs a pointer to an object that
    /// starts with its CDialog.
    /// </summary>
    static void ComandoAcercaDe() => Abrir(NewAcercaDe(null));
    static void ComandoAcercaDeInsteLUX1() => Abrir(NuevoAcercaDeInsteLUX1(null));
    static void ComandoAcercaDeTopoWin() => Abrir(NewAcercaDeTopoWin(null));
    static void ComandoAcotarManualmente() => Abrir(NuevoAcotarManualmente(null));
    /// <summary>
    /// Every handler has this one-line shape. The dialog type is inferred from the constructor's
    /// return, so the matching Abrir runs without naming T.
    /// </summary>
    static void ComandoAddPK() => Abrir(NewAddPK(null));
    static void ComandoAsociarSeccionTipo() => Abrir(NewAsociarSeccionTipo(null));
    static void ComandoBorrarArea() => Abrir(NuevoBorrarAreaDlg(null));
    static void ComandoBuscarCampo() => Abrir(NewBuscarCampoDlg(null));
    static void ComandoCalcularPKCota() => Abrir(NuevoCalcularPKCota(null));
    static void ComandoCalcularPuntosAPartirDeCodigos() => Abrir(NuevoCalcularPuntosAPartirDeCodigosDlg(null));
    static void ComandoCalcularSTP() => Abrir(NewCalcularSTP(null));
    static void ComandoCalculoRadiales() => Abrir(NuevoCalculoRadialesDlg(null));
    static void ComandoCalculoSeccionTipo() => Abrir(NewCalculoSeccionTipoDlg(null));
    static void ComandoCalculoVolumen() => Abrir(NewCalculoVolumen(null));
    static void ComandoCapaTransversales() => Abrir(NewCapaTransversales(null));
    static void ComandoCodigos() => Abrir(NuevoCodigosDlg(null));
    static void ComandoConfigurarEdicionDinamica() => Abrir(NuevoConfigurarEdicionDinamica(null));
    static void ComandoConfigurarGrafico() => Abrir(NuevoConfigurarGrafico(null));
    static void ComandoConfigurarVolumen() => Abrir(NewConfigurarVolumen(null));
    static void ComandoCopiarCapa() => Abrir(NewCopiarCapa(null));
    static void ComandoCrearDirectorio() => Abrir(NewCrearDirectorio(null));
    static void ComandoCuadricula() => Abrir(NuevoCuadriculaDlg(null));
    static void ComandoCualCapa() => Abrir(NewCualCapa(null));
    static void ComandoEdicionDinamica() => Abrir(NewEdicionDinamica(null));
    static void ComandoEditarPK() => Abrir(NewEditarPK(null));
    static void ComandoEditarPeraltes() => Abrir(NewEditarPeraltes(null));
    static void ComandoEditarTramos() => Abrir(NewEditarTramos(null));
    /// <summary>
    /// This opens the EDITOR command's dialog through NuevoEditorDlg, whose constructor passes
    /// nph-style functions like the others.
    /// </summary>
    static void ComandoEditor() => Abrir(NuevoEditorDlg(null));
    static void ComandoEditorConfigurarOpciones() => Abrir(NuevoEditorConfigurarOpcionesDlg(null));
    static void ComandoEditorConfigurarReplantear3() => Abrir(NuevoEditorConfigurarReplantear3(null));
    static void ComandoEditorConfigurarXYZ() => Abrir(NuevoEditorConfigurarXYZ(null));
    static void ComandoEditorDatos() => Abrir(NuevoEditorDatos(null));
    static void ComandoEditorDibujarBloques() => Abrir(NuevoEditorDibujarBloquesDlg(null));
    static void ComandoEditorDibujarPPuntos() => Abrir(NuevoEditorDibujarPPuntos(null));
    static void ComandoEditorDibujarPuntos() => Abrir(NuevoEditorDibujarPuntosDlg(null));
    static void ComandoEditorFicherosCasio() => Abrir(NuevoEditorFicherosCasio(null));
    static void ComandoEditorImportarDibujo() => Abrir(NuevoEditorImportarDibujoDlg(null));
    /// <summary>
    /// The Dlg-suffixed dialog; its ASCII sibling has a handler of its own on the next line.
    /// </summary>
    static void ComandoEditorImportarExportar() => Abrir(NuevoEditorImportarExportarDlg(null));
    static void ComandoEditorImportarExportarASCII() => Abrir(NuevoEditorImportarExportarASCII(null));
    static void ComandoEditorImprimirCoordenadas() => Abrir(NuevoEditorImprimirCoordenadas(null));
    static void ComandoEditorImprimirExportar() => Abrir(NuevoEditorImprimirExportarDlg(null));
    static void ComandoEditorRenumerar() => Abrir(NuevoEditorRenumerarDlg(null));
    static void ComandoEditorReplantear() => Abrir(NuevoEditorReplantear(null));
    static void ComandoEditorSumar() => Abrir(NuevoEditorSumarDlg(null));
    static void ComandoEditorSumarTextos() => Abrir(NuevoEditorSumarTextosDlg(null));
    static void ComandoEnviarRecibir() => Abrir(NuevoEnviarRecibirDlg(null));
    static void ComandoEscalaVertical() => Abrir(NewEscalaVertical(null));
    static void ComandoEtiquetar() => Abrir(NewEtiquetar(null));
    static void ComandoExportarTransversales() => Abrir(NewExportarTransversales(null));
    static void ComandoGeograficasUTM() => Abrir(NuevoGeograficasUTMDlg(null));
    static void ComandoImportarFicheroGeograficas() => Abrir(NuevoImportarFicheroGeograficasDlg(null));
    static void ComandoImportarFicheroKMLGoogle() => Abrir(NuevoImportarFicheroKMLGoogleDlg(null));
    static void ComandoImportarFicheroRejilla() => Abrir(NuevoImportarFicheroRejillaDlg(null));
    static void ComandoImportarLongitudinalDibujado() => Abrir(NuevoImportarLongitudinalDibujado(null));
    static void ComandoImportarTransversales() => Abrir(NewImportarTransversales(null));
    static void ComandoImprimir() => Abrir(NewImprimir(null));
    static void ComandoImprimirTransporteTierras() => Abrir(NewImprimirTransporteTierrasDlg(null));
    /// <summary>
    /// INI opens the main window. NuevoIniDlg gives it lua and lub as its data exchange and message
    /// map.
    /// </summary>
    static void ComandoIni() => Abrir(NuevoIniDlg(null));
    static void ComandoInsertarAcuerdos() => Abrir(NuevoInsertarAcuerdos(null));
    static void ComandoInsertarPuntoPinchado() => Abrir(NuevoInsertarPuntoPinchado(null));
    static void ComandoInsterAlineaciones() => Abrir(NuevoInsterAlineacionesDlg(null));
    static void ComandoIntercambiarColumnas() => Abrir(NuevoIntercambiarColumnasDlg(null));
    static void ComandoInterseccionEje() => Abrir(NuevoInterseccionEje(null));
    static void ComandoLibMensajes() => Abrir(NuevoLibMensajes(null));
    static void ComandoLibSeleccionarColor() => Abrir(NuevoLibSeleccionarColorDlg(null));
    static void ComandoLineasPlanta() => Abrir(NewLineasPlanta(null));
    static void ComandoLineasTaludes() => Abrir(NuevoLineasTaludesDlg(null));
    static void ComandoLonAddPKs() => Abrir(NuevoLonAddPKs(null));
    static void ComandoLonCopiarPKs() => Abrir(NuevoLonCopiarPKs(null));
    static void ComandoLonEscalaVertical() => Abrir(NuevoLonEscalaVertical(null));
    static void ComandoLonImportarEjeTransversal() => Abrir(NuevoLonImportarEjeTransversal(null));
    static void ComandoLonImprimir() => Abrir(NuevoLonImprimir(null));
    static void ComandoLonSumarZeta() => Abrir(NuevoLonSumarZeta(null));
    static void ComandoLongitudRecta() => Abrir(NewLongitudRecta(null));
    static void ComandoMDTEdicionDinamica() => Abrir(NewMDTEdicionDinamica(null));
    static void ComandoMarcadoEspecial() => Abrir(NuevoMarcadoEspecialDlg(null));
    static void ComandoNombresCapa() => Abrir(NewNombresCapa(null));
    static void ComandoNumerarPKs() => Abrir(NewNumerarPKs(null));
    static void ComandoPKInicial() => Abrir(NuevoPKInicialDlg(null));
    static void ComandoPeraltesImprimir() => Abrir(NewPeraltesImprimir(null));
    /// <summary>
    /// NuevoPolilineaDinamica gets a null parent here, as every constructor does when called from a
    /// command.
    /// </summary>
    static void ComandoPolilineaDinamica() => Abrir(NuevoPolilineaDinamica(null));
    static void ComandoPonerElevacion() => Abrir(NuevoPonerElevacionDlg(null));
    static void ComandoPonerPK() => Abrir(NewPonerPK(null));
    static void ComandoProcesando() => Abrir(NewProcesando(null));
    static void ComandoProcesoInterseccion() => Abrir(NewProcesoInterseccion(null));
    static void ComandoProlongarRecortarRecta() => Abrir(NewProlongarRecortarRecta(null));
    static void ComandoProtocolo() => Abrir(NuevoProtocoloDlg(null));
    static void ComandoProyectarPolilinea() => Abrir(NuevoProyectarPolilineaDlg(null));
    static void ComandoProyectarTransversales() => Abrir(NewProyectarTransversalesDlg(null));
    static void ComandoQuePerfil() => Abrir(NewQuePerfil(null));
    static void ComandoQuePerfilLon() => Abrir(NewQuePerfilLon(null));
    static void ComandoReplanteo() => Abrir(NewReplanteo(null));
    static void ComandoSTPAgregarManualmentePeraltes() => Abrir(NewSTPAgregarManualmentePeraltes(null));
    static void ComandoSTPAgregarPeraltesPorIncrementos() => Abrir(NewSTPAgregarPeraltesPorIncrementos(null));
    static void ComandoSeleccionCapas() => Abrir(NewSeleccionCapasDlg(null));
    static void ComandoSeleccionarBloque() => Abrir(NewSeleccionarBloque(null));
    static void ComandoSeleccionarCapa() => Abrir(NewSeleccionarCapa(null));
    static void ComandoSeleccionarEstilo() => Abrir(NewSeleccionarEstilo(null));
    static void ComandoSepararPuntosIguales() => Abrir(NuevoSepararPuntosIgualesDlg(null));
    static void ComandoSiguiente() => Abrir(NewSiguiente(null));
    static void ComandoStpEscalar() => Abrir(NewStpEscalarDlg(null));
    static void ComandoSumarPK() => Abrir(NewSumarPK(null));
    static void ComandoSumarVertice() => Abrir(NewSumarVertice(null));
    static void ComandoSustituirCodigos() => Abrir(NuevoSustituirCodigosDlg(null));
    static void ComandoTRNCambiarLongitud() => Abrir(NewTRNCambiarLongitudDlg(null));
    /// <summary>
    /// Handlers are independent of the Registrar order; each one is reached only through its own
    /// registered name.
    /// </summary>
    static void ComandoTRNImportarPolilineas3D() => Abrir(NewTRNImportarPolilineas3D(null));
    static void ComandoTRNProlongar() => Abrir(NewTRNProlongar(null));
    static void ComandoTRNRecortar() => Abrir(NewTRNRecortar(null));
    static void ComandoTablaDePeraltes() => Abrir(NewTablaDePeraltes(null));
    static void ComandoTamTransversal() => Abrir(NewTamTransversal(null));
    static void ComandoTipoConfiguracion() => Abrir(NewTipoConfiguracion(null));
    static void ComandoTodosPropiedades() => Abrir(NuevoTodosPropiedades(null));
    /// <summary>
    /// NuevoTransversales installs TransversalesOnInitDialog, so the chainage grid is wired before
    /// this dialog shows.
    /// </summary>
    static void ComandoTransversales() => Abrir(NuevoTransversales(null));
    static void ComandoUnir() => Abrir(NuevoUnirDlg(null));
    static void ComandoValorIncremento() => Abrir(NewValorIncremento(null));
    static void ComandoValoresClotoide() => Abrir(NewValoresClotoide(null));
    static void ComandoVerErroresSeccionTipo() => Abrir(NewVerErroresSeccionTipo(null));
    static void ComandoVolCapas() => Abrir(NewVolCapas(null));
    static void ComandoVolumenEstadisticas() => Abrir(NuevoVolumenEstadisticasDlg(null));
    /// <summary>
    /// NuevoVerVolumen also installs VerVolumenOnInitDialog; this is the last handler and leaves
    /// Abrir to clean up.
    /// </summary>
    static void ComandoVerVolumen() => Abrir(NuevoVerVolumen(null));

    // ---- the main windows' constructors and OnInitDialog functions, which the code lacks ----
    static int claseIni, clasePlanta, claseTransversales;

    /// <summary>CIniDlg: the main window (its tree, list, buttons and tab come from its DoDataExchange).</summary>
    internal static CIniDlg* NuevoIniDlg(CWnd* pParent) => NewDialog<CIniDlg>(ref claseIni, pParent, "CIniDlg",
        (delegate*<CIniDlg*, CDataExchange*, void>)&lua, (delegate*<CIniDlg*, AFX_MSGMAP*>)&lub);

    /// <summary>CCalculoPlanta: the plan's alignment editor, its grid TablePlanta at 128.</summary>
    internal static CCalculoPlanta* NuevoCalculoPlanta(CWnd* pParent) => NewDialog<CCalculoPlanta>(ref clasePlanta, pParent, "CCalculoPlanta",
        (delegate*<CCalculoPlanta*, CDataExchange*, void>)&llb, (delegate*<CCalculoPlanta*, AFX_MSGMAP*>)&lkz, onInit: (delegate*<CCalculoPlanta*, int>)&PlantaOnInitDialog);

    /// <summary>CCalculoPlanta::OnInitDialog: the grid answers to the dialog and gets a row per element of the plan's list (llh).</summary>
    internal static int PlantaOnInitDialog(CCalculoPlanta* dlg)
    {
        // The base OnInitDialog runs first: in MFC it calls DoDataExchange, which ties the
        // dialog's controls, the grid included, to their windows, and the grid steps below need
        // that. Offset 128 is where CCalculoPlanta holds its grid, so this offset must follow the
        // struct's layout.
        Mfc.CDialog_OnInitDialog((CDialog*)dlg);
        // Papa is set before OrdenesPlanta and llh run, so both already work on a grid that points
        // back to this dialog.
        lnx((pj*)((byte*)dlg + 128)).Papa = (CWnd*)dlg;
        // OrdenesPlanta receives the dialog together with the same grid that lnx gives for offset
        // 128.
        OrdenesPlanta(dlg, lnx((pj*)((byte*)dlg + 128)));
        // llh runs last, after the grid has its parent and OrdenesPlanta has run.
        llh(dlg);
        // Returning 1 (TRUE) leaves MFC to put the focus on the first tab-stop control.
        return 1;
    }

    /// <summary>CTransversales: the cross-section editor, its grids TableTransversales at 444 and TablePKs at 528.</summary>
    internal static CTransversales* NuevoTransversales(CWnd* pParent) => NewDialog<CTransversales>(ref claseTransversales, pParent, "CTransversales",
        (delegate*<CTransversales*, CDataExchange*, void>)&mea, (delegate*<CTransversales*, AFX_MSGMAP*>)&meb, onInit: (delegate*<CTransversales*, int>)&TransversalesOnInitDialog);

    /// <summary>CTransversales::OnInitDialog: the chainage grid (the one that sends to its Papa) answers to the dialog and shows the session's sections.</summary>
    internal static int TransversalesOnInitDialog(CTransversales* dlg)
    {
        // As in PlantaOnInitDialog, the base call comes first, so the controls are tied before the
        // grid is reached through pTablePKs. GetControl's result is cast to TablePKs, so pTablePKs
        // must hold that grid.
        Mfc.CDialog_OnInitDialog((CDialog*)dlg);
        ((Ixrotra.TablePKs)Mfc.GetControl((CWnd*)&dlg->pTablePKs)).Papa = (CWnd*)dlg;
        // The sections are shown only after the grid has its Papa, so anything the grid sends
        // while being filled reaches this dialog.
        TransversalesMostrarSecciones(dlg);
        // Returning 1 lets MFC set the initial focus.
        return 1;
    }

    // ---- the other top-level dialogs' constructors (CDialog's, then their class: the virtual functions their code has) ----
    static int claseAadirPREAL;
    /// <summary>
    /// Each top-level dialog gets a static int of its own, passed by ref. Whatever NewDialog stores
    /// there lasts between commands and is never shared with another class. The string must spell
    /// the class's name. The two functions must be that class's DoDataExchange and message-map
    /// function, cast to the shape NewDialog takes.
    /// </summary>
    internal static CAadirPREALDlg* NuevoAadirPREALDlg(CWnd* pParent) => NewDialog<CAadirPREALDlg>(ref claseAadirPREAL, pParent, "CAadirPREALDlg", (delegate*<CAadirPREALDlg*, CDataExchange*, void>)&nnn, (delegate*<CAadirPREALDlg*, AFX_MSGMAP*>)&nno);
    static int claseAcercaDeInsteLUX1;
    internal static CAcercaDeInsteLUX1* NuevoAcercaDeInsteLUX1(CWnd* pParent) => NewDialog<CAcercaDeInsteLUX1>(ref claseAcercaDeInsteLUX1, pParent, "CAcercaDeInsteLUX1", (delegate*<CAcercaDeInsteLUX1*, CDataExchange*, void>)&nny, (delegate*<CAcercaDeInsteLUX1*, AFX_MSGMAP*>)&nnz);
    static int claseAcotarManualmente;
    internal static CAcotarManualmente* NuevoAcotarManualmente(CWnd* pParent) => NewDialog<CAcotarManualmente>(ref claseAcotarManualmente, pParent, "CAcotarManualmente", (delegate*<CAcotarManualmente*, CDataExchange*, void>)&ngc, (delegate*<CAcotarManualmente*, AFX_MSGMAP*>)&ngd);
    static int claseBorrarArea;
    /// <summary>
    /// The string given to NewDialog is separate from the typeof in RegistrarComandos, which drives
    /// the command name. The two must spell the same class.
    /// </summary>
    internal static CBorrarAreaDlg* NuevoBorrarAreaDlg(CWnd* pParent) => NewDialog<CBorrarAreaDlg>(ref claseBorrarArea, pParent, "CBorrarAreaDlg", (delegate*<CBorrarAreaDlg*, CDataExchange*, void>)&ngz, (delegate*<CBorrarAreaDlg*, AFX_MSGMAP*>)&nha);
    static int claseCalcularPKCota;
    internal static CCalcularPKCota* NuevoCalcularPKCota(CWnd* pParent) => NewDialog<CCalcularPKCota>(ref claseCalcularPKCota, pParent, "CCalcularPKCota", (delegate*<CCalcularPKCota*, CDataExchange*, void>)&kvs, (delegate*<CCalcularPKCota*, AFX_MSGMAP*>)&kvt);
    static int claseCalcularPuntosAPartirDeCodigos;
    /// <summary>
    /// This dialog's long class name is carried in full; only the command name drops the C and the
    /// Dlg.
    /// </summary>
    internal static CCalcularPuntosAPartirDeCodigosDlg* NuevoCalcularPuntosAPartirDeCodigosDlg(CWnd* pParent) => NewDialog<CCalcularPuntosAPartirDeCodigosDlg>(ref claseCalcularPuntosAPartirDeCodigos, pParent, "CCalcularPuntosAPartirDeCodigosDlg", (delegate*<CCalcularPuntosAPartirDeCodigosDlg*, CDataExchange*, void>)&nht, (delegate*<CCalcularPuntosAPartirDeCodigosDlg*, AFX_MSGMAP*>)&nhu);
    static int claseCalculoRadiales;
    internal static CCalculoRadialesDlg* NuevoCalculoRadialesDlg(CWnd* pParent) => NewDialog<CCalculoRadialesDlg>(ref claseCalculoRadiales, pParent, "CCalculoRadialesDlg", (delegate*<CCalculoRadialesDlg*, CDataExchange*, void>)&noj, (delegate*<CCalculoRadialesDlg*, AFX_MSGMAP*>)&nok);
    static int claseConfigurarEdicionDinamica;
    internal static CConfigurarEdicionDinamica* NuevoConfigurarEdicionDinamica(CWnd* pParent) => NewDialog<CConfigurarEdicionDinamica>(ref claseConfigurarEdicionDinamica, pParent, "CConfigurarEdicionDinamica", (delegate*<CConfigurarEdicionDinamica*, CDataExchange*, void>)&kwr, (delegate*<CConfigurarEdicionDinamica*, AFX_MSGMAP*>)&kws);
    static int claseConfigurarGrafico;
    internal static CConfigurarGrafico* NuevoConfigurarGrafico(CWnd* pParent) => NewDialog<CConfigurarGrafico>(ref claseConfigurarGrafico, pParent, "CConfigurarGrafico", (delegate*<CConfigurarGrafico*, CDataExchange*, void>)&kxk, (delegate*<CConfigurarGrafico*, AFX_MSGMAP*>)&kxl);
    static int claseCuadricula;
    internal static CCuadriculaDlg* NuevoCuadriculaDlg(CWnd* pParent) => NewDialog<CCuadriculaDlg>(ref claseCuadricula, pParent, "CCuadriculaDlg", (delegate*<CCuadriculaDlg*, CDataExchange*, void>)&nia, (delegate*<CCuadriculaDlg*, AFX_MSGMAP*>)&nib);
    static int claseEditorConfigurarOpciones;
    internal static CEditorConfigurarOpcionesDlg* NuevoEditorConfigurarOpcionesDlg(CWnd* pParent) => NewDialog<CEditorConfigurarOpcionesDlg>(ref claseEditorConfigurarOpciones, pParent, "CEditorConfigurarOpcionesDlg", (delegate*<CEditorConfigurarOpcionesDlg*, CDataExchange*, void>)&nph, (delegate*<CEditorConfigurarOpcionesDlg*, AFX_MSGMAP*>)&npi);
    static int claseEditorConfigurarReplantear3;
    internal static CEditorConfigurarReplantear3* NuevoEditorConfigurarReplantear3(CWnd* pParent) => NewDialog<CEditorConfigurarReplantear3>(ref claseEditorConfigurarReplantear3, pParent, "CEditorConfigurarReplantear3", (delegate*<CEditorConfigurarReplantear3*, CDataExchange*, void>)&mqs, (delegate*<CEditorConfigurarReplantear3*, AFX_MSGMAP*>)&mqt);
    static int claseEditorConfigurarXYZ;
    internal static CEditorConfigurarXYZ* NuevoEditorConfigurarXYZ(CWnd* pParent) => NewDialog<CEditorConfigurarXYZ>(ref claseEditorConfigurarXYZ, pParent, "CEditorConfigurarXYZ", (delegate*<CEditorConfigurarXYZ*, CDataExchange*, void>)&mrt, (delegate*<CEditorConfigurarXYZ*, AFX_MSGMAP*>)&mru);
    static int claseEditorDatos;
    internal static CEditorDatos* NuevoEditorDatos(CWnd* pParent) => NewDialog<CEditorDatos>(ref claseEditorDatos, pParent, "CEditorDatos", (delegate*<CEditorDatos*, CDataExchange*, void>)&mto, (delegate*<CEditorDatos*, AFX_MSGMAP*>)&mtp);
    static int claseEditorDibujarBloques;
    /// <summary>
    /// Dlg-suffixed and plain classes are built the same way; the suffix matters only to
    /// NombreComando.
    /// </summary>
    internal static CEditorDibujarBloquesDlg* NuevoEditorDibujarBloquesDlg(CWnd* pParent) => NewDialog<CEditorDibujarBloquesDlg>(ref claseEditorDibujarBloques, pParent, "CEditorDibujarBloquesDlg", (delegate*<CEditorDibujarBloquesDlg*, CDataExchange*, void>)&mua, (delegate*<CEditorDibujarBloquesDlg*, AFX_MSGMAP*>)&mub);
    static int claseEditorDibujarPPuntos;
    internal static CEditorDibujarPPuntos* NuevoEditorDibujarPPuntos(CWnd* pParent) => NewDialog<CEditorDibujarPPuntos>(ref claseEditorDibujarPPuntos, pParent, "CEditorDibujarPPuntos", (delegate*<CEditorDibujarPPuntos*, CDataExchange*, void>)&muk, (delegate*<CEditorDibujarPPuntos*, AFX_MSGMAP*>)&mul);
    static int claseEditorDibujarPuntos;
    internal static CEditorDibujarPuntosDlg* NuevoEditorDibujarPuntosDlg(CWnd* pParent) => NewDialog<CEditorDibujarPuntosDlg>(ref claseEditorDibujarPuntos, pParent, "CEditorDibujarPuntosDlg", (delegate*<CEditorDibujarPuntosDlg*, CDataExchange*, void>)&mut, (delegate*<CEditorDibujarPuntosDlg*, AFX_MSGMAP*>)&muu);
    static int claseEditorFicherosCasio;
    internal static CEditorFicherosCasio* NuevoEditorFicherosCasio(CWnd* pParent) => NewDialog<CEditorFicherosCasio>(ref claseEditorFicherosCasio, pParent, "CEditorFicherosCasio", (delegate*<CEditorFicherosCasio*, CDataExchange*, void>)&mvr, (delegate*<CEditorFicherosCasio*, AFX_MSGMAP*>)&mvs);
    static int claseEditorImportarDibujo;
    internal static CEditorImportarDibujoDlg* NuevoEditorImportarDibujoDlg(CWnd* pParent) => NewDialog<CEditorImportarDibujoDlg>(ref claseEditorImportarDibujo, pParent, "CEditorImportarDibujoDlg", (delegate*<CEditorImportarDibujoDlg*, CDataExchange*, void>)&mwe, (delegate*<CEditorImportarDibujoDlg*, AFX_MSGMAP*>)&mwf);
    static int claseEditorImportarExportarASCII;
    internal static CEditorImportarExportarASCII* NuevoEditorImportarExportarASCII(CWnd* pParent) => NewDialog<CEditorImportarExportarASCII>(ref claseEditorImportarExportarASCII, pParent, "CEditorImportarExportarASCII", (delegate*<CEditorImportarExportarASCII*, CDataExchange*, void>)&mwm, (delegate*<CEditorImportarExportarASCII*, AFX_MSGMAP*>)&mwn);
    static int claseEditorImportarExportar;
    internal static CEditorImportarExportarDlg* NuevoEditorImportarExportarDlg(CWnd* pParent) => NewDialog<CEditorImportarExportarDlg>(ref claseEditorImportarExportar, pParent, "CEditorImportarExportarDlg", (delegate*<CEditorImportarExportarDlg*, CDataExchange*, void>)&mxf, (delegate*<CEditorImportarExportarDlg*, AFX_MSGMAP*>)&mxg);
    static int claseEditorImprimirCoordenadas;
    internal static CEditorImprimirCoordenadas* NuevoEditorImprimirCoordenadas(CWnd* pParent) => NewDialog<CEditorImprimirCoordenadas>(ref claseEditorImprimirCoordenadas, pParent, "CEditorImprimirCoordenadas", (delegate*<CEditorImprimirCoordenadas*, CDataExchange*, void>)&mzw, (delegate*<CEditorImprimirCoordenadas*, AFX_MSGMAP*>)&mzx);
    static int claseEditorImprimirExportar;
    internal static CEditorImprimirExportarDlg* NuevoEditorImprimirExportarDlg(CWnd* pParent) => NewDialog<CEditorImprimirExportarDlg>(ref claseEditorImprimirExportar, pParent, "CEditorImprimirExportarDlg", (delegate*<CEditorImprimirExportarDlg*, CDataExchange*, void>)&nat, (delegate*<CEditorImprimirExportarDlg*, AFX_MSGMAP*>)&nau);
    static int claseEditorRenumerar;
    internal static CEditorRenumerarDlg* NuevoEditorRenumerarDlg(CWnd* pParent) => NewDialog<CEditorRenumerarDlg>(ref claseEditorRenumerar, pParent, "CEditorRenumerarDlg", (delegate*<CEditorRenumerarDlg*, CDataExchange*, void>)&nbc, (delegate*<CEditorRenumerarDlg*, AFX_MSGMAP*>)&nbd);
    static int claseEditorReplantear;
    /// <summary>
    /// NuevoEditorReplantear follows the common shape: data exchange first, message map second, and
    /// no onInit.
    /// </summary>
    internal static CEditorReplantear* NuevoEditorReplantear(CWnd* pParent) => NewDialog<CEditorReplantear>(ref claseEditorReplantear, pParent, "CEditorReplantear", (delegate*<CEditorReplantear*, CDataExchange*, void>)&nbi, (delegate*<CEditorReplantear*, AFX_MSGMAP*>)&nbj);
    static int claseEditorSumar;
    internal static CEditorSumarDlg* NuevoEditorSumarDlg(CWnd* pParent) => NewDialog<CEditorSumarDlg>(ref claseEditorSumar, pParent, "CEditorSumarDlg", (delegate*<CEditorSumarDlg*, CDataExchange*, void>)&nch, (delegate*<CEditorSumarDlg*, AFX_MSGMAP*>)&nci);
    static int claseEditorSumarTextos;
    internal static CEditorSumarTextosDlg* NuevoEditorSumarTextosDlg(CWnd* pParent) => NewDialog<CEditorSumarTextosDlg>(ref claseEditorSumarTextos, pParent, "CEditorSumarTextosDlg", (delegate*<CEditorSumarTextosDlg*, CDataExchange*, void>)&ncp, (delegate*<CEditorSumarTextosDlg*, AFX_MSGMAP*>)&ncq);
    static int claseEnviarRecibir;
    internal static CEnviarRecibirDlg* NuevoEnviarRecibirDlg(CWnd* pParent) => NewDialog<CEnviarRecibirDlg>(ref claseEnviarRecibir, pParent, "CEnviarRecibirDlg", (delegate*<CEnviarRecibirDlg*, CDataExchange*, void>)&ncx, (delegate*<CEnviarRecibirDlg*, AFX_MSGMAP*>)&ncy);
    static int claseGeograficasUTM;
    internal static CGeograficasUTMDlg* NuevoGeograficasUTMDlg(CWnd* pParent) => NewDialog<CGeograficasUTMDlg>(ref claseGeograficasUTM, pParent, "CGeograficasUTMDlg", (delegate*<CGeograficasUTMDlg*, CDataExchange*, void>)&ndj, (delegate*<CGeograficasUTMDlg*, AFX_MSGMAP*>)&ndk);
    static int claseImportarFicheroGeograficas;
    internal static CImportarFicheroGeograficasDlg* NuevoImportarFicheroGeograficasDlg(CWnd* pParent) => NewDialog<CImportarFicheroGeograficasDlg>(ref claseImportarFicheroGeograficas, pParent, "CImportarFicheroGeograficasDlg", (delegate*<CImportarFicheroGeograficasDlg*, CDataExchange*, void>)&npr, (delegate*<CImportarFicheroGeograficasDlg*, AFX_MSGMAP*>)&nps);
    static int claseImportarFicheroKMLGoogle;
    internal static CImportarFicheroKMLGoogleDlg* NuevoImportarFicheroKMLGoogleDlg(CWnd* pParent) => NewDialog<CImportarFicheroKMLGoogleDlg>(ref claseImportarFicheroKMLGoogle, pParent, "CImportarFicheroKMLGoogleDlg", (delegate*<CImportarFicheroKMLGoogleDlg*, CDataExchange*, void>)&nqc, (delegate*<CImportarFicheroKMLGoogleDlg*, AFX_MSGMAP*>)&nqd);
    static int claseImportarFicheroRejilla;
    internal static CImportarFicheroRejillaDlg* NuevoImportarFicheroRejillaDlg(CWnd* pParent) => NewDialog<CImportarFicheroRejillaDlg>(ref claseImportarFicheroRejilla, pParent, "CImportarFicheroRejillaDlg", (delegate*<CImportarFicheroRejillaDlg*, CDataExchange*, void>)&nqn, (delegate*<CImportarFicheroRejillaDlg*, AFX_MSGMAP*>)&nqo);
    static int claseImportarLongitudinalDibujado;
    internal static CImportarLongitudinalDibujado* NuevoImportarLongitudinalDibujado(CWnd* pParent) => NewDialog<CImportarLongitudinalDibujado>(ref claseImportarLongitudinalDibujado, pParent, "CImportarLongitudinalDibujado", (delegate*<CImportarLongitudinalDibujado*, CDataExchange*, void>)&kzl, (delegate*<CImportarLongitudinalDibujado*, AFX_MSGMAP*>)&kzm);
    static int claseInsertarAcuerdos;
    internal static CInsertarAcuerdos* NuevoInsertarAcuerdos(CWnd* pParent) => NewDialog<CInsertarAcuerdos>(ref claseInsertarAcuerdos, pParent, "CInsertarAcuerdos", (delegate*<CInsertarAcuerdos*, CDataExchange*, void>)&nrc, (delegate*<CInsertarAcuerdos*, AFX_MSGMAP*>)&nrd);
    static int claseInsertarPuntoPinchado;
    internal static CInsertarPuntoPinchado* NuevoInsertarPuntoPinchado(CWnd* pParent) => NewDialog<CInsertarPuntoPinchado>(ref claseInsertarPuntoPinchado, pParent, "CInsertarPuntoPinchado", (delegate*<CInsertarPuntoPinchado*, CDataExchange*, void>)&nrp, (delegate*<CInsertarPuntoPinchado*, AFX_MSGMAP*>)&nrq);
    static int claseInsterAlineaciones;
    internal static CInsterAlineacionesDlg* NuevoInsterAlineacionesDlg(CWnd* pParent) => NewDialog<CInsterAlineacionesDlg>(ref claseInsterAlineaciones, pParent, "CInsterAlineacionesDlg", (delegate*<CInsterAlineacionesDlg*, CDataExchange*, void>)&nsh, (delegate*<CInsterAlineacionesDlg*, AFX_MSGMAP*>)&nsi);
    static int claseIntercambiarColumnas;
    internal static CIntercambiarColumnasDlg* NuevoIntercambiarColumnasDlg(CWnd* pParent) => NewDialog<CIntercambiarColumnasDlg>(ref claseIntercambiarColumnas, pParent, "CIntercambiarColumnasDlg", (delegate*<CIntercambiarColumnasDlg*, CDataExchange*, void>)&ndv, (delegate*<CIntercambiarColumnasDlg*, AFX_MSGMAP*>)&ndw);
    static int claseInterseccionEje;
    internal static CInterseccionEje* NuevoInterseccionEje(CWnd* pParent) => NewDialog<CInterseccionEje>(ref claseInterseccionEje, pParent, "CInterseccionEje", (delegate*<CInterseccionEje*, CDataExchange*, void>)&kzv, (delegate*<CInterseccionEje*, AFX_MSGMAP*>)&kzw);
    static int claseLibMensajes;
    /// <summary>
    /// CLibMensajes is one of the few constructors that also pass onInit, here oqa. The others pass
    /// none.
    /// </summary>
    internal static CLibMensajes* NuevoLibMensajes(CWnd* pParent) => NewDialog<CLibMensajes>(ref claseLibMensajes, pParent, "CLibMensajes", (delegate*<CLibMensajes*, CDataExchange*, void>)&opv, (delegate*<CLibMensajes*, AFX_MSGMAP*>)&opw, onInit: (delegate*<CLibMensajes*, int>)&oqa);
    static int claseLibSeleccionarColor;
    internal static CLibSeleccionarColorDlg* NuevoLibSeleccionarColorDlg(CWnd* pParent) => NewDialog<CLibSeleccionarColorDlg>(ref claseLibSeleccionarColor, pParent, "CLibSeleccionarColorDlg", (delegate*<CLibSeleccionarColorDlg*, CDataExchange*, void>)&olk, (delegate*<CLibSeleccionarColorDlg*, AFX_MSGMAP*>)&oll);
    static int claseLineasTaludes;
    internal static CLineasTaludesDlg* NuevoLineasTaludesDlg(CWnd* pParent) => NewDialog<CLineasTaludesDlg>(ref claseLineasTaludes, pParent, "CLineasTaludesDlg", (delegate*<CLineasTaludesDlg*, CDataExchange*, void>)&nik, (delegate*<CLineasTaludesDlg*, AFX_MSGMAP*>)&nil);
    static int claseLonAddPKs;
    internal static CLonAddPKs* NuevoLonAddPKs(CWnd* pParent) => NewDialog<CLonAddPKs>(ref claseLonAddPKs, pParent, "CLonAddPKs", (delegate*<CLonAddPKs*, CDataExchange*, void>)&lak, (delegate*<CLonAddPKs*, AFX_MSGMAP*>)&lal);
    static int claseLonCopiarPKs;
    internal static CLonCopiarPKs* NuevoLonCopiarPKs(CWnd* pParent) => NewDialog<CLonCopiarPKs>(ref claseLonCopiarPKs, pParent, "CLonCopiarPKs", (delegate*<CLonCopiarPKs*, CDataExchange*, void>)&lax, (delegate*<CLonCopiarPKs*, AFX_MSGMAP*>)&lay);
    static int claseLonEscalaVertical;
    internal static CLonEscalaVertical* NuevoLonEscalaVertical(CWnd* pParent) => NewDialog<CLonEscalaVertical>(ref claseLonEscalaVertical, pParent, "CLonEscalaVertical", (delegate*<CLonEscalaVertical*, CDataExchange*, void>)&lhz, (delegate*<CLonEscalaVertical*, AFX_MSGMAP*>)&lia);
    static int claseLonImportarEjeTransversal;
    internal static CLonImportarEjeTransversal* NuevoLonImportarEjeTransversal(CWnd* pParent) => NewDialog<CLonImportarEjeTransversal>(ref claseLonImportarEjeTransversal, pParent, "CLonImportarEjeTransversal", (delegate*<CLonImportarEjeTransversal*, CDataExchange*, void>)&lih, (delegate*<CLonImportarEjeTransversal*, AFX_MSGMAP*>)&lii);
    static int claseLonImprimir;
    internal static CLonImprimir* NuevoLonImprimir(CWnd* pParent) => NewDialog<CLonImprimir>(ref claseLonImprimir, pParent, "CLonImprimir", (delegate*<CLonImprimir*, CDataExchange*, void>)&lir, (delegate*<CLonImprimir*, AFX_MSGMAP*>)&lis);
    static int claseLonSumarZeta;
    internal static CLonSumarZeta* NuevoLonSumarZeta(CWnd* pParent) => NewDialog<CLonSumarZeta>(ref claseLonSumarZeta, pParent, "CLonSumarZeta", (delegate*<CLonSumarZeta*, CDataExchange*, void>)&ljk, (delegate*<CLonSumarZeta*, AFX_MSGMAP*>)&ljl);
    static int claseMarcadoEspecial;
    /// <summary>
    /// A separate static int per class; reusing another class's field would hand NewDialog the
    /// wrong class's stored value.
    /// </summary>
    internal static CMarcadoEspecialDlg* NuevoMarcadoEspecialDlg(CWnd* pParent) => NewDialog<CMarcadoEspecialDlg>(ref claseMarcadoEspecial, pParent, "CMarcadoEspecialDlg", (delegate*<CMarcadoEspecialDlg*, CDataExchange*, void>)&nec, (delegate*<CMarcadoEspecialDlg*, AFX_MSGMAP*>)&ned);
    static int clasePKInicial;
    internal static CPKInicialDlg* NuevoPKInicialDlg(CWnd* pParent) => NewDialog<CPKInicialDlg>(ref clasePKInicial, pParent, "CPKInicialDlg", (delegate*<CPKInicialDlg*, CDataExchange*, void>)&ljr, (delegate*<CPKInicialDlg*, AFX_MSGMAP*>)&ljs);
    static int clasePolilineaDinamica;
    /// <summary>
    /// CPolilineaDinamica passes ljy and ljz and no onInit.
    /// </summary>
    internal static CPolilineaDinamica* NuevoPolilineaDinamica(CWnd* pParent) => NewDialog<CPolilineaDinamica>(ref clasePolilineaDinamica, pParent, "CPolilineaDinamica", (delegate*<CPolilineaDinamica*, CDataExchange*, void>)&ljy, (delegate*<CPolilineaDinamica*, AFX_MSGMAP*>)&ljz);
    static int clasePonerElevacion;
    internal static CPonerElevacionDlg* NuevoPonerElevacionDlg(CWnd* pParent) => NewDialog<CPonerElevacionDlg>(ref clasePonerElevacion, pParent, "CPonerElevacionDlg", (delegate*<CPonerElevacionDlg*, CDataExchange*, void>)&niy, (delegate*<CPonerElevacionDlg*, AFX_MSGMAP*>)&niz);
    static int claseProtocolo;
    /// <summary>
    /// CProtocoloDlg passes net as its OnInitDialog.
    /// </summary>
    internal static CProtocoloDlg* NuevoProtocoloDlg(CWnd* pParent) => NewDialog<CProtocoloDlg>(ref claseProtocolo, pParent, "CProtocoloDlg", (delegate*<CProtocoloDlg*, CDataExchange*, void>)&neq, (delegate*<CProtocoloDlg*, AFX_MSGMAP*>)&ner, onInit: (delegate*<CProtocoloDlg*, int>)&net);
    static int claseProyectarPolilinea;
    internal static CProyectarPolilineaDlg* NuevoProyectarPolilineaDlg(CWnd* pParent) => NewDialog<CProyectarPolilineaDlg>(ref claseProyectarPolilinea, pParent, "CProyectarPolilineaDlg", (delegate*<CProyectarPolilineaDlg*, CDataExchange*, void>)&njg, (delegate*<CProyectarPolilineaDlg*, AFX_MSGMAP*>)&njh);
    static int claseSepararPuntosIguales;
    internal static CSepararPuntosIgualesDlg* NuevoSepararPuntosIgualesDlg(CWnd* pParent) => NewDialog<CSepararPuntosIgualesDlg>(ref claseSepararPuntosIguales, pParent, "CSepararPuntosIgualesDlg", (delegate*<CSepararPuntosIgualesDlg*, CDataExchange*, void>)&oml, (delegate*<CSepararPuntosIgualesDlg*, AFX_MSGMAP*>)&omm);
    static int claseSustituirCodigos;
    internal static CSustituirCodigosDlg* NuevoSustituirCodigosDlg(CWnd* pParent) => NewDialog<CSustituirCodigosDlg>(ref claseSustituirCodigos, pParent, "CSustituirCodigosDlg", (delegate*<CSustituirCodigosDlg*, CDataExchange*, void>)&nfb, (delegate*<CSustituirCodigosDlg*, AFX_MSGMAP*>)&nfc);
    static int claseTodosPropiedades;
    /// <summary>
    /// CTodosPropiedades gets nfi and nfj; with no onInit passed, no OnInitDialog of its own is
    /// given here.
    /// </summary>
    internal static CTodosPropiedades* NuevoTodosPropiedades(CWnd* pParent) => NewDialog<CTodosPropiedades>(ref claseTodosPropiedades, pParent, "CTodosPropiedades", (delegate*<CTodosPropiedades*, CDataExchange*, void>)&nfi, (delegate*<CTodosPropiedades*, AFX_MSGMAP*>)&nfj);
    static int claseUnir;
    internal static CUnirDlg* NuevoUnirDlg(CWnd* pParent) => NewDialog<CUnirDlg>(ref claseUnir, pParent, "CUnirDlg", (delegate*<CUnirDlg*, CDataExchange*, void>)&nko, (delegate*<CUnirDlg*, AFX_MSGMAP*>)&nkp);
    /// <summary>
    /// Two classes share one declaration line, but each still has its own int.
    /// </summary>
    static int claseCodigos, claseVerVolumen;
    /// <summary>
    /// Unlike the rest, CCodigosDlg and CVerVolumen pass their data-exchange and message-map
    /// functions with ref parameters, cast to the ref form of the pointer types.
    /// </summary>
    internal static CCodigosDlg* NuevoCodigosDlg(CWnd* pParent) => NewDialog<CCodigosDlg>(ref claseCodigos, pParent, "CCodigosDlg", (delegate*<ref CCodigosDlg, ref CDataExchange, void>)&CCodigosDlg_DoDataExchange, (delegate*<ref CCodigosDlg, AFX_MSGMAP*>)&CCodigosDlg_GetMessageMap);
    /// <summary>
    /// CVerVolumen adds VerVolumenOnInitDialog as its onInit, alongside its ref-form data exchange
    /// and message map.
    /// </summary>
    internal static CVerVolumen* NuevoVerVolumen(CWnd* pParent) => NewDialog<CVerVolumen>(ref claseVerVolumen, pParent, "CVerVolumen", (delegate*<ref CVerVolumen, ref CDataExchange, void>)&CVerVolumen_DoDataExchange, (delegate*<ref CVerVolumen, AFX_MSGMAP*>)&CVerVolumen_GetMessageMap, onInit: (delegate*<CVerVolumen*, int>)&VerVolumenOnInitDialog);
    static int claseVolumenEstadisticas;
    /// <summary>
    /// CVolumenEstadisticasDlg is the last constructor: kvg and kvh serve as its data exchange and
    /// message map, and it passes no onInit.
    /// </summary>
    internal static CVolumenEstadisticasDlg* NuevoVolumenEstadisticasDlg(CWnd* pParent) => NewDialog<CVolumenEstadisticasDlg>(ref claseVolumenEstadisticas, pParent, "CVolumenEstadisticasDlg", (delegate*<CVolumenEstadisticasDlg*, CDataExchange*, void>)&kvg, (delegate*<CVolumenEstadisticasDlg*, AFX_MSGMAP*>)&kvh);
}
