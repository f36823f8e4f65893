/*
 * Holds the module's start-up and exit state and runs its two exit lists. It frees, builds and
 * copies the native linked lists used by the typical-section dialogs, whose links are addresses
 * stored as int at fixed byte offsets, and it adds imported points to a dialog's cross-section
 * list. It builds each dialog's message map once and caches it, and it constructs dialogs through
 * NewDialog, which registers one class per dialog type on first use. Data moves between a
 * superelevation list and a Windows Forms grid hosted in its dialog: jta fills the grid from the
 * list, jtb rebuilds the list from the rows, and the row-command handlers add, insert or delete
 * rows. Start-up goes through ijy, which records the domain, sets up the exit list and marks every
 * stage finished before it sets yr; zm must be set by ikn before iko or ikp read it.
 */
using System;
using Microsoft.VisualC.MFC;

/// <summary>
/// Missing own code of 005's dialog files Module1.cs, Module1.TabsAndRecordLists.cs, Module1.SectionTypeCalcDialog.cs, Module1.SuperelevationDialogs.cs and Module1.CrossSectionDialogs.cs: the module state the start-up code at the head of
/// Module1.cs keeps, the typical-section list helpers, the cross-section import's point store, the dialogs' classes
/// (constructors) and message maps.
/// </summary>
internal unsafe partial class Module1
{
    // ---- module start-up state (the C++/CLI start-up code of Module1.cs: ijf .. _initatexit_app_domain) ----
    internal static uint __native_dllmain_reason = uint.MaxValue;
    /// <summary>
    /// Both reason fields start at uint.MaxValue, with all bits set, rather than at zero.
    /// </summary>
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    /// <summary>
    /// Starts at the enum's default value; ijk moves it to __initialized only together with zb and
    /// zf, and only when iji answers true.
    /// </summary>
    internal static __enative_startup_state __native_startup_state;
    /// <summary>CurrentDomainInitialized, CurrentDomainUninitialized, IsDefaultDomain.</summary>
    internal static int yr, yh;
    /// <summary>
    /// Set by ijy from AppDomain.CurrentDomain.IsDefaultAppDomain() before anything else there,
    /// because the ijt step that follows runs only when this is true.
    /// </summary>
    internal static bool ym;
    /// <summary>Initialized vtables, native, per-appdomain, per-process (ijo .. ijr).</summary>
    internal static f.Progress.State yu, yp, yx, yk;
    /// <summary>AllDomainsCount; default-domain per-process / native-from-cctor / native initialized.</summary>
    internal static int zc;
    /// <summary>
    /// ijk sets yz when ijh answers true, and sets zb and zf together when iji answers true; both
    /// answer false, so these three keep their default false.
    /// </summary>
    internal static bool yz, zb, zf;
    /// <summary>The lock's handle and reference count.</summary>
    internal static void* zm;
    /// <summary>
    /// ikn, iko and ikp use only the handle in zm; none of them reads or changes this count.
    /// </summary>
    internal static int zn;
    /// <summary>
    /// The module's exit list (begin, end, size) and the application domain's: arrays of delegate*&lt;void&gt;, kept as
    /// void* (Mono does not load a field typed delegate*&lt;void&gt;*).
    /// </summary>
    internal static void* zk, zl;
    /// <summary>
    /// Size of the module's exit list bounded by zk and zl; _exit_callback clears those bounds but
    /// leaves this size unchanged.
    /// </summary>
    internal static uint zj;
    /// <summary>
    /// Bounds of the application domain's exit list, kept in the form _decode_pointer takes:
    /// _app_exit_callback decodes both before it walks the range.
    /// </summary>
    internal static void* __onexitbegin_app_domain, __onexitend_app_domain;
    /// <summary>
    /// Size of the domain's exit list; _app_exit_callback nulls the two bounds and leaves this
    /// value unchanged.
    /// </summary>
    internal static uint __exit_list_size_app_domain;

    /// <summary>HasPerProcess / HasNative: this module has no per-process or native initializer tables.</summary>
    internal static bool ijh() => false;
    /// <summary>
    /// ijh and iji answer false for every call, so each branch in ijk that depends on them is
    /// skipped and yz, zb, zf and __native_startup_state keep their defaults.
    /// </summary>
    internal static bool iji() => false;

    /// <summary>InitializeDefaultAppDomain's work: the default domain's per-process state.</summary>
    internal static void ijk()
    {
        // Per-process stage: yz records that this stage's tables were run; with ijh answering
        // false it stays false.
        if (ijh()) yz = true;
        // Native stage: zb, zf and the start-up state are set in one step, so the state never
        // reads __initialized while either flag is still clear.
        if (iji()) { zb = true; zf = true; __native_startup_state = __enative_startup_state.__initialized; }
    }

    /// <summary>Initialize's work: each stage's state, the exit list, and the unload registration.</summary>
    internal static void ijy(f.LanguageSupport* languageSupport)
    {
        // Recorded before the next line because that line reads it: the default-domain work
        // through ijt is skipped in every other application domain.
        ym = AppDomain.CurrentDomain.IsDefaultAppDomain();
        // The && short-circuits, so ijj is called only in the default domain, and ijt only when
        // both answer true.
        if (ym && ijj()) ijt(languageSupport);
        // languageSupport is passed to ikj as a j* together with a fixed message that describes a
        // load failure during application domain initialization.
        ikj((j*)languageSupport, "The C++ module failed to load during appdomain initialization.\n");
        // The domain's exit list is set up before any stage is marked finished, so it is in place
        // by the time yr reports the domain as initialized.
        _initatexit_app_domain();
        // All four stage states (vtables, native, per-appdomain, per-process) are set to Finished
        // here directly, with no check between them.
        yu = f.Progress.State.Finished;
        yp = f.Progress.State.Finished;
        yx = f.Progress.State.Finished;
        yk = f.Progress.State.Finished;
        // yr = 1 is written only after every stage above is done; ijx runs last with the same
        // languageSupport that ikj received.
        yr = 1;
        ijx(languageSupport);
    }

    /// <summary>CleanupDefaultDomain: the default domain's exit callbacks.</summary>
    internal static void ikb() => CppCli.DoCallBackInDefaultDomain(&ika, null);

    /// <summary>The lock: its handle (ikn sets, iko reads, ikp frees).</summary>
    internal static void ikn(object lockObject) => zm = (void*)CppCli.NewLockHandle(lockObject);
    /// <summary>
    /// Reads zm back as an int handle; it is meaningful only between ikn and ikp, because ikp sets
    /// zm to null.
    /// </summary>
    internal static object iko() => CppCli.LockObject((int)zm);
    /// <summary>
    /// The handle is freed first and zm cleared after, so later iko or ikp calls see handle 0 until
    /// ikn runs again.
    /// </summary>
    internal static void ikp() { CppCli.FreeLockHandle((int)zm); zm = null; }

    /// <summary>Runs the application domain's exit list, then the module's; _cexit: no native exit handlers here.</summary>
    internal static void _app_exit_callback()
    {
        // Both bounds are decoded first, then RunExitList walks the range between them; this
        // method runs only the domain's list, and _exit_callback runs the module's.
        CppCli.RunExitList((delegate*<void>*)_decode_pointer(__onexitbegin_app_domain), (delegate*<void>*)_decode_pointer(__onexitend_app_domain));
        // Both bounds are nulled after the run, so they no longer point at the list that has just
        // been run.
        __onexitbegin_app_domain = __onexitend_app_domain = null;
    }
    /// <summary>
    /// Same two steps as _app_exit_callback, applied to the module's own list bounded by zk and zl.
    /// </summary>
    internal static void _exit_callback()
    {
        // zk and zl are decoded through _decode_pointer exactly like the domain bounds before the
        // walk.
        CppCli.RunExitList((delegate*<void>*)_decode_pointer(zk), (delegate*<void>*)_decode_pointer(zl));
        // Clearing both bounds after the run leaves the module's list empty for any later reader.
        zk = zl = null;
    }
    /// <summary>
    /// Empty body: a call to _cexit returns at once and changes nothing.
    /// </summary>
    internal static void _cexit() { }

    // ---- globals ----
    /// <summary>The tab controls' shared style word (ixh sets it, ixf / ixi read it).</summary>
    internal static uint asm;
    /// <summary>Whether a dialog keeps the focus while it is deactivated (jkw answers it).</summary>
    internal static int ConservarFocus;

    // ---- typical-section lists (CSeccionTipo) ----
    /// <summary>izj: frees a _GRID list (next at 36) and zeroes its head.</summary>
    internal static void izj(int owner, _GRID** primero) => FreeChain((int*)primero, 36);

    /// <summary>izk: frees a _TRAMOS list (next at 60), each segment's _GRID list (at 56) with it, and zeroes its head.</summary>
    internal static void izk(CSeccionTipo* a, _TRAMOS** primero)
    {
        // The head is read through an int*, as every link in these lists is: each node stores its
        // neighbours as int-sized addresses.
        _TRAMOS* ptr = (_TRAMOS*)*(int*)primero;
        while (ptr != null)
        {
            // The next link at 60 is read before the node is freed, because the field is gone once
            // free runs.
            _TRAMOS* next = (_TRAMOS*)*(int*)((byte*)ptr + 60);
            // Each segment's own _GRID list, whose head field sits at byte 56 of the segment, is
            // freed first through izj, which also zeroes that head; a is passed on as izj's owner.
            izj((int)a, (_GRID**)((byte*)ptr + 56));
            // Freed only after its grid list, so no _GRID node is left behind without its owner
            // segment.
            free(ptr);
            ptr = next;
        }
        *(int*)primero = 0;
    }
    /// <summary>
    /// int overload: casts the owner to CSeccionTipo* and does the same work.
    /// </summary>
    internal static void izk(int a, _TRAMOS** primero) => izk((CSeccionTipo*)a, primero);

    /// <summary>izl: frees a _PERALTES list (next at 24) and zeroes its head.</summary>
    internal static void izl(CSeccionTipo* a, _PERALTES** primero) => FreeChain((int*)primero, 24);

    /// <summary>izm: frees an _INTERVALO list (next at 48; its ten _TRAMOS slots are shared, not owned) and zeroes its head.</summary>
    internal static void izm(CSeccionTipo* a, _INTERVALO** primero) => FreeChain((int*)primero, 48);

    /// <summary>
    /// Walks any singly linked list whose next link is an int at byte offset 'next', frees each
    /// node, then zeroes the head. Example: for a _PERALTES list A→B with next at 24, it reads B
    /// from A+24, frees A, reads 0 from B+24, frees B, then writes 0 to *head. An empty list (head
    /// 0) only has its head written.
    /// </summary>
    static void FreeChain(int* head, int next)
    {
        // The loop ends at the first zero link, so a list that ends in 0 is fully freed.
        for (byte* i = (byte*)*head; i != null;)
        {
            // The successor is saved before free, since its link cannot be read from freed memory.
            byte* n = (byte*)*(int*)(i + next);
            free(i);
            i = n;
        }
        *head = 0;
    }
    /// <summary>
    /// int overload of izm: casts the owner and frees the same _INTERVALO list.
    /// </summary>
    internal static void izm(int a, _INTERVALO** primero) => izm((CSeccionTipo*)a, primero);

    /// <summary>
    /// izt: a new cleared _INTERVALO with key d, linked after 'after' (at the end of the list when 'after' is null);
    /// null when no memory is left.
    /// </summary>
    internal static _INTERVALO* izt(int owner, _INTERVALO** primero, _INTERVALO* after, double d)
    {
        // malloc returns uninitialized memory, so the links at 48 and 52 and the key are all
        // written below before the node is linked.
        _INTERVALO* item = (_INTERVALO*)malloc((uint)sizeof(_INTERVALO));
        // On allocation failure the list is left unchanged and the caller gets null.
        if (item == null) return null;
        // izi runs on the new node first; the links and the key written after it are the values
        // the node keeps.
        izi((CSeccionTipo*)owner, item);
        *(int*)((byte*)item + 48) = 0;
        *(int*)((byte*)item + 52) = 0;
        *(double*)item = d;
        // A null 'after' means append: the tail is found by following next links (byte 48) from
        // the head until a node whose next is 0.
        if (after == null)
        {
            after = (_INTERVALO*)*(int*)primero;
            while (after != null && *(int*)((byte*)after + 48) != 0) after = (_INTERVALO*)*(int*)((byte*)after + 48);
        }
        // Still null only when the list is empty: the node becomes the head, with both of its
        // links left at zero.
        if (after == null)
        {
            *(int*)primero = (int)item;
            return item;
        }
        // Otherwise the node goes between 'after' and its old successor, with all four links set
        // so the list stays linked both ways. Example: for A⇄C with after = A, item.next = C,
        // item.prev = A, A.next = item and C.prev = item, giving A⇄item⇄C.
        _INTERVALO* next = (_INTERVALO*)*(int*)((byte*)after + 48);
        *(int*)((byte*)item + 48) = (int)next;
        *(int*)((byte*)item + 52) = (int)after;
        *(int*)((byte*)after + 48) = (int)item;
        // A zero successor means 'after' was the tail, so there is no prev link to repoint.
        if (next != null) *(int*)((byte*)next + 52) = (int)item;
        // The node is returned both for an append and for a middle insertion.
        return item;
    }

    /// <summary>
    /// izr: a new _TRAMOS (name copied to 0..31, the values at 32 and 36, the flags at 40 and 41, kind 44, the double 48,
    /// no grid list), linked after 'after' (at the end when null); null when no memory is left.
    /// </summary>
    internal static _TRAMOS* izr(int owner, _TRAMOS** primero, _TRAMOS* after, uint kind, sbyte* name, int v32, int v36, bool f40, bool f41, double d)
    {
        // One node of sizeof(_TRAMOS) bytes; its fields are filled by byte offset below.
        _TRAMOS* item = (_TRAMOS*)malloc((uint)sizeof(_TRAMOS));
        // On allocation failure the list is not touched and null is returned.
        if (item == null) return null;
        // Clearing the whole node first leaves the next link at 60 and the grid head at 56 at
        // zero, and keeps byte 31 zero so the name is always terminated.
        Crt.memset(item, 0, (uint)sizeof(_TRAMOS));
        // At most 31 characters are copied, stopping at the first zero; a null name leaves the
        // name field all zero. Example: a 40-character name keeps its first 31 characters, and
        // byte 31 stays 0.
        for (int i = 0; i < 31 && name != null && name[i] != 0; i++) ((sbyte*)item)[i] = name[i];
        *(int*)((byte*)item + 32) = v32;
        *(int*)((byte*)item + 36) = v36;
        *(sbyte*)((byte*)item + 40) = (sbyte)(f40 ? 1 : 0);
        *(sbyte*)((byte*)item + 41) = (sbyte)(f41 ? 1 : 0);
        *(int*)((byte*)item + 44) = (int)kind;
        *(double*)((byte*)item + 48) = d;
        // A null 'after' means append: the tail is found by following next links at 60 from the
        // head.
        if (after == null)
        {
            after = (_TRAMOS*)*(int*)primero;
            while (after != null && *(int*)((byte*)after + 60) != 0) after = (_TRAMOS*)*(int*)((byte*)after + 60);
        }
        // Only next links are set, so a _TRAMOS list built here is linked forward only; an empty
        // list gets the node as its head.
        if (after == null) *(int*)primero = (int)item;
        else
        {
            *(int*)((byte*)item + 60) = *(int*)((byte*)after + 60);
            *(int*)((byte*)after + 60) = (int)item;
        }
        // The new node is returned so the caller can fill its grid list at 56.
        return item;
    }

    /// <summary>izy: appends a copy of each node of the _GRID list 'source' (next 36, prev 40) to the list at 'primero'.</summary>
    internal static bool izy(int owner, void* primero, int source)
    {
        // Finds the destination's current tail, so the copies go after any nodes already there; an
        // empty destination gives null.
        _GRID* last = (_GRID*)*(int*)primero;
        while (last != null && *(int*)((byte*)last + 36) != 0) last = (_GRID*)*(int*)((byte*)last + 36);
        // Walks the source by its next links at 36 and stops at the first zero; a source of 0
        // appends nothing and returns true.
        for (_GRID* g = (_GRID*)source; g != null; g = (_GRID*)*(int*)((byte*)g + 36))
        {
            _GRID* copy = (_GRID*)malloc((uint)sizeof(_GRID));
            // On allocation failure it returns false, and the copies made so far stay linked in
            // the destination.
            if (copy == null) return false;
            // memcpy copies the node's links as well, so both links are rewritten next to detach
            // the copy from the source list.
            Crt.memcpy(copy, g, (uint)sizeof(_GRID));
            *(int*)((byte*)copy + 36) = 0;
            *(int*)((byte*)copy + 40) = (int)last;
            // The first copy into an empty destination becomes its head; otherwise it is hung off
            // the tail's next at 36.
            if (last == null) *(int*)primero = (int)copy;
            else *(int*)((byte*)last + 36) = (int)copy;
            // The copy becomes the new tail, so the copies keep the source's order. Example:
            // source X→Y appended to A gives A→X'→Y', with X'.prev = A and Y'.prev = X'.
            last = copy;
        }
        // True when every source node was copied, including the case of an empty source.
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
        // The dialog holds the head of its section list at byte 484, stored as an int-sized
        // address like every link here.
        _TRANSV** head = (_TRANSV**)((byte*)dialog + 484);
        _TRANSV* section = (_TRANSV*)*(int*)head, last = null;
        // Linear search for a section whose station equals 'station' exactly, as a double
        // comparison, keeping the last node visited. Example: with stations 10 and 20 in the list,
        // station 30 passes both and leaves last at the node for 20.
        while (section != null && *(double*)section != station)
        {
            last = section;
            section = (_TRANSV*)*(int*)((byte*)section + 12);
        }
        // No match: a new section is appended after the last node visited, or becomes the head
        // when the list is empty.
        if (section == null)
        {
            section = (_TRANSV*)malloc((uint)sizeof(_TRANSV));
            // On allocation failure it returns -5001 with the list unchanged.
            if (section == null) return -5001;
            // Zeroing leaves the new section's point list head at 8 and its next link at 12 empty,
            // so it ends the list.
            Crt.memset(section, 0, (uint)sizeof(_TRANSV));
            *(double*)section = station;
            *(int*)((byte*)section + 16) = (int)last;
            // Only the predecessor's next link needs setting, since the new section is always the
            // tail.
            if (last == null) *(int*)head = (int)section;
            else *(int*)((byte*)last + 12) = (int)section;
        }
        // The point goes to nwm as three doubles: offset, 0, elevation. The offset lands at byte 0
        // and the elevation at byte 16, matching _PERFILL's layout, with the middle slot zero.
        double* point = stackalloc double[3] { offset, 0, elevation };
        // A null node from nwm gives -5001 and any node gives 5100; a section created above stays
        // in the list even when adding its point fails.
        return nwm(null, (_PERFILL**)((byte*)section + 8), null, false, point, station) == null ? -5001 : 5100;
    }

    // ---- DDX of TableSeccionTipo1 (joa) ----
    internal static void joa(CDataExchange* pDX, int nIDC, CWinFormsControl<Ixrotra.TableSeccionTipo1>* control) => DdxTableSeccionTipo1Control(pDX, nIDC, control);
    // ---- message maps: each dialog's handlers, bound to the notification or message they serve ----
    static AFX_MSGMAP* map_ilq;
    /// <summary>
    /// Each accessor builds its map on the first call and caches it in its static field, so every
    /// later call returns the same pointer. The first argument is the base map and the rest are the
    /// entries. Here command 1 goes to ilx, the same function NewAddPK registers as the dialog's
    /// OnOK.
    /// </summary>
    internal static AFX_MSGMAP* ilq() => map_ilq != null ? map_ilq : (map_ilq = Mfc.BuildMap(Mfc.CDialogMessageMap(),
            Mfc.OnCommand(1, (delegate*<CAddPK*, void>)&ilx)));
    static AFX_MSGMAP* map_imr;
    /// <summary>
    /// A map that has only its base map and no entries of its own.
    /// </summary>
    internal static AFX_MSGMAP* imr() => map_imr != null ? map_imr : (map_imr = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_ino;
    /// <summary>
    /// Built on CWndMessageMap instead of the dialog base map.
    /// </summary>
    internal static AFX_MSGMAP* ino() => map_ino != null ? map_ino : (map_ino = Mfc.BuildMap(Mfc.CWndMessageMap()));
    static AFX_MSGMAP* map_inw;
    internal static AFX_MSGMAP* inw() => map_inw != null ? map_inw : (map_inw = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_ipc;
    internal static AFX_MSGMAP* ipc() => map_ipc != null ? map_ipc : (map_ipc = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_ipn;
    /// <summary>
    /// Command 1 goes to ipo, the same function NewLongitudRecta registers as OnOK.
    /// </summary>
    internal static AFX_MSGMAP* ipn() => map_ipn != null ? map_ipn : (map_ipn = Mfc.BuildMap(Mfc.CDialogMessageMap(),
            Mfc.OnCommand(1, (delegate*<CLongitudRecta*, void>)&ipo)));
    static AFX_MSGMAP* map_iqa;
    internal static AFX_MSGMAP* iqa() => map_iqa != null ? map_iqa : (map_iqa = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_iqn;
    internal static AFX_MSGMAP* iqn() => map_iqn != null ? map_iqn : (map_iqn = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_ira;
    internal static AFX_MSGMAP* ira() => map_ira != null ? map_ira : (map_ira = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_irl;
    internal static AFX_MSGMAP* irl() => map_irl != null ? map_irl : (map_irl = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_irw;
    internal static AFX_MSGMAP* irw() => map_irw != null ? map_irw : (map_irw = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_ish;
    internal static AFX_MSGMAP* ish() => map_ish != null ? map_ish : (map_ish = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_iss;
    internal static AFX_MSGMAP* iss() => map_iss != null ? map_iss : (map_iss = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_ita;
    /// <summary>
    /// Command 1 goes to itc, which NewProlongarRecortarRecta also registers as OnOK.
    /// </summary>
    internal static AFX_MSGMAP* ita() => map_ita != null ? map_ita : (map_ita = Mfc.BuildMap(Mfc.CDialogMessageMap(),
            Mfc.OnCommand(1, (delegate*<CProlongarRecortarRecta*, void>)&itc)));
    static AFX_MSGMAP* map_iti;
    internal static AFX_MSGMAP* iti() => map_iti != null ? map_iti : (map_iti = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_itr;
    /// <summary>
    /// Command 1 goes to iua, which NewReplanteo also registers as OnOK.
    /// </summary>
    internal static AFX_MSGMAP* itr() => map_itr != null ? map_itr : (map_itr = Mfc.BuildMap(Mfc.CDialogMessageMap(),
            Mfc.OnCommand(1, (delegate*<CReplanteo*, void>)&iua)));
    static AFX_MSGMAP* map_iuk;
    /// <summary>
    /// Command 2 goes to iul, the function NewSiguiente also registers as OnCancel.
    /// </summary>
    internal static AFX_MSGMAP* iuk() => map_iuk != null ? map_iuk : (map_iuk = Mfc.BuildMap(Mfc.CDialogMessageMap(),
            Mfc.OnCommand(2, (delegate*<CSiguiente*, void>)&iul)));
    static AFX_MSGMAP* map_iuv;
    /// <summary>
    /// Command 2 goes to iuy (also NewValoresClotoide's OnCancel), and activation messages go to
    /// ivb with the state, the other window and the minimized flag.
    /// </summary>
    internal static AFX_MSGMAP* iuv() => map_iuv != null ? map_iuv : (map_iuv = Mfc.BuildMap(Mfc.CDialogMessageMap(),
            Mfc.OnCommand(2, (delegate*<CValoresClotoide*, void>)&iuy),
            Mfc.OnWmActivate((delegate*<CValoresClotoide*, uint, CWnd*, int, void>)&ivb)));
    static AFX_MSGMAP* map_ivo;
    internal static AFX_MSGMAP* ivo() => map_ivo != null ? map_ivo : (map_ivo = Mfc.BuildMap(Mfc.CWndMessageMap()));
    static AFX_MSGMAP* map_iwq;
    /// <summary>
    /// Only a CBN_SELCHANGE notification from the combo box with id 8963 reaches iws; other
    /// controls' selection changes are not mapped.
    /// </summary>
    internal static AFX_MSGMAP* iwq() => map_iwq != null ? map_iwq : (map_iwq = Mfc.BuildMap(Mfc.CDialogMessageMap(),
            Mfc.OnControl(Mfc.CBN_SELCHANGE, 8963, (delegate*<CBuscarCampoDlg*, void>)&iws)));
    static AFX_MSGMAP* map_iwx;
    internal static AFX_MSGMAP* iwx() => map_iwx != null ? map_iwx : (map_iwx = Mfc.BuildMap(Mfc.CWndMessageMap()));
    static AFX_MSGMAP* map_iyv;
    internal static AFX_MSGMAP* iyv() => map_iyv != null ? map_iyv : (map_iyv = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_jal;
    internal static AFX_MSGMAP* jal() => map_jal != null ? map_jal : (map_jal = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_jas;
    internal static AFX_MSGMAP* jas() => map_jas != null ? map_jas : (map_jas = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_jba;
    internal static AFX_MSGMAP* jba() => map_jba != null ? map_jba : (map_jba = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_jbv;
    /// <summary>
    /// Another map built on the window base rather than the dialog base.
    /// </summary>
    internal static AFX_MSGMAP* jbv() => map_jbv != null ? map_jbv : (map_jbv = Mfc.BuildMap(Mfc.CWndMessageMap()));
    static AFX_MSGMAP* map_jcg;
    internal static AFX_MSGMAP* jcg() => map_jcg != null ? map_jcg : (map_jcg = Mfc.BuildMap(Mfc.CWndMessageMap()));
    static AFX_MSGMAP* map_jdh;
    internal static AFX_MSGMAP* jdh() => map_jdh != null ? map_jdh : (map_jdh = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_jfo;
    internal static AFX_MSGMAP* jfo() => map_jfo != null ? map_jfo : (map_jfo = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_jge;
    internal static AFX_MSGMAP* jge() => map_jge != null ? map_jge : (map_jge = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_jgn;
    internal static AFX_MSGMAP* jgn() => map_jgn != null ? map_jgn : (map_jgn = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_jgw;
    internal static AFX_MSGMAP* jgw() => map_jgw != null ? map_jgw : (map_jgw = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_jjj;
    internal static AFX_MSGMAP* jjj() => map_jjj != null ? map_jjj : (map_jjj = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_jju;
    /// <summary>
    /// The TCN_SELCHANGE notification from control 8372 goes to jjy with the notify header and a
    /// result pointer; command 1 goes to jkd, which is also the dialog's OnOK.
    /// </summary>
    internal static AFX_MSGMAP* jju() => map_jju != null ? map_jju : (map_jju = Mfc.BuildMap(Mfc.CDialogMessageMap(),
            Mfc.OnNotify(Mfc.TCN_SELCHANGE, 8372, (delegate*<CCalcularSTP*, tagNMHDR*, int*, void>)&jjy),
            Mfc.OnCommand(1, (delegate*<CCalcularSTP*, void>)&jkd)));
    static AFX_MSGMAP* map_jkv;
    /// <summary>
    /// Tree control 10388 sends both the selection-changing and the selection-changed
    /// notifications, to jlb and jla. WM_INITMENUPOPUP uses the Sig_vMenuwb signature (menu, index,
    /// flag). Commands 9630 and 9633 go to the copy and cut handlers, and 9771 and 9772 to jmh and
    /// jmi.
    /// </summary>
    internal static AFX_MSGMAP* jkv() => map_jkv != null ? map_jkv : (map_jkv = Mfc.BuildMap(Mfc.CDialogMessageMap(),
            Mfc.OnNotify(Mfc.TVN_SELCHANGED, 10388, (delegate*<CCalculoSeccionTipoDlg*, tagNMHDR*, int*, void>)&jla),
            Mfc.OnNotify(Mfc.TVN_SELCHANGING, 10388, (delegate*<CCalculoSeccionTipoDlg*, tagNMHDR*, int*, void>)&jlb),
            Mfc.OnMessage(Win32.WM_INITMENUPOPUP, (delegate*<CCalculoSeccionTipoDlg*, CMenu*, uint, int, void>)&jmn, Mfc.Sig_vMenuwb),
            Mfc.OnCommand(9630, (delegate*<CCalculoSeccionTipoDlg*, void>)&CalculoSeccionTipoDlgOnEditCopy),
            Mfc.OnCommand(9633, (delegate*<CCalculoSeccionTipoDlg*, void>)&CalculoSeccionTipoDlgOnEditCut),
            Mfc.OnCommand(9771, (delegate*<CCalculoSeccionTipoDlg*, void>)&jmh),
            Mfc.OnCommand(9772, (delegate*<CCalculoSeccionTipoDlg*, void>)&jmi)));
    static AFX_MSGMAP* map_jop;
    /// <summary>
    /// Message 2056 goes to EditarPeraltesOnTableCommand with wParam and lParam and an int result,
    /// which is the number the jpb comment pairs with this dialog; activation and command 1 have
    /// their own handlers.
    /// </summary>
    internal static AFX_MSGMAP* jop() => map_jop != null ? map_jop : (map_jop = Mfc.BuildMap(Mfc.CDialogMessageMap(),
            Mfc.OnMessage(2056, (delegate*<CEditarPeraltes*, uint, int, int>)&EditarPeraltesOnTableCommand),
            Mfc.OnWmActivate((delegate*<CEditarPeraltes*, uint, CWnd*, int, void>)&EditarPeraltesOnActivate),
            Mfc.OnCommand(1, (delegate*<CEditarPeraltes*, void>)&EditarPeraltesOnOK)));
    static AFX_MSGMAP* map_jpv;
    /// <summary>
    /// Both commands 1 and 2 and WM_CLOSE (Sig_vv, no arguments) have handlers, so closing the
    /// window does not go only through Cancel. Message 2055 goes to EditarTramosOnTableCommand
    /// below.
    /// </summary>
    internal static AFX_MSGMAP* jpv() => map_jpv != null ? map_jpv : (map_jpv = Mfc.BuildMap(Mfc.CDialogMessageMap(),
            Mfc.OnCommand(1, (delegate*<CEditarTramos*, void>)&EditarTramosOnOK),
            Mfc.OnCommand(2, (delegate*<CEditarTramos*, void>)&EditarTramosOnCancel),
            Mfc.OnMessage(Win32.WM_CLOSE, (delegate*<CEditarTramos*, void>)&EditarTramosOnClose, Mfc.Sig_vv),
            Mfc.OnWmActivate((delegate*<CEditarTramos*, uint, CWnd*, int, void>)&EditarTramosOnActivate),
            Mfc.OnMessage(2055, (delegate*<CEditarTramos*, uint, int, int>)&EditarTramosOnTableCommand)));
    static AFX_MSGMAP* map_jre;
    internal static AFX_MSGMAP* jre() => map_jre != null ? map_jre : (map_jre = Mfc.BuildMap(Mfc.CWndMessageMap()));
    static AFX_MSGMAP* map_jrp;
    /// <summary>
    /// Command 1 goes to PeraltesImprimirOnOK, which is also the dialog's OnOK.
    /// </summary>
    internal static AFX_MSGMAP* jrp() => map_jrp != null ? map_jrp : (map_jrp = Mfc.BuildMap(Mfc.CDialogMessageMap(),
            Mfc.OnCommand(1, (delegate*<CPeraltesImprimir*, void>)&PeraltesImprimirOnOK)));
    static AFX_MSGMAP* map_jsg;
    /// <summary>
    /// Command 2 goes to AgregarManualmentePeraltesOnCancel, which is also the dialog's OnCancel.
    /// </summary>
    internal static AFX_MSGMAP* jsg() => map_jsg != null ? map_jsg : (map_jsg = Mfc.BuildMap(Mfc.CDialogMessageMap(),
            Mfc.OnCommand(2, (delegate*<CSTPAgregarManualmentePeraltes*, void>)&AgregarManualmentePeraltesOnCancel)));
    static AFX_MSGMAP* map_jsm;
    internal static AFX_MSGMAP* jsm() => map_jsm != null ? map_jsm : (map_jsm = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_jsr;
    internal static AFX_MSGMAP* jsr() => map_jsr != null ? map_jsr : (map_jsr = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_jsw;
    /// <summary>
    /// Message 2057 goes to the table-command handler, and there are entries for activation,
    /// command 1 and WM_CLOSE, in the same shape as the other two section-grid dialogs.
    /// </summary>
    internal static AFX_MSGMAP* jsw() => map_jsw != null ? map_jsw : (map_jsw = Mfc.BuildMap(Mfc.CDialogMessageMap(),
            Mfc.OnMessage(2057, (delegate*<CTablaDePeraltes*, uint, int, int>)&TablaDePeraltesOnTableCommand),
            Mfc.OnWmActivate((delegate*<CTablaDePeraltes*, uint, CWnd*, int, void>)&TablaDePeraltesOnActivate),
            Mfc.OnCommand(1, (delegate*<CTablaDePeraltes*, void>)&TablaDePeraltesOnOK),
            Mfc.OnMessage(Win32.WM_CLOSE, (delegate*<CTablaDePeraltes*, void>)&TablaDePeraltesOnClose, Mfc.Sig_vv)));
    static AFX_MSGMAP* map_juc;
    internal static AFX_MSGMAP* juc() => map_juc != null ? map_juc : (map_juc = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_juj;
    internal static AFX_MSGMAP* juj() => map_juj != null ? map_juj : (map_juj = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_jvc;
    internal static AFX_MSGMAP* jvc() => map_jvc != null ? map_jvc : (map_jvc = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_jvi;
    internal static AFX_MSGMAP* jvi() => map_jvi != null ? map_jvi : (map_jvi = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_jvv;
    internal static AFX_MSGMAP* jvv() => map_jvv != null ? map_jvv : (map_jvv = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_jwd;
    internal static AFX_MSGMAP* jwd() => map_jwd != null ? map_jwd : (map_jwd = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_jwm;
    internal static AFX_MSGMAP* jwm() => map_jwm != null ? map_jwm : (map_jwm = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_jwu;
    internal static AFX_MSGMAP* jwu() => map_jwu != null ? map_jwu : (map_jwu = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_jxn;
    internal static AFX_MSGMAP* jxn() => map_jxn != null ? map_jxn : (map_jxn = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_jyb;
    internal static AFX_MSGMAP* jyb() => map_jyb != null ? map_jyb : (map_jyb = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_jyw;
    internal static AFX_MSGMAP* jyw() => map_jyw != null ? map_jyw : (map_jyw = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_kai;
    internal static AFX_MSGMAP* kai() => map_kai != null ? map_kai : (map_kai = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_kbc;
    internal static AFX_MSGMAP* kbc() => map_kbc != null ? map_kbc : (map_kbc = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_kbp;
    internal static AFX_MSGMAP* kbp() => map_kbp != null ? map_kbp : (map_kbp = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_kce;
    internal static AFX_MSGMAP* kce() => map_kce != null ? map_kce : (map_kce = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_kct;
    internal static AFX_MSGMAP* kct() => map_kct != null ? map_kct : (map_kct = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_kdm;
    internal static AFX_MSGMAP* kdm() => map_kdm != null ? map_kdm : (map_kdm = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_keb;
    internal static AFX_MSGMAP* keb() => map_keb != null ? map_keb : (map_keb = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_kem;
    internal static AFX_MSGMAP* kem() => map_kem != null ? map_kem : (map_kem = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_kfa;
    internal static AFX_MSGMAP* kfa() => map_kfa != null ? map_kfa : (map_kfa = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_kfh;
    internal static AFX_MSGMAP* kfh() => map_kfh != null ? map_kfh : (map_kfh = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_kfo;
    internal static AFX_MSGMAP* kfo() => map_kfo != null ? map_kfo : (map_kfo = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_kfx;
    internal static AFX_MSGMAP* kfx() => map_kfx != null ? map_kfx : (map_kfx = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_kgm;
    internal static AFX_MSGMAP* kgm() => map_kgm != null ? map_kgm : (map_kgm = Mfc.BuildMap(Mfc.CWndMessageMap()));
    static AFX_MSGMAP* map_kgx;
    internal static AFX_MSGMAP* kgx() => map_kgx != null ? map_kgx : (map_kgx = Mfc.BuildMap(Mfc.CDialogMessageMap(),
            Mfc.OnCommand(2, (delegate*<CImportarTransversales*, void>)&khb)));
    static AFX_MSGMAP* map_kht;
    /// <summary>
    /// Commands 1 and 2 go to khw and khx (also OnOK and OnCancel), and the four page buttons each
    /// have their own handler, kib to kie.
    /// </summary>
    internal static AFX_MSGMAP* kht() => map_kht != null ? map_kht : (map_kht = Mfc.BuildMap(Mfc.CDialogMessageMap(),
            Mfc.OnCommand(1, (delegate*<CImprimirTransporteTierrasDlg*, void>)&khw),
            Mfc.OnCommand(2, (delegate*<CImprimirTransporteTierrasDlg*, void>)&khx),
            // first / previous / next / last page: the code names their buttons by no id; these are 006's for the same dialog
            Mfc.OnCommand(15136, (delegate*<CImprimirTransporteTierrasDlg*, void>)&kib), Mfc.OnCommand(15137, (delegate*<CImprimirTransporteTierrasDlg*, void>)&kic),
            Mfc.OnCommand(15138, (delegate*<CImprimirTransporteTierrasDlg*, void>)&kid), Mfc.OnCommand(15139, (delegate*<CImprimirTransporteTierrasDlg*, void>)&kie)));
    static AFX_MSGMAP* map_kit;
    internal static AFX_MSGMAP* kit() => map_kit != null ? map_kit : (map_kit = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_kjk;
    internal static AFX_MSGMAP* kjk() => map_kjk != null ? map_kjk : (map_kjk = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_kki;
    internal static AFX_MSGMAP* kki() => map_kki != null ? map_kki : (map_kki = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_kkw;
    internal static AFX_MSGMAP* kkw() => map_kkw != null ? map_kkw : (map_kkw = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_kle;
    internal static AFX_MSGMAP* kle() => map_kle != null ? map_kle : (map_kle = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_klk;
    internal static AFX_MSGMAP* klk() => map_klk != null ? map_klk : (map_klk = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_klq;
    internal static AFX_MSGMAP* klq() => map_klq != null ? map_klq : (map_klq = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_kly;
    internal static AFX_MSGMAP* kly() => map_kly != null ? map_kly : (map_kly = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_kmn;
    internal static AFX_MSGMAP* kmn() => map_kmn != null ? map_kmn : (map_kmn = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_kmu;
    internal static AFX_MSGMAP* kmu() => map_kmu != null ? map_kmu : (map_kmu = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_knb;
    internal static AFX_MSGMAP* knb() => map_knb != null ? map_knb : (map_knb = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_knj;
    internal static AFX_MSGMAP* knj() => map_knj != null ? map_knj : (map_knj = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_knq;
    internal static AFX_MSGMAP* knq() => map_knq != null ? map_knq : (map_knq = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_knx;
    /// <summary>
    /// Two commands, 8382 and 8383, go to knz and koa; nothing here handles 1 or 2.
    /// </summary>
    internal static AFX_MSGMAP* knx() => map_knx != null ? map_knx : (map_knx = Mfc.BuildMap(Mfc.CDialogMessageMap(),
            Mfc.OnCommand(8382, (delegate*<CTRNCambiarLongitudDlg*, void>)&knz),
            Mfc.OnCommand(8383, (delegate*<CTRNCambiarLongitudDlg*, void>)&koa)));
    static AFX_MSGMAP* map_kog;
    internal static AFX_MSGMAP* kog() => map_kog != null ? map_kog : (map_kog = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_kou;
    internal static AFX_MSGMAP* kou() => map_kou != null ? map_kou : (map_kou = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_kpd;
    internal static AFX_MSGMAP* kpd() => map_kpd != null ? map_kpd : (map_kpd = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_kpl;
    internal static AFX_MSGMAP* kpl() => map_kpl != null ? map_kpl : (map_kpl = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_kps;
    internal static AFX_MSGMAP* kps() => map_kps != null ? map_kps : (map_kps = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_kqk;
    internal static AFX_MSGMAP* kqk() => map_kqk != null ? map_kqk : (map_kqk = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_kqt;
    internal static AFX_MSGMAP* kqt() => map_kqt != null ? map_kqt : (map_kqt = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_kre;
    internal static AFX_MSGMAP* kre() => map_kre != null ? map_kre : (map_kre = Mfc.BuildMap(Mfc.CDialogMessageMap()));
    static AFX_MSGMAP* map_krp;
    /// <summary>
    /// The last cached map, built on the dialog base with no entries.
    /// </summary>
    internal static AFX_MSGMAP* krp() => map_krp != null ? map_krp : (map_krp = Mfc.BuildMap(Mfc.CDialogMessageMap()));

    /// <summary>
    /// A dialog's constructor: the object from the low heap, cleared (its CString members empty, its controls without
    /// window), CDialog's constructor, then its class (the virtual functions its code has) at offset 0.
    /// </summary>
    internal static T* NewDialog<T>(ref int classId, CWnd* pParent, string name, void* doDataExchange, void* getMessageMap,
        void* onInit = null, void* onOK = null, void* onCancel = null) where T : unmanaged
    {
        // One block of sizeof(T) bytes holds the whole dialog object, members and embedded
        // controls included.
        T* d = (T*)malloc((uint)sizeof(T));
        // Cleared before CDialog_Construct, so every member the base constructor does not set
        // reads as zero.
        Crt.memset(d, 0, (uint)sizeof(T));
        // The base constructor gets 0 as the template id and the caller's parent window.
        Mfc.CDialog_Construct((CDialog*)d, 0, pParent);
        // classId is the caller's static field: 0 until the first construction of that type, then
        // the registered id, reused for every later instance. Example: the first NewAddPK
        // registers "CAddPK" and stores the id in classAddPK; a second NewAddPK skips
        // RegisterClass.
        if (classId == 0)
            classId = Mfc.RegisterClass(new MfcClass { Name = name, DoDataExchange = doDataExchange, GetMessageMap = getMessageMap, OnInitDialog = onInit, OnOK = onOK, OnCancel = onCancel });
        *(int*)d = classId;
        // The caller gets the constructed native object.
        return d;
    }
    // ---- the dialogs' classes and constructors (IDD: the templates are not part of the code, 0 here) ----
    static int classAcercaDe;
    /// <summary>
    /// Each NewX pairs its dialog type with its own static class id, its DoDataExchange and
    /// GetMessageMap functions, and only the overrides that type has; unspecified overrides stay
    /// null in the registered class.
    /// </summary>
    internal static CAcercaDe* NewAcercaDe(CWnd* pParent) => NewDialog<CAcercaDe>(ref classAcercaDe, pParent, "CAcercaDe", (delegate*<CAcercaDe*, CDataExchange*, void>)&jgc, (delegate*<CAcercaDe*, AFX_MSGMAP*>)&jgd);
    static int classAcercaDeTopoWin;
    internal static CAcercaDeTopoWin* NewAcercaDeTopoWin(CWnd* pParent) => NewDialog<CAcercaDeTopoWin>(ref classAcercaDeTopoWin, pParent, "CAcercaDeTopoWin", (delegate*<CAcercaDeTopoWin*, CDataExchange*, void>)&jgl, (delegate*<CAcercaDeTopoWin*, AFX_MSGMAP*>)&jgm);
    static int classAddPK;
    /// <summary>
    /// ilx is given both as OnOK and in ilq under command 1.
    /// </summary>
    internal static CAddPK* NewAddPK(CWnd* pParent) => NewDialog<CAddPK>(ref classAddPK, pParent, "CAddPK", (delegate*<CAddPK*, CDataExchange*, void>)&ilo, (delegate*<CAddPK*, AFX_MSGMAP*>)&ilp, onOK: (delegate*<CAddPK*, void>)&ilx);
    static int classAsociarSeccionTipo;
    internal static CAsociarSeccionTipo* NewAsociarSeccionTipo(CWnd* pParent) => NewDialog<CAsociarSeccionTipo>(ref classAsociarSeccionTipo, pParent, "CAsociarSeccionTipo", (delegate*<CAsociarSeccionTipo*, CDataExchange*, void>)&jjh, (delegate*<CAsociarSeccionTipo*, AFX_MSGMAP*>)&jji);
    static int classBuscarCampoDlg;
    internal static CBuscarCampoDlg* NewBuscarCampoDlg(CWnd* pParent) => NewDialog<CBuscarCampoDlg>(ref classBuscarCampoDlg, pParent, "CBuscarCampoDlg", (delegate*<CBuscarCampoDlg*, CDataExchange*, void>)&iwo, (delegate*<CBuscarCampoDlg*, AFX_MSGMAP*>)&iwp);
    static int classCalcularSTP;
    /// <summary>
    /// jkd serves as OnOK here and under command 1 in jju.
    /// </summary>
    internal static CCalcularSTP* NewCalcularSTP(CWnd* pParent) => NewDialog<CCalcularSTP>(ref classCalcularSTP, pParent, "CCalcularSTP", (delegate*<CCalcularSTP*, CDataExchange*, void>)&jjs, (delegate*<CCalcularSTP*, AFX_MSGMAP*>)&jjt, onOK: (delegate*<CCalcularSTP*, void>)&jkd);
    static int classCalculoSeccionTipoDlg;
    /// <summary>
    /// Only OnInitDialog is overridden; OK and Cancel keep the base behaviour.
    /// </summary>
    internal static CCalculoSeccionTipoDlg* NewCalculoSeccionTipoDlg(CWnd* pParent) => NewDialog<CCalculoSeccionTipoDlg>(ref classCalculoSeccionTipoDlg, pParent, "CCalculoSeccionTipoDlg", (delegate*<CCalculoSeccionTipoDlg*, CDataExchange*, void>)&jkt, (delegate*<CCalculoSeccionTipoDlg*, AFX_MSGMAP*>)&jku, onInit: (delegate*<CCalculoSeccionTipoDlg*, int>)&CalculoSeccionTipoOnInitDialog);
    static int classCalculoVolumen;
    internal static CCalculoVolumen* NewCalculoVolumen(CWnd* pParent) => NewDialog<CCalculoVolumen>(ref classCalculoVolumen, pParent, "CCalculoVolumen", (delegate*<CCalculoVolumen*, CDataExchange*, void>)&CalculoVolumenDoDataExchange, (delegate*<CCalculoVolumen*, AFX_MSGMAP*>)&CalculoVolumenGetMessageMap, onInit: (delegate*<CCalculoVolumen*, int>)&CalculoVolumenOnInitDialog);
    static int classCapaTransversales;
    internal static CCapaTransversales* NewCapaTransversales(CWnd* pParent) => NewDialog<CCapaTransversales>(ref classCapaTransversales, pParent, "CCapaTransversales", (delegate*<CCapaTransversales*, CDataExchange*, void>)&CapaTransversalesDoDataExchange, (delegate*<CCapaTransversales*, AFX_MSGMAP*>)&CapaTransversalesGetMessageMap);
    static int classConfigurarVolumen;
    internal static CConfigurarVolumen* NewConfigurarVolumen(CWnd* pParent) => NewDialog<CConfigurarVolumen>(ref classConfigurarVolumen, pParent, "CConfigurarVolumen", (delegate*<CConfigurarVolumen*, CDataExchange*, void>)&ConfigurarVolumenDoDataExchange, (delegate*<CConfigurarVolumen*, AFX_MSGMAP*>)&ConfigurarVolumenGetMessageMap);
    static int classCopiarCapa;
    internal static CCopiarCapa* NewCopiarCapa(CWnd* pParent) => NewDialog<CCopiarCapa>(ref classCopiarCapa, pParent, "CCopiarCapa", (delegate*<CCopiarCapa*, CDataExchange*, void>)&CopiarCapaDoDataExchange, (delegate*<CCopiarCapa*, AFX_MSGMAP*>)&CopiarCapaGetMessageMap);
    static int classCrearDirectorio;
    internal static CCrearDirectorio* NewCrearDirectorio(CWnd* pParent) => NewDialog<CCrearDirectorio>(ref classCrearDirectorio, pParent, "CCrearDirectorio", (delegate*<CCrearDirectorio*, CDataExchange*, void>)&jgu, (delegate*<CCrearDirectorio*, AFX_MSGMAP*>)&jgv);
    static int classCualCapa;
    internal static CCualCapa* NewCualCapa(CWnd* pParent) => NewDialog<CCualCapa>(ref classCualCapa, pParent, "CCualCapa", (delegate*<CCualCapa*, CDataExchange*, void>)&CualCapaDoDataExchange, (delegate*<CCualCapa*, AFX_MSGMAP*>)&CualCapaGetMessageMap);
    static int classEdicionDinamica;
    internal static CEdicionDinamica* NewEdicionDinamica(CWnd* pParent) => NewDialog<CEdicionDinamica>(ref classEdicionDinamica, pParent, "CEdicionDinamica", (delegate*<CEdicionDinamica*, CDataExchange*, void>)&jdf, (delegate*<CEdicionDinamica*, AFX_MSGMAP*>)&jdg);
    static int classEditarPK;
    internal static CEditarPK* NewEditarPK(CWnd* pParent) => NewDialog<CEditarPK>(ref classEditarPK, pParent, "CEditarPK", (delegate*<CEditarPK*, CDataExchange*, void>)&key, (delegate*<CEditarPK*, AFX_MSGMAP*>)&kez);
    static int classEditarPeraltes;
    /// <summary>
    /// Init and OK are overridden; EditarPeraltesOnInitDialog below sets the grid's Papa.
    /// </summary>
    internal static CEditarPeraltes* NewEditarPeraltes(CWnd* pParent) => NewDialog<CEditarPeraltes>(ref classEditarPeraltes, pParent, "CEditarPeraltes", (delegate*<CEditarPeraltes*, CDataExchange*, void>)&EditarPeraltesDoDataExchange, (delegate*<CEditarPeraltes*, AFX_MSGMAP*>)&EditarPeraltesGetMessageMap, onInit: (delegate*<CEditarPeraltes*, int>)&EditarPeraltesOnInitDialog, onOK: (delegate*<CEditarPeraltes*, void>)&EditarPeraltesOnOK);
    static int classEditarTramos;
    /// <summary>
    /// One of the few dialogs with all three overrides: init, OK and Cancel.
    /// </summary>
    internal static CEditarTramos* NewEditarTramos(CWnd* pParent) => NewDialog<CEditarTramos>(ref classEditarTramos, pParent, "CEditarTramos", (delegate*<CEditarTramos*, CDataExchange*, void>)&EditarTramosDoDataExchange, (delegate*<CEditarTramos*, AFX_MSGMAP*>)&EditarTramosGetMessageMap, onInit: (delegate*<CEditarTramos*, int>)&EditarTramosOnInitDialog, onOK: (delegate*<CEditarTramos*, void>)&EditarTramosOnOK, onCancel: (delegate*<CEditarTramos*, void>)&EditarTramosOnCancel);
    static int classEscalaVertical;
    internal static CEscalaVertical* NewEscalaVertical(CWnd* pParent) => NewDialog<CEscalaVertical>(ref classEscalaVertical, pParent, "CEscalaVertical", (delegate*<CEscalaVertical*, CDataExchange*, void>)&kff, (delegate*<CEscalaVertical*, AFX_MSGMAP*>)&kfg);
    static int classEtiquetar;
    internal static CEtiquetar* NewEtiquetar(CWnd* pParent) => NewDialog<CEtiquetar>(ref classEtiquetar, pParent, "CEtiquetar", (delegate*<CEtiquetar*, CDataExchange*, void>)&kfm, (delegate*<CEtiquetar*, AFX_MSGMAP*>)&kfn);
    static int classExportarTransversales;
    internal static CExportarTransversales* NewExportarTransversales(CWnd* pParent) => NewDialog<CExportarTransversales>(ref classExportarTransversales, pParent, "CExportarTransversales", (delegate*<CExportarTransversales*, CDataExchange*, void>)&kfv, (delegate*<CExportarTransversales*, AFX_MSGMAP*>)&kfw);
    static int classImportarTransversales;
    /// <summary>
    /// khb is both OnCancel and the command-2 entry of kgx; init and OK have their own functions.
    /// </summary>
    internal static CImportarTransversales* NewImportarTransversales(CWnd* pParent) => NewDialog<CImportarTransversales>(ref classImportarTransversales, pParent, "CImportarTransversales", (delegate*<CImportarTransversales*, CDataExchange*, void>)&kgv, (delegate*<CImportarTransversales*, AFX_MSGMAP*>)&kgw, onInit: (delegate*<CImportarTransversales*, int>)&ImportarTransversalesOnInitDialog, onOK: (delegate*<CImportarTransversales*, void>)&ImportarTransversalesOnOK, onCancel: (delegate*<CImportarTransversales*, void>)&khb);
    static int classImprimir;
    internal static CImprimir* NewImprimir(CWnd* pParent) => NewDialog<CImprimir>(ref classImprimir, pParent, "CImprimir", (delegate*<CImprimir*, CDataExchange*, void>)&inu, (delegate*<CImprimir*, AFX_MSGMAP*>)&inv);
    static int classImprimirTransporteTierrasDlg;
    /// <summary>
    /// khw and khx serve as OnOK and OnCancel here and as commands 1 and 2 in kht.
    /// </summary>
    internal static CImprimirTransporteTierrasDlg* NewImprimirTransporteTierrasDlg(CWnd* pParent) => NewDialog<CImprimirTransporteTierrasDlg>(ref classImprimirTransporteTierrasDlg, pParent, "CImprimirTransporteTierrasDlg", (delegate*<CImprimirTransporteTierrasDlg*, CDataExchange*, void>)&khr, (delegate*<CImprimirTransporteTierrasDlg*, AFX_MSGMAP*>)&khs, onOK: (delegate*<CImprimirTransporteTierrasDlg*, void>)&khw, onCancel: (delegate*<CImprimirTransporteTierrasDlg*, void>)&khx);
    static int classLineasPlanta;
    internal static CLineasPlanta* NewLineasPlanta(CWnd* pParent) => NewDialog<CLineasPlanta>(ref classLineasPlanta, pParent, "CLineasPlanta", (delegate*<CLineasPlanta*, CDataExchange*, void>)&ipa, (delegate*<CLineasPlanta*, AFX_MSGMAP*>)&ipb);
    static int classLongitudRecta;
    internal static CLongitudRecta* NewLongitudRecta(CWnd* pParent) => NewDialog<CLongitudRecta>(ref classLongitudRecta, pParent, "CLongitudRecta", (delegate*<CLongitudRecta*, CDataExchange*, void>)&ipl, (delegate*<CLongitudRecta*, AFX_MSGMAP*>)&ipm, onOK: (delegate*<CLongitudRecta*, void>)&ipo);
    static int classMDTEdicionDinamica;
    internal static CMDTEdicionDinamica* NewMDTEdicionDinamica(CWnd* pParent) => NewDialog<CMDTEdicionDinamica>(ref classMDTEdicionDinamica, pParent, "CMDTEdicionDinamica", (delegate*<CMDTEdicionDinamica*, CDataExchange*, void>)&jfm, (delegate*<CMDTEdicionDinamica*, AFX_MSGMAP*>)&jfn);
    static int classNombresCapa;
    internal static CNombresCapa* NewNombresCapa(CWnd* pParent) => NewDialog<CNombresCapa>(ref classNombresCapa, pParent, "CNombresCapa", (delegate*<CNombresCapa*, CDataExchange*, void>)&kku, (delegate*<CNombresCapa*, AFX_MSGMAP*>)&kkv);
    static int classNumerarPKs;
    internal static CNumerarPKs* NewNumerarPKs(CWnd* pParent) => NewDialog<CNumerarPKs>(ref classNumerarPKs, pParent, "CNumerarPKs", (delegate*<CNumerarPKs*, CDataExchange*, void>)&klc, (delegate*<CNumerarPKs*, AFX_MSGMAP*>)&kld);
    static int classPeraltesImprimir;
    internal static CPeraltesImprimir* NewPeraltesImprimir(CWnd* pParent) => NewDialog<CPeraltesImprimir>(ref classPeraltesImprimir, pParent, "CPeraltesImprimir", (delegate*<CPeraltesImprimir*, CDataExchange*, void>)&PeraltesImprimirDoDataExchange, (delegate*<CPeraltesImprimir*, AFX_MSGMAP*>)&PeraltesImprimirGetMessageMap, onOK: (delegate*<CPeraltesImprimir*, void>)&PeraltesImprimirOnOK);
    static int classPonerPK;
    internal static CPonerPK* NewPonerPK(CWnd* pParent) => NewDialog<CPonerPK>(ref classPonerPK, pParent, "CPonerPK", (delegate*<CPonerPK*, CDataExchange*, void>)&kli, (delegate*<CPonerPK*, AFX_MSGMAP*>)&klj);
    static int classProcesando;
    internal static CProcesando* NewProcesando(CWnd* pParent) => NewDialog<CProcesando>(ref classProcesando, pParent, "CProcesando", (delegate*<CProcesando*, CDataExchange*, void>)&iyt, (delegate*<CProcesando*, AFX_MSGMAP*>)&iyu);
    static int classProcesoInterseccion;
    internal static CProcesoInterseccion* NewProcesoInterseccion(CWnd* pParent) => NewDialog<CProcesoInterseccion>(ref classProcesoInterseccion, pParent, "CProcesoInterseccion", (delegate*<CProcesoInterseccion*, CDataExchange*, void>)&klo, (delegate*<CProcesoInterseccion*, AFX_MSGMAP*>)&klp);
    static int classProlongarRecortarRecta;
    internal static CProlongarRecortarRecta* NewProlongarRecortarRecta(CWnd* pParent) => NewDialog<CProlongarRecortarRecta>(ref classProlongarRecortarRecta, pParent, "CProlongarRecortarRecta", (delegate*<CProlongarRecortarRecta*, CDataExchange*, void>)&isy, (delegate*<CProlongarRecortarRecta*, AFX_MSGMAP*>)&isz, onOK: (delegate*<CProlongarRecortarRecta*, void>)&itc);
    static int classProyectarTransversalesDlg;
    internal static CProyectarTransversalesDlg* NewProyectarTransversalesDlg(CWnd* pParent) => NewDialog<CProyectarTransversalesDlg>(ref classProyectarTransversalesDlg, pParent, "CProyectarTransversalesDlg", (delegate*<CProyectarTransversalesDlg*, CDataExchange*, void>)&klw, (delegate*<CProyectarTransversalesDlg*, AFX_MSGMAP*>)&klx);
    static int classQuePerfil;
    internal static CQuePerfil* NewQuePerfil(CWnd* pParent) => NewDialog<CQuePerfil>(ref classQuePerfil, pParent, "CQuePerfil", (delegate*<CQuePerfil*, CDataExchange*, void>)&itg, (delegate*<CQuePerfil*, AFX_MSGMAP*>)&ith);
    static int classQuePerfilLon;
    internal static CQuePerfilLon* NewQuePerfilLon(CWnd* pParent) => NewDialog<CQuePerfilLon>(ref classQuePerfilLon, pParent, "CQuePerfilLon", (delegate*<CQuePerfilLon*, CDataExchange*, void>)&kml, (delegate*<CQuePerfilLon*, AFX_MSGMAP*>)&kmm);
    static int classReplanteo;
    internal static CReplanteo* NewReplanteo(CWnd* pParent) => NewDialog<CReplanteo>(ref classReplanteo, pParent, "CReplanteo", (delegate*<CReplanteo*, CDataExchange*, void>)&itp, (delegate*<CReplanteo*, AFX_MSGMAP*>)&itq, onOK: (delegate*<CReplanteo*, void>)&iua);
    static int classSTPAgregarManualmentePeraltes;
    /// <summary>
    /// Only Cancel is overridden.
    /// </summary>
    internal static CSTPAgregarManualmentePeraltes* NewSTPAgregarManualmentePeraltes(CWnd* pParent) => NewDialog<CSTPAgregarManualmentePeraltes>(ref classSTPAgregarManualmentePeraltes, pParent, "CSTPAgregarManualmentePeraltes", (delegate*<CSTPAgregarManualmentePeraltes*, CDataExchange*, void>)&AgregarManualmentePeraltesDoDataExchange, (delegate*<CSTPAgregarManualmentePeraltes*, AFX_MSGMAP*>)&AgregarManualmentePeraltesGetMessageMap, onCancel: (delegate*<CSTPAgregarManualmentePeraltes*, void>)&AgregarManualmentePeraltesOnCancel);
    static int classSTPAgregarPeraltesPorIncrementos;
    internal static CSTPAgregarPeraltesPorIncrementos* NewSTPAgregarPeraltesPorIncrementos(CWnd* pParent) => NewDialog<CSTPAgregarPeraltesPorIncrementos>(ref classSTPAgregarPeraltesPorIncrementos, pParent, "CSTPAgregarPeraltesPorIncrementos", (delegate*<CSTPAgregarPeraltesPorIncrementos*, CDataExchange*, void>)&AgregarPeraltesPorIncrementosDoDataExchange, (delegate*<CSTPAgregarPeraltesPorIncrementos*, AFX_MSGMAP*>)&AgregarPeraltesPorIncrementosGetMessageMap);
    static int classSeleccionCapasDlg;
    internal static CSeleccionCapasDlg* NewSeleccionCapasDlg(CWnd* pParent) => NewDialog<CSeleccionCapasDlg>(ref classSeleccionCapasDlg, pParent, "CSeleccionCapasDlg", (delegate*<CSeleccionCapasDlg*, CDataExchange*, void>)&kms, (delegate*<CSeleccionCapasDlg*, AFX_MSGMAP*>)&kmt);
    static int classSeleccionarBloque;
    internal static CSeleccionarBloque* NewSeleccionarBloque(CWnd* pParent) => NewDialog<CSeleccionarBloque>(ref classSeleccionarBloque, pParent, "CSeleccionarBloque", (delegate*<CSeleccionarBloque*, CDataExchange*, void>)&jaj, (delegate*<CSeleccionarBloque*, AFX_MSGMAP*>)&jak);
    static int classSeleccionarCapa;
    internal static CSeleccionarCapa* NewSeleccionarCapa(CWnd* pParent) => NewDialog<CSeleccionarCapa>(ref classSeleccionarCapa, pParent, "CSeleccionarCapa", (delegate*<CSeleccionarCapa*, CDataExchange*, void>)&jaq, (delegate*<CSeleccionarCapa*, AFX_MSGMAP*>)&jar);
    static int classSeleccionarEstilo;
    internal static CSeleccionarEstilo* NewSeleccionarEstilo(CWnd* pParent) => NewDialog<CSeleccionarEstilo>(ref classSeleccionarEstilo, pParent, "CSeleccionarEstilo", (delegate*<CSeleccionarEstilo*, CDataExchange*, void>)&jay, (delegate*<CSeleccionarEstilo*, AFX_MSGMAP*>)&jaz);
    static int classSiguiente;
    /// <summary>
    /// iul is OnCancel here and the command-2 entry in iuk.
    /// </summary>
    internal static CSiguiente* NewSiguiente(CWnd* pParent) => NewDialog<CSiguiente>(ref classSiguiente, pParent, "CSiguiente", (delegate*<CSiguiente*, CDataExchange*, void>)&iui, (delegate*<CSiguiente*, AFX_MSGMAP*>)&iuj, onCancel: (delegate*<CSiguiente*, void>)&iul);
    static int classStpEscalarDlg;
    internal static CStpEscalarDlg* NewStpEscalarDlg(CWnd* pParent) => NewDialog<CStpEscalarDlg>(ref classStpEscalarDlg, pParent, "CStpEscalarDlg", (delegate*<CStpEscalarDlg*, CDataExchange*, void>)&StpEscalarDlgDoDataExchange, (delegate*<CStpEscalarDlg*, AFX_MSGMAP*>)&StpEscalarDlgGetMessageMap);
    static int classSumarPK;
    internal static CSumarPK* NewSumarPK(CWnd* pParent) => NewDialog<CSumarPK>(ref classSumarPK, pParent, "CSumarPK", (delegate*<CSumarPK*, CDataExchange*, void>)&kmz, (delegate*<CSumarPK*, AFX_MSGMAP*>)&kna);
    static int classSumarVertice;
    internal static CSumarVertice* NewSumarVertice(CWnd* pParent) => NewDialog<CSumarVertice>(ref classSumarVertice, pParent, "CSumarVertice", (delegate*<CSumarVertice*, CDataExchange*, void>)&knh, (delegate*<CSumarVertice*, AFX_MSGMAP*>)&kni);
    static int classTRNCambiarLongitudDlg;
    /// <summary>
    /// kny is the init override; commands 8382 and 8383 are bound in knx.
    /// </summary>
    internal static CTRNCambiarLongitudDlg* NewTRNCambiarLongitudDlg(CWnd* pParent) => NewDialog<CTRNCambiarLongitudDlg>(ref classTRNCambiarLongitudDlg, pParent, "CTRNCambiarLongitudDlg", (delegate*<CTRNCambiarLongitudDlg*, CDataExchange*, void>)&knv, (delegate*<CTRNCambiarLongitudDlg*, AFX_MSGMAP*>)&knw, onInit: (delegate*<CTRNCambiarLongitudDlg*, int>)&kny);
    static int classTRNImportarPolilineas3D;
    internal static CTRNImportarPolilineas3D* NewTRNImportarPolilineas3D(CWnd* pParent) => NewDialog<CTRNImportarPolilineas3D>(ref classTRNImportarPolilineas3D, pParent, "CTRNImportarPolilineas3D", (delegate*<CTRNImportarPolilineas3D*, CDataExchange*, void>)&koe, (delegate*<CTRNImportarPolilineas3D*, AFX_MSGMAP*>)&kof);
    static int classTRNProlongar;
    internal static CTRNProlongar* NewTRNProlongar(CWnd* pParent) => NewDialog<CTRNProlongar>(ref classTRNProlongar, pParent, "CTRNProlongar", (delegate*<CTRNProlongar*, CDataExchange*, void>)&kos, (delegate*<CTRNProlongar*, AFX_MSGMAP*>)&kot);
    static int classTRNRecortar;
    internal static CTRNRecortar* NewTRNRecortar(CWnd* pParent) => NewDialog<CTRNRecortar>(ref classTRNRecortar, pParent, "CTRNRecortar", (delegate*<CTRNRecortar*, CDataExchange*, void>)&kpb, (delegate*<CTRNRecortar*, AFX_MSGMAP*>)&kpc);
    static int classTablaDePeraltes;
    /// <summary>
    /// TablaDePeraltesOnInitDialog, below, fills the grid from the list through jta.
    /// </summary>
    internal static CTablaDePeraltes* NewTablaDePeraltes(CWnd* pParent) => NewDialog<CTablaDePeraltes>(ref classTablaDePeraltes, pParent, "CTablaDePeraltes", (delegate*<CTablaDePeraltes*, CDataExchange*, void>)&TablaDePeraltesDoDataExchange, (delegate*<CTablaDePeraltes*, AFX_MSGMAP*>)&TablaDePeraltesGetMessageMap, onInit: (delegate*<CTablaDePeraltes*, int>)&TablaDePeraltesOnInitDialog, onOK: (delegate*<CTablaDePeraltes*, void>)&TablaDePeraltesOnOK);
    static int classTamTransversal;
    internal static CTamTransversal* NewTamTransversal(CWnd* pParent) => NewDialog<CTamTransversal>(ref classTamTransversal, pParent, "CTamTransversal", (delegate*<CTamTransversal*, CDataExchange*, void>)&kno, (delegate*<CTamTransversal*, AFX_MSGMAP*>)&knp);
    static int classTipoConfiguracion;
    internal static CTipoConfiguracion* NewTipoConfiguracion(CWnd* pParent) => NewDialog<CTipoConfiguracion>(ref classTipoConfiguracion, pParent, "CTipoConfiguracion", (delegate*<CTipoConfiguracion*, CDataExchange*, void>)&TipoConfiguracionDoDataExchange, (delegate*<CTipoConfiguracion*, AFX_MSGMAP*>)&TipoConfiguracionGetMessageMap);
    static int classValorIncremento;
    internal static CValorIncremento* NewValorIncremento(CWnd* pParent) => NewDialog<CValorIncremento>(ref classValorIncremento, pParent, "CValorIncremento", (delegate*<CValorIncremento*, CDataExchange*, void>)&kpj, (delegate*<CValorIncremento*, AFX_MSGMAP*>)&kpk);
    static int classValoresClotoide;
    /// <summary>
    /// iuy is OnCancel here and the command-2 entry in iuv.
    /// </summary>
    internal static CValoresClotoide* NewValoresClotoide(CWnd* pParent) => NewDialog<CValoresClotoide>(ref classValoresClotoide, pParent, "CValoresClotoide", (delegate*<CValoresClotoide*, CDataExchange*, void>)&iut, (delegate*<CValoresClotoide*, AFX_MSGMAP*>)&iuu, onCancel: (delegate*<CValoresClotoide*, void>)&iuy);
    static int classVerErroresSeccionTipo;
    internal static CVerErroresSeccionTipo* NewVerErroresSeccionTipo(CWnd* pParent) => NewDialog<CVerErroresSeccionTipo>(ref classVerErroresSeccionTipo, pParent, "CVerErroresSeccionTipo", (delegate*<CVerErroresSeccionTipo*, CDataExchange*, void>)&VerErroresSeccionTipoDoDataExchange, (delegate*<CVerErroresSeccionTipo*, AFX_MSGMAP*>)&VerErroresSeccionTipoGetMessageMap);
    static int classVolCapas;
    /// <summary>
    /// The last constructor; like the rest it registers its class only on first use.
    /// </summary>
    internal static CVolCapas* NewVolCapas(CWnd* pParent) => NewDialog<CVolCapas>(ref classVolCapas, pParent, "CVolCapas", (delegate*<CVolCapas*, CDataExchange*, void>)&kpq, (delegate*<CVolCapas*, AFX_MSGMAP*>)&kpr);

    // ---- CEditarPeraltes' table commands (TableSeccionTipo3 at 116: codes 3 add, 2 insert, 1 delete rows) ----
    static global::Ixrotra.TableSeccionTipo3 EditarPeraltesTable(CEditarPeraltes* dialog) => GetTableSeccionTipo3((Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TableSeccionTipo3>*)((byte*)dialog + 116));
    /// <summary>jpb / jpc / jpd: the row commands of a section grid (CEditarPeraltes' 2056, CEditarTramos' 2055).</summary>
    internal static void jpb(CEditarPeraltes* dialog) => FilaAlFinal(EditarPeraltesTable(dialog).dataGridView1);
    /// <summary>
    /// jpc inserts a row at the current one through FilaInsertada.
    /// </summary>
    internal static void jpc(CEditarPeraltes* dialog) => FilaInsertada(EditarPeraltesTable(dialog).dataGridView1);
    /// <summary>
    /// jpd removes the selected rows through FilasBorradas.
    /// </summary>
    internal static void jpd(CEditarPeraltes* dialog) => FilasBorradas(EditarPeraltesTable(dialog).dataGridView1);
    /// <summary>Adds a row at the end and makes it current (column 0).</summary>
    static void FilaAlFinal(System.Windows.Forms.DataGridView grid) => grid.CurrentCell = grid.Rows[grid.Rows.Add()].Cells[0];
    /// <summary>Inserts a row above the current one (at 0 without one) and makes it current.</summary>
    static void FilaInsertada(System.Windows.Forms.DataGridView grid)
    {
        // Without a current cell the row goes in at index 0; otherwise at the current row, which
        // moves down. Example: with the current cell in row 3, a new row 3 is inserted, the old
        // row 3 becomes row 4, and the new row's column 0 becomes current.
        int rowIndex = grid.CurrentCell == null ? 0 : grid.CurrentCell.RowIndex;
        grid.Rows.Insert(rowIndex, 1);
        grid.CurrentCell = grid.Rows[rowIndex].Cells[0];
    }
    /// <summary>Deletes the selected rows.</summary>
    static void FilasBorradas(System.Windows.Forms.DataGridView grid)
    {
        // Walks SelectedRows from its last entry back to the first, reading each row's Index just
        // before removing it; with nothing selected no row is removed.
        for (int i = grid.SelectedRows.Count - 1; i >= 0; i--)
            grid.Rows.RemoveAt(grid.SelectedRows[i].Index);
    }
    /// <summary>CEditarTramos: its grid's (TableSeccionTipo2 at 116) row commands 1 delete, 2 insert, 3 add.</summary>
    internal static int EditarTramosOnTableCommand(CEditarTramos* dialog, uint wParam, int lParam)
    {
        // The grid hosted at byte 116 of the dialog.
        var grid = GetTableSeccionTipo2((Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TableSeccionTipo2>*)((byte*)dialog + 116)).dataGridView1;
        // wParam picks the action: 1 deletes the selected rows, 2 inserts a row, 3 adds a row at
        // the end, and any other value does nothing.
        if (wParam == 1) FilasBorradas(grid);
        else if (wParam == 2) FilaInsertada(grid);
        else if (wParam == 3) FilaAlFinal(grid);
        // Returns 0 whichever action ran.
        return 0;
    }
    /// <summary>OnInitDialog of the three section-grid dialogs: the grid answers to the dialog (Papa); CTablaDePeraltes' shows its list (jta).</summary>
    internal static int EditarPeraltesOnInitDialog(CEditarPeraltes* dialog)
    {
        // CDialog's own OnInitDialog runs first, and the table is reached only after it.
        Mfc.CDialog_OnInitDialog((CDialog*)dialog);
        // The table's Papa gets the dialog pointer.
        EditarPeraltesTable(dialog).Papa = (CWnd*)dialog;
        // Returning 1 is the standard OnInitDialog answer that lets the framework place the focus.
        return 1;
    }
    internal static int EditarTramosOnInitDialog(CEditarTramos* dialog)
    {
        Mfc.CDialog_OnInitDialog((CDialog*)dialog);
        // Same steps as EditarPeraltesOnInitDialog, for the TableSeccionTipo2 grid at 116.
        GetTableSeccionTipo2((Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TableSeccionTipo2>*)((byte*)dialog + 116)).Papa = (CWnd*)dialog;
        return 1;
    }
    internal static int TablaDePeraltesOnInitDialog(CTablaDePeraltes* dialog)
    {
        Mfc.CDialog_OnInitDialog((CDialog*)dialog);
        TablaDePeraltesTable(dialog).Papa = (CWnd*)dialog;
        // jta runs after the base init and after Papa is set, so the rows are added to the grid
        // that is already in place.
        jta(dialog);
        return 1;
    }

    /// <summary>jpz: frees CEditarTramos' working _GRID list (416, owner 420) as the dialog closes.</summary>
    internal static void jpz(CEditarTramos* dialog) => izj(*(int*)((byte*)dialog + 420), (_GRID**)((byte*)dialog + 416));

    // ---- CTablaDePeraltes: its CTablaPeraltes list (at 464, head 468: radius 8, superelevation 16, next 24, prev 28)
    //      and the grid (TableSeccionTipo4 at 116: Radio, Peralte) row for row ----
    static global::Ixrotra.TableSeccionTipo4 TablaDePeraltesTable(CTablaDePeraltes* dialog)
    {
        // Reads the control-site pointer stored at byte 80 of the hosted control at 116.
        CWinFormsControlSite* site = (CWinFormsControlSite*)*(int*)((byte*)dialog + 116 + 80);
        // A zero site gives null instead of calling iun.
        return site == null ? null : (global::Ixrotra.TableSeccionTipo4)iun(site);
    }
    /// <summary>
    /// Converts a cell value to text and parses it with the invariant culture, so "1.5" reads as
    /// 1.5 whatever the user's locale; null or non-numeric cells give 0.0. Example: "2.5e1" gives
    /// 25.
    /// </summary>
    static double CellNumber(object value) =>
        double.TryParse(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double d) ? d : 0.0;

    /// <summary>jta: shows the list in the grid, one row per node (radius, superelevation).</summary>
    internal static void jta(CTablaDePeraltes* dialog)
    {
        var grid = TablaDePeraltesTable(dialog).dataGridView1;
        // Clearing first makes each call replace the grid's rows instead of adding to them.
        grid.Rows.Clear();
        // Walks from the head at 468 along next links at 24 and adds one row per node, with the
        // radius (byte 8) and the superelevation (byte 16) written in the invariant culture that
        // CellNumber reads back. Example: a node with 150 and 0.07 gives the row "150", "0.07".
        for (CTPeraltes* p = (CTPeraltes*)*(int*)((byte*)dialog + 468); p != null; p = (CTPeraltes*)*(int*)((byte*)p + 24))
            grid.Rows.Add((*(double*)((byte*)p + 8)).ToString(System.Globalization.CultureInfo.InvariantCulture),
                (*(double*)((byte*)p + 16)).ToString(System.Globalization.CultureInfo.InvariantCulture));
    }

    /// <summary>jtb: makes the list again from the grid's rows, in row order (a row's node is at the row's position).</summary>
    internal static void jtb(CTablaDePeraltes* dialog)
    {
        var grid = TablaDePeraltesTable(dialog).dataGridView1;
        // jbk is called on the list object at 464 before the rebuild; with no grid rows the loop
        // writes nothing, so the head keeps whatever jbk left in it.
        jbk((CTablaPeraltes*)((byte*)dialog + 464));
        CTPeraltes* last = null;
        // Rows are read in display order, so the rebuilt list keeps the order the user sees.
        foreach (System.Windows.Forms.DataGridViewRow row in grid.Rows)
        {
            // Zeroing leaves the next link at 24 clear, so the last node built ends the list.
            var node = (CTPeraltes*)malloc((uint)sizeof(CTPeraltes));
            Crt.memset(node, 0, (uint)sizeof(CTPeraltes));
            *(double*)((byte*)node + 8) = CellNumber(row.Cells[0].Value);
            *(double*)((byte*)node + 16) = CellNumber(row.Cells[1].Value);
            *(int*)((byte*)node + 28) = (int)last;
            // The first row's node becomes the head at 468; each later node is hung off the
            // previous one's next at 24, and its prev at 28 points back.
            if (last == null) *(int*)((byte*)dialog + 468) = (int)node;
            else *(int*)((byte*)last + 24) = (int)node;
            // Example: rows (100, 0.08) and (200, 0.06) give head → A(100, 0.08) ⇄ B(200, 0.06),
            // with A.next = B, B.prev = A and B.next = 0.
            last = node;
        }
    }

    /// <summary>khz: the page count of the listing in the viewer at 116 (its property 102, which jhz sets; 1 until set).</summary>
    internal static int khz(CImprimirTransporteTierrasDlg* a) => Convert.ToInt32(Mfc.GetProperty((CWnd*)((byte*)a + 116), 102) ?? 1);
    /// <summary>kia: the viewer shows page 'page' (its property 101, as jhx sets it).</summary>
    internal static void kia(CImprimirTransporteTierrasDlg* a, int page, int b) => jhx((CViewPro*)((byte*)a + 116), page);

    // ---- functions whose work lies in code that is not in these files: they do nothing; a file kind that is not
    //      read or written reports failure, a check or refresh that has nothing to do reports success ----
    /// <summary>CLON's file kinds 1..7 and CPla's kinds 1..5 (their file formats are not in the code).</summary>
    internal static bool ixt(CLON* a) => false;
    /// <summary>
    /// Like ixt, every CLON function in this group answers false without touching its argument.
    /// </summary>
    internal static bool ixu(CLON* a) => false;
    internal static bool ixv(CLON* a) => false;
    internal static bool ixw(CLON* a) => false;
    internal static bool ixx(CLON* a) => false;
    internal static bool ixz(CLON* a) => false;
    internal static bool iya(CLON* a) => false;
    internal static bool iyb(CLON* a) => false;
    internal static bool iyc(CLON* a) => false;
    /// <summary>
    /// Each CPla kind answers -5001, the same code khd returns when no memory is left.
    /// </summary>
    internal static int iyg(CPla* a) => -5001;
    internal static int iyh(CPla* a) => -5001;
    internal static int iyi(CPla* a) => -5001;
    internal static int iyj(CPla* a) => -5001;
    /// <summary>CCalculoSeccionTipoDlg's tree editor steps (refresh jmk / jlg, edit jmf, checks jms / jmz; jmb / jme in Module1.SectionTypeTree.cs).</summary>
    internal static void jlg(CCalculoSeccionTipoDlg* a, int b, int c, int d) { }
    /// <summary>
    /// jlg, jmf and jmk return at once; jms and jmz answer true for every input.
    /// </summary>
    internal static void jmf(CCalculoSeccionTipoDlg* a, bool b) { }
    internal static void jmk(CCalculoSeccionTipoDlg* a) { }
    internal static bool jms(CCalculoSeccionTipoDlg* a, int b) => true;
    internal static bool jmz(CCalculoSeccionTipoDlg* a) => true;
    /// <summary>
    /// jjw returns without changing the dialog.
    /// </summary>
    internal static void jjw(CCalcularSTP* a) { }
    internal static void jqk(CEditarTramos* a) { }
    internal static void jqj(CEditarTramos* a) { }
    /// <summary>
    /// jte answers true whatever index b it is given.
    /// </summary>
    internal static bool jte(CTablaDePeraltes* a, int b) => true;
    internal static void jyj(CDibLin1* a) { }
    internal static void jyy(CDibLin2* a) { }
    /// <summary>
    /// jyz returns at once whatever pk and b it gets.
    /// </summary>
    internal static void jyz(CDibLin2* a, double pk, int b) { }
    internal static void kjn(CInterseccion2* a) { }
}
