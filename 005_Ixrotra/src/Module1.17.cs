using System;
using System.Runtime.InteropServices;
using Microsoft.VisualC.MFC;

/// <summary>
/// Missing own code of 005's dialog files Module1.cs to Module1.5.cs: the module state the start-up code at the head of
/// Module1.cs keeps, the typical-section list helpers, the cross-section import's point store, the dialogs' classes
/// (constructors) and message maps.
/// </summary>
internal unsafe partial class Module1
{
    // ---- module start-up state (the C++/CLI start-up code of Module1.cs: ijf .. _initatexit_app_domain) ----
    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    internal static __enative_startup_state __native_startup_state;
    /// <summary>CurrentDomainInitialized, CurrentDomainUninitialized, IsDefaultDomain.</summary>
    internal static int yr, yh;
    internal static bool ym;
    /// <summary>Initialized vtables, native, per-appdomain, per-process (ijo .. ijr).</summary>
    internal static f.Progress.State yu, yp, yx, yk;
    /// <summary>AllDomainsCount; default-domain per-process / native-from-cctor / native initialized.</summary>
    internal static int zc;
    internal static bool yz, zb, zf;
    /// <summary>The lock's handle and reference count.</summary>
    internal static void* zm;
    internal static int zn;
    /// <summary>The module's exit list (begin, end, size) and the application domain's.</summary>
    internal static delegate*<void>* zk, zl;
    internal static uint zj;
    internal static delegate*<void>* __onexitbegin_app_domain, __onexitend_app_domain;
    internal static uint __exit_list_size_app_domain;

    /// <summary>HasPerProcess / HasNative: this module has no per-process or native initializer tables.</summary>
    internal static bool ijh() => false;
    internal static bool iji() => false;

    /// <summary>InitializeDefaultAppDomain's work: the default domain's per-process state.</summary>
    internal static void ijk()
    {
        if (ijh()) yz = true;
        if (iji()) { zb = true; zf = true; __native_startup_state = __enative_startup_state.__initialized; }
    }

    /// <summary>Initialize's work: each stage's state, the exit list, and the unload registration.</summary>
    internal static void ijy(f.LanguageSupport* languageSupport)
    {
        ym = AppDomain.CurrentDomain.IsDefaultAppDomain();
        if (ym && ijj()) ijt(languageSupport);
        ikj((j*)languageSupport, "The C++ module failed to load during appdomain initialization.\n");
        _initatexit_app_domain();
        yu = f.Progress.State.Finished;
        yp = f.Progress.State.Finished;
        yx = f.Progress.State.Finished;
        yk = f.Progress.State.Finished;
        yr = 1;
        ijx(languageSupport);
    }

    /// <summary>CleanupDefaultDomain: the default domain's exit callbacks.</summary>
    internal static void ikb() => CppCli.DoCallBackInDefaultDomain(&ika, null);

    /// <summary>The lock: its handle (ikn sets, iko reads, ikp frees).</summary>
    internal static void ikn(object lockObject) => zm = (void*)CppCli.NewLockHandle(lockObject);
    internal static object iko() => CppCli.LockObject((int)zm);
    internal static void ikp() { CppCli.FreeLockHandle((int)zm); zm = null; }

    /// <summary>Runs the application domain's exit list, then the module's; _cexit: no native exit handlers here.</summary>
    internal static void _app_exit_callback()
    {
        CppCli.RunExitList((delegate*<void>*)_decode_pointer(__onexitbegin_app_domain), (delegate*<void>*)_decode_pointer(__onexitend_app_domain));
        __onexitbegin_app_domain = __onexitend_app_domain = null;
    }
    internal static void _exit_callback()
    {
        CppCli.RunExitList((delegate*<void>*)_decode_pointer(zk), (delegate*<void>*)_decode_pointer(zl));
        zk = zl = null;
    }
    internal static void _cexit() { }

    // ---- globals ----
    /// <summary>The tab controls' shared style word (ixh sets it, ixf / ixi read it).</summary>
    internal static uint asm;
    /// <summary>Whether a dialog keeps the focus while it is deactivated (jkw answers it).</summary>
    internal static int ConservarFocus;

    // ---- typical-section lists (CSeccionTipo) ----
    /// <summary>izj: frees a _GRID list (next at 36) and zeroes its head.</summary>
    internal static void izj(int owner, _GRID** primero)
    {
        _GRID* ptr = (_GRID*)*(int*)primero;
        while (ptr != null)
        {
            _GRID* next = (_GRID*)*(int*)((byte*)ptr + 36);
            free(ptr);
            ptr = next;
        }
        *(int*)primero = 0;
    }

    /// <summary>izk: frees a _TRAMOS list (next at 60), each segment's _GRID list (at 56) with it, and zeroes its head.</summary>
    internal static void izk(CSeccionTipo* a, _TRAMOS** primero)
    {
        _TRAMOS* ptr = (_TRAMOS*)*(int*)primero;
        while (ptr != null)
        {
            _TRAMOS* next = (_TRAMOS*)*(int*)((byte*)ptr + 60);
            izj((int)a, (_GRID**)((byte*)ptr + 56));
            free(ptr);
            ptr = next;
        }
        *(int*)primero = 0;
    }
    internal static void izk(int a, _TRAMOS** primero) => izk((CSeccionTipo*)a, primero);

    /// <summary>izl: frees a _PERALTES list (next at 24) and zeroes its head.</summary>
    internal static void izl(CSeccionTipo* a, _PERALTES** primero)
    {
        _PERALTES* ptr = (_PERALTES*)*(int*)primero;
        while (ptr != null)
        {
            _PERALTES* next = (_PERALTES*)*(int*)((byte*)ptr + 24);
            free(ptr);
            ptr = next;
        }
        *(int*)primero = 0;
    }

    /// <summary>izm: frees an _INTERVALO list (next at 48; its ten _TRAMOS slots are shared, not owned) and zeroes its head.</summary>
    internal static void izm(CSeccionTipo* a, _INTERVALO** primero)
    {
        _INTERVALO* ptr = (_INTERVALO*)*(int*)primero;
        while (ptr != null)
        {
            _INTERVALO* next = (_INTERVALO*)*(int*)((byte*)ptr + 48);
            free(ptr);
            ptr = next;
        }
        *(int*)primero = 0;
    }
    internal static void izm(int a, _INTERVALO** primero) => izm((CSeccionTipo*)a, primero);

    /// <summary>
    /// izt: a new cleared _INTERVALO with key d, linked after 'after' (at the end of the list when 'after' is null);
    /// null when no memory is left.
    /// </summary>
    internal static _INTERVALO* izt(int owner, _INTERVALO** primero, _INTERVALO* after, double d)
    {
        _INTERVALO* item = (_INTERVALO*)malloc((uint)sizeof(_INTERVALO));
        if (item == null) return null;
        izi((CSeccionTipo*)owner, item);
        *(int*)((byte*)item + 48) = 0;
        *(int*)((byte*)item + 52) = 0;
        *(double*)item = d;
        if (after == null)
        {
            after = (_INTERVALO*)*(int*)primero;
            while (after != null && *(int*)((byte*)after + 48) != 0) after = (_INTERVALO*)*(int*)((byte*)after + 48);
        }
        if (after == null)
        {
            *(int*)primero = (int)item;
            return item;
        }
        _INTERVALO* next = (_INTERVALO*)*(int*)((byte*)after + 48);
        *(int*)((byte*)item + 48) = (int)next;
        *(int*)((byte*)item + 52) = (int)after;
        *(int*)((byte*)after + 48) = (int)item;
        if (next != null) *(int*)((byte*)next + 52) = (int)item;
        return item;
    }

    /// <summary>
    /// izr: a new _TRAMOS (name copied to 0..31, the values at 32 and 36, the flags at 40 and 41, kind 44, the double 48,
    /// no grid list), linked after 'after' (at the end when null); null when no memory is left.
    /// </summary>
    internal static _TRAMOS* izr(int owner, _TRAMOS** primero, _TRAMOS* after, uint kind, sbyte* name, int v32, int v36, bool f40, bool f41, double d)
    {
        _TRAMOS* item = (_TRAMOS*)malloc((uint)sizeof(_TRAMOS));
        if (item == null) return null;
        Crt.memset(item, 0, (uint)sizeof(_TRAMOS));
        for (int i = 0; i < 31 && name != null && name[i] != 0; i++) ((sbyte*)item)[i] = name[i];
        *(int*)((byte*)item + 32) = v32;
        *(int*)((byte*)item + 36) = v36;
        *(sbyte*)((byte*)item + 40) = (sbyte)(f40 ? 1 : 0);
        *(sbyte*)((byte*)item + 41) = (sbyte)(f41 ? 1 : 0);
        *(int*)((byte*)item + 44) = (int)kind;
        *(double*)((byte*)item + 48) = d;
        if (after == null)
        {
            after = (_TRAMOS*)*(int*)primero;
            while (after != null && *(int*)((byte*)after + 60) != 0) after = (_TRAMOS*)*(int*)((byte*)after + 60);
        }
        if (after == null) *(int*)primero = (int)item;
        else
        {
            *(int*)((byte*)item + 60) = *(int*)((byte*)after + 60);
            *(int*)((byte*)after + 60) = (int)item;
        }
        return item;
    }

    /// <summary>izy: appends a copy of each node of the _GRID list 'source' (next 36, prev 40) to the list at 'primero'.</summary>
    internal static bool izy(int owner, void* primero, int source)
    {
        _GRID* last = (_GRID*)*(int*)primero;
        while (last != null && *(int*)((byte*)last + 36) != 0) last = (_GRID*)*(int*)((byte*)last + 36);
        for (_GRID* g = (_GRID*)source; g != null; g = (_GRID*)*(int*)((byte*)g + 36))
        {
            _GRID* copy = (_GRID*)malloc((uint)sizeof(_GRID));
            if (copy == null) return false;
            Crt.memcpy(copy, g, (uint)sizeof(_GRID));
            *(int*)((byte*)copy + 36) = 0;
            *(int*)((byte*)copy + 40) = (int)last;
            if (last == null) *(int*)primero = (int)copy;
            else *(int*)((byte*)last + 36) = (int)copy;
            last = copy;
        }
        return true;
    }

    // ---- cross-section text import (CImportarTransversales) ----
    /// <summary>
    /// khd: adds the point (offset, elevation) to the cross-section at 'station' of the dialog's list (_TRANSV list at
    /// 484: station 0, its _PERFILL points at 8, next 12, prev 16), making the section when it is new. Points go to
    /// the end of the section (_PERFILL: offset at 0, elevation at 16, station at 24, prev 32, next 36).
    /// 5100 when stored, -5001 when no memory is left.
    /// </summary>
    internal static int khd(CImportarTransversales* dialog, double station, double offset, double elevation, int flag)
    {
        _TRANSV** head = (_TRANSV**)((byte*)dialog + 484);
        _TRANSV* section = (_TRANSV*)*(int*)head, last = null;
        while (section != null && *(double*)section != station)
        {
            last = section;
            section = (_TRANSV*)*(int*)((byte*)section + 12);
        }
        if (section == null)
        {
            section = (_TRANSV*)malloc((uint)sizeof(_TRANSV));
            if (section == null) return -5001;
            Crt.memset(section, 0, (uint)sizeof(_TRANSV));
            *(double*)section = station;
            *(int*)((byte*)section + 16) = (int)last;
            if (last == null) *(int*)head = (int)section;
            else *(int*)((byte*)last + 12) = (int)section;
        }
        _PERFILL* point = (_PERFILL*)malloc((uint)sizeof(_PERFILL));
        if (point == null) return -5001;
        Crt.memset(point, 0, (uint)sizeof(_PERFILL));
        *(double*)point = offset;
        *(double*)((byte*)point + 16) = elevation;
        *(double*)((byte*)point + 24) = station;
        _PERFILL* tail = (_PERFILL*)*(int*)((byte*)section + 8);
        while (tail != null && *(int*)((byte*)tail + 36) != 0) tail = (_PERFILL*)*(int*)((byte*)tail + 36);
        *(int*)((byte*)point + 32) = (int)tail;
        if (tail == null) *(int*)((byte*)section + 8) = (int)point;
        else *(int*)((byte*)tail + 36) = (int)point;
        return 5100;
    }

    // ---- DDX of TableSeccionTipo1 (joa) ----
    internal static void joa(CDataExchange* pDX, int nIDC, ji* control) => DdxTableSeccionTipo1Control(pDX, nIDC, control);
}
