// This part's names for the stand-in functions of stubs.dll (C runtime, Win32, MFC, CAD API), each forwarding there.
using System;
using System.Windows.Forms;
using Microsoft.VisualC.MFC;
using CrtImplementationDetails;

namespace CrtImplementationDetails
{
    /// <summary>The type whose module is this part's module (GetThisModuleHandle).</summary>
    internal class ThisModule { }
}

internal unsafe partial class Module1
{
    // ---- C runtime ----
    internal static void* malloc(uint size) => Crt.malloc(size);
    internal static void free(void* p) => Crt.free(p);
    internal static void delete(void* p) => Crt.delete(p);
    internal static int atoi(sbyte* s) => Crt.atoi(s);
    internal static int _open(sbyte* filename, int oflag, int pmode) => Crt._open(filename, oflag, pmode);
    internal static int _read(int fd, void* buffer, uint count) => Crt._read(fd, buffer, count);
    internal static int _write(int fd, void* buffer, uint count) => Crt._write(fd, buffer, count);
    internal static int _close(int fd) => Crt._close(fd);
    internal static int fgetc(_iobuf* stream) => Crt.fgetc(stream);
    internal static int feof(_iobuf* stream) => Crt.feof(stream);
    internal static int ferror(_iobuf* stream) => Crt.ferror(stream);

    // ---- Win32 ----
    internal static int SendMessageW(HWND__* hWnd, uint Msg, uint wParam, int lParam) => Win32.SendMessageW(hWnd, Msg, wParam, lParam);
    internal static int SendMessageW(HWND__* hWnd, uint Msg, uint wParam, char* lParam) => Win32.SendMessageW(hWnd, Msg, wParam, lParam);
    internal static int SendMessageW(int hWnd, uint Msg, uint wParam, int lParam) => Win32.SendMessageW(hWnd, Msg, wParam, lParam);
    internal static int EnableWindow(HWND__* hWnd, int bEnable) => Win32.EnableWindow(hWnd, bEnable);

    // ---- MFC ----
    /// <summary>CTreeCtrl::SetItem</summary>
    internal static int SetItem(CTreeCtrl* tree, _TREEITEM* hItem, uint nMask, char* lpszItem, int nImage, int nSelectedImage, uint nState, uint nStateMask, int lParam)
        => Mfc.CTreeCtrl_SetItem(tree, hItem, nMask, lpszItem, nImage, nSelectedImage, nState, nStateMask, lParam);
    /// <summary>CWinFormsControl&lt;TableGestor&gt;::CreateManagedControl</summary>
    internal static int CreateManagedControl(ft* ctl, uint dwStyle, int nID, CWnd* parent) => Mfc.CreateManagedControl((CWnd*)ctl, typeof(areas.TableGestor), dwStyle, nID, parent);
    /// <summary>CWinFormsControl&lt;TablePuntos&gt;::CreateManagedControl</summary>
    internal static int CreateManagedControl(fu* ctl, uint dwStyle, int nID, CWnd* parent) => Mfc.CreateManagedControl((CWnd*)ctl, typeof(areas.TablePuntos), dwStyle, nID, parent);
    /// <summary>CWinFormsControl&lt;TableDividir&gt;::CreateManagedControl</summary>
    internal static int CreateManagedControl(hm* ctl, uint dwStyle, int nID, CWnd* parent) => Mfc.CreateManagedControl((CWnd*)ctl, typeof(areas.TableDividir), dwStyle, nID, parent);
    internal static void DDX_Control(CDataExchange* pDX, int nIDC, CWnd* rControl) => Mfc.DDX_Control(pDX, nIDC, rControl);
    internal static void DDX_Text(CDataExchange* pDX, int nIDC, int* value) => Mfc.DDX_Text(pDX, nIDC, value);
    internal static void DDV_MinMaxInt(CDataExchange* pDX, int value, int minVal, int maxVal) => Mfc.DDV_MinMaxInt(pDX, value, minVal, maxVal);
    internal static void AfxThrowMemoryException() => Mfc.AfxThrowMemoryException();
    internal static void AfxThrowOleException(int sc) => Mfc.AfxThrowOleException(sc);
    internal static void AfxThrowNotSupportedException() => Mfc.AfxThrowNotSupportedException();
    internal static void AfxThrowInvalidArgException() => Mfc.AfxThrowInvalidArgException();

    // ---- CAD API ----
    /// <summary>AcDbObject::assertWriteEnabled(autoUndo, recordModified)</summary>
    internal static void assertWriteEnabled(AcDbObject* o, int autoUndo, int recordModified) => AcDbObject.assertWriteEnabled(o, autoUndo != 0, recordModified != 0);

    // ---- C++/CLI start-up support (module state and the generated names of msvcm's functions) ----
    internal static uint __native_dllmain_reason = uint.MaxValue, __native_vcclrit_reason = uint.MaxValue;
    internal static __enative_startup_state __native_startup_state;
    /// <summary>CurrentDomainInitialized / CurrentDomainUninitialized</summary>
    internal static int jc, ir;
    /// <summary>IsDefaultDomain</summary>
    internal static bool ix;
    /// <summary>InitializedVtables, InitializedNative, InitializedPerProcess, InitializedPerAppDomain</summary>
    internal static Progress.State jf, ja, ji, iv;
    /// <summary>DefaultDomainInitializedPerProcess / DefaultDomainNativeInitializedFromCctor / InitializedNativeFromCCTOR</summary>
    internal static bool jk, jm, jq;
    /// <summary>Initialize's reference count</summary>
    internal static int jn;
    /// <summary>The lock: its GCHandle (as a pointer-sized handle value) and reference count</summary>
    internal static void* jx;
    internal static int jy;
    /// <summary>The process exit list: size, begin, end</summary>
    internal static uint ju;
    // void*: Mono aborts on any signature holding a pointer to a function pointer (delegate*<void>*).
    internal static void* jv, jw;
    internal static void* __onexitbegin_app_domain, __onexitend_app_domain;
    internal static uint __exit_list_size_app_domain;

    /// <summary>HasPerProcess: the module has per-process native initialisers (none here).</summary>
    internal static bool HasPerProcess() => false;
    /// <summary>HasNative: the module has native initialisers (none here).</summary>
    internal static bool HasNative() => false;
    /// <summary>The default domain's initialisation: registers the default-domain uninitialiser.</summary>
    internal static void bgl()
    {
        if (HasPerProcess()) jk = true;
        if (HasNative()) jm = true;
    }
    /// <summary>LanguageSupport::_Initialize: each stage in order, then the unload registration.</summary>
    internal static void _Initialize(LanguageSupport* e)
    {
        ix = AppDomain.CurrentDomain.IsDefaultAppDomain();
        if (ix && NeedsInitialization()) InitializeDefaultAppDomain(e);
        jf = Progress.State.Started; jf = Progress.State.Finished;
        ja = Progress.State.Started;
        if (__native_startup_state == __enative_startup_state.__uninitialized) __native_startup_state = __enative_startup_state.__initialized;
        ja = Progress.State.Finished;
        ji = Progress.State.Started; ji = Progress.State.Finished;
        iv = Progress.State.Started; _initatexit_app_domain(); iv = Progress.State.Finished;
        jc = 1;
        InitializeUninitializer(e);
    }
    /// <summary>The last reference is gone: the default domain is uninitialised.</summary>
    internal static void bhc()
    {
        if (ix) UninitializeDefaultDomain(null);
        else CppCli.DoCallBackInDefaultDomain(&UninitializeDefaultDomain, null);
    }
    internal static void bho(object lockObject) => jx = (void*)CppCli.NewLockHandle(lockObject);
    internal static object bhp() => CppCli.LockObject((int)jx);
    internal static void bhq() { CppCli.FreeLockHandle((int)jx); jx = null; }
    internal static void* _encode_pointer(void* p) => CppCli.EncodePointer(p);
    internal static void _app_exit_callback()
    {
        CppCli.RunExitList(__onexitbegin_app_domain, __onexitend_app_domain);
        __onexitbegin_app_domain = __onexitend_app_domain = null;
    }
    internal static void _exit_callback()
    {
        CppCli.RunExitList(jv, jw);
        jv = jw = null;
    }
    internal static void _cexit() => _exit_callback();
}
