/*
 * Holds the module's load and unload bookkeeping and the dialog handlers for the parcel manager.
 * Initialize raises the shared jn count inside a constrained region and then runs _Initialize. On
 * failure it calls Cleanup, which lowers the count and runs the app-domain exit callback;
 * DomainUnload does the same work on unload. A LanguageSupport block holds a GCHandle to a message
 * string that each stage overwrites, so the load exception names the stage that failed. The parcel
 * handlers read the tree and grid selection, switch on nodoGestorActivo, and compute azimuths in
 * gons and the shorter perimeter path between two vertices.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualC.MFC;
using CrtImplementationDetails;
internal partial class Module1{

internal static bool IsSafeForManagedCode()
{
    // Returns false only when __native_dllmain_reason is 0 or 1 while __native_vcclrit_reason is
    // still uint.MaxValue; every other combination counts as safe.
    return __native_dllmain_reason == uint.MaxValue || __native_vcclrit_reason != uint.MaxValue || (__native_dllmain_reason != 1 && __native_dllmain_reason != 0);
}
/// <summary>
/// Ignores the cookie and always returns 0; the KeepAlive call has no effect on any state.
/// </summary>
internal static unsafe int DoNothing(void* cookie)
{
    GC.KeepAlive(int.MaxValue);
return 0;
}
internal static bool NeedsInitialization()
{
    // True when the per-process part exists but jk is unset, or when the native part exists with
    // jm unset and native startup still uninitialized.
    return (HasPerProcess() && !jk || HasNative() && !jm && __native_startup_state == __enative_startup_state.__uninitialized ? 1 : 0) != 0;
}
/// <summary>
/// These Reset methods each return one flag or Progress field to its starting value, so a later
/// load can go through its stages again.
/// </summary>
internal static void ResetInitialized()
{
    jc = 0;
}
internal static void ResetUninitialized()
{
    ir = 0;
}
internal static void ResetIsDefaultDomain()
{
    ix = false;
}
internal static void ResetVtablesState()
{
    jf = Progress.State.NotStarted;
}
internal static void ResetNativeState()
{
    ja = Progress.State.NotStarted;
}
internal static void ResetPerProcessState()
{
    ji = Progress.State.NotStarted;
}
internal static void ResetPerAppDomainState()
{
    iv = Progress.State.NotStarted;
}
internal static unsafe void InitializeDefaultAppDomain(LanguageSupport* e)
{
    // The message is stored before bgl runs, so an exception from bgl is reported with this text.
    SetHandleTarget((GCRootString*)e,"The C++ module failed to load while attempting to initialize the default appdomain.\n");
    bgl();
}
[DebuggerStepThrough()]internal static unsafe void InitializeUninitializer(LanguageSupport* e)
{
    SetHandleTarget((GCRootString*)e,"The C++ module failed to load during registration for the unload events.\n");
    // Registers DomainUnload, so the unload path below runs when the domain goes away.
    CppCli.RegisterModuleUninitializer((EventHandler) DomainUnload);
}
internal static void UninitializeAppDomain()
{
    _app_exit_callback();
}
/// <summary>
/// The cookie is unused. The C runtime is only torn down when jq is set, and jq is cleared
/// afterwards, so a second call skips _cexit.
/// </summary>
internal static unsafe int UninitializeDefaultDomain(void* cookie)
{
    _exit_callback();
    jk = false;
    if(jq)
    {
        _cexit();
        __native_startup_state = __enative_startup_state.__uninitialized;
        jq = false;
    }
    jm = false;
return 0;
}
/// <summary>
/// The exchange on ir lets only the first unload after ResetUninitialized do the work, and only
/// once jc is nonzero. Whichever unload lowers jn to zero also calls bhc.
/// </summary>
[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success), PrePrepareMethod()]internal static void DomainUnload(object source, EventArgs arguments)
{
    if(jc!=0 && Interlocked.Exchange(ref ir, 1) == 0)
    {
        bool last =((Interlocked.Decrement(ref jn) == 0) ? 1 : 0) != 0;
        _app_exit_callback();
        if(last)
            bhc();
    }
}
[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success), DebuggerStepThrough()]internal static unsafe void Cleanup(LanguageSupport* e, Exception innerException)
{
    try
    {
        // Undoes the increment from Initialize; bhc runs only if this was the last unit of work.
        bool last =Interlocked.Decrement(ref jn) == 0;
        UninitializeAppDomain();
        if(last)
            bhc();
    }catch(Exception ex)
    {
        // An error during cleanup is wrapped together with the original load error, so neither is
        // lost.
        CppCli.ThrowNestedModuleLoadException(innerException,ex);
    }catch
    {
        CppCli.ThrowNestedModuleLoadException(innerException,null);
    }
}
/// <summary>
/// Raises the work count, runs _Initialize, and on any exception undoes the count through Cleanup
/// before throwing a module load exception that carries the current stage message.
/// </summary>
[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success), DebuggerStepThrough()]internal static unsafe void Initialize(LanguageSupport* e)
{
    bool addedWork =false;
    RuntimeHelpers.PrepareConstrainedRegions();
    try
    {
        SetHandleTarget((GCRootString*)e,"The C++ module failed to load.\n");
        // The increment and the addedWork flag sit in an empty try's finally block so that an
        // asynchronous abort cannot separate them. Cleanup then decrements only if the increment
        // really happened.
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
        }finally
        {
            Interlocked.Increment(ref jn);
            addedWork =true;
        }
        _Initialize(e);
    }catch(Exception ex)
    {
        if(addedWork)
            Cleanup(e,ex);
        CppCli.ThrowModuleLoadException(GetHandleTarget((GCRootString*)e),ex);
    }catch
    {
        if(addedWork)
            Cleanup(e,null);
        CppCli.ThrowModuleLoadException(GetHandleTarget((GCRootString*)e),null);
    }
}
/// <summary>
/// Gives the block a fresh GCHandle. It must be paired with DestroyLanguageSupport, which frees the
/// handle.
/// </summary>
internal static unsafe LanguageSupport* ConstructLanguageSupport(LanguageSupport* e)
{
    AllocateHandle((GCRootString*)e);
    return e;
}
internal static unsafe void DestroyLanguageSupport(LanguageSupport* e)
{
    FreeHandle((GCRootString*)e);
}
[DebuggerStepThrough()]internal static unsafe GCRootString* AllocateHandle(GCRootString* __fail_gchandle_external_struct)
{
    // The handle starts with a null target and is kept as an int in the block's first four bytes.
    // The three methods below read it back from those same bytes.
    IntPtr temporariesGCHandle =(IntPtr)GCHandle.Alloc(null);
    *((int*)__fail_gchandle_external_struct) =(int)temporariesGCHandle;
    return __fail_gchandle_external_struct;
}
/// <summary>
/// Frees the handle and zeroes the slot; using the block after this requires a new AllocateHandle.
/// </summary>
[DebuggerStepThrough()]internal static unsafe void FreeHandle(GCRootString* __fail_gchandle_external_struct)
{
    IntPtr temporariesGCHandle =new IntPtr(*((int*)__fail_gchandle_external_struct));
    GCHandle handle =(GCHandle)temporariesGCHandle;
    (handle).Free();
    *((int*)__fail_gchandle_external_struct) =(int)0;
}
/// <summary>
/// Replaces the handle's target with the stage message; the block's pointer is returned so calls
/// can be chained.
/// </summary>
[DebuggerStepThrough()]internal static unsafe GCRootString* SetHandleTarget(GCRootString* __fail_gchandle_external_struct, string str)
{
    IntPtr temporariesGCHandle =new IntPtr(*((int*)__fail_gchandle_external_struct));
    GCHandle handle =(GCHandle)temporariesGCHandle;
    (handle).Target = str;
    return __fail_gchandle_external_struct;
}
internal static unsafe string GetHandleTarget(GCRootString* __fail_gchandle_external_struct)
{
    IntPtr temporariesGCHandle =new IntPtr(*((int*)__fail_gchandle_external_struct));
    GCHandle handle =(GCHandle)temporariesGCHandle;
    return (string) handle.Target;
}
[DebuggerStepThrough()]internal static unsafe ValueType GetLockHandle()
{
    // Null when jx is null; otherwise the handle is rebuilt from jx and returned boxed.
    return (jx == null? null : (ValueType)GCHandle.FromIntPtr(new IntPtr(jx)));
}
[DebuggerStepThrough()]internal static bool IsLockInitialized()
{
    // The lock counts as initialized whenever bhp returns an object.
    return !(bhp() == null);
}
/// <summary>
/// On first use a new object is created, jx is cleared, the object is passed to bho, and jy is
/// reset. Each call then adds one reference.
/// </summary>
[DebuggerStepThrough()]internal static unsafe void AddLockRef()
{
    if(false == IsLockInitialized())
    {
        object lockObject =new object();
        jx = null;
        bho(lockObject);
        jy = 0;
    }
    // Example: two AddLockRef calls leave jy at 2, and two RemoveLockRef calls bring it back to 0,
    // which triggers bhq.
    jy = jy + 1;
}
/// <summary>
/// Returns false and takes no lock when none exists, so callers should call ExitLock only after
/// EnterLock returned true.
/// </summary>
[DebuggerStepThrough()]internal static bool EnterLock()
{
    bool entered =false;
    if(IsLockInitialized())
    {
        Monitor.Enter(bhp());
        entered =true;
    }
    return entered;
}
[DebuggerStepThrough()]internal static bool ExitLock()
{
    bool exited =false;
    if(IsLockInitialized())
    {
        Monitor.Exit(bhp());
        exited =true;
    }
    return exited;
}
[DebuggerStepThrough()]internal static bool AddLockRefAndCheck()
{
    AddLockRef();
    return IsLockInitialized();
}
[DebuggerStepThrough()]internal static void RemoveLockRef()
{
    jy = jy - 1;
    if(jy == 0)
        bhq();
}
/// <summary>
/// Returns 0 when the lock is unavailable. Otherwise it allocates 128 bytes for 32 entries and sets
/// begin and end to the same encoded pointer, which marks the list as empty.
/// </summary>
[DebuggerStepThrough()]internal static unsafe int _initatexit_m()
{
    int result =0;
    if(AddLockRefAndCheck())
    {
        IntPtr mem =Marshal.AllocHGlobal(128);
        jv = (delegate*<void>*)_encode_pointer(mem.ToPointer());
        jw = jv;
        ju = 32u;
        result = 1;
    }
    return result;
}
[DebuggerStepThrough()]internal static unsafe int _initatexit_app_domain()
{
    if(AddLockRefAndCheck())
    {
        IntPtr mem =Marshal.AllocHGlobal(128);
        __onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(mem.ToPointer());
        __onexitend_app_domain = __onexitbegin_app_domain;
        __exit_list_size_app_domain = 32u;
    }
    // Unlike _initatexit_m, this returns 1 even when the lock could not be set up and nothing was
    // allocated.
    return 1;
}
[DebuggerStepThrough()]internal static ModuleHandle GetThisModuleHandle() {
return (typeof(ThisModule)).Module.ModuleHandle;
 }
/// <summary>
/// The pointer's value is treated as a metadata token, resolved in this module, and turned into a
/// callable function pointer.
/// </summary>
[DebuggerStepThrough()]internal static unsafe delegate*<void*> ResolveMethod(delegate*<void*> methodToken)
{
    return (delegate*<void*>)GetThisModuleHandle().ResolveMethodHandle((int)(void*)methodToken).GetFunctionPointer().ToPointer();
}
internal static unsafe int SendMessage(HWND__* hWnd, uint Msg, uint wParam, int lParam)
{	return SendMessageW(hWnd, Msg, wParam, lParam); }
/// <summary>
/// The one HRESULT checked here becomes a memory exception; any other value becomes an OLE
/// exception carrying hr.
/// </summary>
internal static void ThrowHResult(int hr)
{
    if(hr == -2147024882)
        AfxThrowMemoryException();
    AfxThrowOleException(hr);
}
internal static unsafe void DeletePointer(void* p)
{
    delete(p);
}
internal static unsafe int SendWindowMessage(CWnd* __this, uint message, uint wParam, int lParam)
{	return SendMessageW(__this->m_hWnd, message, wParam, lParam); }
internal static unsafe AcDbObjectId* InitializeObjectId(AcDbObjectId* v)
{
    v->m_Id =0;
    return v;
}
internal static unsafe AcDbObjectId* CopyObjectId(AcDbObjectId* pThis, AcDbObjectId* id)
{
    pThis->m_Id =id->m_Id;
    return pThis;
}
internal static unsafe sbyte* strstr(sbyte* _Str, sbyte* _SubStr)
{	return Crt.strstr(_Str, _SubStr); }
internal static unsafe void SerializeObject(CObject* __this, CArchive* ar)
{

}
internal static unsafe void AssertValidObject(CObject* __this)
{

}
internal static unsafe void DumpObject(CObject* __this, CDumpContext* dc)
{

}
internal static unsafe int ShowMessageBox(CWnd* __this, char* lpszText, char* lpszCaption, uint nType)
{	return Mfc.MessageBox(__this, lpszText, lpszCaption, nType); }
internal static unsafe void DoDataExchangeWindow(CWnd* __this, CDataExchange* pDX)
{

}
internal static unsafe void DisableWindow(CWnd* __this)
{	EnableWindow(__this->m_hWnd, 0); }
internal static unsafe void EnableWindowHandle(CWnd* __this)
{	EnableWindow(__this->m_hWnd, 1); }
/// <summary>
/// The template id is cast to ushort and passed as a pointer, so ids above 65535 lose their high
/// bits.
/// </summary>
internal static unsafe int bit(CDialog* __this, uint nIDTemplate, CWnd* pParentWnd)
{	return Mfc.Create(__this, (char*)((ushort)(nIDTemplate)), pParentWnd); }
/// <summary>
/// Integer exponents take the repeated-squaring path in IntegerPower instead of a general power
/// routine.
/// </summary>
internal static double pow(double _X, int _Y)
{	return IntegerPower(_X, _Y); }
internal static unsafe int SetTreeItemText(CTreeCtrl* __this, _TREEITEM* hItem, char* lpszItem)
{	return SetItem(__this, hItem, 1u, lpszItem, 0, 0, 0u, 0u, 0); }
/// <summary>
/// Gets the WinForms control stored behind the site's helper handle, and throws an invalid-argument
/// exception when the control is null.
/// </summary>
internal static unsafe Control GetControl(CWinFormsControlSite* __this)
{
    GCHandle helperHandle =(GCHandle)new IntPtr(__this->m_pDataEventsHelper);
    Control m_pControl =((CWinFormsEventsHelper)helperHandle.Target).m_pControl;
    if(helperHandle.Target == null || m_pControl == null)
        AfxThrowInvalidArgException();
    return m_pControl;
}
/// <summary>
/// Frees the temporary control handle and zeroes the field, so it must not be freed again.
/// </summary>
internal static unsafe void FreeTempControlHandle(CControlCreationInfoEx* __this)
{
    IntPtr temporariesGCHandle =(IntPtr)__this->m_tempControlGCHandle;
    GCHandle handle =(GCHandle)temporariesGCHandle;
    (handle).Free();
    __this->m_tempControlGCHandle =(int)0;
}
internal static unsafe void DestroyTableGestor(ft* p)
{
    Mfc.CWnd_Destruct((CWnd*)p);
}
internal static unsafe void DestroyTablePuntos(fu* p)
{
    Mfc.CWnd_Destruct((CWnd*)p);
}
/// <summary>
/// Binds the tree to id 10001 and the two hosted tables to ids 15011 and 15012.
/// </summary>
internal static unsafe void DoDataExchangeGestor(CGestorParcelas* __this, CDataExchange* pDX)
{
    DDX_Control(pDX, 10001, (CWnd*)&__this->m_arbol);
    DdxTableGestor(pDX, 15011, &__this->tableGestorParcelas);
    DdxTablePuntos(pDX, 15012, &__this->tablePuntosMapaGestorParcelas);
}
internal static unsafe AFX_MSGMAP* GetGestorMessageMap(CGestorParcelas* __this)
{
    return bjh();
}
/// <summary>
/// Ignores nID and nCode and reports 1 whenever ConservarFocus is nonzero.
/// </summary>
internal static unsafe int IsFocusKept(CGestorParcelas* __this, uint nID, int nCode)
{
    return (ConservarFocus == 0 ? 0 : 1);
}
internal static unsafe void EmptyHandler1(CGestorParcelas* __this)
{
}
internal static unsafe void OnOkConfiguracion(CConfiguracion1Dlg* __this)
{
    Mfc.CDialog_OnOK((CDialog*)__this);
}
internal static unsafe void EmptyHandler2(CGestorParcelas* __this)
{
}
internal static unsafe void OnGestorCommand(CGestorParcelas* __this)
{	bld(__this); }
/// <summary>
/// Runs only while nodoGestorActivo is 0; the ...WhenActive variant handles every other value. With
/// no current cell, row 0 is passed to bkx.
/// </summary>
internal static unsafe void OnRowCommand(CGestorParcelas* __this)
{
    if(__this->nodoGestorActivo == 0)
    {
        int fila =((GetTableGestor(&__this->tableGestorParcelas).dataGridView1.CurrentCell == null)? 0 : GetTableGestor(&__this->tableGestorParcelas).dataGridView1.CurrentCell.RowIndex);
        bkx(__this, fila);
    }
}
internal static unsafe void OnRowSelect(CGestorParcelas* __this)
{
    if(__this->nodoGestorActivo == 0)
    {
        if(GetTableGestor(&__this->tableGestorParcelas).dataGridView1.CurrentCell != null)
        {
            int RowIndex =GetTableGestor(&__this->tableGestorParcelas).dataGridView1.CurrentCell.RowIndex;
            // A row index of -1 is skipped; for any valid row the selection flag is set before bky
            // is called.
            if(RowIndex != -1)
            {
                __this->seleccionadoFilaGrid = 1;
                bky(__this, RowIndex);
            }
        }
    }
}
internal static unsafe void EmptyHandler3(CGestorParcelas* __this)
{
}
internal static unsafe void EmptyHandler4(CGestorParcelas* __this)
{
}
/// <summary>
/// Values other than 1 and 2, including 0, do nothing.
/// </summary>
internal static unsafe void OnContextCommand(CGestorParcelas* __this)
{
    switch(__this->nodoGestorActivo)
    {
        case 1:
            ble(__this);
            break;
        case 2:
            blf(__this);
            break;
    }
}
internal static unsafe void OnRowSelectWhenActive(CGestorParcelas* __this)
{
    if(__this->nodoGestorActivo != 0)
    {
        if(GetTableGestor(&__this->tableGestorParcelas).dataGridView1.CurrentCell != null)
        {
            int RowIndex =GetTableGestor(&__this->tableGestorParcelas).dataGridView1.CurrentCell.RowIndex;
            if(RowIndex != -1)
            {
                __this->seleccionadoFilaGrid = 1;
                bky(__this, RowIndex);
            }
        }
    }
}
internal static unsafe void OnRowCommandWhenActive(CGestorParcelas* __this)
{
    if(__this->nodoGestorActivo != 0)
    {
        int fila =((GetTableGestor(&__this->tableGestorParcelas).dataGridView1.CurrentCell == null)? 0 : GetTableGestor(&__this->tableGestorParcelas).dataGridView1.CurrentCell.RowIndex);
        bkx(__this, fila);
    }
}
internal static unsafe void OnOkSumarParcelas(CSumarParcelasDlg* __this)
{
    Mfc.CDialog_OnOK((CDialog*)__this);
}
/// <summary>
/// Reacts to a tree selection change and decides which node kind is active: 0 for the parcels
/// parent node, 2 for another node with no item above it, and 1 for a parcel.
/// </summary>
internal static unsafe void OnArbolSelChanged(CGestorParcelas* __this, tagNMHDR* pNMHDR, int* pResult)
{
    _TREEITEM* arbol_hParcelaSeleccionada =(_TREEITEM*)SendMessageW(__this->m_arbol.m_hWnd, 4362u, 9u, 0);
    // Leaving a parcel node runs blg before the new node is handled.
    if(__this->ultimoNodoGestorActivo == 1)
    {
        blg(__this);
    }
    if(arbol_hParcelaSeleccionada != null)
    {
        // Resets the selected parcel and both precision fields before working out the node kind.
        __this->nodoGestorActivo = 1;
        __this->pParcelaSeleccionada = null;
        __this->precisionDecimas = 0;
        __this->precisionMilimetros = 0;
        _TREEITEM* itemElementoParcela =(_TREEITEM*)SendMessageW(__this->m_arbol.m_hWnd, 4362u, 3u, (int)arbol_hParcelaSeleccionada);
        if(itemElementoParcela == null)
        {
            // With nothing above the item, it is the parent node (0) only when it matches
            // arbol_ParcelasNodoPadre; otherwise it is node kind 2.
            int value =((arbol_hParcelaSeleccionada != __this->arbol_ParcelasNodoPadre)? 2 : 0);
            __this->nodoGestorActivo = value;
            switch(value)
            {case 0:
                    OnRaizSeleccionada(__this);
                    break;
                case 2:
                    OnNodoSeleccionado(__this);
                    break;}            __this->ultimoNodoGestorActivo = __this->nodoGestorActivo;
        }else
        {
            // An item whose parent is itself at the top level is treated as a parcel and looked up
            // by its tree handle.
            if(SendMessageW(__this->m_arbol.m_hWnd, 4362u, 3u, (int)itemElementoParcela) == 0)
            {
                __this->nodoGestorActivo = 1;
                // Linear search through the parcel list. If no parcel has this tree item, the
                // method returns early, leaving ultimoNodoGestorActivo and *pResult unchanged.
                PARCELA* localPRow =__this->dxfParcelario.primeraParcela;
                while(localPRow != null && localPRow->hItemArbol != (int)arbol_hParcelaSeleccionada)
                    localPRow = localPRow->nextParcela;
                if(localPRow == null)
                    return;
                __this->pParcelaSeleccionada = localPRow;
                bli(__this);
            }
            __this->ultimoNodoGestorActivo = __this->nodoGestorActivo;
            *pResult = 0;
        }
    }
}
internal static unsafe void OnRaizSeleccionada(CGestorParcelas* __this)
{
    bmr(__this, 0);
}
internal static unsafe void OnNodoSeleccionado(CGestorParcelas* __this)
{
    bmr(__this, 0);
}
/// <summary>
/// Disables control 10006 and enables the seven others.
/// </summary>
internal static unsafe void HabilitarControles(CGestorParcelas* __this)
{
    Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)__this, 10006), 0);
    Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)__this, 10008), 1);
    Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)__this, 10012), 1);
    Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)__this, 10015), 1);
    Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)__this, 10010), 1);
    Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)__this, 10017), 1);
    Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)__this, 10020), 1);
    Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)__this, 10023), 1);
}
/// <summary>
/// Returns the azimuth in gons (400 per full turn), measured clockwise from north toward east.
/// Examples: a step of (1,1) gives 50, (1,-1) gives -50+200=150, and (-1,1) gives -50+400=350.
/// </summary>
internal static unsafe double CalcularAcimut(CGestorParcelas* __this, double East1, double North1, double East2, double North2)
{
    {double deltaEast =East2 - East1;
    double deltaNorth =North2 - North1;
    // Due east or west gives 100 or 300 directly, avoiding a division by zero; identical points
    // give 0.
    if(deltaNorth == 0)
    {
        if(deltaEast == 0)
            return 0;
        if(deltaEast > 0)
            return 100;
        return 300;
    }
    // Atan yields -100 to 100 gons; the two corrections below move the result into the right
    // quadrant.
    double angle =Math.Atan((deltaEast)/deltaNorth) * 200 / 3.1415926535897931;
    if(deltaNorth < 0)
    {
        angle =angle + 200;
    }
    if(deltaEast < 0 && deltaNorth > 0)
    {
        angle =angle + 400;
    }
    return angle;}}
/// <summary>
/// Sums edge lengths around the parcel's vertex loop from pEditInicio to pEditFin, once forwards
/// and once backwards, and returns the shorter sum. It returns 0 for null input or when cdy reports
/// fewer than two vertices.
/// </summary>
internal static unsafe double CalcularDistanciaMinima(CGestorParcelas* __this, PARCELA* pParcela, _EDITOR* pEditInicio, _EDITOR* pEditFin)
{
    if(pParcela == null)
        return 0;
    if(pEditInicio == null)
        return 0;
    if(pEditFin == null)
        return 0;
    double SumarDistancias1 =0;
    double SumarDistancias2 =0;
    if(cdy(&__this->dxfParcelario, pParcela->BucleParcela) < 2)
        return 0;
    _VERTICESPARCELA* primera =pParcela->BucleParcela;
    _VERTICESPARCELA* linea;
    bool LineaInicialEncontrada =false;
    // Forward pass. The last vertex links back to the first, so the closing edge is counted too.
    for(linea = primera; linea != null; linea = linea->Siguiente)
    {
        _VERTICESPARCELA* nextLinea =linea->Siguiente == null ? primera : linea->Siguiente;
        _EDITOR* pEditor =linea->pVertice;
        _EDITOR* pNextEditor =nextLinea->pVertice;
        if(pEditor == pEditInicio)
            LineaInicialEncontrada = true;
        if(LineaInicialEncontrada)
            SumarDistancias1 = Math.Sqrt(pow(pNextEditor->y - pEditor->y, 2) + pow(pNextEditor->x - pEditor->x, 2)) + SumarDistancias1;
        // Reaching the end vertex stops the adding. If the start was the first vertex, the path
        // cannot wrap, so the loop ends.
        if(pNextEditor == pEditFin)
        {
            LineaInicialEncontrada = false;
            if(pEditInicio == primera->pVertice)
                break;
        }
    }
    // If the end vertex lies before the start in list order, adding continues from the head until
    // that end vertex is reached.
    if(LineaInicialEncontrada)
    {
        for(linea = primera; linea != null; linea = linea->Siguiente)
        {
            _VERTICESPARCELA* nextLinea =linea->Siguiente == null ? primera : linea->Siguiente;
            _EDITOR* pEditor =linea->pVertice;
            _EDITOR* pNextEditor =nextLinea->pVertice;
            if(LineaInicialEncontrada)
                SumarDistancias1 = Math.Sqrt(pow(pNextEditor->y - pEditor->y, 2) + pow(pNextEditor->x - pEditor->x, 2)) + SumarDistancias1;
            if(pNextEditor == pEditFin)
                LineaInicialEncontrada = false;
        }
    }
    _VERTICESPARCELA* ultima =primera;
    while(ultima != null && ultima->Siguiente != null)
        ultima = ultima->Siguiente;
    LineaInicialEncontrada = false;
    // Backward pass, mirroring the forward one from the tail. Example for a unit square A,B,C,D
    // from B to D: the forward sum is B-C-D = 2, the backward sum is B-A-D = 2, and the result is
    // 2.
    for(linea = ultima; linea != null; linea = linea->Anterior)
    {
        _VERTICESPARCELA* prevLinea =linea->Anterior == null ? ultima : linea->Anterior;
        _EDITOR* pEditor =linea->pVertice;
        _EDITOR* pPrevEditor =prevLinea->pVertice;
        if(pEditor == pEditInicio)
            LineaInicialEncontrada = true;
        if(LineaInicialEncontrada)
            SumarDistancias2 = Math.Sqrt(pow(pPrevEditor->y - pEditor->y, 2) + pow(pPrevEditor->x - pEditor->x, 2)) + SumarDistancias2;
        if(pPrevEditor == pEditFin)
        {
            LineaInicialEncontrada = false;
            if(pEditInicio == ultima->pVertice)
                break;
        }
    }
    if(LineaInicialEncontrada)
    {
        for(linea = ultima; linea != null; linea = linea->Anterior)
        {
            _VERTICESPARCELA* prevLinea =linea->Anterior == null ? ultima : linea->Anterior;
            _EDITOR* pEditor =linea->pVertice;
            _EDITOR* pPrevEditor =prevLinea->pVertice;
            if(LineaInicialEncontrada)
                SumarDistancias2 = Math.Sqrt(pow(pPrevEditor->y - pEditor->y, 2) + pow(pPrevEditor->x - pEditor->x, 2)) + SumarDistancias2;
            if(pPrevEditor == pEditFin)
                LineaInicialEncontrada = false;
        }
    }
    double minimo;
    // When the two sums are equal, the backward sum is returned; the value is the same either way.
    if(SumarDistancias1 < SumarDistancias2)
    {
        minimo =SumarDistancias1;
    }else
    {
        minimo =SumarDistancias2;
    }
    return minimo;
}
internal static unsafe void OnOkAcercaDe(CAcercaDe* __this)
{
    Mfc.CDialog_OnOK((CDialog*)__this);
}
internal static unsafe void OnOkNuevoPunto(CPantallaNuevoPuntoDlg* __this)
{
    Mfc.CDialog_OnOK((CDialog*)__this);
}
internal static unsafe void OnOkNombreCampo(CNombreCampoDlg* __this)
{
    Mfc.CDialog_OnOK((CDialog*)__this);
}
internal static unsafe void OnActivateGestor(CGestorParcelas* __this, uint nState, CWnd* pWndOther, int bMinimized)
{
    // While editando is 0 or more, the current cell moves within its row to column 1 when editando
    // is 0, and to column 0 otherwise. Default then runs the standard activation handling.
    if (((GetTableGestor(&__this->tableGestorParcelas).editando >= 0 ? 1 : 0) != 0) && GetTableGestor(&__this->tableGestorParcelas).dataGridView1.CurrentCell != null)
        GetTableGestor(&__this->tableGestorParcelas).dataGridView1.CurrentCell = GetTableGestor(&__this->tableGestorParcelas).dataGridView1.Rows[(int)GetTableGestor(&__this->tableGestorParcelas).dataGridView1.CurrentCell.RowIndex].Cells[(int)((GetTableGestor(&__this->tableGestorParcelas).editando == 0 ? 1 : 0))];
    Mfc.Default((CWnd*)__this);
}
/// <summary>
/// Exponentiation by squaring. Example 3^5: bits 101 give Z=3, then X becomes 9 and then 81, and
/// finally Z=3*81=243. A negative exponent returns 1/Z.
/// </summary>
internal static double IntegerPower(double _X, int _Y)
{
    uint _N =(_Y >= 0? (uint)_Y : (uint)(-_Y));
    double _Z =1;
    while(true)
    {
        if((_N & 1) != 0)
            _Z = _Z * _X;
        _N =_N >> 1;
        if(_N == 0)
            break;
        _X = _X * _X;
    }
    return _Y < 0 ? 1 / _Z : _Z;
}
/// <summary>
/// Returns null when the wrapper has no control site yet; the cast throws if the hosted control is
/// not a TableGestor.
/// </summary>
internal static unsafe areas.TableGestor GetTableGestor(ft* pTable)
{
    CWinFormsControlSite* site =pTable->m_pWinFormsControlSite;
    Control control =null;
    if(site != null)
        control = GetControl(site);
    return (areas.TableGestor) control;
}
/// <summary>
/// Creates the hosted control only when it has neither a window nor a COM control; if creation
/// fails, a not-supported exception is thrown.
/// </summary>
internal static unsafe void DdxTableGestor(CDataExchange* pDX, int nIDC, ft* control)
{
    if(control->m_hWnd == null && Mfc.GetControlUnknown((CWnd*)control) == null && CreateManagedControl(control, 0u, nIDC, pDX->m_pDlgWnd) == 0)
        AfxThrowNotSupportedException();
}
internal static unsafe void DdxTablePuntos(CDataExchange* pDX, int nIDC, fu* control)
{
    if(control->m_hWnd == null && Mfc.GetControlUnknown((CWnd*)control) == null && CreateManagedControl(control, 0u, nIDC, pDX->m_pDlgWnd) == 0)
        AfxThrowNotSupportedException();
}
/// <summary>
/// Reading Handle forces the hosted control to create its window if it does not have one yet.
/// </summary>
internal static unsafe HWND__* GetTableGestorHwnd(ft* __this)
{
    Control ctl =(GetTableGestor(__this));
    return ((HWND__*)ctl.Handle.ToPointer());
}
}
