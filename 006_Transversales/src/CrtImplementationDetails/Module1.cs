/*
 * Tracks module load and unload across application domains and wraps native window, dialog and
 * data-exchange calls for the program's dialogs and property pages. Initialize raises a shared
 * domain count, keeps a stage message in a GC handle stored in the language-support block, and on
 * failure runs Cleanup and throws with that message. DomainUnload and Cleanup lower the same count
 * and clean up the default domain when it reaches zero. NeedsInitialization and
 * UninitializeDefaultDomain share the default-domain flags and the native startup state. Most
 * other helpers read handles or fields at fixed byte offsets and pass them to window messages or
 * dialog data exchange.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Threading;
using CrtImplementationDetails;

    // Module entry point
    internal unsafe partial class Module1
    {
        /// <summary>
        /// A reason of uint.MaxValue means none is recorded. The method returns true outside
        /// DllMain or when a vcclrit reason is set. Otherwise it returns false only for DllMain
        /// reasons 0 and 1. For example, a DllMain reason of 1 with vcclrit unset gives false, and
        /// a reason of 2 gives true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsSafeForManagedCode()
        {
            bool inDllMain = __native_dllmain_reason != uint.MaxValue;
            if (!inDllMain) {
                return true;
            }
            bool inVcclrit = __native_vcclrit_reason != uint.MaxValue;
            if (inVcclrit) {
                return true;
            }
            return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
        }

        internal static int DoNothing(void* cookie)
        {
            GC.KeepAlive(int.MaxValue);
            return 0;
        }

        /// <summary>
        /// True when per-process setup exists but the default domain has not run it. Also true when
        /// native setup exists, was not started from the static constructor, and native startup is
        /// still uninitialized. UninitializeDefaultDomain clears these flags, so this can report
        /// true again after it runs.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool NeedsInitialization()
        {
            return (HasPerProcess() && !DefaultDomainInitializedPerProcess)
                || (HasNative() && !DefaultDomainNativeInitializedFromCctor && __native_startup_state == __enative_startup_state.__uninitialized);
        }

        /// <summary>
        /// These resetters put the per-domain counters and progress states back to zero or
        /// NotStarted. DomainUnload only acts while CurrentDomainInitialized is non-zero.
        /// </summary>
        internal static void InitializeCurrentDomainInitialized()
        {
            CurrentDomainInitialized = 0;
        }

        internal static void InitializeCurrentDomainUninitialized()
        {
            CurrentDomainUninitialized = 0;
        }

        internal static void InitializeIsDefaultDomain()
        {
            IsDefaultDomain = false;
        }

        internal static void InitializeVtablesState()
        {
            InitializedVtables = Progress.State.NotStarted;
        }

        internal static void InitializeNativeState()
        {
            InitializedNative = Progress.State.NotStarted;
        }

        internal static void InitializePerAppDomainState()
        {
            InitializedPerAppDomain = Progress.State.NotStarted;
        }

        internal static void InitializePerProcessState()
        {
            InitializedPerProcess = Progress.State.NotStarted;
        }

        internal static void InitializeDefaultAppDomain(LanguageSupport* languageSupport)
        {
            // Storing the text before the core step means that, if a failure reaches Initialize's
            // catch while the root still holds it, the load exception carries this
            // default-appdomain message.
            GCRootAssign((GCRootString*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
            InitializeDefaultAppDomainCore();
        }

        [DebuggerStepThrough]
        internal static void InitializeUninitializer(LanguageSupport* languageSupport)
        {
            // Replaces the root's text with the registration message; DomainUnload is the handler
            // registered for the unload events.
            GCRootAssign((GCRootString*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
            RegisterModuleUninitializer(new EventHandler(DomainUnload));
        }

        internal static void UninitializeAppDomain()
        {
            _app_exit_callback();
        }

        /// <summary>
        /// Runs the exit callbacks, then runs _cexit and resets native startup only if native
        /// initialization had completed. Every default-domain flag ends false. The cookie is
        /// ignored and the result is always 0.
        /// </summary>
        internal static int UninitializeDefaultDomain(void* cookie)
        {
            _exit_callback();
            DefaultDomainInitializedPerProcess = false;
            if (DefaultDomainNativeInitialized) {
                _cexit();
                __native_startup_state = __enative_startup_state.__uninitialized;
                DefaultDomainNativeInitialized = false;
            }
            DefaultDomainNativeInitializedFromCctor = false;
            return 0;
        }

        [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
        [PrePrepareMethod]
        internal static void DomainUnload(object source, EventArgs arguments)
        {
            // Interlocked.Exchange lets only the first unload call for an initialized domain
            // proceed; later calls see 1 and skip everything. The count is lowered before the app
            // exit callback runs, and default-domain cleanup follows only when this was the last
            // domain, e.g. a count of 1 going to 0.
            if (CurrentDomainInitialized != 0 && Interlocked.Exchange(ref CurrentDomainUninitialized, 1) == 0) {
                bool lastDomain = Interlocked.Decrement(ref AllDomainsCount) == 0;
                _app_exit_callback();
                if (lastDomain) {
                    CleanupDefaultDomain();
                }
            }
        }

        [DebuggerStepThrough]
        [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
        internal static void Cleanup(LanguageSupport* languageSupport, Exception innerException)
        {
            try {
                // Undoes the increment made by Initialize, runs the per-domain exit callbacks, and
                // cleans the default domain when the count reaches zero, matching the DomainUnload
                // path.
                bool lastDomain = Interlocked.Decrement(ref AllDomainsCount) == 0;
                UninitializeAppDomain();
                if (lastDomain) {
                    CleanupDefaultDomain();
                }
            } catch (Exception exception) {
                ThrowNestedModuleLoadException(innerException, exception);
            } catch {
                ThrowNestedModuleLoadException(innerException, null);
            }
        }

        [DebuggerStepThrough]
        [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
        internal static void Initialize(LanguageSupport* languageSupport)
        {
            // Records whether the count was raised, so a failure before the increment skips
            // Cleanup and leaves AllDomainsCount unchanged.
            bool domainCounted = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try {
                // Sets the general failure text first; later stages may replace it, and the catch
                // blocks report whatever text the root holds at that moment.
                GCRootAssign((GCRootString*)languageSupport, "The C++ module failed to load.\n");
                RuntimeHelpers.PrepareConstrainedRegions();
                // The empty try with the work in its finally keeps the increment and the flag
                // update together. Code in the finally of a prepared constrained region is not cut
                // short by a thread abort, so the count cannot rise without domainCounted
                // recording it.
                try {
                } finally {
                    Interlocked.Increment(ref AllDomainsCount);
                    domainCounted = true;
                }
                InitializeCore(languageSupport);
            } catch (Exception exception) {
                // Cleanup runs before the throw only when the count was raised. The thrown
                // exception pairs the root's current text with the caught exception.
                if (domainCounted) {
                    Cleanup(languageSupport, exception);
                }
                ThrowModuleLoadException(GCRootGetTarget((GCRootString*)languageSupport), exception);
            } catch {
                if (domainCounted) {
                    Cleanup(languageSupport, null);
                }
                ThrowModuleLoadException(GCRootGetTarget((GCRootString*)languageSupport), (Exception)null);
            }
        }

        internal static LanguageSupport* ConstructLanguageSupport(LanguageSupport* languageSupport)
        {
            // Allocates the GC root at the start of the block and returns the same pointer; each
            // constructed block needs exactly one DestroyLanguageSupport.
            GCRootConstruct((GCRootString*)languageSupport);
            return languageSupport;
        }

        internal static void DestroyLanguageSupport(LanguageSupport* languageSupport)
        {
            GCRootDestroy((GCRootString*)languageSupport);
        }

        [DebuggerStepThrough]
        internal static GCRootString* GCRootConstruct(GCRootString* root)
        {
            // The handle starts with a null target, and its value is kept in the first four bytes
            // of the root block. GCRootAssign, GCRootGetTarget and GCRootDestroy read it back from
            // there, so construction must come first.
            IntPtr handle = (IntPtr)GCHandle.Alloc(null);
            *(int*)root = (int)handle;
            return root;
        }

        [DebuggerStepThrough]
        internal static void GCRootDestroy(GCRootString* root)
        {
            GCHandle handle = (GCHandle)(IntPtr)(*(int*)root);
            // After Free the slot is zeroed so it no longer holds the freed handle's value.
            handle.Free();
            *(int*)root = 0;
        }

        [DebuggerStepThrough]
        internal static GCRootString* GCRootAssign(GCRootString* root, string text)
        {
            GCHandle handle = (GCHandle)(IntPtr)(*(int*)root);
            // Only the target changes; the stored handle value stays the same for the root's whole
            // life.
            handle.Target = text;
            return root;
        }

        internal static string GCRootGetTarget(GCRootString* root)
        {
            GCHandle handle = (GCHandle)(IntPtr)(*(int*)root);
            // A null target returns null; a target that is not a string makes the cast throw.
            return (string)handle.Target;
        }

        [DebuggerStepThrough]
        internal static ValueType GetLockHandle()
        {
            // LockHandle holds a raw GCHandle value. A null field yields null, and a set one is
            // returned boxed as a ValueType.
            if (LockHandle != null) {
                return GCHandle.FromIntPtr(new IntPtr(LockHandle));
            }
            return null;
        }

        [DebuggerStepThrough]
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsLockInitialized()
        {
            return GetLockObject() != null;
        }

        [DebuggerStepThrough]
        internal static void AddLockReference()
        {
            // On the first reference the lock object is created and the count is reset to 0, so
            // the increment below leaves it at 1. Each later call only adds one, so three calls
            // give 3.
            if (!IsLockInitialized()) {
                object lockObject = new object();
                LockHandle = null;
                SetLockObject(lockObject);
                LockRefCount = 0;
            }
            LockRefCount = LockRefCount + 1;
        }

        [DebuggerStepThrough]
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool EnterLock()
        {
            // Entering and exiting do nothing and return false while no lock object exists. A
            // caller that got true from EnterLock must call ExitLock to balance the monitor.
            bool entered = false;
            if (IsLockInitialized()) {
                Monitor.Enter(GetLockObject());
                entered = true;
            }
            return entered;
        }

        [DebuggerStepThrough]
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool ExitLock()
        {
            bool exited = false;
            if (IsLockInitialized()) {
                Monitor.Exit(GetLockObject());
                exited = true;
            }
            return exited;
        }

        [DebuggerStepThrough]
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool InitializeLock()
        {
            // Adds a reference even if the lock already exists, so each call needs a matching
            // ReleaseLockReference.
            AddLockReference();
            return IsLockInitialized();
        }

        [DebuggerStepThrough]
        internal static void ReleaseLockReference()
        {
            // The lock object is released only when the count drops to exactly zero; two
            // references need two releases.
            LockRefCount = LockRefCount - 1;
            if (LockRefCount == 0) {
                ReleaseLockObject();
            }
        }

        [DebuggerStepThrough]
        internal static int _initatexit_m()
        {
            int result = 0;
            if (InitializeLock()) {
                // The list starts empty because begin and end hold the same encoded pointer, not
                // the raw address. 128 bytes are allocated and the size is recorded as 32, which
                // is 4 bytes per entry. The method returns 0 without allocating if the lock cannot
                // be set up.
                IntPtr table = Marshal.AllocHGlobal(128);
                __onexitbegin_m = (delegate*<void>*)_encode_pointer(table.ToPointer());
                __onexitend_m = __onexitbegin_m;
                __exit_list_size = 32u;
                result = 1;
            }
            return result;
        }

        [DebuggerStepThrough]
        internal static int _initatexit_app_domain()
        {
            // Unlike _initatexit_m, this returns 1 even when the lock is unavailable, and the
            // app-domain list is then left unset.
            if (InitializeLock()) {
                IntPtr table = Marshal.AllocHGlobal(128);
                __onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(table.ToPointer());
                __onexitend_app_domain = __onexitbegin_app_domain;
                __exit_list_size_app_domain = 32u;
            }
            return 1;
        }

        [DebuggerStepThrough]
        internal static ModuleHandle GetThisModuleHandle()
        {
            // The handle of the module that defines ThisModule is used to resolve tokens in
            // ResolveFunctionPointer.
            return typeof(ThisModule).Module.ModuleHandle;
        }

        [DebuggerStepThrough]
        internal static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
        {
            ModuleHandle module = GetThisModuleHandle();
            // The incoming pointer's value is read as an int metadata token and resolved in this
            // module. The method's native entry point is returned as a function pointer.
            RuntimeMethodHandle method = module.ResolveMethodHandle((int)(void*)methodToken);
            IntPtr pointer = method.GetFunctionPointer();
            return (delegate*<void*>)pointer.ToPointer();
        }

        internal static sbyte* strchr(sbyte* _Str, int _Ch)
        {
            return NativeStrchr(_Str, _Ch);
        }

        internal static sbyte* strstr(sbyte* _Str, sbyte* _SubStr)
        {
            return NativeStrstr(_Str, _SubStr);
        }

        internal static int SendMessage(HWND__* hWnd, uint Msg, uint wParam, int lParam)
        {
            return SendMessageW(hWnd, Msg, wParam, lParam);
        }

        internal static void DeletePointer(void* p)
        {
            delete(p);
        }

        internal static int ShowMessageBox(CWnd* window, char* lpszText, char* lpszCaption, uint nType)
        {
            return CWndMessageBox(window, lpszText, lpszCaption, nType);
        }

        /// <summary>
        /// Exchanges no fields; the other data-exchange methods with empty bodies behave the same
        /// way.
        /// </summary>
        internal static void CWndDoDataExchange(CWnd* window, CDataExchange* pDX)
        {
        }

        internal static int ConstructDialog(CDialog* dialog, uint nIDTemplate, CWnd* pParentWnd)
        {
            // Only the low 16 bits of the template id reach the overload, e.g. 65537 becomes 1.
            return ConstructDialog(dialog, (ushort)nIDTemplate, pParentWnd);
        }

        internal static void ButtonSetCheck(CButton* button, int nCheck)
        {
            // The window handle is read from offset 32 of the control object, and message 241 is
            // sent with nCheck as wParam. The combo box and list box helpers below read the handle
            // from the same offset.
            SendMessageW((HWND__*)*(int*)((byte*)button + 32), 241u, (uint)nCheck, 0);
        }

        /// <summary>
        /// An object id is handled as four bytes. Construction zeroes them and copying duplicates
        /// them; both return the target pointer.
        /// </summary>
        internal static AcDbObjectId* ConstructObjectId(AcDbObjectId* objectId)
        {
            *(int*)objectId = 0;
            return objectId;
        }

        internal static AcDbObjectId* CopyObjectId(AcDbObjectId* objectId, AcDbObjectId* source)
        {
            *(int*)objectId = *(int*)source;
            return objectId;
        }

        internal static void DestroyAbrirVolumenesDlg(CAbrirVolumenesDlg* dialog)
        {
            DestroyDialog((CDialog*)dialog);
        }

        internal static void AbrirVolumenesDlgDoDataExchange(CAbrirVolumenesDlg* dialog, CDataExchange* pDX)
        {
        }

        internal static AFX_MSGMAP* AbrirVolumenesDlgGetMessageMap(CAbrirVolumenesDlg* dialog)
        {
            // Each GetMessageMap returns the fixed map for its class and ignores the instance
            // pointer.
            return AbrirVolumenesDlgGetThisMessageMap();
        }

        internal static CRuntimeClass* AcercaDeCalriViaGetBaseClass()
        {
            return DialogGetThisClass();
        }

        internal static void AcercaDeCalriViaDoDataExchange(CAcercaDeCalriVia* dialog, CDataExchange* pDX)
        {
        }

        internal static AFX_MSGMAP* AcercaDeCalriViaGetMessageMap(CAcercaDeCalriVia* dialog)
        {
            return AcercaDeCalriViaGetThisMessageMap();
        }

        internal static void DestroyAcercaDeTopoWin(CAcercaDeTopoWin* dialog)
        {
            DestroyDialog((CDialog*)dialog);
        }

        internal static void AcercaDeTopoWinDoDataExchange(CAcercaDeTopoWin* dialog, CDataExchange* pDX)
        {
        }

        internal static AFX_MSGMAP* AcercaDeTopoWinGetMessageMap(CAcercaDeTopoWin* dialog)
        {
            return AcercaDeTopoWinGetThisMessageMap();
        }

        internal static int ComboBoxGetCount(CComboBox* comboBox)
        {
            // Returns SendMessageW's result unchanged. The add-string helpers pass the string
            // pointer narrowed to int as lParam.
            return SendMessageW((HWND__*)*(int*)((byte*)comboBox + 32), 327u, 0u, 0);
        }

        internal static int ComboBoxSetCurSel(CComboBox* comboBox, int nSelect)
        {
            return SendMessageW((HWND__*)*(int*)((byte*)comboBox + 32), 334u, (uint)nSelect, 0);
        }

        internal static int ComboBoxAddString(CComboBox* comboBox, char* lpszString)
        {
            return SendMessageW((HWND__*)*(int*)((byte*)comboBox + 32), 323u, 0u, (int)lpszString);
        }

        internal static void ComboBoxResetContent(CComboBox* comboBox)
        {
            SendMessageW((HWND__*)*(int*)((byte*)comboBox + 32), 331u, 0u, 0);
        }

        internal static void DestroyCambiarDatosVerticeDlg(CCambiarDatosVerticeDlg* dialog)
        {
            DestroyDialog((CDialog*)dialog);
        }

        /// <summary>
        /// Each field is exchanged with its control and then range-checked. The int at 116 must lie
        /// in 0..1000 and the ints at 120 and 124 in -1..10000. DDV_MinMaxInt receives the value,
        /// not the pointer, so on save it checks what DDX_Text just read.
        /// </summary>
        internal static void CambiarDatosVerticeDlgDoDataExchange(CCambiarDatosVerticeDlg* dialog, CDataExchange* pDX)
        {
            int* firstValue = (int*)((byte*)dialog + 116);
            DDX_Text(pDX, 13000, firstValue);
            DDV_MinMaxInt(pDX, *firstValue, 0, 1000);
            int* secondValue = (int*)((byte*)dialog + 120);
            DDX_Text(pDX, 13001, secondValue);
            DDV_MinMaxInt(pDX, *secondValue, -1, 10000);
            int* thirdValue = (int*)((byte*)dialog + 124);
            DDX_Text(pDX, 13002, thirdValue);
            DDV_MinMaxInt(pDX, *thirdValue, -1, 10000);
        }

        internal static AFX_MSGMAP* CambiarDatosVerticeDlgGetMessageMap(CCambiarDatosVerticeDlg* dialog)
        {
            return CambiarDatosVerticeDlgGetThisMessageMap();
        }

        internal static void DestroyCapasLineasDlg(CCapasLineasDlg* dialog)
        {
            DestroyDialog((CDialog*)dialog);
        }

        internal static void CapasLineasDlgDoDataExchange(CCapasLineasDlg* dialog, CDataExchange* pDX)
        {
        }

        internal static AFX_MSGMAP* CapasLineasDlgGetMessageMap(CCapasLineasDlg* dialog)
        {
            return CapasLineasDlgGetThisMessageMap();
        }

        internal static int CapasLineasDlgOnInitDialog(CCapasLineasDlg* dialog)
        {
            DialogOnInitDialog((CDialog*)dialog);
            // Base initialization runs first so the dialog's controls exist. Then the char string
            // pointer at offset 116 is widened and written into control 14025. The method returns
            // 1.
            CWndSetWindowText(CWndGetDlgItem((CWnd*)dialog, 14025), chartowide((sbyte*)*(int*)((byte*)dialog + 116)));
            return 1;
        }

        internal static void DestroyCoeficientesDlg(CCoeficientesDlg* dialog)
        {
            DestroyDialog((CDialog*)dialog);
        }

        internal static void CoeficientesDlgDoDataExchange(CCoeficientesDlg* dialog, CDataExchange* pDX)
        {
            // The doubles at 120 and 128 must lie in -10000..10000, and the int at 136 holds the
            // state of check box 14033.
            double* firstValue = (double*)((byte*)dialog + 120);
            DDX_Text(pDX, 13000, firstValue);
            DDV_MinMaxDouble(pDX, firstValue, -10000d, 10000d);
            double* secondValue = (double*)((byte*)dialog + 128);
            DDX_Text(pDX, 13001, secondValue);
            DDV_MinMaxDouble(pDX, secondValue, -10000d, 10000d);
            DDX_Check(pDX, 14033, (int*)((byte*)dialog + 136));
        }

        internal static AFX_MSGMAP* CoeficientesDlgGetMessageMap(CCoeficientesDlg* dialog)
        {
            return CoeficientesDlgGetThisMessageMap();
        }

        internal static void DestroyConfigurarBloqueCodigos(CConfigurarBloqueCodigos* dialog)
        {
            DestroyDialog((CDialog*)dialog);
        }

        internal static void ConfigurarBloqueCodigosDoDataExchange(CConfigurarBloqueCodigos* dialog, CDataExchange* pDX)
        {
            // The first two doubles must lie in 0.0001..1e6, while the third allows zero and stops
            // at 400.
            double* firstValue = (double*)((byte*)dialog + 120);
            DDX_Text(pDX, 13000, firstValue);
            DDV_MinMaxDouble(pDX, firstValue, 0.0001, 1e+06);
            double* secondValue = (double*)((byte*)dialog + 128);
            DDX_Text(pDX, 13001, secondValue);
            DDV_MinMaxDouble(pDX, secondValue, 0.0001, 1e+06);
            double* thirdValue = (double*)((byte*)dialog + 136);
            DDX_Text(pDX, 13002, thirdValue);
            DDV_MinMaxDouble(pDX, thirdValue, 0d, 400d);
        }

        internal static AFX_MSGMAP* ConfigurarBloqueCodigosGetMessageMap(CConfigurarBloqueCodigos* dialog)
        {
            return ConfigurarBloqueCodigosGetThisMessageMap();
        }

        internal static void InvalidateWindow(CWnd* window, int bErase)
        {
            // Passing a null rectangle invalidates the whole client area of the window whose
            // handle sits at offset 32.
            InvalidateRect((HWND__*)*(int*)((byte*)window + 32), null, bErase);
        }

        internal static void ConiguracionLineasDinamicasDlgDoDataExchange(CConiguracionLineasDinamicasDlg* dialog, CDataExchange* pDX)
        {
            // Control 15031 is bound to the window object embedded at offset 116 before the value
            // fields are exchanged. The int at 216 is limited to 0..255.
            DDX_Control(pDX, 15031, (CWnd*)((byte*)dialog + 116));
            double* firstValue = (double*)((byte*)dialog + 208);
            DDX_Text(pDX, 13000, firstValue);
            DDV_MinMaxDouble(pDX, firstValue, 0.0001, 1e+07);
            int* secondValue = (int*)((byte*)dialog + 216);
            DDX_Text(pDX, 13001, secondValue);
            DDV_MinMaxInt(pDX, *secondValue, 0, 255);
            double* thirdValue = (double*)((byte*)dialog + 224);
            DDX_Text(pDX, 13002, thirdValue);
            DDV_MinMaxDouble(pDX, thirdValue, 0d, 1e+08);
        }

        internal static AFX_MSGMAP* ConiguracionLineasDinamicasDlgGetMessageMap(CConiguracionLineasDinamicasDlg* dialog)
        {
            return ConiguracionLineasDinamicasDlgGetThisMessageMap();
        }

        internal static void* AllocateObject(uint nSize)
        {
            return @new(nSize);
        }

        internal static int ListBoxSetCurSel(CListBox* listBox, int nSelect)
        {
            return SendMessageW((HWND__*)*(int*)((byte*)listBox + 32), 390u, (uint)nSelect, 0);
        }

        internal static int ListBoxAddString(CListBox* listBox, char* lpszItem)
        {
            return SendMessageW((HWND__*)*(int*)((byte*)listBox + 32), 384u, 0u, (int)lpszItem);
        }

        internal static CObject* CreateDibujarGeneral()
        {
            // Allocates 228 bytes and constructs in place; a null allocation returns null without
            // construction. If the constructor throws, constructed stays false and the finally
            // frees the memory through DeletePointer as the exception continues. The other Create
            // methods follow the same pattern with their own sizes.
            CDibujarGeneral* memory = (CDibujarGeneral*)@new(228u);
            bool constructed = false;
            CDibujarGeneral* page;
            try {
                page = memory != null ? ConstructDibujarGeneral(memory) : null;
                constructed = true;
            } finally {
                if (!constructed) {
                    ___CxxCallUnwindDelDtor(&DeletePointer, memory);
                }
            }
            return (CObject*)page;
        }

        internal static CRuntimeClass* DibujarGeneralGetBaseClass()
        {
            // The base class reported for this page is the property page class, as it is for the
            // other pages below.
            return PropertyPageGetThisClass();
        }

        internal static void DibujarGeneralDoDataExchange(CDibujarGeneral* page, CDataExchange* pDX)
        {
            // Binds control 15226 to the object embedded at offset 144 of the page.
            DDX_Control(pDX, 15226, (CWnd*)((byte*)page + 144));
        }

        internal static AFX_MSGMAP* DibujarGeneralGetMessageMap(CDibujarGeneral* page)
        {
            return DibujarGeneralGetThisMessageMap();
        }

        internal static CObject* CreateDibujarGrid()
        {
            CDibujarGrid* memory = (CDibujarGrid*)@new(144u);
            bool constructed = false;
            CDibujarGrid* page;
            try {
                page = memory != null ? ConstructDibujarGrid(memory) : null;
                constructed = true;
            } finally {
                if (!constructed) {
                    ___CxxCallUnwindDelDtor(&DeletePointer, memory);
                }
            }
            return (CObject*)page;
        }

        internal static CRuntimeClass* DibujarGridGetBaseClass()
        {
            return PropertyPageGetThisClass();
        }

        internal static void DibujarGridDoDataExchange(CDibujarGrid* page, CDataExchange* pDX)
        {
        }

        internal static AFX_MSGMAP* DibujarGridGetMessageMap(CDibujarGrid* page)
        {
            return DibujarGridGetThisMessageMap();
        }

        internal static CObject* CreateDibujarGuitarra()
        {
            CDibujarGuitarra* memory = (CDibujarGuitarra*)@new(152u);
            bool constructed = false;
            CDibujarGuitarra* page;
            try {
                page = memory != null ? ConstructDibujarGuitarra(memory) : null;
                constructed = true;
            } finally {
                if (!constructed) {
                    ___CxxCallUnwindDelDtor(&DeletePointer, memory);
                }
            }
            return (CObject*)page;
        }

        internal static CRuntimeClass* DibujarGuitarraGetBaseClass()
        {
            return PropertyPageGetThisClass();
        }

        internal static void DibujarGuitarraDoDataExchange(CDibujarGuitarra* page, CDataExchange* pDX)
        {
            double* value = (double*)((byte*)page + 144);
            DDX_Text(pDX, 13000, value);
            // Limits the page's double at offset 144 to 0.001..1e6.
            DDV_MinMaxDouble(pDX, value, 0.001, 1e+06);
        }

        internal static AFX_MSGMAP* DibujarGuitarraGetMessageMap(CDibujarGuitarra* page)
        {
            return DibujarGuitarraGetThisMessageMap();
        }

        internal static CObject* CreateDibujarHoja()
        {
            CDibujarHoja* memory = (CDibujarHoja*)@new(144u);
            bool constructed = false;
            CDibujarHoja* page;
            try {
                page = memory != null ? ConstructDibujarHoja(memory) : null;
                constructed = true;
            } finally {
                if (!constructed) {
                    ___CxxCallUnwindDelDtor(&DeletePointer, memory);
                }
            }
            return (CObject*)page;
        }

        internal static CRuntimeClass* DibujarHojaGetBaseClass()
        {
            return PropertyPageGetThisClass();
        }

        internal static void DibujarHojaDoDataExchange(CDibujarHoja* page, CDataExchange* pDX)
        {
        }

        internal static AFX_MSGMAP* DibujarHojaGetMessageMap(CDibujarHoja* page)
        {
            return DibujarHojaGetThisMessageMap();
        }

        internal static CRuntimeClass* DibujarLimitesDlgGetBaseClass()
        {
            return DialogGetThisClass();
        }

        internal static void DibujarLimitesDlgDoDataExchange(CDibujarLimitesDlg* dialog, CDataExchange* pDX)
        {
            // Binds control 15226 to the object embedded at offset 128 of the dialog.
            DDX_Control(pDX, 15226, (CWnd*)((byte*)dialog + 128));
        }

        internal static AFX_MSGMAP* DibujarLimitesDlgGetMessageMap(CDibujarLimitesDlg* dialog)
        {
            return DibujarLimitesDlgGetThisMessageMap();
        }

        internal static void DibujarLineasDlgDoDataExchange(CDibujarLineasDlg* dialog, CDataExchange* pDX)
        {
            // After binding control 15226 at offset 116, three doubles are exchanged. The third is
            // the only one that accepts negative values, down to -1e6.
            DDX_Control(pDX, 15226, (CWnd*)((byte*)dialog + 116));
            double* firstValue = (double*)((byte*)dialog + 200);
            DDX_Text(pDX, 15320, firstValue);
            DDV_MinMaxDouble(pDX, firstValue, 0.001, 1e+10);
            double* secondValue = (double*)((byte*)dialog + 208);
            DDX_Text(pDX, 12301, secondValue);
            DDV_MinMaxDouble(pDX, secondValue, 0.0001, 1e+07);
            double* thirdValue = (double*)((byte*)dialog + 216);
            DDX_Text(pDX, 15319, thirdValue);
            DDV_MinMaxDouble(pDX, thirdValue, -1e+06, 1e+07);
        }

        internal static AFX_MSGMAP* DibujarLineasDlgGetMessageMap(CDibujarLineasDlg* dialog)
        {
            return DibujarLineasDlgGetThisMessageMap();
        }

        internal static void DibujarLineasDlgClose(CDibujarLineasDlg* dialog)
        {
            // Ends the modal dialog with 1026 as its result code.
            DialogEndDialog((CDialog*)dialog, 1026);
        }

        internal static CObject* CreateDibujarTransversal1()
        {
            CDibujarTransversal1* memory = (CDibujarTransversal1*)@new(152u);
            bool constructed = false;
            CDibujarTransversal1* page;
            try {
                page = memory != null ? ConstructDibujarTransversal1(memory) : null;
                constructed = true;
            } finally {
                if (!constructed) {
                    ___CxxCallUnwindDelDtor(&DeletePointer, memory);
                }
            }
            return (CObject*)page;
        }

        internal static CRuntimeClass* DibujarTransversal1GetBaseClass()
        {
            return PropertyPageGetThisClass();
        }

        internal static void DibujarTransversal1DoDataExchange(CDibujarTransversal1* page, CDataExchange* pDX)
        {
            double* value = (double*)((byte*)page + 144);
            DDX_Text(pDX, 13000, value);
            // Limits the page's double at offset 144 to 0.0001..1e7.
            DDV_MinMaxDouble(pDX, value, 0.0001, 1e+07);
        }

        internal static AFX_MSGMAP* DibujarTransversal1GetMessageMap(CDibujarTransversal1* page)
        {
            return DibujarTransversal1GetThisMessageMap();
        }

        internal static CRuntimeClass* DibujarTransversalesGetBaseClass()
        {
            return PropertySheetGetThisClass();
        }

        internal static void DibujarTransversalesAddPages(CDibujarTransversales* sheet)
        {
            // Pages are added in call order, not offset order: the embedded pages at 176, 848,
            // 704, 1000, 552 and 404 become tabs in that sequence. Reordering these lines reorders
            // the sheet.
            PropertySheetAddPage((CPropertySheet*)sheet, (CPropertyPage*)((byte*)sheet + 176));
            PropertySheetAddPage((CPropertySheet*)sheet, (CPropertyPage*)((byte*)sheet + 848));
            PropertySheetAddPage((CPropertySheet*)sheet, (CPropertyPage*)((byte*)sheet + 704));
            PropertySheetAddPage((CPropertySheet*)sheet, (CPropertyPage*)((byte*)sheet + 1000));
            PropertySheetAddPage((CPropertySheet*)sheet, (CPropertyPage*)((byte*)sheet + 552));
            PropertySheetAddPage((CPropertySheet*)sheet, (CPropertyPage*)((byte*)sheet + 404));
        }

        internal static AFX_MSGMAP* DibujarTransversalesGetMessageMap(CDibujarTransversales* sheet)
        {
            return DibujarTransversalesGetThisMessageMap();
        }

        internal static void ListBoxResetContent(CListBox* listBox)
        {
            SendMessageW((HWND__*)*(int*)((byte*)listBox + 32), 388u, 0u, 0);
        }

        internal static CObject* CreateDibujarVolumen()
        {
            CDibujarVolumen* memory = (CDibujarVolumen*)@new(232u);
            bool constructed = false;
            CDibujarVolumen* page;
            try {
                page = memory != null ? ConstructDibujarVolumen(memory) : null;
                constructed = true;
            } finally {
                if (!constructed) {
                    ___CxxCallUnwindDelDtor(&DeletePointer, memory);
                }
            }
            return (CObject*)page;
        }

        internal static CRuntimeClass* DibujarVolumenGetBaseClass()
        {
            return PropertyPageGetThisClass();
        }

        internal static void DibujarVolumenDoDataExchange(CDibujarVolumen* page, CDataExchange* pDX)
        {
            // Binds control 12314 to the object embedded at offset 144 of the page.
            DDX_Control(pDX, 12314, (CWnd*)((byte*)page + 144));
        }

        internal static AFX_MSGMAP* DibujarVolumenGetMessageMap(CDibujarVolumen* page)
        {
            return DibujarVolumenGetThisMessageMap();
        }

        internal static void EtiquetarDoDataExchange(CEtiquetar* dialog, CDataExchange* pDX)
        {
            // Exchanges two check boxes and a combo box index, then size and text fields. Each
            // size must lie in 0.001..1e6, and each text is capped at 254 characters.
            DDX_Check(pDX, 1004, (int*)((byte*)dialog + 116));
            DDX_Check(pDX, 1003, (int*)((byte*)dialog + 120));
            DDX_CBIndex(pDX, 12312, (int*)((byte*)dialog + 124));
            double* firstSize = (double*)((byte*)dialog + 128);
            DDX_Text(pDX, 12313, firstSize);
            DDV_MinMaxDouble(pDX, firstSize, 0.001, 1e+06);
            ATL.CString* firstText = (ATL.CString*)((byte*)dialog + 136);
            DDX_Text(pDX, 12316, firstText);
            DDV_MaxChars(pDX, firstText, 254);
            double* secondSize = (double*)((byte*)dialog + 144);
            DDX_Text(pDX, 12315, secondSize);
            DDV_MinMaxDouble(pDX, secondSize, 0.001, 1e+06);
            ATL.CString* secondText = (ATL.CString*)((byte*)dialog + 152);
            DDX_Text(pDX, 12317, secondText);
            DDV_MaxChars(pDX, secondText, 254);
            ATL.CString* thirdText = (ATL.CString*)((byte*)dialog + 156);
            DDX_Text(pDX, 1027, thirdText);
            DDV_MaxChars(pDX, thirdText, 254);
        }

        internal static AFX_MSGMAP* EtiquetarGetMessageMap(CEtiquetar* dialog)
        {
            return EtiquetarGetThisMessageMap();
        }

        internal static int EtiquetarOnInitDialog(CEtiquetar* dialog)
        {
            // Only the base initialization runs, and the method returns 1.
            DialogOnInitDialog((CDialog*)dialog);
            return 1;
        }

        internal static void DestroyExportarDlg(CExportarDlg* dialog)
        {
            DestroyDialog((CDialog*)dialog);
        }

        internal static void ExportarDlgDoDataExchange(CExportarDlg* dialog, CDataExchange* pDX)
        {
        }

        internal static AFX_MSGMAP* ExportarDlgGetMessageMap(CExportarDlg* dialog)
        {
            return ExportarDlgGetThisMessageMap();
        }

        internal static void DestroyGrabarVolumenesDlg(CGrabarVolumenesDlg* dialog)
        {
            DestroyDialog((CDialog*)dialog);
        }

        internal static void GrabarVolumenesDlgDoDataExchange(CGrabarVolumenesDlg* dialog, CDataExchange* pDX)
        {
        }

        internal static AFX_MSGMAP* GrabarVolumenesDlgGetMessageMap(CGrabarVolumenesDlg* dialog)
        {
            return GrabarVolumenesDlgGetThisMessageMap();
        }

        internal static void GrabarVolumenesDlgOnOK(CGrabarVolumenesDlg* dialog)
        {
            DialogOnOK((CDialog*)dialog);
        }

        internal static int CreatePenObject(CPen* pen, int nPenStyle, int nWidth, uint crColor)
        {
            // Attaches the pen handle from CreatePen to the wrapper and returns GdiObjectAttach's
            // result.
            return GdiObjectAttach((CGdiObject*)pen, (void*)CreatePen(nPenStyle, nWidth, crColor));
        }

        internal static void DcFillRect(CDC* dc, tagRECT* lpRect, CBrush* pBrush)
        {
            // The brush handle comes from offset 4 of the brush object and the device-context
            // handle from offset 4 of the DC. A null brush passes a null handle to FillRect.
            void* brushHandle = pBrush == null ? null : (void*)*(int*)((byte*)pBrush + 4);
            FillRect((HDC__*)*(int*)((byte*)dc + 4), lpRect, (HBRUSH__*)brushHandle);
        }

        internal static AFX_MSGMAP* GraficoGetMessageMap(CGrafico* grafico)
        {
            return GraficoGetThisMessageMap();
        }

        /// <summary>
        /// Maps a screen point to drawing coordinates and always returns true. For example, x=100
        /// with the int at 108 equal to 95 gives offsetX 100-50=50, and a scale of 2 gives RX 25.
        /// Then y=40 with the int at 112 equal to 10 gives offsetY 30. A Y scale of 4 becomes -4,
        /// and with the int at 176 equal to 2 and the double at 120 equal to 5, RY is (2+30)/-4+5 =
        /// -3.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool GraficoScreenToWorld(CGrafico* grafico, int x, int y, double* RX, double* RY)
        {
            // Integer division truncates, so an int of 94 at offset 108 gives (94+5)/2 = 49.
            int offsetX = x - (*(int*)((byte*)grafico + 108) + 5) / 2;
            int offsetY = y - *(int*)((byte*)grafico + 112);
            // A zero scale falls back to 0.001 so the division never divides by zero. A non-zero Y
            // scale is negated, but the fallback stays positive.
            double scaleX = *(double*)((byte*)grafico + 152) == 0d ? 0.001 : *(double*)((byte*)grafico + 152);
            *RX = offsetX / scaleX;
            double scaleY = *(double*)((byte*)grafico + 160) == 0d ? 0.001 : -*(double*)((byte*)grafico + 160);
            *RY = (*(int*)((byte*)grafico + 176) + offsetY) / scaleY + *(double*)((byte*)grafico + 120);
            return true;
        }

        internal static AFX_MSGMAP* GraficoLimitesGetMessageMap(CGraficoLimites* grafico)
        {
            return GraficoLimitesGetThisMessageMap();
        }

        internal static void ImportarDibujoDlgDoDataExchange(CImportarDibujoDlg* dialog, CDataExchange* pDX)
        {
            double* firstValue = (double*)((byte*)dialog + 120);
            DDX_Text(pDX, 12328, firstValue);
            // Both doubles must lie in 1..1e8.
            DDV_MinMaxDouble(pDX, firstValue, 1d, 1e+08);
            double* secondValue = (double*)((byte*)dialog + 128);
            DDX_Text(pDX, 12330, secondValue);
            DDV_MinMaxDouble(pDX, secondValue, 1d, 1e+08);
        }

        internal static AFX_MSGMAP* ImportarDibujoDlgGetMessageMap(CImportarDibujoDlg* dialog)
        {
            return ImportarDibujoDlgGetThisMessageMap();
        }

        /// <summary>
        /// Walks a doubly linked list whose next pointer sits at offset 60 and back pointer at 64;
        /// first must not be null and is never removed. For example, A(1,1), B(1,1), C(1,2), with
        /// the values at 32 and 48, goes through two passes. The first pass frees B and links A to
        /// C. The second pass raises C's first value to 1.001, leaving A(1,1) and C(1.001,2).
        /// </summary>
        internal static short ImportarDibujoDlgRemoveDuplicatePoints(CImportarDibujoDlg* dialog, _PERF* first)
        {
            _PERF* previous = first;
            _PERF* current = (_PERF*)*(int*)((byte*)first + 60);
            while (current != null) {
                // A node is a duplicate only when both doubles, at 32 and 48, are within 1e-6 of
                // the last kept node. previous does not advance after a removal, so runs of
                // duplicates collapse onto one node.
                if (Math.Abs(*(double*)((byte*)current + 32) - *(double*)((byte*)previous + 32)) < 1e-06
                    && Math.Abs(*(double*)((byte*)current + 48) - *(double*)((byte*)previous + 48)) < 1e-06) {
                    _PERF* duplicate = current;
                    current = (_PERF*)*(int*)((byte*)current + 60);
                    // The back pointer of the following node is repaired before the forward link
                    // skips the duplicate, and the last node has no follower to repair.
                    if (current != null) {
                        *(int*)((byte*)current + 64) = (int)previous;
                    }
                    *(int*)((byte*)previous + 60) = (int)current;
                    free(duplicate);
                } else {
                    previous = current;
                    current = (_PERF*)*(int*)((byte*)current + 60);
                }
            }

            // The second pass compares each node with its possibly already adjusted predecessor.
            // Values 10, 10, 10 become 10, 10.001, 10, because the third is 0.001 away from
            // 10.001.
            previous = first;
            current = (_PERF*)*(int*)((byte*)first + 60);
            while (current != null) {
                if (Math.Abs(*(double*)((byte*)current + 32) - *(double*)((byte*)previous + 32)) < 1e-06) {
                    *(double*)((byte*)current + 32) = *(double*)((byte*)current + 32) + 0.001;
                }
                previous = current;
                current = (_PERF*)*(int*)((byte*)current + 60);
            }
            // The result is 5100 whatever the list held.
            return 5100;
        }

        internal static void ImportarDlgDoDataExchange(CImportarDlg* dialog, CDataExchange* pDX)
        {
            ATL.CString* text = (ATL.CString*)((byte*)dialog + 116);
            DDX_Text(pDX, 13000, text);
            // The text at offset 116 is exchanged with control 13000 and capped at 255 characters.
            DDV_MaxChars(pDX, text, 255);
        }
    }
