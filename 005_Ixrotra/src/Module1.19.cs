using System;
using Microsoft.VisualC.MFC;

// The part's start: its entry point (load: the module start-up and one command per top-level dialog; unload: the
// commands removed), the constructors and OnInitDialog functions its main windows lack, and the commands. No code of
// the part constructs a dialog or calls DoModal; the property pages are opened by their sheets (AddPage), so every
// other dialog with a constructor is top-level: its command is its class name without the leading C and a trailing
// Dlg, in capitals (CIniDlg: INI).
internal unsafe partial class Module1
{
    const string GrupoComandos = "IXROTRA";

    /// <summary>
    /// The entry point the CAD program calls: kInitAppMsg on load (the module start-up once per domain, as the
    /// module constructor did, then the commands), kUnloadAppMsg before unload (the commands removed).
    /// </summary>
    internal static AcRx.AppRetCode acrxEntryPoint(AcRx.AppMsgCode msg, void* appId)
    {
        switch (msg)
        {
            case AcRx.AppMsgCode.kInitAppMsg:
                if (yr == 0)
                {
                    f.LanguageSupport languageSupport;
                    ikf(&languageSupport);
                    try { ike(&languageSupport); }
                    finally { ikg(&languageSupport); }
                }
                RegistrarComandos();
                break;
            case AcRx.AppMsgCode.kUnloadAppMsg:
                Cad.acedRegCmds.removeGroup(GrupoComandos);
                break;
        }
        return AcRx.AppRetCode.kRetOK;
    }

    /// <summary>The command of a dialog class: its name without the leading C and a trailing Dlg, in capitals.</summary>
    internal static string NombreComando(Type dialogo)
    {
        string nombre = dialogo.Name.Substring(1);
        return (nombre.EndsWith("Dlg") ? nombre.Substring(0, nombre.Length - 3) : nombre).ToUpperInvariant();
    }

    static void Registrar(Type dialogo, delegate*<void> comando) =>
        Cad.acedRegCmds.addCommand(GrupoComandos, NombreComando(dialogo), NombreComando(dialogo), AcEdCommandStack.ACRX_CMD_MODAL, comando);

    static void RegistrarComandos()
    {
        Registrar(typeof(CAcercaDe), &ComandoAcercaDe);
        Registrar(typeof(CAcercaDeTopoWin), &ComandoAcercaDeTopoWin);
        Registrar(typeof(CAddPK), &ComandoAddPK);
        Registrar(typeof(CAsociarSeccionTipo), &ComandoAsociarSeccionTipo);
        Registrar(typeof(CBuscarCampoDlg), &ComandoBuscarCampo);
        Registrar(typeof(CCalcularSTP), &ComandoCalcularSTP);
        Registrar(typeof(CCalculoPlanta), &ComandoCalculoPlanta);
        Registrar(typeof(CCalculoSeccionTipoDlg), &ComandoCalculoSeccionTipo);
        Registrar(typeof(CCalculoVolumen), &ComandoCalculoVolumen);
        Registrar(typeof(CCapaTransversales), &ComandoCapaTransversales);
        Registrar(typeof(CConfigurarVolumen), &ComandoConfigurarVolumen);
        Registrar(typeof(CCopiarCapa), &ComandoCopiarCapa);
        Registrar(typeof(CCrearDirectorio), &ComandoCrearDirectorio);
        Registrar(typeof(CCualCapa), &ComandoCualCapa);
        Registrar(typeof(CEdicionDinamica), &ComandoEdicionDinamica);
        Registrar(typeof(CEditarPK), &ComandoEditarPK);
        Registrar(typeof(CEditarPeraltes), &ComandoEditarPeraltes);
        Registrar(typeof(CEditarTramos), &ComandoEditarTramos);
        Registrar(typeof(CEditorDlg), &ComandoEditor);
        Registrar(typeof(CEscalaVertical), &ComandoEscalaVertical);
        Registrar(typeof(CEtiquetar), &ComandoEtiquetar);
        Registrar(typeof(CExportarTransversales), &ComandoExportarTransversales);
        Registrar(typeof(CImportarTransversales), &ComandoImportarTransversales);
        Registrar(typeof(CImprimir), &ComandoImprimir);
        Registrar(typeof(CImprimirTransporteTierrasDlg), &ComandoImprimirTransporteTierras);
        Registrar(typeof(CIniDlg), &ComandoIni);
        Registrar(typeof(CLineasPlanta), &ComandoLineasPlanta);
        Registrar(typeof(CLongitudRecta), &ComandoLongitudRecta);
        Registrar(typeof(CLongitudinalDlg), &ComandoLongitudinal);
        Registrar(typeof(CMDTEdicionDinamica), &ComandoMDTEdicionDinamica);
        Registrar(typeof(CNombresCapa), &ComandoNombresCapa);
        Registrar(typeof(CNumerarPKs), &ComandoNumerarPKs);
        Registrar(typeof(CPeraltesImprimir), &ComandoPeraltesImprimir);
        Registrar(typeof(CPonerPK), &ComandoPonerPK);
        Registrar(typeof(CProcesando), &ComandoProcesando);
        Registrar(typeof(CProcesoInterseccion), &ComandoProcesoInterseccion);
        Registrar(typeof(CProlongarRecortarRecta), &ComandoProlongarRecortarRecta);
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
        Registrar(typeof(CSiguiente), &ComandoSiguiente);
        Registrar(typeof(CStpEscalarDlg), &ComandoStpEscalar);
        Registrar(typeof(CSumarPK), &ComandoSumarPK);
        Registrar(typeof(CSumarVertice), &ComandoSumarVertice);
        Registrar(typeof(CTRNCambiarLongitudDlg), &ComandoTRNCambiarLongitud);
        Registrar(typeof(CTRNImportarPolilineas3D), &ComandoTRNImportarPolilineas3D);
        Registrar(typeof(CTRNProlongar), &ComandoTRNProlongar);
        Registrar(typeof(CTRNRecortar), &ComandoTRNRecortar);
        Registrar(typeof(CTablaDePeraltes), &ComandoTablaDePeraltes);
        Registrar(typeof(CTamTransversal), &ComandoTamTransversal);
        Registrar(typeof(CTipoConfiguracion), &ComandoTipoConfiguracion);
        Registrar(typeof(CTransversales), &ComandoTransversales);
        Registrar(typeof(CValorIncremento), &ComandoValorIncremento);
        Registrar(typeof(CValoresClotoide), &ComandoValoresClotoide);
        Registrar(typeof(CVerErroresSeccionTipo), &ComandoVerErroresSeccionTipo);
        Registrar(typeof(CVolCapas), &ComandoVolCapas);
    }

    /// <summary>The last dialog's exit code (what DoModal gave its command).</summary>
    internal static int ultimoResultado;

    /// <summary>A command's work: runs its dialog modal, then destroys it.</summary>
    static void Abrir<T>(T* d) where T : unmanaged
    {
        ultimoResultado = Mfc.DoModal((CDialog*)d);
        oxf((CDialog*)d);
        free(d);
    }

    static void ComandoAcercaDe() => Abrir(NewAcercaDe(null));
    static void ComandoAcercaDeTopoWin() => Abrir(NewAcercaDeTopoWin(null));
    static void ComandoAddPK() => Abrir(NewAddPK(null));
    static void ComandoAsociarSeccionTipo() => Abrir(NewAsociarSeccionTipo(null));
    static void ComandoBuscarCampo() => Abrir(NewBuscarCampoDlg(null));
    static void ComandoCalcularSTP() => Abrir(NewCalcularSTP(null));
    static void ComandoCalculoPlanta() => Abrir(NuevoCalculoPlanta(null));
    static void ComandoCalculoSeccionTipo() => Abrir(NewCalculoSeccionTipoDlg(null));
    static void ComandoCalculoVolumen() => Abrir(NewCalculoVolumen(null));
    static void ComandoCapaTransversales() => Abrir(NewCapaTransversales(null));
    static void ComandoConfigurarVolumen() => Abrir(NewConfigurarVolumen(null));
    static void ComandoCopiarCapa() => Abrir(NewCopiarCapa(null));
    static void ComandoCrearDirectorio() => Abrir(NewCrearDirectorio(null));
    static void ComandoCualCapa() => Abrir(NewCualCapa(null));
    static void ComandoEdicionDinamica() => Abrir(NewEdicionDinamica(null));
    static void ComandoEditarPK() => Abrir(NewEditarPK(null));
    static void ComandoEditarPeraltes() => Abrir(NewEditarPeraltes(null));
    static void ComandoEditarTramos() => Abrir(NewEditarTramos(null));
    static void ComandoEditor() => Abrir(NuevoEditorDlg(null));
    static void ComandoEscalaVertical() => Abrir(NewEscalaVertical(null));
    static void ComandoEtiquetar() => Abrir(NewEtiquetar(null));
    static void ComandoExportarTransversales() => Abrir(NewExportarTransversales(null));
    static void ComandoImportarTransversales() => Abrir(NewImportarTransversales(null));
    static void ComandoImprimir() => Abrir(NewImprimir(null));
    static void ComandoImprimirTransporteTierras() => Abrir(NewImprimirTransporteTierrasDlg(null));
    static void ComandoIni() => Abrir(NuevoIniDlg(null));
    static void ComandoLineasPlanta() => Abrir(NewLineasPlanta(null));
    static void ComandoLongitudRecta() => Abrir(NewLongitudRecta(null));
    static void ComandoLongitudinal() => Abrir(NuevoLongitudinalDlg(null));
    static void ComandoMDTEdicionDinamica() => Abrir(NewMDTEdicionDinamica(null));
    static void ComandoNombresCapa() => Abrir(NewNombresCapa(null));
    static void ComandoNumerarPKs() => Abrir(NewNumerarPKs(null));
    static void ComandoPeraltesImprimir() => Abrir(NewPeraltesImprimir(null));
    static void ComandoPonerPK() => Abrir(NewPonerPK(null));
    static void ComandoProcesando() => Abrir(NewProcesando(null));
    static void ComandoProcesoInterseccion() => Abrir(NewProcesoInterseccion(null));
    static void ComandoProlongarRecortarRecta() => Abrir(NewProlongarRecortarRecta(null));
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
    static void ComandoSiguiente() => Abrir(NewSiguiente(null));
    static void ComandoStpEscalar() => Abrir(NewStpEscalarDlg(null));
    static void ComandoSumarPK() => Abrir(NewSumarPK(null));
    static void ComandoSumarVertice() => Abrir(NewSumarVertice(null));
    static void ComandoTRNCambiarLongitud() => Abrir(NewTRNCambiarLongitudDlg(null));
    static void ComandoTRNImportarPolilineas3D() => Abrir(NewTRNImportarPolilineas3D(null));
    static void ComandoTRNProlongar() => Abrir(NewTRNProlongar(null));
    static void ComandoTRNRecortar() => Abrir(NewTRNRecortar(null));
    static void ComandoTablaDePeraltes() => Abrir(NewTablaDePeraltes(null));
    static void ComandoTamTransversal() => Abrir(NewTamTransversal(null));
    static void ComandoTipoConfiguracion() => Abrir(NewTipoConfiguracion(null));
    static void ComandoTransversales() => Abrir(NuevoTransversales(null));
    static void ComandoValorIncremento() => Abrir(NewValorIncremento(null));
    static void ComandoValoresClotoide() => Abrir(NewValoresClotoide(null));
    static void ComandoVerErroresSeccionTipo() => Abrir(NewVerErroresSeccionTipo(null));
    static void ComandoVolCapas() => Abrir(NewVolCapas(null));

    // ---- the main windows' constructors and OnInitDialog functions, which the code lacks ----
    static int claseIni, clasePlanta, claseTransversales;

    /// <summary>CIniDlg: the main window (its tree, list, buttons and tab come from its DoDataExchange).</summary>
    internal static CIniDlg* NuevoIniDlg(CWnd* pParent) => NewDialog<CIniDlg>(ref claseIni, pParent, "CIniDlg",
        (delegate*<CIniDlg*, CDataExchange*, void>)&lua, (delegate*<CIniDlg*, AFX_MSGMAP*>)&lub, onInit: (delegate*<CIniDlg*, int>)&IniOnInitDialog);
    internal static int IniOnInitDialog(CIniDlg* dlg) => oxb((CDialog*)dlg);

    /// <summary>CCalculoPlanta: the plan's alignment editor, its grid TablePlanta at 128.</summary>
    internal static CCalculoPlanta* NuevoCalculoPlanta(CWnd* pParent) => NewDialog<CCalculoPlanta>(ref clasePlanta, pParent, "CCalculoPlanta",
        (delegate*<CCalculoPlanta*, CDataExchange*, void>)&llb, (delegate*<CCalculoPlanta*, AFX_MSGMAP*>)&lkz, onInit: (delegate*<CCalculoPlanta*, int>)&PlantaOnInitDialog);

    /// <summary>CCalculoPlanta::OnInitDialog: the grid answers to the dialog and gets a row per element of the plan's list (llh).</summary>
    internal static int PlantaOnInitDialog(CCalculoPlanta* dlg)
    {
        oxb((CDialog*)dlg);
        lnx((pj*)((byte*)dlg + 128)).Papa = (CWnd*)dlg;
        llh(dlg);
        return 1;
    }

    /// <summary>CTransversales: the cross-section editor, its grids TableTransversales at 444 and TablePKs at 528.</summary>
    internal static CTransversales* NuevoTransversales(CWnd* pParent) => NewDialog<CTransversales>(ref claseTransversales, pParent, "CTransversales",
        (delegate*<CTransversales*, CDataExchange*, void>)&mea, (delegate*<CTransversales*, AFX_MSGMAP*>)&meb, onInit: (delegate*<CTransversales*, int>)&TransversalesOnInitDialog);

    /// <summary>CTransversales::OnInitDialog: the chainage grid (the one that sends to its Papa) answers to the dialog.</summary>
    internal static int TransversalesOnInitDialog(CTransversales* dlg)
    {
        oxb((CDialog*)dlg);
        ((Ixrotra.TablePKs)Mfc.GetControl((CWnd*)&dlg->pTablePKs)).Papa = (CWnd*)dlg;
        return 1;
    }
}
