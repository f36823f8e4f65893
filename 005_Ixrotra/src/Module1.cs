internal partial class Module1
{
    /// <summary>
    /// Returns true in three cases: __native_dllmain_reason is still uint.MaxValue (no reason
    /// recorded), __native_vcclrit_reason holds a recorded value, or the dllmain reason is neither
    /// 0 nor 1. Example: a dllmain reason of 1 with the vcclrit reason left at uint.MaxValue sets
    /// dllMainReasonSet to 1, vcclritReasonSet to 0 and otherReason to 0, so the result is false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ijf()
    {
        byte dllMainReasonSet;
        // uint.MaxValue serves as the "nothing recorded" marker, so any other value, including 0,
        // counts as set.
        if (__native_dllmain_reason == uint.MaxValue)
        {
            dllMainReasonSet = 0;
        }
        else
        {
            dllMainReasonSet = 1;
        }
        bool result;
        if (dllMainReasonSet == 0)
        {
            result = true;
        }
        else
        {
            byte vcclritReasonSet;
            if (__native_vcclrit_reason == uint.MaxValue)
            {
                vcclritReasonSet = 0;
            }
            else
            {
                vcclritReasonSet = 1;
            }
            if (vcclritReasonSet != 0)
            {
                result = true;
            }
            else
            {
                byte otherReason;
                // Only reasons other than 0 and 1 reach true on this branch; reasons 0 and 1 give
                // false.
                if (__native_dllmain_reason != 1u && __native_dllmain_reason != 0u)
                {
                    otherReason = 1;
                }
                else
                {
                    otherReason = 0;
                }
                result = (otherReason != 0);
            }
        }
        return result;
    }

    /// <summary>
    /// The cookie is never read and the result is 0 on every call; the KeepAlive call is given a
    /// boxed constant, not the cookie.
    /// </summary>
    internal unsafe static int ijg(void* cookie)
    {
        System.GC.KeepAlive(2147483647);
        return 0;
    }

    /// <summary>
    /// Reports that initialization is wanted in two cases: ijh() is true while yz is false, or
    /// iji() is true while zb is false and the startup state is still __uninitialized. ika clears
    /// yz and zb and can reset the startup state, so once it has run this check can report true
    /// again.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ijj()
    {
        byte shouldInitialize;
        if (ijh() && !yz)
        {
            shouldInitialize = 1;
        }
        else if (iji() && !zb && __native_startup_state == __enative_startup_state.__uninitialized)
        {
            shouldInitialize = 1;
        }
        else
        {
            shouldInitialize = 0;
        }
        return shouldInitialize != 0;
    }

    /// <summary>
    /// ikc acts only while yr is nonzero, so after this call ikc does nothing until yr is set
    /// again.
    /// </summary>
    internal static void ijl()
    {
        yr = 0;
    }

    /// <summary>
    /// Putting yh back to 0 re-arms the one-shot guard that ikc claims with Interlocked.Exchange;
    /// without it ikc would not run a second time.
    /// </summary>
    internal static void ijm()
    {
        yh = 0;
    }

    internal static void ijn()
    {
        ym = false;
    }

    /// <summary>
    /// ijo, ijp, ijq and ijr each put one separate progress field (yu, yp, yx, yk) back to
    /// Continue, so they may be called in any order.
    /// </summary>
    internal static void ijo()
    {
        yu = f.Progress.State.Continue;
    }

    internal static void ijp()
    {
        yp = f.Progress.State.Continue;
    }

    internal static void ijq()
    {
        yx = f.Progress.State.Continue;
    }

    internal static void ijr()
    {
        yk = f.Progress.State.Continue;
    }

    /// <summary>
    /// The failure text goes into the handle before ijk runs, so if ijk fails and the message is
    /// later read through ikk, it names this stage.
    /// </summary>
    internal unsafe static void ijt(f.LanguageSupport* languageSupport)
    {
        ikj((j*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        ijk();
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void ijx(f.LanguageSupport* languageSupport)
    {
        // ikc is handed over as the module uninitializer, so it runs when CppCli raises those
        // handlers; the message is set first so a failing registration is reported with this text.
        ikj((j*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
        CppCli.RegisterModuleUninitializer(new System.EventHandler(ikc));
    }

    /// <summary>
    /// Runs _app_exit_callback directly, without the yr and yh checks that guard the same call in
    /// ikc; ikd uses it on the load-failure path.
    /// </summary>
    internal static void ijz()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// The order is fixed: _exit_callback runs first, then yz is cleared. Only when zf is set does
    /// _cexit run, after which the startup state returns to __uninitialized and zf is cleared, so a
    /// later ijj sees a fresh start. zb is cleared last, and the result is 0 on every path.
    /// </summary>
    internal unsafe static int ika(void* cookie)
    {
        _exit_callback();
        yz = false;
        if (zf)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            zf = false;
        }
        zb = false;
        return 0;
    }

    /// <summary>
    /// Runs the exit work at most once per arming of yh: Interlocked.Exchange returns 0 only to the
    /// first caller and leaves 1 behind for later ones. yr must also be nonzero. The caller whose
    /// decrement takes zc to 0 also runs ikb after the app exit callback. Example: with zc at 2 the
    /// count drops to 1 and ikb is skipped; a later path that takes it from 1 to 0 runs ikb.
    /// </summary>
    [System.Runtime.ConstrainedExecution.PrePrepareMethod, System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static void ikc(object source, System.EventArgs arguments)
    {
        if (yr != 0 && System.Threading.Interlocked.Exchange(ref yh, 1) == 0)
        {
            // The decrement happens before _app_exit_callback, so the count has already dropped
            // even if the callback throws.
            bool flag = System.Threading.Interlocked.Decrement(ref zc) == 0;
            _app_exit_callback();
            if (flag)
            {
                ikb();
            }
        }
    }

    /// <summary>
    /// Undoes a partial load. It releases this module's share of zc, runs the app exit callback
    /// through ijz, and runs ikb when the count reaches 0. Any failure during this cleanup is
    /// thrown together with the original innerException through ThrowNestedModuleLoadException. The
    /// second catch takes throws that are not System.Exception and passes null as the nested cause.
    /// </summary>
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success), System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void ikd(f.LanguageSupport* languageSupport, System.Exception innerException)
    {
        try
        {
            bool flag = System.Threading.Interlocked.Decrement(ref zc) == 0;
            ijz();
            if (flag)
            {
                ikb();
            }
        }
        catch (System.Exception ex)
        {
            CppCli.ThrowNestedModuleLoadException(innerException, ex);
        }
        catch
        {
            CppCli.ThrowNestedModuleLoadException(innerException, null);
        }
    }

    /// <summary>
    /// Main load path. It stores a failure message, counts this module in zc, then runs ijy. flag
    /// records whether the increment happened, so ikd decrements only to balance a real increment.
    /// On failure the exception carries the message read back through ikk, which is the text most
    /// recently written into the handle. If ikd itself throws, its nested exception escapes and
    /// ThrowModuleLoadException is not reached.
    /// </summary>
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success), System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void ike(f.LanguageSupport* languageSupport)
    {
        bool flag = false;
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // Setting the text before anything that can fail means every later failure has a
            // message, unless a later ikj call replaces it.
            ikj((j*)languageSupport, "The C++ module failed to load.\n");
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            // Both the increment and flag = true sit in the finally of an empty try inside a
            // constrained region, so a thread abort cannot separate them; ikd then always sees a
            // flag that matches the count.
            try
            {
            }
            finally
            {
                System.Threading.Interlocked.Increment(ref zc);
                flag = true;
            }
            ijy(languageSupport);
        }
        catch (System.Exception ex)
        {
            if (flag)
            {
                ikd(languageSupport, ex);
            }
            CppCli.ThrowModuleLoadException(ikk((j*)languageSupport), ex);
        }
        catch
        {
            if (flag)
            {
                ikd(languageSupport, null);
            }
            CppCli.ThrowModuleLoadException(ikk((j*)languageSupport), null);
        }
    }

    /// <summary>
    /// Prepares the embedded handle slot through ikh and returns the same pointer; ikg frees the
    /// slot again.
    /// </summary>
    internal unsafe static f.LanguageSupport* ikf(f.LanguageSupport* this_)
    {
        ikh((j*)this_);
        return this_;
    }

    internal unsafe static void ikg(f.LanguageSupport* this_)
    {
        iki((j*)this_);
    }

    /// <summary>
    /// GCHandle.Alloc(null) creates a handle with no target. Its value is stored as an int in the
    /// first four bytes of this_, and iki, ikj and ikk convert that int back into a GCHandle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static j* ikh(j* this_)
    {
        System.IntPtr intPtr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)this_ = intPtr.ToInt32();
        return this_;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void iki(j* this_)
    {
        // This expects a slot filled by ikh. After the free, the slot is set to 0 so the stored
        // value no longer names the released handle.
        System.IntPtr intPtr = new System.IntPtr(*(int*)this_);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
        gCHandle.Free();
        *(int*)this_ = 0;
    }

    /// <summary>
    /// Replaces the handle's target with t while leaving the stored handle value unchanged, and
    /// returns this_ so calls can chain. ike and the failure helpers use this to record the current
    /// stage's message.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static j* ikj(j* this_, string t)
    {
        System.IntPtr intPtr = new System.IntPtr(*(int*)this_);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
        gCHandle.Target = t;
        return this_;
    }

    /// <summary>
    /// Reads the target back as a string. If ikj never ran, the target is still the null given to
    /// GCHandle.Alloc, so the result is null.
    /// </summary>
    internal unsafe static string ikk(j* this_)
    {
        System.IntPtr intPtr = new System.IntPtr(*(int*)this_);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
        return (string)gCHandle.Target;
    }

    /// <summary>
    /// When zm is non-null, its pointer is converted into a GCHandle and returned boxed as a
    /// ValueType; otherwise the result is null.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static System.ValueType ikm()
    {
        System.ValueType result;
        if (zm != null)
        {
            System.IntPtr value = new System.IntPtr(zm);
            result = (System.ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(value);
        }
        else
        {
            result = null;
        }
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    [System.Diagnostics.DebuggerStepThrough]
    internal static bool ikq()
    {
        byte hasLock;
        // True exactly when iko returns an object. iks, ikt and iku use this to decide whether the
        // lock exists.
        if (iko() == null)
        {
            hasLock = 0;
        }
        else
        {
            hasLock = 1;
        }
        return hasLock != 0;
    }

    /// <summary>
    /// Keeps a reference count on the lock. The first call, when no lock exists, creates a new
    /// object, clears zm, passes the object to ikn and resets zn to 0. Every call then adds one.
    /// Example: two calls from a fresh state leave zn at 2, and two ikv calls bring it back to 0
    /// and run ikp.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void ikr()
    {
        if (!ikq())
        {
            object lockObject = new object();
            zm = null;
            ikn(lockObject);
            zn = 0;
        }
        zn++;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    [System.Diagnostics.DebuggerStepThrough]
    internal static bool iks()
    {
        // Enters the monitor only when the lock exists. The result tells the caller whether a
        // matching ikt is needed.
        bool result = false;
        if (ikq())
        {
            System.Threading.Monitor.Enter(iko());
            result = true;
        }
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    [System.Diagnostics.DebuggerStepThrough]
    internal static bool ikt()
    {
        // Mirrors iks: it exits the monitor only when the lock exists and reports whether it did.
        bool result = false;
        if (ikq())
        {
            System.Threading.Monitor.Exit(iko());
            result = true;
        }
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    [System.Diagnostics.DebuggerStepThrough]
    internal static bool iku()
    {
        // Takes a reference through ikr and then confirms the lock exists; both _initatexit
        // functions check this before allocating their lists.
        ikr();
        return ikq();
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static void ikv()
    {
        // Drops one reference taken by ikr, and ikp runs when the count reaches 0. The increments
        // and decrements here are plain, not Interlocked, so every ikv must pair with an earlier
        // ikr.
        zn--;
        if (zn == 0)
        {
            ikp();
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static int _initatexit_m()
    {
        bool expected = true;
        int result = 0;
        if (iku() == expected)
        {
            // 128 bytes for a capacity of 32 (zj) gives 4 bytes per entry. The begin pointer is
            // stored in encoded form, and the end pointer starts equal to it, which marks an empty
            // list.
            System.IntPtr hglobal = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            zk = (delegate*<void>*)_encode_pointer(hglobal.ToPointer());
            zl = zk;
            zj = 32u;
            result = 1;
        }
        // Returns 1 only when iku succeeded; otherwise it returns 0 and allocates nothing.
        return result;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static int _initatexit_app_domain()
    {
        bool expected = true;
        // Same layout as _initatexit_m: 128 bytes, 32 entries, begin and end equal. Unlike that
        // function, it returns 1 even when iku fails and the list fields are left untouched.
        if (iku() == expected)
        {
            System.IntPtr hglobal = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(hglobal.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static System.ModuleHandle ikw()
    {
        // Yields the handle of the module that defines f.ThisModule; ikx resolves its tokens
        // against it.
        return typeof(f.ThisModule).Module.ModuleHandle;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static delegate*<void*> ikx(delegate*<void*> methodToken)
    {
        System.ModuleHandle moduleHandle = ikw();
        System.RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
        System.IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }

    /// <summary>
    /// Body is empty, so neither dest nor ar is read or changed.
    /// </summary>
    internal unsafe static void iky(CObject* dest, CArchive* ar)
    {
    }

    /// <summary>
    /// Frees p through delete; the caller must not use p afterwards.
    /// </summary>
    internal unsafe static void ikz(void* p)
    {
        delete(p);
    }

    internal unsafe static void ila(CObject* dest)
    {
    }

    internal unsafe static void ilb(CObject* dest, CDumpContext* dc)
    {
    }

    /// <summary>
    /// Passes every argument straight to Mfc.MessageBox and returns its result unchanged.
    /// </summary>
    internal unsafe static int ilc(CWnd* cWnd, char* lpszText, char* lpszCaption, uint nType)
    {
        return Mfc.MessageBox(cWnd, lpszText, lpszCaption, nType);
    }

    internal unsafe static void ild(CWnd* cWnd, CDataExchange* pDX)
    {
    }

    internal unsafe static void ile(CWnd* cWnd)
    {
        // The int at offset 32 of the CWnd is passed to Win32 EnableWindow as the window handle; 0
        // disables the window here, and ilf passes 1 to enable it.
        EnableWindow(*(int*)((byte*)cWnd + 32L), 0);
    }

    internal unsafe static void ilf(CWnd* cWnd)
    {
        EnableWindow(*(int*)((byte*)cWnd + 32L), 1);
    }

    internal unsafe static int ilg(CDialog* cDialog, uint nIDTemplate, CWnd* pParentWnd)
    {
        // The constructor result is returned cast to int.
        return (int)Mfc.CDialog_Construct(cDialog, nIDTemplate, pParentWnd);
    }

    /// <summary>
    /// Binds seven control IDs to CWnd members spaced 84 bytes apart, from offset 116 up to 620
    /// (116, 200, 284, 368, 452, 536, 620). ilt toggles six of these members but never touches the
    /// one at 620.
    /// </summary>
    internal unsafe static void ilo(CAddPK* cAddPK, CDataExchange* pDX)
    {
        DDX_Control(pDX, 8303, (CWnd*)((byte*)cAddPK + 116L));
        DDX_Control(pDX, 8511, (CWnd*)((byte*)cAddPK + 200L));
        DDX_Control(pDX, 8497, (CWnd*)((byte*)cAddPK + 284L));
        DDX_Control(pDX, 8506, (CWnd*)((byte*)cAddPK + 368L));
        DDX_Control(pDX, 8501, (CWnd*)((byte*)cAddPK + 452L));
        DDX_Control(pDX, 8493, (CWnd*)((byte*)cAddPK + 536L));
        DDX_Control(pDX, 8486, (CWnd*)((byte*)cAddPK + 620L));
    }

    /// <summary>
    /// The cAddPK argument is not used; the map comes from ilq alone.
    /// </summary>
    internal unsafe static AFX_MSGMAP* ilp(CAddPK* cAddPK)
    {
        return ilq();
    }

    /// <summary>
    /// Every control is enabled first, so each call starts from the same state whatever mode was
    /// set before; then the mode disables a subset. Mode 0 leaves only 284 and 536 enabled. Mode 1
    /// disables all seven, including item 9184. Mode 2 leaves 368, item 9184 and 116 enabled. Mode
    /// 3 leaves 200 and 452 enabled. Any other value leaves everything enabled.
    /// </summary>
    internal unsafe static void ilt(CAddPK* cAddPK, int disabledPKControls)
    {
        Mfc.EnableWindow((CWnd*)((byte*)cAddPK + 200L), 1);
        Mfc.EnableWindow((CWnd*)((byte*)cAddPK + 284L), 1);
        Mfc.EnableWindow((CWnd*)((byte*)cAddPK + 368L), 1);
        Mfc.EnableWindow(GetDlgItem((CWnd*)cAddPK, 9184), 1);
        Mfc.EnableWindow((CWnd*)((byte*)cAddPK + 452L), 1);
        Mfc.EnableWindow((CWnd*)((byte*)cAddPK + 536L), 1);
        Mfc.EnableWindow((CWnd*)((byte*)cAddPK + 116L), 1);
        switch (disabledPKControls)
        {
            case 0:
                Mfc.EnableWindow((CWnd*)((byte*)cAddPK + 200L), 0);
                Mfc.EnableWindow((CWnd*)((byte*)cAddPK + 368L), 0);
                Mfc.EnableWindow(GetDlgItem((CWnd*)cAddPK, 9184), 0);
                Mfc.EnableWindow((CWnd*)((byte*)cAddPK + 452L), 0);
                Mfc.EnableWindow((CWnd*)((byte*)cAddPK + 116L), 0);
                return;
            case 1:
                Mfc.EnableWindow((CWnd*)((byte*)cAddPK + 200L), 0);
                Mfc.EnableWindow((CWnd*)((byte*)cAddPK + 284L), 0);
                Mfc.EnableWindow((CWnd*)((byte*)cAddPK + 368L), 0);
                Mfc.EnableWindow(GetDlgItem((CWnd*)cAddPK, 9184), 0);
                Mfc.EnableWindow((CWnd*)((byte*)cAddPK + 452L), 0);
                Mfc.EnableWindow((CWnd*)((byte*)cAddPK + 536L), 0);
                Mfc.EnableWindow((CWnd*)((byte*)cAddPK + 116L), 0);
                return;
            case 2:
                Mfc.EnableWindow((CWnd*)((byte*)cAddPK + 200L), 0);
                Mfc.EnableWindow((CWnd*)((byte*)cAddPK + 284L), 0);
                Mfc.EnableWindow((CWnd*)((byte*)cAddPK + 452L), 0);
                Mfc.EnableWindow((CWnd*)((byte*)cAddPK + 536L), 0);
                return;
            case 3:
                Mfc.EnableWindow((CWnd*)((byte*)cAddPK + 284L), 0);
                Mfc.EnableWindow((CWnd*)((byte*)cAddPK + 368L), 0);
                Mfc.EnableWindow(GetDlgItem((CWnd*)cAddPK, 9184), 0);
                Mfc.EnableWindow((CWnd*)((byte*)cAddPK + 536L), 0);
                Mfc.EnableWindow((CWnd*)((byte*)cAddPK + 116L), 0);
                return;
            default:
                return;
        }
    }

    internal unsafe static void ilx(CAddPK* cAddPK)
    {
        // Closes the dialog through the base CDialog OnOK.
        Mfc.CDialog_OnOK((CDialog*)cAddPK);
    }

    internal unsafe static void ime(CSiguiente* cSi)
    {
        // Runs the CDialog destructor on the object as a CDialog.
        Mfc.CDialog_Destruct((CDialog*)cSi);
    }

    internal unsafe static CRuntimeClass* imk()
    {
        return Mfc.CPropertySheet_GetThisClass();
    }

    /// <summary>
    /// Registers seven property pages embedded in the sheet object at fixed byte offsets. Pages are
    /// added in call order, not offset order (312, 172, 1068, 1432, 592, 452, 1208), so reordering
    /// these lines reorders the pages.
    /// </summary>
    internal unsafe static void imp(CControlPref* cControlPref)
    {
        Mfc.CPropertySheet_AddPage((CPropertySheet*)cControlPref, (CPropertyPage*)((byte*)cControlPref + 312L));
        Mfc.CPropertySheet_AddPage((CPropertySheet*)cControlPref, (CPropertyPage*)((byte*)cControlPref + 172L));
        Mfc.CPropertySheet_AddPage((CPropertySheet*)cControlPref, (CPropertyPage*)((byte*)cControlPref + 1068L));
        Mfc.CPropertySheet_AddPage((CPropertySheet*)cControlPref, (CPropertyPage*)((byte*)cControlPref + 1432L));
        Mfc.CPropertySheet_AddPage((CPropertySheet*)cControlPref, (CPropertyPage*)((byte*)cControlPref + 592L));
        Mfc.CPropertySheet_AddPage((CPropertySheet*)cControlPref, (CPropertyPage*)((byte*)cControlPref + 452L));
        Mfc.CPropertySheet_AddPage((CPropertySheet*)cControlPref, (CPropertyPage*)((byte*)cControlPref + 1208L));
    }

    internal unsafe static AFX_MSGMAP* imq(CControlPref* cControlPref)
    {
        return imr();
    }

    internal unsafe static void imz(CObject* dest)
    {
    }

    /// <summary>
    /// Widens a bounding box stored in the object to include the point. The first double of punto
    /// is compared with the minimum at 128 and the maximum at 136, and the second double (punto +
    /// 8) with the minimum at 144 and the maximum at 152. Example: with a box of 0..10 by 0..5, the
    /// point (12, -3) sets offset 136 to 12 and offset 144 to -3. The four checks are independent,
    /// and the result is true on every call.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool ink(CGraficoPlanta* cGraficoPlanta, double* punto)
    {
        if (*punto < *(double*)((byte*)cGraficoPlanta + 128L))
        {
            *(double*)((byte*)cGraficoPlanta + 128L) = *punto;
        }
        if (*(double*)((byte*)punto + 8L) > *(double*)((byte*)cGraficoPlanta + 152L))
        {
            *(double*)((byte*)cGraficoPlanta + 152L) = *(double*)((byte*)punto + 8L);
        }
        if (*(double*)((byte*)punto + 8L) < *(double*)((byte*)cGraficoPlanta + 144L))
        {
            *(double*)((byte*)cGraficoPlanta + 144L) = *(double*)((byte*)punto + 8L);
        }
        if (*punto > *(double*)((byte*)cGraficoPlanta + 136L))
        {
            *(double*)((byte*)cGraficoPlanta + 136L) = *punto;
        }
        return true;
    }

    internal unsafe static AFX_MSGMAP* inn(CGraficoPlanta* cGraficoPlanta)
    {
        return ino();
    }

    /// <summary>
    /// One control member at 116, then twelve check states in int slots from 200 to 244. Each text
    /// field from 248 to 292 is followed at once by DDV_MaxChars on that same field, with limits 8,
    /// 10, 10, 10, 10, 8, 11, 11, 11, 12, 12, 12. Another check sits at 296, and a last text at 300
    /// has a limit of 10. MFC validators must follow the DDX call for their own control, so each
    /// pair must stay together.
    /// </summary>
    internal unsafe static void inu(CImprimir* cImprimir, CDataExchange* pDX)
    {
        DDX_Control(pDX, 8568, (CWnd*)((byte*)cImprimir + 116L));
        DDX_Check(pDX, 8731, (int*)((byte*)cImprimir + 200L));
        DDX_Check(pDX, 8743, (int*)((byte*)cImprimir + 204L));
        DDX_Check(pDX, 8738, (int*)((byte*)cImprimir + 208L));
        DDX_Check(pDX, 8547, (int*)((byte*)cImprimir + 212L));
        DDX_Check(pDX, 8734, (int*)((byte*)cImprimir + 216L));
        DDX_Check(pDX, 8727, (int*)((byte*)cImprimir + 220L));
        DDX_Check(pDX, 8759, (int*)((byte*)cImprimir + 224L));
        DDX_Check(pDX, 8750, (int*)((byte*)cImprimir + 228L));
        DDX_Check(pDX, 8745, (int*)((byte*)cImprimir + 232L));
        DDX_Check(pDX, 8762, (int*)((byte*)cImprimir + 236L));
        DDX_Check(pDX, 8754, (int*)((byte*)cImprimir + 240L));
        DDX_Check(pDX, 8747, (int*)((byte*)cImprimir + 244L));
        DDX_Text(pDX, 8560, (ATL.bo*)((byte*)cImprimir + 248L));
        DDV_MaxChars(pDX, (ATL.bo*)((byte*)cImprimir + 248L), 8);
        DDX_Text(pDX, 8370, (ATL.bo*)((byte*)cImprimir + 252L));
        DDV_MaxChars(pDX, (ATL.bo*)((byte*)cImprimir + 252L), 10);
        DDX_Text(pDX, 8368, (ATL.bo*)((byte*)cImprimir + 256L));
        DDV_MaxChars(pDX, (ATL.bo*)((byte*)cImprimir + 256L), 10);
        DDX_Text(pDX, 8550, (ATL.bo*)((byte*)cImprimir + 260L));
        DDV_MaxChars(pDX, (ATL.bo*)((byte*)cImprimir + 260L), 10);
        DDX_Text(pDX, 8364, (ATL.bo*)((byte*)cImprimir + 264L));
        DDV_MaxChars(pDX, (ATL.bo*)((byte*)cImprimir + 264L), 10);
        DDX_Text(pDX, 8553, (ATL.bo*)((byte*)cImprimir + 268L));
        DDV_MaxChars(pDX, (ATL.bo*)((byte*)cImprimir + 268L), 8);
        DDX_Text(pDX, 8716, (ATL.bo*)((byte*)cImprimir + 272L));
        DDV_MaxChars(pDX, (ATL.bo*)((byte*)cImprimir + 272L), 11);
        DDX_Text(pDX, 8379, (ATL.bo*)((byte*)cImprimir + 276L));
        DDV_MaxChars(pDX, (ATL.bo*)((byte*)cImprimir + 276L), 11);
        DDX_Text(pDX, 8665, (ATL.bo*)((byte*)cImprimir + 280L));
        DDV_MaxChars(pDX, (ATL.bo*)((byte*)cImprimir + 280L), 11);
        DDX_Text(pDX, 8724, (ATL.bo*)((byte*)cImprimir + 284L));
        DDV_MaxChars(pDX, (ATL.bo*)((byte*)cImprimir + 284L), 12);
        DDX_Text(pDX, 8387, (ATL.bo*)((byte*)cImprimir + 288L));
        DDV_MaxChars(pDX, (ATL.bo*)((byte*)cImprimir + 288L), 12);
        DDX_Text(pDX, 8674, (ATL.bo*)((byte*)cImprimir + 292L));
        DDV_MaxChars(pDX, (ATL.bo*)((byte*)cImprimir + 292L), 12);
        DDX_Check(pDX, 8766, (int*)((byte*)cImprimir + 296L));
        DDX_Text(pDX, 8375, (ATL.bo*)((byte*)cImprimir + 300L));
        DDV_MaxChars(pDX, (ATL.bo*)((byte*)cImprimir + 300L), 10);
    }

    internal unsafe static AFX_MSGMAP* inv(CImprimir* cImprimir)
    {
        return inw();
    }

    /// <summary>
    /// Two check states, a combo-box index at 124, and four doubles, each checked right after
    /// exchange. The values at 128 and 144 must lie in 0.001 to 1000, and those at 152 and 168 in
    /// 0.001 to 1000000. The strings at 136 and 160 are capped at 254 characters.
    /// </summary>
    internal unsafe static void ipa(CLineasPlanta* cLineasPlanta, CDataExchange* pDX)
    {
        DDX_Check(pDX, 8361, (int*)((byte*)cLineasPlanta + 116L));
        DDX_Check(pDX, 8359, (int*)((byte*)cLineasPlanta + 120L));
        DDX_CBIndex(pDX, 8460, (int*)((byte*)cLineasPlanta + 124L));
        DDX_Text(pDX, 8467, (double*)((byte*)cLineasPlanta + 128L));
        DDV_MinMaxDouble(pDX, (double*)((byte*)cLineasPlanta + 128L), 0.001, 1000.0);
        DDX_Text(pDX, 8583, (ATL.bo*)((byte*)cLineasPlanta + 136L));
        DDV_MaxChars(pDX, (ATL.bo*)((byte*)cLineasPlanta + 136L), 254);
        DDX_Text(pDX, 8471, (double*)((byte*)cLineasPlanta + 144L));
        DDV_MinMaxDouble(pDX, (double*)((byte*)cLineasPlanta + 144L), 0.001, 1000.0);
        DDX_Text(pDX, 8446, (double*)((byte*)cLineasPlanta + 152L));
        DDV_MinMaxDouble(pDX, (double*)((byte*)cLineasPlanta + 152L), 0.001, 1000000.0);
        DDX_Text(pDX, 8589, (ATL.bo*)((byte*)cLineasPlanta + 160L));
        DDV_MaxChars(pDX, (ATL.bo*)((byte*)cLineasPlanta + 160L), 254);
        DDX_Text(pDX, 8370, (double*)((byte*)cLineasPlanta + 168L));
        DDV_MinMaxDouble(pDX, (double*)((byte*)cLineasPlanta + 168L), 0.001, 1000000.0);
    }

    internal unsafe static AFX_MSGMAP* ipb(CLineasPlanta* cLineasPlanta)
    {
        return ipc();
    }

    internal unsafe static void ipl(CLongitudRecta* cLongitudRecta, CDataExchange* pDX)
    {
        // A single text member at 120, limited to 8 characters by the validator on the next line.
        DDX_Text(pDX, 8370, (ATL.bo*)((byte*)cLongitudRecta + 120L));
        DDV_MaxChars(pDX, (ATL.bo*)((byte*)cLongitudRecta + 120L), 8);
    }

    internal unsafe static AFX_MSGMAP* ipm(CLongitudRecta* cLongitudRecta)
    {
        return ipn();
    }

    /// <summary>
    /// The same message (240) is sent to the windows of items 8571 and 8573, and the first one that
    /// answers nonzero decides the choice: 8571 gives 0, 8573 gives 1, and neither gives 2. The
    /// choice is stored at offset 116 before the dialog closes through OnCancel, so the value
    /// survives even though the dialog ends on the cancel path.
    /// </summary>
    internal unsafe static void ipo(CLongitudRecta* cLongitudRecta)
    {
        int num;
        if (SendMessageW(*(int*)((byte*)GetDlgItem((CWnd*)cLongitudRecta, 8571) + 32L), 240u, 0u, 0) != 0)
        {
            num = 0;
        }
        else if (SendMessageW(*(int*)((byte*)GetDlgItem((CWnd*)cLongitudRecta, 8573) + 32L), 240u, 0u, 0) != 0)
        {
            num = 1;
        }
        else
        {
            num = 2;
        }
        *(int*)((byte*)cLongitudRecta + 116L) = num;
        Mfc.CDialog_OnCancel((CDialog*)cLongitudRecta);
    }

    internal unsafe static CRuntimeClass* ipt()
    {
        // Like the other property-page runtime-class functions here, this returns the base
        // CPropertyPage class.
        return Mfc.CPropertyPage_GetThisClass();
    }

    /// <summary>
    /// Body is empty, so no controls of this page take part in data exchange.
    /// </summary>
    internal unsafe static void ipy(CPrefEjes* cPrefEjes, CDataExchange* pDX)
    {
    }

    internal unsafe static AFX_MSGMAP* ipz(CPrefEjes* cPrefEjes)
    {
        return iqa();
    }

    internal unsafe static CRuntimeClass* iqg()
    {
        return Mfc.CPropertyPage_GetThisClass();
    }

    internal unsafe static void iql(CPrefFecha* cPrefFecha, CDataExchange* pDX)
    {
        // Binds one control (ID 8654) to the member at offset 140.
        DDX_Control(pDX, 8654, (CWnd*)((byte*)cPrefFecha + 140L));
    }

    internal unsafe static AFX_MSGMAP* iqm(CPrefFecha* cPrefFecha)
    {
        return iqn();
    }

    internal unsafe static CRuntimeClass* iqt()
    {
        return Mfc.CPropertyPage_GetThisClass();
    }

    internal unsafe static void iqy(CPrefGeneral* cPrefGeneral, CDataExchange* pDX)
    {
    }

    internal unsafe static AFX_MSGMAP* iqz(CPrefGeneral* cPrefGeneral)
    {
        return ira();
    }

    internal unsafe static CRuntimeClass* ire()
    {
        return Mfc.CPropertyPage_GetThisClass();
    }

    internal unsafe static void irj(CPrefGrafico* cPrefGrafico, CDataExchange* pDX)
    {
    }

    internal unsafe static AFX_MSGMAP* irk(CPrefGrafico* cPrefGrafico)
    {
        return irl();
    }

    internal unsafe static CRuntimeClass* irp()
    {
        return Mfc.CPropertyPage_GetThisClass();
    }

    internal unsafe static void iru(CPrefImprimir* cPrefImprimir, CDataExchange* pDX)
    {
    }

    internal unsafe static AFX_MSGMAP* irv(CPrefImprimir* cPrefImprimir)
    {
        return irw();
    }

    internal unsafe static CRuntimeClass* isa()
    {
        return Mfc.CPropertyPage_GetThisClass();
    }

    internal unsafe static void isf(CPrefReplanteo* cPrefReplanteo, CDataExchange* pDX)
    {
        // Binds four controls to CWnd members 84 bytes apart, from 140 to 392.
        DDX_Control(pDX, 8566, (CWnd*)((byte*)cPrefReplanteo + 140L));
        DDX_Control(pDX, 8572, (CWnd*)((byte*)cPrefReplanteo + 224L));
        DDX_Control(pDX, 8559, (CWnd*)((byte*)cPrefReplanteo + 308L));
        DDX_Control(pDX, 8569, (CWnd*)((byte*)cPrefReplanteo + 392L));
    }

    internal unsafe static AFX_MSGMAP* isg(CPrefReplanteo* cPrefReplanteo)
    {
        return ish();
    }

    internal unsafe static CRuntimeClass* isl()
    {
        return Mfc.CPropertyPage_GetThisClass();
    }

    internal unsafe static void isq(CPrefTramos* cPrefTramos, CDataExchange* pDX)
    {
    }

    internal unsafe static AFX_MSGMAP* isr(CPrefTramos* cPrefTramos)
    {
        return iss();
    }

    internal unsafe static void isx(CProlongarRecortarRecta* cProlongarRecortarRecta)
    {
        Mfc.CDialog_Destruct((CDialog*)cProlongarRecortarRecta);
    }

    internal unsafe static void isy(CProlongarRecortarRecta* cProlongarRecortarRecta, CDataExchange* pDX)
    {
        // The double at 120 must lie in -1000000 to 1000000; a value outside that range fails
        // validation at exchange time.
        DDX_Text(pDX, 8370, (double*)((byte*)cProlongarRecortarRecta + 120L));
        DDV_MinMaxDouble(pDX, (double*)((byte*)cProlongarRecortarRecta + 120L), -1000000.0, 1000000.0);
    }

    internal unsafe static AFX_MSGMAP* isz(CProlongarRecortarRecta* cProlongarRecortarRecta)
    {
        return ita();
    }

    /// <summary>
    /// The raw reply to message 240 from item 8571 is stored at offset 116 without being mapped to
    /// 0 or 1, and then the dialog closes through OnCancel.
    /// </summary>
    internal unsafe static void itc(CProlongarRecortarRecta* cProlongarRecortarRecta)
    {
        *(int*)((byte*)cProlongarRecortarRecta + 116L) = SendMessageW(*(int*)((byte*)GetDlgItem((CWnd*)cProlongarRecortarRecta, 8571) + 32L), 240u, 0u, 0);
        Mfc.CDialog_OnCancel((CDialog*)cProlongarRecortarRecta);
    }

    internal unsafe static void itg(CQuePerfil* cQuePerfil, CDataExchange* pDX)
    {
        DDX_Control(pDX, 8533, (CWnd*)((byte*)cQuePerfil + 116L));
    }

    internal unsafe static AFX_MSGMAP* ith(CQuePerfil* cQuePerfil)
    {
        return iti();
    }

    internal unsafe static void itp(CReplanteo* cReplanteo, CDataExchange* pDX)
    {
        // Binds five controls to CWnd members 84 bytes apart, from 120 to 456.
        DDX_Control(pDX, 8519, (CWnd*)((byte*)cReplanteo + 120L));
        DDX_Control(pDX, 8310, (CWnd*)((byte*)cReplanteo + 204L));
        DDX_Control(pDX, 8530, (CWnd*)((byte*)cReplanteo + 288L));
        DDX_Control(pDX, 8506, (CWnd*)((byte*)cReplanteo + 372L));
        DDX_Control(pDX, 8466, (CWnd*)((byte*)cReplanteo + 456L));
    }

    internal unsafe static AFX_MSGMAP* itq(CReplanteo* cReplanteo)
    {
        return itr();
    }

    /// <summary>
    /// Reads one line from the stream whose pointer is stored at offset 556 into b, leaving out
    /// characters 10, 12 and 13. Reading stops at code 10, at end of file (checked before anything
    /// is stored), or when only one byte of the buffer is left. Example: with LongitudLineaFichero
    /// at 5, at most 4 characters are copied and b[4] receives the terminator. An empty file gives
    /// an empty string and 5100.
    /// </summary>
    internal unsafe static short itu(CReplanteo* cReplanteo, sbyte* b)
    {
        sbyte b2 = 0;
        sbyte* ptr = b;
        // b2 starts at 0 so the first pass always runs. A byte read as 255 becomes -1 as an sbyte;
        // it is copied and then ends the loop.
        while ((int)b2 != 10 && (int)b2 != -1 && ptr < b + LongitudLineaFichero - 1)
        {
            b2 = (sbyte)fgetc((_iobuf*)*(int*)((byte*)cReplanteo + 556L));
            if (feof((_iobuf*)*(int*)((byte*)cReplanteo + 556L)) != 0)
            {
                break;
            }
            switch (b2)
            {
                case 10:
                case 12:
                case 13:
                    break;
                default:
                    *ptr = b2;
                    ptr++;
                    break;
            }
            if (ferror((_iobuf*)*(int*)((byte*)cReplanteo + 556L)) != 0)
            {
                // On a stream error the method returns -5001 at once, before the terminating 0 is
                // written.
                return -5001;
            }
        }
        *ptr = 0;
        return 5100;
    }

    internal unsafe static void iua(CReplanteo* cReplanteo)
    {
        // Closes the dialog through the base CDialog OnOK.
        Mfc.CDialog_OnOK((CDialog*)cReplanteo);
    }

    internal unsafe static void iui(CSiguiente* cSiguiente, CDataExchange* pDX)
    {
    }

    internal unsafe static AFX_MSGMAP* iuj(CSiguiente* cSiguiente)
    {
        return iuk();
    }

    /// <summary>
    /// Closes the dialog through the base CDialog OnCancel.
    /// </summary>
    internal unsafe static void iul(CSiguiente* cSiguiente)
    {
        Mfc.CDialog_OnCancel((CDialog*)cSiguiente);
    }

    /// <summary>
    /// The int at offset 240 of the site is a GCHandle whose target is the events helper, and the
    /// hosted WinForms control is read from its m_pControl. AfxThrowInvalidArgException is called
    /// when the handle target or that control is null.
    /// </summary>
    internal unsafe static System.Windows.Forms.Control iun(Microsoft.VisualC.MFC.CWinFormsControlSite* this_)
    {
        System.Windows.Forms.Control result = null;
        Microsoft.VisualC.MFC.CWinFormsEventsHelper cWinFormsEventsHelper = (Microsoft.VisualC.MFC.CWinFormsEventsHelper)System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(int*)((byte*)this_ + 240L))).Target;
        result = cWinFormsEventsHelper.m_pControl;
        if (System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(int*)((byte*)this_ + 240L))).Target == null || result == null)
        {
            AfxThrowInvalidArgException();
        }
        return result;
    }

    /// <summary>
    /// Frees the GCHandle stored at offset 4 and zeroes the slot, so the stored value no longer
    /// names the freed handle.
    /// </summary>
    internal unsafe static void iuo(Microsoft.VisualC.MFC.CControlCreationInfoEx* cControlCreationInfoEx)
    {
        ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)((byte*)cControlCreationInfoEx + 4L))).Free();
        *(int*)((byte*)cControlCreationInfoEx + 4L) = 0;
    }

    /// <summary>
    /// Destroys the hosting wrapper through the CWnd destructor.
    /// </summary>
    internal unsafe static void iur(Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TableClotoide>* cWinFormsControl)
    {
        Mfc.CWnd_Destruct((CWnd*)cWinFormsControl);
    }

    internal unsafe static void iut(CValoresClotoide* cValoresClotoide, CDataExchange* pDX)
    {
        // Creates the hosted TableClotoide control for ID 9538 through ivd when it does not exist
        // yet.
        ivd(pDX, 9538, (Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TableClotoide>*)((byte*)cValoresClotoide + 116L));
    }

    internal unsafe static AFX_MSGMAP* iuu(CValoresClotoide* cValoresClotoide)
    {
        return iuv();
    }

    internal unsafe static void iuy(CValoresClotoide* cValoresClotoide)
    {
        // Closes the dialog through the base CDialog OnCancel.
        Mfc.CDialog_OnCancel((CDialog*)cValoresClotoide);
    }

    /// <summary>
    /// Runs when the dialog's activation changes; nState, pWndOther and bMinimized are not read.
    /// When the hosted grid has editando at 0 or above and has a current cell, the current cell
    /// moves to the same row, in column 1 when editando is 0 and in column 0 otherwise. Example:
    /// with the current cell at row 3, column 0 and editando 0, it moves to row 3, column 1.
    /// Default processing runs afterwards on every path.
    /// </summary>
    internal unsafe static void ivb(CValoresClotoide* cValoresClotoide, uint nState, CWnd* pWndOther, int bMinimized)
    {
        // Each lookup reads the site pointer at offset 196 again and resolves it through iun, so
        // every read sees the control currently attached.
        Microsoft.VisualC.MFC.CWinFormsControlSite* this_ = (Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((byte*)cValoresClotoide + 196L));
        Ixrotra.TableClotoide tableClotoide = ((this_ != null) ? iun(this_) : null) as Ixrotra.TableClotoide;
        if (tableClotoide != null && tableClotoide.editando >= 0)
        {
            Microsoft.VisualC.MFC.CWinFormsControlSite* this_2 = (Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((byte*)cValoresClotoide + 196L));
            Ixrotra.TableClotoide tableClotoide2 = ((this_2 != null) ? iun(this_2) : null) as Ixrotra.TableClotoide;
            if (tableClotoide2 != null && tableClotoide2.dataGridView1.CurrentCell != null)
            {
                Microsoft.VisualC.MFC.CWinFormsControlSite* this_3 = (Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((byte*)cValoresClotoide + 196L));
                Ixrotra.TableClotoide tableClotoide3 = ((this_3 != null) ? iun(this_3) : null) as Ixrotra.TableClotoide;
                int column;
                if (tableClotoide3 != null && tableClotoide3.editando == 0)
                {
                    column = 1;
                }
                else
                {
                    column = 0;
                }
                Microsoft.VisualC.MFC.CWinFormsControlSite* this_4 = (Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((byte*)cValoresClotoide + 196L));
                Ixrotra.TableClotoide rowSource = ((this_4 != null) ? iun(this_4) : null) as Ixrotra.TableClotoide;
                Microsoft.VisualC.MFC.CWinFormsControlSite* this_5 = (Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((byte*)cValoresClotoide + 196L));
                Ixrotra.TableClotoide cellSource = ((this_5 != null) ? iun(this_5) : null) as Ixrotra.TableClotoide;
                Microsoft.VisualC.MFC.CWinFormsControlSite* this_6 = (Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((byte*)cValoresClotoide + 196L));
                Ixrotra.TableClotoide target = ((this_6 != null) ? iun(this_6) : null) as Ixrotra.TableClotoide;
                target.dataGridView1.CurrentCell = cellSource.dataGridView1.Rows[rowSource.dataGridView1.CurrentCell.RowIndex].Cells[column];
            }
        }
        Mfc.Default((CWnd*)cValoresClotoide);
    }

    internal unsafe static void ivd(CDataExchange* pDX, int nIDC, Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TableClotoide>* control)
    {
        // The control is created only when the window-handle int at offset 32 is 0 and no control
        // unknown exists, so repeated data exchange does not create it twice. A value read from
        // offset 4 of pDX is passed along to creation, and a zero result ends in
        // AfxThrowNotSupportedException.
        if (*(int*)((byte*)control + 32L) == 0 && Mfc.GetControlUnknown((CWnd*)control) == null)
        {
            if (CreateManagedControl(control, 0u, nIDC, *(int*)((byte*)pDX + 4L)) == 0)
            {
                AfxThrowNotSupportedException();
            }
        }
    }

    internal unsafe static HWND__* ivh(Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TableClotoide>* this_)
    {
        // The site pointer lives at offset 80 here, unlike offset 196 in the dialog. Reading
        // Control.Handle makes WinForms create the window handle if none exists yet.
        Microsoft.VisualC.MFC.CWinFormsControlSite* this_2 = (Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((byte*)this_ + 80L));
        Ixrotra.TableClotoide tableClotoide = ((this_2 != null) ? iun(this_2) : null) as Ixrotra.TableClotoide;
        return (HWND__*)tableClotoide.Handle.ToPointer();
    }

    internal unsafe static AFX_MSGMAP* ivn(CBaseTabCtrl* cBaseTabCtrl)
    {
        return ivo();
    }

    /// <summary>
    /// The color is stored at offset 84 in every case. A repaint is requested only when the
    /// window-handle int at offset 32 is nonzero; InvalidateRect with rectangle 0 and erase flag 1
    /// redraws the whole client area and its background.
    /// </summary>
    internal unsafe static void ivp(CBaseTabCtrl* cBaseTabCtrl, uint color)
    {
        *(int*)((byte*)cBaseTabCtrl + 84L) = (int)color;
        if (cBaseTabCtrl != null && *(int*)((byte*)cBaseTabCtrl + 32L) != 0)
        {
            InvalidateRect(*(int*)((byte*)cBaseTabCtrl + 32L), 0, 1);
        }
    }
}
