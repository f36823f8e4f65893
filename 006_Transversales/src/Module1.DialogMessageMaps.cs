/*
 * Sets up the MFC groundwork of the Transversales dialogs: the C++/CLI start-up flags and exit
 * tables, message maps and class ids built once per class name and cached under a lock,
 * constructors that zero a page record and stamp its class id, wrappers that bind WinForms grids
 * to dialog controls, and the handlers' helpers. The helpers read native records only by byte
 * offset. They walk CTransversalesDlg's linked lists of stations (33320), configurations (33324),
 * volumes (33328) and station sets (33332), and drive its controls with Win32 messages sent to
 * each control's window handle at offset 32. fzn and fzo set the byte at 35954 while they are
 * setting controls.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using CrtImplementationDetails;
using Microsoft.VisualC.MFC;
using Transversales;

// The dialog half's own missing members: the module start-up state, the message maps, the constructors of the
// dynamically created pages and controls, the CWinFormsControl aliases and the dialogs' helper functions.
internal unsafe partial class Module1
{
    // ---- C++/CLI module start-up (the state Initialize(LanguageSupport*) and its helpers keep) ----
    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    /// <summary>
    /// InitializeCore sets this to __initialized during its native stage. Nothing else in this file
    /// assigns it.
    /// </summary>
    internal static __enative_startup_state __native_startup_state;
    internal static bool IsDefaultDomain, DefaultDomainInitializedPerProcess, DefaultDomainNativeInitialized, DefaultDomainNativeInitializedFromCctor;
    internal static int CurrentDomainInitialized, CurrentDomainUninitialized, AllDomainsCount, LockRefCount;
    /// <summary>
    /// These start at Continue, the zero value. InitializeCore moves each one to Started and then
    /// Finished around its stage, or straight to Finished, so a stage that began but never ended
    /// stays visible.
    /// </summary>
    internal static Progress.State InitializedVtables, InitializedNative, InitializedPerAppDomain, InitializedPerProcess;
    /// <summary>
    /// Holds the int handle from CppCli.NewLockHandle, widened to a pointer. SetLockObject stores
    /// it, GetLockObject casts it back to int, and ReleaseLockObject frees it and stores null, so
    /// no freed handle stays stored.
    /// </summary>
    internal static void* LockHandle;
    internal static void* __onexitbegin_m, __onexitend_m, __onexitbegin_app_domain, __onexitend_app_domain; // void*: Mono aborts on a delegate*<void>* in any signature
    /// <summary>
    /// These are the capacities of the two exit tables, counted in 4-byte slots. _atexit_m doubles
    /// __exit_list_size whenever the next entry would not fit.
    /// </summary>
    internal static uint __exit_list_size, __exit_list_size_app_domain;
    /// <summary>Whether the dialog keeps the focus while deactivated (fva answers it).</summary>
    internal static int ConservarFocus;

    /// <summary>The module has no per-process (__xc_mp) nor native (__xc) initializer tables of its own.</summary>
    internal static bool HasPerProcess() => false;
    internal static bool HasNative() => false;
    /// <summary>
    /// The lock object is looked up from the stored handle on every call. A call made before
    /// SetLockObject passes handle 0.
    /// </summary>
    internal static object GetLockObject() => CppCli.LockObject((int)LockHandle);
    internal static void SetLockObject(object lockObject) => LockHandle = (void*)CppCli.NewLockHandle(lockObject);
    internal static void ReleaseLockObject()
    {
        CppCli.FreeLockHandle((int)LockHandle);
        LockHandle = null;
    }

    /// <summary>LanguageSupport::_Initialize: each stage in order, its progress recorded.</summary>
    internal static void InitializeCore(LanguageSupport* languageSupport)
    {
        // The default-domain check comes first, because InitializeDefaultAppDomain is called only
        // in the default domain.
        IsDefaultDomain = AppDomain.CurrentDomain.IsDefaultAppDomain();
        InitializedVtables = Progress.State.Finished;
        if (IsDefaultDomain)
        {
            InitializeDefaultAppDomain(languageSupport);
        }
        // The native stage runs no initializer table here. It only records the start-up state as
        // initialized between Started and Finished, and the per-process stage is marked done at
        // once.
        InitializedNative = Progress.State.Started;
        __native_startup_state = __enative_startup_state.__initialized;
        DefaultDomainNativeInitialized = true;
        InitializedNative = Progress.State.Finished;
        InitializedPerProcess = Progress.State.Finished;
        InitializedPerAppDomain = Progress.State.Started;
        // The app-domain exit table is created between Started and Finished, before the
        // uninitializer is set up.
        _initatexit_app_domain();
        InitializedPerAppDomain = Progress.State.Finished;
        InitializeUninitializer(languageSupport);
        // This is set last, after every stage and the uninitializer, so a domain counts as
        // initialized only once all of them have run.
        CurrentDomainInitialized = 1;
    }

    internal static void InitializeDefaultAppDomainCore()
    {
        // The module exit table is created when NeedsInitialization asks for it or when none
        // exists yet. With a table present and no need reported, the call changes nothing, and
        // DefaultDomainInitializedPerProcess is raised only together with that creation.
        if (NeedsInitialization() || __onexitbegin_m == null)
        {
            _initatexit_m();
            DefaultDomainInitializedPerProcess = true;
        }
    }

    /// <summary>
    /// UninitializeDefaultDomain runs through a callback into the default domain with a null
    /// argument, so the clean-up takes place there whichever domain asks for it.
    /// </summary>
    internal static void CleanupDefaultDomain() => CppCli.DoCallBackInDefaultDomain(&UninitializeDefaultDomain, null);

    internal static void _app_exit_callback()
    {
        // The bounds are copied and the statics nulled before the list runs. A second call, even
        // one made from inside an exit function, therefore finds null bounds instead of the same
        // functions.
        void* begin = __onexitbegin_app_domain, end = __onexitend_app_domain;
        __onexitbegin_app_domain = __onexitend_app_domain = null;
        CppCli.RunExitList((delegate*<void>*)CppCli.DecodePointer(begin), (delegate*<void>*)CppCli.DecodePointer(end));
    }

    internal static void _exit_callback()
    {
        // Follows the same order as the app-domain callback. _cexit reaches the module list only
        // through this method.
        void* begin = __onexitbegin_m, end = __onexitend_m;
        __onexitbegin_m = __onexitend_m = null;
        CppCli.RunExitList((delegate*<void>*)CppCli.DecodePointer(begin), (delegate*<void>*)CppCli.DecodePointer(end));
    }

    /// <summary>_atexit_m: adds a function to the module's exit list (the table doubles when full); 0 on success.</summary>
    internal static int _atexit_m(delegate*<void> function)
    {
        // The table is created on first use. If _initatexit_m returns 0, the function is not
        // recorded and -1 is returned.
        if (__onexitbegin_m == null && _initatexit_m() == 0)
        {
            return -1;
        }
        // Entries are counted in pointer-sized steps between begin and end, whatever unit
        // __exit_list_size counts in.
        int count = (int)((void**)__onexitend_m - (void**)__onexitbegin_m);
        // The table has __exit_list_size 4-byte slots (128 bytes from _initatexit_m); an entry here takes a pointer's width.
        if ((count + 1) * sizeof(IntPtr) > __exit_list_size * 4)
        {
            // Worked example: the 128-byte table has 32 slots. On x86 the 33rd entry needs 33 × 4
            // = 132 > 128 bytes, so the size becomes 64 slots (256 bytes). With 8-byte pointers
            // the 17th entry (136 > 128) triggers the same doubling.
            __exit_list_size *= 2;
            // ReAllocHGlobal may move the block, so begin is replaced and end is rebuilt from the
            // saved count.
            IntPtr table = System.Runtime.InteropServices.Marshal.ReAllocHGlobal((IntPtr)__onexitbegin_m, (IntPtr)(__exit_list_size * 4));
            __onexitbegin_m = (delegate*<void>*)table;
            __onexitend_m = (void**)__onexitbegin_m + count;
        }
        *(void**)__onexitend_m = function;
        // The end pointer moves one slot past the new entry, and 0 reports success.
        __onexitend_m = (void**)__onexitend_m + 1;
        return 0;
    }

    /// <summary>_cexit: the native C runtime's exit work (this module registers no native exit functions).</summary>
    internal static void _cexit() => _exit_callback();

    /// <summary>The module's own type (its metadata token resolver).</summary>
    internal sealed class ThisModule { }

    // ---- message maps ----
    static readonly Dictionary<string, int> maps = new Dictionary<string, int>();

    /// <summary>Builds a map once (by the getter's name) over its base map and returns it.</summary>
    static AFX_MSGMAP* Map(string name, AFX_MSGMAP* baseMap, params AFX_MSGMAP_ENTRY[] entries)
    {
        // The lock covers both the lookup and the build, so two threads asking for one class get
        // one map. The name is the only key: entries passed on a later call with a known name are
        // ignored, and the first map is returned.
        lock (maps)
        {
            if (!maps.TryGetValue(name, out int map))
            {
                // The map pointer is cached as an int, which holds it on the x86 layouts these
                // records use.
                maps[name] = map = (int)Mfc.BuildMap(baseMap, entries);
            }
            return (AFX_MSGMAP*)map;
        }
    }
    /// <summary>
    /// Dialog maps chain to CDialog's map, so any message a dialog does not list falls through to
    /// CDialog's handling. WndMap chains to CWnd's map instead, for windows and controls that are
    /// not dialogs.
    /// </summary>
    static AFX_MSGMAP* DialogMap(string name, params AFX_MSGMAP_ENTRY[] entries) => Map(name, Mfc.CDialogMessageMap(), entries);
    static AFX_MSGMAP* WndMap(string name, params AFX_MSGMAP_ENTRY[] entries) => Map(name, Mfc.CWndMessageMap(), entries);
    /// <summary>
    /// Builds a BN_CLICKED command entry for one control id, the form most entries below take.
    /// </summary>
    static AFX_MSGMAP_ENTRY Click(uint id, void* fn) => Mfc.OnControl(Mfc.BN_CLICKED, id, fn);
    const uint WM_SYSCOMMAND = 0x0112;

    /// <summary>
    /// Ids 1 and 2 are the Windows IDOK and IDCANCEL buttons. Listing them here and below sends
    /// those clicks to the given function in place of CDialog's own OK and Cancel handling.
    /// </summary>
    internal static AFX_MSGMAP* ekt() => DialogMap("CImportarDlg", Click(1, (delegate*<CImportarDlg*, void>)&ImportarDlgOnOK));
    internal static AFX_MSGMAP* elp() => DialogMap("CImprimirExportarDlg",
        Click(15013, (delegate*<CImprimirExportarDlg*, void>)&elr), Click(15015, (delegate*<CImprimirExportarDlg*, void>)&els));
    internal static AFX_MSGMAP* emk() => DialogMap("CImprimirTransporteTierrasDlg",
        Click(1, (delegate*<CImprimirTransporteTierrasDlg*, void>)&emo), Click(2, (delegate*<CImprimirTransporteTierrasDlg*, void>)&emn),
        Click(15136, (delegate*<CImprimirTransporteTierrasDlg*, void>)&ems), Click(15137, (delegate*<CImprimirTransporteTierrasDlg*, void>)&emt),
        Click(15138, (delegate*<CImprimirTransporteTierrasDlg*, void>)&emu), Click(15139, (delegate*<CImprimirTransporteTierrasDlg*, void>)&emv));
    /// <summary>
    /// A map with no entries still gets its own cached map over CDialog's, so the class answers
    /// only what CDialog answers.
    /// </summary>
    internal static AFX_MSGMAP* enh() => DialogMap("CIncrementoCotaDlg");
    internal static AFX_MSGMAP* enn() => DialogMap("CIncrementoPK",
        Click(15013, (delegate*<CIncrementoPK*, void>)&enp), Click(15015, (delegate*<CIncrementoPK*, void>)&enq));
    internal static AFX_MSGMAP* enw() => DialogMap("CInsertarPKsInterpoladosDlg", Click(15226, (delegate*<CInsertarPKsInterpoladosDlg*, void>)&enz));
    internal static AFX_MSGMAP* eof() => DialogMap("CInsertarVerticePKsMarcadosDlg");
    internal static AFX_MSGMAP* eon() => DialogMap("CInterseccionDlg", Click(15226, (delegate*<CInterseccionDlg*, void>)&eos));
    internal static AFX_MSGMAP* epc() => DialogMap("CPasarTaludesLimites");
    internal static AFX_MSGMAP* epk() => DialogMap("CPegarPKDlg", Click(14033, (delegate*<CPegarPKDlg*, void>)&epm));
    internal static AFX_MSGMAP* eps() => DialogMap("CPegarVerticesDlg", Click(1, (delegate*<CPegarVerticesDlg*, void>)&epu));
    internal static AFX_MSGMAP* eqb() => DialogMap("CPegarVerticesPKsDlg");
    internal static AFX_MSGMAP* eqn() => DialogMap("CPreferenciasDlg");
    internal static AFX_MSGMAP* erd() => DialogMap("CPreguntarOrigenDlg");
    internal static AFX_MSGMAP* erj() => DialogMap("CProlongarDlg",
        Click(15013, (delegate*<CProlongarDlg*, void>)&ern), Click(15015, (delegate*<CProlongarDlg*, void>)&ero));
    internal static AFX_MSGMAP* erv() => DialogMap("CProyectarTransversalesDlg", Click(15226, (delegate*<CProyectarTransversalesDlg*, void>)&erz));
    internal static AFX_MSGMAP* ese() => DialogMap("CQuePerfil");
    internal static AFX_MSGMAP* esm() => DialogMap("CRecortarDlg");
    /// <summary>
    /// CTamScrollBar and the other WndMap users chain to CWnd's base map, not CDialog's.
    /// </summary>
    internal static AFX_MSGMAP* esv() => WndMap("CTamScrollBar");
    /// <summary>
    /// Besides the OK and Cancel clicks and six buttons from 12536 to 12541, a selection change in
    /// combo 15226 goes to etk.
    /// </summary>
    internal static AFX_MSGMAP* etg() => DialogMap("CTipoTaludesDlg",
        Click(1, (delegate*<CTipoTaludesDlg*, void>)&eti), Click(2, (delegate*<CTipoTaludesDlg*, void>)&etj),
        Mfc.OnControl(Mfc.CBN_SELCHANGE, 15226, (delegate*<CTipoTaludesDlg*, void>)&etk),
        Click(12538, (delegate*<CTipoTaludesDlg*, void>)&etq), Click(12536, (delegate*<CTipoTaludesDlg*, void>)&ets),
        Click(12537, (delegate*<CTipoTaludesDlg*, void>)&ett), Click(12540, (delegate*<CTipoTaludesDlg*, void>)&etu),
        Click(12539, (delegate*<CTipoTaludesDlg*, void>)&ety), Click(12541, (delegate*<CTipoTaludesDlg*, void>)&etz));
    internal static AFX_MSGMAP* eun() => DialogMap("CTRNImportarPolilineas3D");
    internal static AFX_MSGMAP* evg() => DialogMap("CValorIncrementoDlg");
    internal static AFX_MSGMAP* evn() => DialogMap("CVerVolumenDlg",
        Click(1, (delegate*<CVerVolumenDlg*, void>)&evq), Click(2, (delegate*<CVerVolumenDlg*, void>)&evr),
        Click(15136, (delegate*<CVerVolumenDlg*, void>)&evw), Click(15137, (delegate*<CVerVolumenDlg*, void>)&evx));
    internal static AFX_MSGMAP* ewt() => DialogMap("CVolumenConfigurar");
    internal static AFX_MSGMAP* exe() => DialogMap("CVolumenConfigurar1");
    internal static AFX_MSGMAP* exq() => DialogMap("CVolumenConfigurar2");
    internal static AFX_MSGMAP* eyb() => DialogMap("CVolumenConfigurar3");
    internal static AFX_MSGMAP* eyn() => DialogMap("CVolumenConfigurar4");
    internal static AFX_MSGMAP* ezc() => DialogMap("CVolumenConfigurar5");
    internal static AFX_MSGMAP* ezq() => DialogMap("CVolumenConfigurar6");
    internal static AFX_MSGMAP* fad() => WndMap("CVolumenConfigurarTransporte");
    internal static AFX_MSGMAP* fam() => DialogMap("CVolumenConfigurarTransporte1");
    internal static AFX_MSGMAP* fax() => DialogMap("CVolumenConfigurarTransporte2");
    internal static AFX_MSGMAP* fbi() => DialogMap("CVolumenConfigurarTransporte3");
    internal static AFX_MSGMAP* fca() => DialogMap("CVolumenConfigurarTransporte4");
    internal static AFX_MSGMAP* fep() => DialogMap("CVolumenConfigurarTransporte5");
    internal static AFX_MSGMAP* fez() => DialogMap("CVolumenEstadisticasDlg", Click(2, (delegate*<CVolumenEstadisticasDlg*, void>)&ffe));
    internal static AFX_MSGMAP* fgc() => WndMap("CGraficoLongitudinal");
    internal static AFX_MSGMAP* fgu() => WndMap("CGraficoMDT");
    internal static AFX_MSGMAP* fhj() => WndMap("CGraficoPlanta");
    internal static AFX_MSGMAP* fhp() => WndMap("CGraficoSeccionTipo");
    internal static AFX_MSGMAP* fio() => WndMap("CCuadroColor");
    internal static AFX_MSGMAP* fiu() => WndMap("CCuadroColorRGB");
    internal static AFX_MSGMAP* fjd() => WndMap("CMacSliderCtrl");
    internal static AFX_MSGMAP* fjq() => DialogMap("CProcesoInterseccion");
    internal static AFX_MSGMAP* fkg() => DialogMap("CSeleccionarBloque");
    internal static AFX_MSGMAP* fko() => DialogMap("CSeleccionarCapa");
    internal static AFX_MSGMAP* fkx() => WndMap("CSeleccionarColor");
    internal static AFX_MSGMAP* fld() => DialogMap("CSeleccionarColorDlg");
    internal static AFX_MSGMAP* flo() => DialogMap("CSeleccionarEstilo", Click(1, (delegate*<CSeleccionarEstilo*, void>)&flr));
    /// <summary>
    /// These are raw window messages: WM_DESTROY (0x0002) with the no-argument signature, and
    /// WM_VSCROLL (0x0115) and WM_HSCROLL (0x0114) with the signature that unpacks the scroll code,
    /// the position and the scroll-bar pointer.
    /// </summary>
    internal static AFX_MSGMAP* fme() => WndMap("CTreeOptionsCtrl",
        Mfc.OnMessage(0x0002, (delegate*<CTreeOptionsCtrl*, void>)&fnc, Mfc.Sig_vv),
        Mfc.OnMessage(0x0115, (delegate*<CTreeOptionsCtrl*, uint, uint, CScrollBar*, void>)&fnd, Mfc.Sig_vwwScroll),
        Mfc.OnMessage(0x0114, (delegate*<CTreeOptionsCtrl*, uint, uint, CScrollBar*, void>)&fne, Mfc.Sig_vwwScroll));
    internal static AFX_MSGMAP* fno() => WndMap("CTreeOptionsCombo");
    internal static AFX_MSGMAP* foa() => WndMap("CTreeOptionsEdit");
    internal static AFX_MSGMAP* fqr() => WndMap("CGraph");
    internal static AFX_MSGMAP* gev() => DialogMap("CSeleccionaCodigoDlg", Click(1, (delegate*<CSeleccionaCodigoDlg*, void>)&OnAcceptCodigo));
    internal static AFX_MSGMAP* gfg() => DialogMap("CSeleccionarCapaComboDlg");
    internal static AFX_MSGMAP* gfo() => DialogMap("CSeleccionarCapaTransversales");
    internal static AFX_MSGMAP* gfy() => DialogMap("CSeleccionarLimitesDlg");
    internal static AFX_MSGMAP* ggi() => DialogMap("CSeleccionarListaPKs");
    /// <summary>
    /// Two button pairs toggle states: 15013 and 15015 enable and disable the operation, and 15016
    /// and 15018 the renewal.
    /// </summary>
    internal static AFX_MSGMAP* ggs() => DialogMap("CSeleccionarOperacionDlg",
        Click(15013, (delegate*<CSeleccionarOperacionDlg*, void>)&EnableOperacion), Click(15015, (delegate*<CSeleccionarOperacionDlg*, void>)&DisableOperacion),
        Click(15016, (delegate*<CSeleccionarOperacionDlg*, void>)&EnableRenovacion), Click(15018, (delegate*<CSeleccionarOperacionDlg*, void>)&DisableRenovacion));
    internal static AFX_MSGMAP* ghi() => DialogMap("CTamanoTransversales");
    internal static AFX_MSGMAP* ght() => DialogMap("CTipoBloquesDlg", Click(2, (delegate*<CTipoBloquesDlg*, void>)&OnCloseTipoBloques));
    internal static AFX_MSGMAP* AbrirVolumenesDlgGetThisMessageMap() => DialogMap("CAbrirVolumenesDlg");
    internal static AFX_MSGMAP* AcercaDeCalriViaGetThisMessageMap() => DialogMap("CAcercaDeCalriVia");
    internal static AFX_MSGMAP* AcercaDeTopoWinGetThisMessageMap() => DialogMap("CAcercaDeTopoWin");
    internal static AFX_MSGMAP* CambiarDatosVerticeDlgGetThisMessageMap() => DialogMap("CCambiarDatosVerticeDlg");
    internal static AFX_MSGMAP* CapasLineasDlgGetThisMessageMap() => DialogMap("CCapasLineasDlg");
    internal static AFX_MSGMAP* CoeficientesDlgGetThisMessageMap() => DialogMap("CCoeficientesDlg");
    internal static AFX_MSGMAP* ConfigurarBloqueCodigosGetThisMessageMap() => DialogMap("CConfigurarBloqueCodigos");
    internal static AFX_MSGMAP* ConiguracionLineasDinamicasDlgGetThisMessageMap() => DialogMap("CConiguracionLineasDinamicasDlg");
    internal static AFX_MSGMAP* DibujarGeneralGetThisMessageMap() => DialogMap("CDibujarGeneral");
    internal static AFX_MSGMAP* DibujarGridGetThisMessageMap() => DialogMap("CDibujarGrid");
    internal static AFX_MSGMAP* DibujarGuitarraGetThisMessageMap() => DialogMap("CDibujarGuitarra");
    internal static AFX_MSGMAP* DibujarHojaGetThisMessageMap() => DialogMap("CDibujarHoja");
    internal static AFX_MSGMAP* DibujarLimitesDlgGetThisMessageMap() => DialogMap("CDibujarLimitesDlg");
    internal static AFX_MSGMAP* DibujarLineasDlgGetThisMessageMap() => DialogMap("CDibujarLineasDlg", Click(15226, (delegate*<CDibujarLineasDlg*, void>)&DibujarLineasDlgClose));
    internal static AFX_MSGMAP* DibujarTransversal1GetThisMessageMap() => DialogMap("CDibujarTransversal1");
    /// <summary>
    /// CDibujarTransversales, whose record holds the CDibujarVolumen pages, chains to CWnd's base
    /// map.
    /// </summary>
    internal static AFX_MSGMAP* DibujarTransversalesGetThisMessageMap() => WndMap("CDibujarTransversales");
    internal static AFX_MSGMAP* DibujarVolumenGetThisMessageMap() => DialogMap("CDibujarVolumen");
    internal static AFX_MSGMAP* EtiquetarGetThisMessageMap() => DialogMap("CEtiquetar");
    internal static AFX_MSGMAP* ExportarDlgGetThisMessageMap() => DialogMap("CExportarDlg");
    internal static AFX_MSGMAP* GrabarVolumenesDlgGetThisMessageMap() => DialogMap("CGrabarVolumenesDlg", Click(1, (delegate*<CGrabarVolumenesDlg*, void>)&GrabarVolumenesDlgOnOK));
    internal static AFX_MSGMAP* GraficoGetThisMessageMap() => WndMap("CGrafico");
    internal static AFX_MSGMAP* GraficoLimitesGetThisMessageMap() => WndMap("CGraficoLimites");
    internal static AFX_MSGMAP* ImportarDibujoDlgGetThisMessageMap() => DialogMap("CImportarDibujoDlg");

    /// <summary>
    /// CTransversalesDlg's map: the tab, tree, list, combo and check notifications its handlers read, and the grids'
    /// messages (TablePlanta 2060, TableLongitudinal 2061, the other grids 2062-2068) to OnTableNotify.
    /// </summary>
    internal static AFX_MSGMAP* fuz()
    {
        // The entry list is rebuilt on every call, but DialogMap keeps only the map built on the
        // first call, so the lists of later calls are dropped unread.
        var e = new List<AFX_MSGMAP_ENTRY>
        {
            Mfc.OnNotify(Mfc.TCN_SELCHANGE, 15011, (delegate*<CTransversalesDlg*, tagNMHDR*, int*, void>)&fvs),
            Mfc.OnNotify(Mfc.TCN_SELCHANGE, 15161, (delegate*<CTransversalesDlg*, tagNMHDR*, int*, void>)&OnConfigTabChanged),
            Mfc.OnNotify(TVN_SELCHANGINGW, 15049, (delegate*<CTransversalesDlg*, tagNMHDR*, int*, void>)&fwq),
            Mfc.OnNotify(TVN_SELCHANGINGW, 15051, (delegate*<CTransversalesDlg*, tagNMHDR*, int*, void>)&OnTreeSelChanging),
            Mfc.OnNotify(Mfc.TVN_SELCHANGED, 15045, (delegate*<CTransversalesDlg*, tagNMHDR*, int*, void>)&OnOptionsTreeSelChanged),
            Mfc.OnNotify(Mfc.NM_CLICK, 15051, (delegate*<CTransversalesDlg*, tagNMHDR*, int*, void>)&OnTreeClick),
            Mfc.OnNotify(TVN_BEGINLABELEDITW, 15051, (delegate*<CTransversalesDlg*, tagNMHDR*, int*, void>)&OnTreeBeginLabelEdit),
            Mfc.OnNotify(TVN_BEGINLABELEDITW, 15049, (delegate*<CTransversalesDlg*, tagNMHDR*, int*, void>)&OnBeginLabelEdit),
            Mfc.OnControl(Mfc.CBN_SELCHANGE, 14038, (delegate*<CTransversalesDlg*, void>)&fwi),
            Click(14034, (delegate*<CTransversalesDlg*, void>)&fwk),
            Mfc.OnControl(Mfc.CBN_SELCHANGE, 14006, (delegate*<CTransversalesDlg*, void>)&OnComboSelectionChanged),
            Click(15188, (delegate*<CTransversalesDlg*, void>)&OnFirstModeSelected),
            Click(15191, (delegate*<CTransversalesDlg*, void>)&OnSecondModeSelected),
            Mfc.OnControl(Mfc.LBN_SELCHANGE, 15336, (delegate*<CTransversalesDlg*, void>)&OnSubvolumeSelected),
            Mfc.OnControl(Mfc.LBN_SELCHANGE, 15338, (delegate*<CTransversalesDlg*, void>)&OnSelchangeListPks),
            Mfc.OnControl(Mfc.CBN_SELCHANGE, 15236, (delegate*<CTransversalesDlg*, void>)&OnSelchangeTipoTransversal),
            Mfc.OnControl(Mfc.CBN_SELCHANGE, 15242, (delegate*<CTransversalesDlg*, void>)&OnSelchangeTipoEstructura),
            Mfc.OnControl(Mfc.CBN_SELCHANGE, 15337, (delegate*<CTransversalesDlg*, void>)&OnSubvolumeConfigChanged),
            Click(15259, (delegate*<CTransversalesDlg*, void>)&OnClickedSubvolumeCheck),
            Click(15260, (delegate*<CTransversalesDlg*, void>)&OnSubvolumeEnabledChanged),
            Click(15266, (delegate*<CTransversalesDlg*, void>)&OnRestoreSubvolume),
            Click(15267, (delegate*<CTransversalesDlg*, void>)&OnSubvolumeLocked),
            Click(15268, (delegate*<CTransversalesDlg*, void>)&OnMarkSubvolumeRemoved),
            Click(15269, (delegate*<CTransversalesDlg*, void>)&OnRemoveSubvolume),
            Click(15279, (delegate*<CTransversalesDlg*, void>)&OnForwardedCommand),
            Mfc.OnMessage(WM_SYSCOMMAND, (delegate*<CTransversalesDlg*, uint, int, void>)&OnSysCommand, Mfc.Sig_vwl),
            Mfc.OnWmActivate((delegate*<CTransversalesDlg*, uint, CWnd*, int, void>)&OnActivate),
            Mfc.OnMessage(0x020A, (delegate*<CTransversalesDlg*, uint, short, CPoint, int>)&OnMouseWheel, Mfc.Sig_bwsp),
            Mfc.OnMessage(WM_ACAD_KEEPFOCUS, (delegate*<CTransversalesDlg*, uint, int, int>)&fva),
        };
        // The eight radio buttons of the drawing options (14015-14022) select option 0-7.
        e.Add(Click(14015, (delegate*<CTransversalesDlg*, void>)&OnSelectOption0));
        // Ids 14015 to 14022 run in step with the handler numbers, so 14015 + k selects option k.
        e.Add(Click(14016, (delegate*<CTransversalesDlg*, void>)&OnSelectOption1));
        e.Add(Click(14017, (delegate*<CTransversalesDlg*, void>)&OnSelectOption2));
        e.Add(Click(14018, (delegate*<CTransversalesDlg*, void>)&OnSelectOption3));
        e.Add(Click(14019, (delegate*<CTransversalesDlg*, void>)&OnSelectOption4));
        e.Add(Click(14020, (delegate*<CTransversalesDlg*, void>)&OnSelectOption5));
        e.Add(Click(14021, (delegate*<CTransversalesDlg*, void>)&OnSelectOption6));
        e.Add(Click(14022, (delegate*<CTransversalesDlg*, void>)&OnSelectOption7));
        // The bound is inclusive, giving nine messages, 2060 through 2068, all routed to
        // OnTableNotify.
        for (uint msg = 2060; msg <= 2068; msg++)
        {
            e.Add(Mfc.OnMessage(msg, (delegate*<CTransversalesDlg*, uint, int, int>)&OnTableNotify));
        }
        return DialogMap("CTransversalesDlg", e.ToArray());
    }
    /// <summary>
    /// These are the wide-character tree-view notification codes, TVN_FIRST (-400) minus 50 and
    /// minus 59. Notification codes are negative, so they are held as int.
    /// </summary>
    const int TVN_SELCHANGINGW = -450, TVN_BEGINLABELEDITW = -459;
    const uint WM_ACAD_KEEPFOCUS = 0x7101;

    // ---- constructors of the dynamically created pages and child controls ----
    static readonly Dictionary<string, int> classes = new Dictionary<string, int>();

    /// <summary>The class id (vtable slot) of a type: its DoDataExchange, GetMessageMap (and OnInitDialog), registered once.</summary>
    static int ClassId(string name, void* doDataExchange, void* getMessageMap, void* onInitDialog = null)
    {
        // As with the maps, the name alone keys the registry. The first registration wins, and
        // later calls with that name return its id whatever pointers they pass.
        lock (classes)
        {
            if (!classes.TryGetValue(name, out int id))
            {
                classes[name] = id = Mfc.RegisterClass(new MfcClass { Name = name, DoDataExchange = doDataExchange, GetMessageMap = getMessageMap, OnInitDialog = onInitDialog });
            }
            return id;
        }
    }

    /// <summary>CPropertyPage's constructor, the page's class id at offset 0, and its CString members (at the offsets given).</summary>
    static T* Page<T>(T* page, int classId, params int[] strings) where T : unmanaged
    {
        // The whole record, sizeof(T) from its StructLayout Size, is zeroed first so every field
        // the page's code reads starts at 0. The class id is written after
        // CPropertyPage_Construct, so it is the last value stored at offset 0.
        Crt.memset(page, 0, (uint)sizeof(T));
        Mfc.CPropertyPage_Construct((CPropertyPage*)page, 0, 0);
        *(int*)page = classId;
        // A CString is constructed in place at each offset. For example, fah builds seven at 204,
        // 208, …, 228, and the last ends at 232, the size of CVolumenConfigurarTransporte1.
        foreach (int offset in strings)
        {
            Mfc.CString_Construct((CString*)((byte*)page + offset));
        }
        return page;
    }

    internal static CVolumenConfigurar1* ewz(CVolumenConfigurar1* b) => Page(b, ClassId("CVolumenConfigurar1", (delegate*<CVolumenConfigurar1*, CDataExchange*, void>)&exc, (delegate*<CVolumenConfigurar1*, AFX_MSGMAP*>)&exd));
    /// <summary>
    /// exl builds its CStrings at 136 and at 184 through 204, the same offsets fas uses for
    /// CVolumenConfigurarTransporte2.
    /// </summary>
    internal static CVolumenConfigurar2* exl(CVolumenConfigurar2* b) => Page(b, ClassId("CVolumenConfigurar2", (delegate*<CVolumenConfigurar2*, CDataExchange*, void>)&exo, (delegate*<CVolumenConfigurar2*, AFX_MSGMAP*>)&exp), 136, 184, 188, 192, 196, 200, 204);
    internal static CVolumenConfigurar3* exw(CVolumenConfigurar3* b) => Page(b, ClassId("CVolumenConfigurar3", (delegate*<CVolumenConfigurar3*, CDataExchange*, void>)&exz, (delegate*<CVolumenConfigurar3*, AFX_MSGMAP*>)&eya));
    internal static CVolumenConfigurar4* eyi(CVolumenConfigurar4* b) => Page(b, ClassId("CVolumenConfigurar4", (delegate*<CVolumenConfigurar4*, CDataExchange*, void>)&eyl, (delegate*<CVolumenConfigurar4*, AFX_MSGMAP*>)&eym));
    internal static CVolumenConfigurar5* eyx(CVolumenConfigurar5* b) => Page(b, ClassId("CVolumenConfigurar5", (delegate*<CVolumenConfigurar5*, CDataExchange*, void>)&eza, (delegate*<CVolumenConfigurar5*, AFX_MSGMAP*>)&ezb));
    internal static CVolumenConfigurar6* ezl(CVolumenConfigurar6* b) => Page(b, ClassId("CVolumenConfigurar6", (delegate*<CVolumenConfigurar6*, CDataExchange*, void>)&ezo, (delegate*<CVolumenConfigurar6*, AFX_MSGMAP*>)&ezp));
    internal static CVolumenConfigurarTransporte1* fah(CVolumenConfigurarTransporte1* b) => Page(b, ClassId("CVolumenConfigurarTransporte1", (delegate*<CVolumenConfigurarTransporte1*, CDataExchange*, void>)&fak, (delegate*<CVolumenConfigurarTransporte1*, AFX_MSGMAP*>)&fal), 204, 208, 212, 216, 220, 224, 228);
    internal static CVolumenConfigurarTransporte2* fas(CVolumenConfigurarTransporte2* b) => Page(b, ClassId("CVolumenConfigurarTransporte2", (delegate*<CVolumenConfigurarTransporte2*, CDataExchange*, void>)&fav, (delegate*<CVolumenConfigurarTransporte2*, AFX_MSGMAP*>)&faw), 136, 184, 188, 192, 196, 200, 204);
    internal static CVolumenConfigurarTransporte3* fbd(CVolumenConfigurarTransporte3* b) => Page(b, ClassId("CVolumenConfigurarTransporte3", (delegate*<CVolumenConfigurarTransporte3*, CDataExchange*, void>)&fbg, (delegate*<CVolumenConfigurarTransporte3*, AFX_MSGMAP*>)&fbh));
    internal static CVolumenConfigurarTransporte4* fbv(CVolumenConfigurarTransporte4* b) => Page(b, ClassId("CVolumenConfigurarTransporte4", (delegate*<CVolumenConfigurarTransporte4*, CDataExchange*, void>)&fby, (delegate*<CVolumenConfigurarTransporte4*, AFX_MSGMAP*>)&fbz));
    internal static CVolumenConfigurarTransporte5* fek(CVolumenConfigurarTransporte5* b) => Page(b, ClassId("CVolumenConfigurarTransporte5", (delegate*<CVolumenConfigurarTransporte5*, CDataExchange*, void>)&fen, (delegate*<CVolumenConfigurarTransporte5*, AFX_MSGMAP*>)&feo));
    /// <summary>
    /// The drawing pages register the same way, each under its own name, and have no CString
    /// members.
    /// </summary>
    internal static CDibujarGeneral* ConstructDibujarGeneral(CDibujarGeneral* b) => Page(b, ClassId("CDibujarGeneral", (delegate*<CDibujarGeneral*, CDataExchange*, void>)&DibujarGeneralDoDataExchange, (delegate*<CDibujarGeneral*, AFX_MSGMAP*>)&DibujarGeneralGetMessageMap));
    internal static CDibujarGrid* ConstructDibujarGrid(CDibujarGrid* b) => Page(b, ClassId("CDibujarGrid", (delegate*<CDibujarGrid*, CDataExchange*, void>)&DibujarGridDoDataExchange, (delegate*<CDibujarGrid*, AFX_MSGMAP*>)&DibujarGridGetMessageMap));
    internal static CDibujarGuitarra* ConstructDibujarGuitarra(CDibujarGuitarra* b) => Page(b, ClassId("CDibujarGuitarra", (delegate*<CDibujarGuitarra*, CDataExchange*, void>)&DibujarGuitarraDoDataExchange, (delegate*<CDibujarGuitarra*, AFX_MSGMAP*>)&DibujarGuitarraGetMessageMap));
    internal static CDibujarHoja* ConstructDibujarHoja(CDibujarHoja* b) => Page(b, ClassId("CDibujarHoja", (delegate*<CDibujarHoja*, CDataExchange*, void>)&DibujarHojaDoDataExchange, (delegate*<CDibujarHoja*, AFX_MSGMAP*>)&DibujarHojaGetMessageMap));
    internal static CDibujarTransversal1* ConstructDibujarTransversal1(CDibujarTransversal1* b) => Page(b, ClassId("CDibujarTransversal1", (delegate*<CDibujarTransversal1*, CDataExchange*, void>)&DibujarTransversal1DoDataExchange, (delegate*<CDibujarTransversal1*, AFX_MSGMAP*>)&DibujarTransversal1GetMessageMap));
    internal static CDibujarVolumen* ConstructDibujarVolumen(CDibujarVolumen* b) => Page(b, ClassId("CDibujarVolumen", (delegate*<CDibujarVolumen*, CDataExchange*, void>)&DibujarVolumenDoDataExchange, (delegate*<CDibujarVolumen*, AFX_MSGMAP*>)&DibujarVolumenGetMessageMap));

    /// <summary>CTreeOptionsCombo / CTreeOptionsEdit: a CComboBox / CEdit (zeroed) with the class's map; the tree item it edits at 84.</summary>
    internal static CTreeOptionsCombo* fnk(CTreeOptionsCombo* b)
    {
        // There is no CPropertyPage base and no DoDataExchange here. The control is only zeroed
        // and given its class id, so the tree item it edits, at 84, is 0 until set.
        Crt.memset(b, 0, (uint)sizeof(CTreeOptionsCombo));
        *(int*)b = ClassId("CTreeOptionsCombo", null, (delegate*<CTreeOptionsCombo*, AFX_MSGMAP*>)&fnn);
        return b;
    }
    internal static CTreeOptionsEdit* fnw(CTreeOptionsEdit* b)
    {
        Crt.memset(b, 0, (uint)sizeof(CTreeOptionsEdit));
        *(int*)b = ClassId("CTreeOptionsEdit", null, (delegate*<CTreeOptionsEdit*, AFX_MSGMAP*>)&fnz);
        return b;
    }

    // ---- CWinFormsControl<T> of the grids: DDX_ManagedControl and CreateManagedControl under the part's names ----
    internal static void gdg(CDataExchange* pDX, int nIDC, jo* control) => DDX_ManagedControl(pDX, nIDC, control);
    /// <summary>
    /// Every grid slot type binds to its dialog control through the one DDX_ManagedControl routine.
    /// </summary>
    internal static void gdh(CDataExchange* pDX, int nIDC, jp* control) => DDX_ManagedControl(pDX, nIDC, control);
    internal static void gdi(CDataExchange* pDX, int nIDC, jq* control) => DDX_ManagedControl(pDX, nIDC, control);
    internal static void gdj(CDataExchange* pDX, int nIDC, jr* control) => DDX_ManagedControl(pDX, nIDC, control);
    internal static void gdk(CDataExchange* pDX, int nIDC, js* control) => DDX_ManagedControl(pDX, nIDC, control);
    internal static void gdl(CDataExchange* pDX, int nIDC, jt* control) => DDX_ManagedControl(pDX, nIDC, control);
    internal static void gdm(CDataExchange* pDX, int nIDC, ju* control) => DDX_ManagedControl(pDX, nIDC, control);
    internal static void gdn(CDataExchange* pDX, int nIDC, jv* control) => DDX_ManagedControl(pDX, nIDC, control);
    /// <summary>
    /// Each slot type creates one WinForms grid type as a child of parent, with the given style and
    /// id. The parent arrives as an int holding the parent CWnd pointer.
    /// </summary>
    internal static int gdx(jo* ctl, uint style, int nID, int parent) => Mfc.CreateManagedControl((CWnd*)ctl, typeof(TableTransversales), style, nID, (CWnd*)parent);
    internal static int gdy(jp* ctl, uint style, int nID, int parent) => Mfc.CreateManagedControl((CWnd*)ctl, typeof(TablePlanta), style, nID, (CWnd*)parent);
    internal static int gdz(jq* ctl, uint style, int nID, int parent) => Mfc.CreateManagedControl((CWnd*)ctl, typeof(TableLongitudinal), style, nID, (CWnd*)parent);
    internal static int gea(jr* ctl, uint style, int nID, int parent) => Mfc.CreateManagedControl((CWnd*)ctl, typeof(TableCodigos), style, nID, (CWnd*)parent);
    internal static int geb(js* ctl, uint style, int nID, int parent) => Mfc.CreateManagedControl((CWnd*)ctl, typeof(TablePKsTransv), style, nID, (CWnd*)parent);
    internal static int gec(jt* ctl, uint style, int nID, int parent) => Mfc.CreateManagedControl((CWnd*)ctl, typeof(TableLimites), style, nID, (CWnd*)parent);
    internal static int ged(ju* ctl, uint style, int nID, int parent) => Mfc.CreateManagedControl((CWnd*)ctl, typeof(TableConfig), style, nID, (CWnd*)parent);
    internal static int gee(jv* ctl, uint style, int nID, int parent) => Mfc.CreateManagedControl((CWnd*)ctl, typeof(TablePKs), style, nID, (CWnd*)parent);
    /// <summary>
    /// This is the slope grid of CTipoTaludesDlg, which Taludes reads back from offset 208.
    /// </summary>
    internal static int eug(gt* ctl, uint style, int nID, int parent) => Mfc.CreateManagedControl((CWnd*)ctl, typeof(TableTaludes), style, nID, (CWnd*)parent);

    // ---- helpers of the dialogs ----
    static readonly int[] wideBuffers = new int[8];
    /// <summary>
    /// Counts every chartowide call. Only its low three bits pick a slot, so wrapping past
    /// int.MaxValue still yields slots 0 to 7.
    /// </summary>
    static int wideNext;

    /// <summary>chartowide: a narrow (ANSI) string as a wide string, in one of eight reused low-heap buffers.</summary>
    internal static char* chartowide(sbyte* text)
    {
        // A null text counts as length 0 and yields an empty wide string.
        int n = 0;
        while (text != null && text[n] != 0)
        {
            n++;
        }
        // Slots rotate from 0 to 7, so the ninth call reuses slot 0 and frees the first call's
        // buffer. A returned pointer therefore stays valid only through the next seven calls.
        int slot = wideNext++ & 7;
        if (wideBuffers[slot] != 0)
        {
            Crt.free((void*)wideBuffers[slot]);
        }
        // Allocates 2·(n+1) bytes, for n UTF-16 units plus the terminator; a five-character name
        // takes 12 bytes.
        char* wide = (char*)Crt.malloc((uint)(2 * (n + 1)));
        for (int i = 0; i < n; i++)
        {
            // Each byte passes through (byte) before (char), so bytes 0x80 to 0xFF become U+0080
            // to U+00FF instead of sign-extended values. No code-page conversion takes place.
            wide[i] = (char)(byte)text[i];
        }
        wide[n] = '\0';
        wideBuffers[slot] = (int)wide;
        return wide;
    }
    /// <summary>
    /// Reinterprets an int that holds a narrow-string pointer.
    /// </summary>
    internal static char* chartowide(int text) => chartowide((sbyte*)text);

    internal static Acad.ErrorStatus acdbOpenAcDbEntity(AcDbEntity** pEnt, AcDbObjectId id, AcDb.OpenMode mode, bool openErased) => Cad.acdbOpenAcDbEntity(pEnt, id, mode, openErased);

    /// <summary>
    /// The slope grid sits in the CWinFormsControl slot at 208 of the dialog, and euc returns the
    /// managed TableTaludes behind it.
    /// </summary>
    static TableTaludes Taludes(CTipoTaludesDlg* b) => euc((gt*)((byte*)b + 208));

    /// <summary>
    /// etl: fills the slope grid from the slope type Activo (one row per _STPTALUDGRID: the doubles at 8, 24, 32, 48)
    /// and makes row fila current. The flag at 308 is raised while the grid is filled, so the grid's own
    /// notifications (etk) do not read it back half-filled.
    /// </summary>
    internal static void etl(CTipoTaludesDlg* b, int fila)
    {
        // The guard byte at 308 is set before the rows are cleared, because clearing and adding
        // DataGridView rows already raise grid events.
        TableTaludes table = Taludes(b);
        *((byte*)b + 308) = 1;
        table.dataGridView1.Rows.Clear();
        // Rows come from the list whose head is at Activo + 280, following the next pointers at
        // 56. A null Activo gives an empty grid.
        for (byte* i = table.Activo == null ? null : (byte*)*(int*)((byte*)table.Activo + 280); i != null; i = (byte*)*(int*)(i + 56))
        {
            // Each value is shown with three decimals in the current culture, so 2.5 appears as
            // 2.500.
            table.dataGridView1.Rows.Add((*(double*)(i + 8)).ToString("0.000"), (*(double*)(i + 24)).ToString("0.000"),
                (*(double*)(i + 32)).ToString("0.000"), (*(double*)(i + 48)).ToString("0.000"));
        }
        // A fila outside 0 to RowCount − 1, such as -1, leaves the current cell wherever the
        // refill put it.
        if (fila >= 0 && fila < table.dataGridView1.RowCount)
        {
            table.dataGridView1.CurrentCell = table.dataGridView1.Rows[fila].Cells[0];
        }
        *((byte*)b + 308) = 0;
    }

    /// <summary>etm: reads the slope grid back into Activo's rows (a cell that is not a number leaves its value).</summary>
    internal static void etm(CTipoTaludesDlg* b)
    {
        TableTaludes table = Taludes(b);
        int[] offsets = { 8, 24, 32, 48 };
        int row = 0;
        // Row r pairs with the r-th list node, the same order etl used to fill them. The loop
        // stops at whichever runs out first, so extra rows or nodes are left alone.
        for (byte* i = table.Activo == null ? null : (byte*)*(int*)((byte*)table.Activo + 280); i != null && row < table.dataGridView1.RowCount; i = (byte*)*(int*)(i + 56), row++)
        {
            for (int c = 0; c < 4; c++)
            {
                double value;
                // Parsing uses the current culture, as etl's formatting does. An empty cell
                // converts to an empty string, which fails to parse and keeps the stored value.
                if (double.TryParse(Convert.ToString(table.dataGridView1.Rows[row].Cells[c].Value), out value))
                {
                    *(double*)(i + offsets[c]) = value;
                }
            }
        }
    }

    /// <summary>The CGraphDataSet at position index of a series' list (at 4), or null.</summary>
    static CGraphDataSet* DataSet(CGraphSeries* series, int index)
    {
        // The series keeps a CObList pointer at offset 4, and no list means no data set.
        CObList* list = (CObList*)*(int*)((byte*)series + 4);
        int node = list == null ? 0 : list->m_pNodeHead;
        // The walk takes index steps, so index 2 follows pNext twice. A negative index takes no
        // step and returns the head's data set, and an index past the end returns null.
        for (int i = 0; node != 0 && i < index; i++)
        {
            node = ((CObList.CNode*)node)->pNext;
        }
        return node == 0 ? null : (CGraphDataSet*)((CObList.CNode*)node)->data;
    }

    /// <summary>fst: the y value of the series' data set at position dataSet (0 when there is none).</summary>
    internal static int fst(CGraphSeries* series, int dataSet)
    {
        CGraphDataSet* set = DataSet(series, dataSet);
        return set == null ? 0 : fsf(set);
    }

    /// <summary>fsu: the number of data sets of the series.</summary>
    internal static int fsu(CGraphSeries* series)
    {
        // Reads the list's own count rather than walking it.
        CObList* list = (CObList*)*(int*)((byte*)series + 4);
        return list == null ? 0 : list->m_nCount;
    }

    /// <summary>fsp: ~CGraphSeries: deletes its data sets and their list.</summary>
    internal static void fsp(CGraphSeries* series)
    {
        // A series whose list pointer is 0 has nothing to free. Since the pointer is zeroed at the
        // end, a second call returns at once.
        CObList* list = (CObList*)*(int*)((byte*)series + 4);
        if (list == null)
        {
            return;
        }
        for (int node = list->m_pNodeHead; node != 0; node = ((CObList.CNode*)node)->pNext)
        {
            // Each node's data set is deleted before the nodes go, because CObList's RemoveAll
            // drops nodes without deleting their objects.
            delete((void*)((CObList.CNode*)node)->data);
        }
        Mfc.CObList_RemoveAll(list);
        delete(list);
        *(int*)((byte*)series + 4) = 0;
    }

    /// <summary>
    /// Draws the graph's axis ticks (the tick count at 148, every 10 units) in the quadrant whose directions are
    /// xSign / ySign.
    /// </summary>
    static void DrawTicks(CGraph* b, CDC* pDC, int xSign, int ySign)
    {
        // The inclusive bound draws count + 1 ticks, one every 10 units from 0. A count of 3 with
        // ySign -1 puts them at 0, -10, -20 and -30, each running from 0 to xSign·3 across.
        for (int t = 0; t <= *(int*)((byte*)b + 148); t++)
        {
            fql(pDC, 0, ySign * t * 10, xSign * 3, ySign * t * 10 + 1);
        }
    }
    internal static void frn(CGraph* b, CDC* pDC) => DrawTicks(b, pDC, 1, -1);
    internal static void fro(CGraph* b, CDC* pDC) => DrawTicks(b, pDC, -1, -1);
    internal static void frp(CGraph* b, CDC* pDC) => DrawTicks(b, pDC, -1, 1);
    internal static void frq(CGraph* b, CDC* pDC) => DrawTicks(b, pDC, 1, 1);

    /// <summary>fmw: sets the text of a tree item (what the child edit or combo gives back).</summary>
    internal static void fmw(CTreeOptionsCtrl* b, _TREEITEM* hItem, ATL.bf* text) => fma((CTreeCtrl*)b, hItem, GetString((ATL.bg*)text));

    /// <summary>fmx: destroys the child edit / combo (at 116) if there is one.</summary>
    internal static void fmx(CTreeOptionsCtrl* b)
    {
        // The child pointer at 116 is zeroed after the window is destroyed and the object deleted,
        // so fmz and any later fmx see no child.
        CWnd* child = (CWnd*)*(int*)((byte*)b + 116);
        if (child != null)
        {
            Mfc.DestroyWindow(child);
            delete(child);
            *(int*)((byte*)b + 116) = 0;
        }
    }

    /// <summary>fmz: copies the child control's text into the tree item it edits (at 84 of the child).</summary>
    internal static void fmz(CTreeOptionsCtrl* b)
    {
        // Only a child with a live window handle is read.
        CWnd* child = (CWnd*)*(int*)((byte*)b + 116);
        if (child != null && child->hWnd != 0)
        {
            // The CString lives in a 4-byte heap block, the size of its one pointer. The text
            // buffer holds 256 UTF-16 units, so GetWindowTextW cuts longer text to 255 characters
            // plus the terminator.
            CString* text = (CString*)Crt.malloc(4);
            char* buffer = (char*)Crt.malloc(2 * 256);
            Mfc.GetWindowTextW(child, buffer, 256);
            Mfc.CString_Construct(text, buffer);
            fmw(b, (_TREEITEM*)*(int*)((byte*)child + 84), (ATL.bf*)text);
            // The CString is destroyed before its holder and the source buffer are freed, after
            // fmw has used it.
            Mfc.CString_Destruct(text);
            Crt.free(buffer);
            Crt.free(text);
        }
    }

    /// <summary>fib: frees a _TRAMOS list (next at 60) with each segment's grid list (at 56, next at 36).</summary>
    internal static void fib(CSeccionTipo* b, _TRAMOS** primero)
    {
        // The head is read through primero and zeroed at the end, so the caller's list is left
        // empty.
        byte* i = (byte*)*(int*)primero;
        while (i != null)
        {
            // The next pointer is read before the node is freed, because the node's memory is gone
            // afterwards.
            byte* next = (byte*)*(int*)(i + 60);
            // Each segment's grid chain (head at 56, next at 36) is freed before the segment
            // itself.
            FreeChain((int*)(i + 56), 36);
            free(i);
            i = next;
        }
        *(int*)primero = 0;
    }

    /// <summary>fic: frees a _PERALTES list (next at 24).</summary>
    internal static void fic(CSeccionTipo* b, _PERALTES** primero) => FreeChain((int*)primero, 24);

    /// <summary>fid: frees an _INTERVALO list (next at 48).</summary>
    internal static void fid(CSeccionTipo* b, _INTERVALO** primero) => FreeChain((int*)primero, 48);

    /// <summary>
    /// Serves as the shared walk for singly linked native lists. The next pointer lies at offset
    /// next, 24 for _PERALTES and 48 for _INTERVALO, each node goes to free, and the head ends at
    /// 0.
    /// </summary>
    static void FreeChain(int* head, int next)
    {
        for (byte* i = (byte*)*head; i != null;)
        {
            byte* n = (byte*)*(int*)(i + next);
            free(i);
            i = n;
        }
        *head = 0;
    }

    // ---- page viewers (the CViewPro control at 116: page shown DISPID 101, page count DISPID 102) ----
    static int ViewerPages(CWnd* viewer)
    {
        // The page count comes from the viewer's property 102. When that returns null, the listing
        // counts as one page.
        object paginas = Mfc.GetProperty(viewer, 102);
        return paginas != null ? Convert.ToInt32(paginas) : 1;
    }
    /// <summary>emq: the number of pages of the listing in the viewer.</summary>
    internal static int emq(CImprimirTransporteTierrasDlg* b) => ViewerPages((CWnd*)((byte*)b + 116));
    /// <summary>emr: shows page pagina in the viewer.</summary>
    internal static void emr(CImprimirTransporteTierrasDlg* b, int pagina, int redibujar) => fpa((CViewPro*)((byte*)b + 116), pagina);
    /// <summary>
    /// Uses the same viewer slot at 116 as CImprimirTransporteTierrasDlg and shows the page through
    /// fpa.
    /// </summary>
    internal static void evv(CVerVolumenDlg* b, int pagina, int redibujar) => fpa((CViewPro*)((byte*)b + 116), pagina);

    /// <summary>~CDefectoPlanta: it owns no memory.</summary>
    internal static void ffp(CDefectoPlanta* b) { }

    /// <summary>fgl (run at exit): frees the module's wide-string buffers.</summary>
    internal static void fgl()
    {
        // Each freed slot is zeroed, so a later chartowide call frees nothing twice and starts
        // from empty slots.
        for (int i = 0; i < wideBuffers.Length; i++)
        {
            if (wideBuffers[i] != 0)
            {
                Crt.free((void*)wideBuffers[i]);
                wideBuffers[i] = 0;
            }
        }
    }

    /// <summary>
    /// Passes straight to CDialog's OnOK.
    /// </summary>
    internal static void gex(CSeleccionaCodigoDlg* b) => Mfc.CDialog_OnOK((CDialog*)b);

    /// <summary>gia: empties the two block lists (controls 15226 and 15152) before the dialog closes.</summary>
    internal static void gia(CTipoBloquesDlg* b)
    {
        // Sends CB_RESETCONTENT (0x014B) to the window handles at offset 32 of the control objects
        // at 116 and 200 of the dialog.
        SendMessageW(*(int*)((byte*)b + 116 + 32), 0x014B, 0, 0);
        SendMessageW(*(int*)((byte*)b + 200 + 32), 0x014B, 0, 0);
    }

    // ---- CTransversalesDlg refreshes ----
    /// <summary>fvh: the grids' data changed: the section drawing (window of the control at 208) is redrawn.</summary>
    internal static void fvh(CTransversalesDlg* b) => InvalidateRect(*(int*)((byte*)b + 240), 0, 1);

    /// <summary>
    /// fvq: after the station sets changed: refills the set list (15338) when lista is set, and shows set indice
    /// (the last one when indice is past the end) in the station grid when tabla is set.
    /// </summary>
    internal static void fvq(CTransversalesDlg* b, int lista, int tabla, int indice)
    {
        // The station sets form a list at 33332, with the name at 4 and the next pointer at 268.
        byte* set = (byte*)*(int*)((byte*)b + 33332);
        int n = 0;
        if (lista != 0)
        {
            // LB_RESETCONTENT (0x0184) empties the list before the sets are added again.
            SendMessageW(*(int*)((byte*)Mfc.GetDlgItem((CWnd*)b, 15338) + 32), 0x0184, 0, 0);
        }
        byte* chosen = null;
        for (; set != null; set = (byte*)*(int*)(set + 268), n++)
        {
            if (lista != 0)
            {
                // LB_ADDSTRING (0x0180) adds the set's name, widened by chartowide, whose buffer
                // is reused only eight calls later.
                SendMessageW(*(int*)((byte*)Mfc.GetDlgItem((CWnd*)b, 15338) + 32), 0x0180, 0, (int)chartowide((sbyte*)(set + 4)));
            }
            // chosen ends as the set at position min(indice, last), or as the first set when
            // indice is negative. With three sets, indice 5 picks the third, 1 the second and -1
            // the first.
            if (n <= indice || chosen == null)
            {
                chosen = set;
            }
        }
        if (lista != 0 && n > 0)
        {
            // LB_SETCURSEL (0x0186) selects the same clamped position. With no sets nothing is
            // selected, and the grid is given a null set.
            SendMessageW(*(int*)((byte*)Mfc.GetDlgItem((CWnd*)b, 15338) + 32), 0x0186, (uint)Math.Min(Math.Max(indice, 0), n - 1), 0);
        }
        if (tabla != 0)
        {
            // The station grid sits in the slot at 2776, and RellenarTabla(0) refills it from the
            // set just assigned.
            TablePKs table = GetControl((jv*)((byte*)b + 2776));
            table.RActivo = (_TRNRPKS*)chosen;
            table.RellenarTabla(0);
        }
    }

    /// <summary>The position in the configuration list (next at 1056) of the configuration with id, or -1.</summary>
    static int ConfigIndex(CTransversalesDlg* b, int id)
    {
        // Configurations are compared by the int id at their offset 0.
        int n = 0;
        for (byte* c = (byte*)*(int*)((byte*)b + 33324); c != null; c = (byte*)*(int*)(c + 1056), n++)
        {
            if (*(int*)c == id)
            {
                return n;
            }
        }
        // Cast to uint, -1 becomes 0xFFFFFFFF, which CB_SETCURSEL takes as no selection, so a
        // missing configuration leaves its combo blank.
        return -1;
    }

    /// <summary>
    /// fzn: shows a subvolume in the volume page: its checks (15259 from 80, 15260 from 44), its configurations in the
    /// three combos (15236 from 32, 15242 from 36, 15337 from 40) and the enabled states the handlers keep.
    /// </summary>
    internal static void fzn(CTransversalesDlg* b, _VOL* vol, _SUBVOL* sub)
    {
        // In the subvolume, offsets 32, 36 and 40 hold configuration ids, 44 and 80 hold check
        // flags, and 81 holds a mode byte whose values 0 and 2 are tested below.
        byte* s = (byte*)sub;
        *((byte*)b + 35954) = 1;
        // BM_SETCHECK (241) sets each check from its flag byte while the guard at 35954 is up.
        SendMessageW(*(int*)((byte*)Mfc.GetDlgItem((CWnd*)b, 15259) + 32), 241, s[80], 0);
        SendMessageW(*(int*)((byte*)Mfc.GetDlgItem((CWnd*)b, 15260) + 32), 241, s[44], 0);
        // CB_SETCURSEL (0x014E) selects the position ConfigIndex finds for each stored id.
        SendMessageW(*(int*)((byte*)Mfc.GetDlgItem((CWnd*)b, 15236) + 32), 0x014E, (uint)ConfigIndex(b, *(int*)(s + 32)), 0);
        SendMessageW(*(int*)((byte*)Mfc.GetDlgItem((CWnd*)b, 15242) + 32), 0x014E, (uint)ConfigIndex(b, *(int*)(s + 36)), 0);
        SendMessageW(*(int*)((byte*)Mfc.GetDlgItem((CWnd*)b, 15337) + 32), 0x014E, (uint)ConfigIndex(b, *(int*)(s + 40)), 0);
        *((byte*)b + 35954) = 0;
        // The guard is already down here. A set flag at 80 disables 15239, 15242 and 15260, while
        // 15235 and 15337 also need the flag at 44. 15338 is enabled only for mode 0, and 15261
        // and 15263 only for mode 2. For example, 80 = 0, 44 = 1 and 81 = 2 enable everything
        // except 15338.
        Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)b, 15239), s[80] == 0 ? 1 : 0);
        Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)b, 15242), s[80] == 0 ? 1 : 0);
        Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)b, 15260), s[80] == 0 ? 1 : 0);
        Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)b, 15235), s[80] == 0 && s[44] != 0 ? 1 : 0);
        Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)b, 15337), s[80] == 0 && s[44] != 0 ? 1 : 0);
        Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)b, 15338), s[81] == 0 ? 1 : 0);
        Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)b, 15261), s[81] == 2 ? 1 : 0);
        Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)b, 15263), s[81] == 2 ? 1 : 0);
    }

    /// <summary>
    /// fzo: a volume of the volume tree is chosen: its subvolumes are listed (15336, one numbered line each) and the
    /// first is shown. Always allows the selection.
    /// </summary>
    internal static bool fzo(CTransversalesDlg* b, _TREEITEM* item)
    {
        // The volume is the one whose tree item, at 516, equals item, found by following the next
        // pointers at 520. No match leaves vol null.
        byte* vol = (byte*)*(int*)((byte*)b + 33328);
        while (vol != null && *(int*)(vol + 516) != (int)item)
        {
            vol = (byte*)*(int*)(vol + 520);
        }
        int list = *(int*)((byte*)Mfc.GetDlgItem((CWnd*)b, 15336) + 32);
        *((byte*)b + 35954) = 1;
        // LB_RESETCONTENT clears the list, then one LB_ADDSTRING per subvolume adds the labels 1,
        // 2, 3 and so on. The subvolumes are walked from the head at 512 with the next pointer at
        // 112.
        SendMessageW(list, 0x0184, 0, 0);
        int n = 0;
        for (byte* sub = vol == null ? null : (byte*)*(int*)(vol + 512); sub != null; sub = (byte*)*(int*)(sub + 112))
        {
            SendMessageW(list, 0x0180, 0, (int)Mfc.CopyToHeap((++n).ToString()));
        }
        // LB_SETCURSEL with 0 selects the first line.
        if (n > 0)
        {
            SendMessageW(list, 0x0186, 0, 0);
        }
        *((byte*)b + 35954) = 0;
        // With no volume or no subvolumes, n stays 0, so fzn is skipped and a null vol is never
        // read at 512.
        if (n > 0)
        {
            fzn(b, (_VOL*)vol, (_SUBVOL*)*(int*)(vol + 512));
        }
        return true;
    }

    /// <summary>
    /// fwp: an item of the station tree is chosen. The second root (33268) shows the station sets (list 15338, grid
    /// 15346); the station root, a station or a section under it shows the section pages (tab 15161: points 15345,
    /// P.K. 15344): the station's row is made current in the station grid, and the point grid shows its section of
    /// the configuration current in the configuration grid (its first section when none). Always allows the selection.
    /// </summary>
    internal static bool fwp(CTransversalesDlg* b, _TREEITEM* item)
    {
        // The station tree's window handle is at 1688.
        int tree = *(int*)((byte*)b + 1688);
        // TVM_GETNEXTITEM (4362) with TVGN_PARENT (3) gives the parent item, or 0 for a root.
        _TREEITEM* parent = item == null ? null : (_TREEITEM*)SendMessageW(tree, 4362, 3, (int)item);
        // Set-list mode needs a root item equal to the one stored at 33268.
        bool conjuntos = item != null && parent == null && (int)item == *(int*)((byte*)b + 33268);
        // TCM_GETCURSEL (0x130B) on the tab at 1312 gives the page. In set-list mode it is -1,
        // which hides both the point page 15345 and the P.K. page 15344.
        int pagina = conjuntos ? -1 : SendMessageW(*(int*)((byte*)b + 1312), 0x130B, 0, 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15338), conjuntos ? 1 : 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15346), conjuntos ? 1 : 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15161), conjuntos ? 0 : 1);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15345), pagina == 0 ? 1 : 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15344), pagina == 1 ? 1 : 0);
        int papa = -1, fila = -1;
        // papa and fila start at -1, so when GetTreeSelectionIndices leaves them unfilled no row
        // moves and no station is picked.
        GetTreeSelectionIndices(b, 1, parent, item, &papa, &fila);
        TablePKsTransv table = GetControl((js*)((byte*)b + 2524));
        if (papa == 0 && fila >= 0 && fila < table.dataGridView1.RowCount)
        {
            table.dataGridView1.CurrentCell = table.dataGridView1.Rows[fila].Cells[0];
        }
        // A station is taken only when papa is 0, following fila next pointers at 280 from the
        // head at 33320. A fila past the end gives null.
        byte* pk = papa == 0 ? (byte*)*(int*)((byte*)b + 33320) : null;
        for (int i = 0; pk != null && i < fila; i++) pk = (byte*)*(int*)(pk + 280);
        TableConfig configs = GetControl((ju*)((byte*)b + 2692));
        byte* config = (byte*)*(int*)((byte*)b + 33324);
        // The configuration is the one at the configuration grid's current row, following the next
        // pointers at 1056. With no current cell, the first one is used.
        for (int i = 0; config != null && configs.dataGridView1.CurrentCell != null && i < configs.dataGridView1.CurrentCell.RowIndex; i++) config = (byte*)*(int*)(config + 1056);
        // Sections hang from the station at 272, linked through the next pointer at 12. The one
        // whose id at 0 matches the configuration's id is used, otherwise the first stays.
        // Sections with ids 3 and 7 against configuration 7 give the second.
        byte* seccion = pk == null ? null : (byte*)*(int*)(pk + 272);
        for (byte* s = seccion; s != null && config != null; s = (byte*)*(int*)(s + 12))
            if (*(int*)s == *(int*)config) { seccion = s; break; }
        TableTransversales puntos = GetControl((jo*)((byte*)b + 2188));
        // With no station, the point grid is given a null section before it refills.
        puntos.Seccion = (_TRANS*)seccion;
        puntos.RellenarTabla();
        return true;
    }

    /// <summary>fwz: the wheel moves the station tree's selection to the next (arriba 0) or previous (arriba 1) station.</summary>
    internal static void fwz(CTransversalesDlg* b, uint arriba, uint x, int y)
    {
        int tree = *(int*)((byte*)b + 1688);
        // TVM_GETNEXTITEM with TVGN_CARET (9) gives the selected item.
        int selected = SendMessageW(tree, 4362, 9, 0);
        byte* prev = null;
        for (byte* pk = (byte*)*(int*)((byte*)b + 33320); pk != null; prev = pk, pk = (byte*)*(int*)(pk + 280))
        {
            // Each station keeps its tree item at 276.
            if (*(int*)(pk + 276) == selected)
            {
                // Moving up from the first station or down from the last gives a null target, and
                // the selection stays where it is.
                byte* to = arriba != 0 ? prev : (byte*)*(int*)(pk + 280);
                if (to != null)
                {
                    // TVM_SELECTITEM (4363) with TVGN_CARET makes the target the selected item.
                    SendMessageW(tree, 4363, 9, *(int*)(to + 276));
                }
                return;
            }
        }
    }

    /// <summary>fyn..fyq: an option item (the plan, profile, limits or codes page) is chosen: its controls are shown.</summary>
    internal static void fyn(CTransversalesDlg* b) => fvr(b);
    /// <summary>
    /// All these option and command handlers do the same refresh through fvr.
    /// </summary>
    internal static void fyo(CTransversalesDlg* b) => fvr(b);
    internal static void fyp(CTransversalesDlg* b) => fvr(b);
    internal static void fyq(CTransversalesDlg* b) => fvr(b);
    /// <summary>fzc: the forwarded command refreshes the page shown.</summary>
    internal static void fzc(CTransversalesDlg* b) => fvr(b);
    /// <summary>gaj: the volume root was clicked: the volume page's controls follow the selection.</summary>
    internal static void gaj(CTransversalesDlg* b) => fvr(b);
    /// <summary>gam: a volume was clicked: its subvolumes are listed and the volume page's controls shown.</summary>
    internal static void gam(CTransversalesDlg* b)
    {
        // The volume tree's window handle is at 1568. Its selected item, from TVM_GETNEXTITEM with
        // TVGN_CARET, goes to fzo before fvr refreshes the page.
        fzo(b, (_TREEITEM*)SendMessageW(*(int*)((byte*)b + 1568), 4362, 9, 0));
        fvr(b);
    }
}
