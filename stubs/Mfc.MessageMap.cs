// Stand-in for MFC's message maps: AFX_MSGMAP, AFX_MSGMAP_ENTRY and the dispatch (CWnd::OnWndMsg) that SendMessageW
// uses for a dialog window.
//
// HOW A PART WRITES A MESSAGE MAP
// A part's map getter builds its map once, in the low heap, and returns it:
//     static AFX_MSGMAP* mapGestor;
//     internal static AFX_MSGMAP* bjh() => mapGestor != null ? mapGestor : (mapGestor = Mfc.BuildMap(Mfc.CDialogMessageMap(),
//         Mfc.OnNotify(Mfc.TVN_SELCHANGED, 10001, (delegate*<CGestorParcelas*, tagNMHDR*, int*, void>)&OnArbolSelChanged),
//         Mfc.OnCommand(10006, (delegate*<CGestorParcelas*, void>)&Handler),
//         Mfc.OnMessage(2034, (delegate*<CGestorParcelas*, uint, int, int>)&OnTableGestor)));
// An entry's pfn (4-byte slot) holds an index into Mfc's function table (Mfc.Fn), where the C# function pointer of
// the handler is kept; nSig tells the dispatch how to call it (the Sig_* constants below). The first argument of
// every handler is the dialog (this).
// Matching, as in MFC: WM_COMMAND entries match nCode = HIWORD(wParam) and nID <= LOWORD(wParam) <= nLastID;
// WM_NOTIFY entries match the NMHDR's code and idFrom; other entries match nMessage. The first matching entry
// answers (the map, then its base maps); a grid's custom message goes to the one handler that switches on its code.
// If no entry answers, WM_COMMAND IDOK / IDCANCEL (and WM_CLOSE) call the dialog's virtual OnOK / OnCancel.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 8)]
public unsafe struct AFX_MSGMAP
{
    /// <summary>The base class's map (low-heap address), 0 for none.</summary>
    [FieldOffset(0)] public int pBaseMap;
    [FieldOffset(4)] public int lpEntries;
    public AFX_MSGMAP_ENTRY* Entries => (AFX_MSGMAP_ENTRY*)lpEntries;
}

/// <summary>AFX_CMDHANDLERINFO (x86): pTarget 0, pmf 4.</summary>
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct AFX_CMDHANDLERINFO { [FieldOffset(0)] public int pTarget; [FieldOffset(4)] public int pmf; }

[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct AFX_MSGMAP_ENTRY
{
    [FieldOffset(0)] public uint nMessage;
    [FieldOffset(4)] public uint nCode;
    [FieldOffset(8)] public uint nID;
    [FieldOffset(12)] public uint nLastID;
    [FieldOffset(16)] public uint nSig;
    /// <summary>Index into Mfc's function table (Mfc.Fn).</summary>
    [FieldOffset(20)] public int pfn;
}

public static unsafe partial class Mfc
{
    public const uint Sig_end = 0;
    /// <summary>void f(T* this)</summary>
    public const uint Sig_vv = 1;
    /// <summary>int f(T* this, uint wParam, int lParam) (ON_MESSAGE)</summary>
    public const uint Sig_lwl = 2;
    /// <summary>void f(T* this, tagNMHDR* pNMHDR, int* pResult) (ON_NOTIFY)</summary>
    public const uint Sig_vNMHDRpl = 3;
    /// <summary>void f(T* this, uint nState, CWnd* pWndOther, int bMinimized) (ON_WM_ACTIVATE)</summary>
    public const uint Sig_vwWb = 4;
    /// <summary>void f(T* this, uint wParam, int lParam)</summary>
    public const uint Sig_vwl = 6;
    /// <summary>void f(T* this, CMenu* pPopupMenu, uint nIndex, int bSysMenu) (ON_WM_INITMENUPOPUP)</summary>
    public const uint Sig_vMenuwb = 7;
    /// <summary>void f(T* this, uint nFlags, CPoint point) (ON_WM_LBUTTONUP and the other mouse messages)</summary>
    public const uint Sig_vwp = 8;
    /// <summary>void f(T* this, uint nSBCode, uint nPos, CScrollBar* pScrollBar) (ON_WM_HSCROLL / ON_WM_VSCROLL)</summary>
    public const uint Sig_vwwScroll = 20;
    /// <summary>int f(T* this, uint nFlags, short zDelta, CPoint pt) (ON_WM_MOUSEWHEEL)</summary>
    public const uint Sig_bwsp = 21;

    public const int TVN_SELCHANGED = -451, TVN_SELCHANGING = -450, NM_CLICK = -2, NM_DBLCLK = -3, TCN_SELCHANGE = -551, LVN_ITEMCHANGED = -101;
    public const uint CBN_SELCHANGE = 1, EN_CHANGE = 0x300, EN_KILLFOCUS = 0x200, EN_SETFOCUS = 0x100, LBN_SELCHANGE = 1, BN_CLICKED = 0;

    static readonly List<IntPtr> functions = new List<IntPtr> { IntPtr.Zero };
    static readonly Dictionary<IntPtr, int> functionIndex = new Dictionary<IntPtr, int>();
    static tagMSG* currentMessage;

    /// <summary>The index of a function pointer in the function table (what a 4-byte pfn slot holds).</summary>
    public static int Fn(void* f)
    {
        if (f == null) return 0;
        lock (functions)
        {
            if (!functionIndex.TryGetValue((IntPtr)f, out int i))
            {
                functions.Add((IntPtr)f);
                functionIndex[(IntPtr)f] = i = functions.Count - 1;
            }
            return i;
        }
    }
    /// <summary>The function pointer at an index of the function table.</summary>
    public static void* FnAt(int i) => i > 0 && i < functions.Count ? (void*)functions[i] : null;

    static AFX_MSGMAP_ENTRY Entry(uint msg, uint code, uint id, uint last, uint sig, void* fn) =>
        new AFX_MSGMAP_ENTRY { nMessage = msg, nCode = code, nID = id, nLastID = last, nSig = sig, pfn = Fn(fn) };

    /// <summary>ON_COMMAND / ON_BN_CLICKED: void f(T*).</summary>
    public static AFX_MSGMAP_ENTRY OnCommand(uint id, void* fn) => Entry(Win32.WM_COMMAND, 0, id, id, Sig_vv, fn);
    /// <summary>ON_CONTROL (ON_CBN_SELCHANGE, ON_EN_CHANGE, ...): void f(T*).</summary>
    public static AFX_MSGMAP_ENTRY OnControl(uint code, uint id, void* fn) => Entry(Win32.WM_COMMAND, code, id, id, Sig_vv, fn);
    /// <summary>ON_NOTIFY: void f(T*, tagNMHDR*, int*).</summary>
    public static AFX_MSGMAP_ENTRY OnNotify(int code, uint id, void* fn) => Entry(Win32.WM_NOTIFY, (uint)code, id, id, Sig_vNMHDRpl, fn);
    /// <summary>ON_MESSAGE: int f(T*, uint wParam, int lParam) (or another signature given in sig).</summary>
    public static AFX_MSGMAP_ENTRY OnMessage(uint msg, void* fn, uint sig = Sig_lwl) => Entry(msg, 0, 0, 0, sig, fn);
    /// <summary>ON_WM_ACTIVATE: void f(T*, uint nState, CWnd* pWndOther, int bMinimized).</summary>
    public static AFX_MSGMAP_ENTRY OnWmActivate(void* fn) => Entry(Win32.WM_ACTIVATE, 0, 0, 0, Sig_vwWb, fn);

    /// <summary>Builds a map in the low heap: the entries, then the end entry.</summary>
    public static AFX_MSGMAP* BuildMap(AFX_MSGMAP* baseMap, params AFX_MSGMAP_ENTRY[] entries)
    {
        AFX_MSGMAP_ENTRY* e = (AFX_MSGMAP_ENTRY*)Crt.malloc((uint)(sizeof(AFX_MSGMAP_ENTRY) * (entries.Length + 1)));
        for (int i = 0; i < entries.Length; i++) e[i] = entries[i];
        AFX_MSGMAP* map = (AFX_MSGMAP*)Crt.malloc((uint)sizeof(AFX_MSGMAP));
        map->pBaseMap = (int)baseMap;
        map->lpEntries = (int)e;
        return map;
    }

    static AFX_MSGMAP* cdialogMap, cwndMap;
    /// <summary>CWnd's map (no entries of its own).</summary>
    public static AFX_MSGMAP* CWndMessageMap() => cwndMap != null ? cwndMap : (cwndMap = BuildMap(null));
    /// <summary>CDialog's map: IDOK / IDCANCEL reach the virtual OnOK / OnCancel when no entry answers them.</summary>
    public static AFX_MSGMAP* CDialogMessageMap() => cdialogMap != null ? cdialogMap : (cdialogMap = BuildMap(CWndMessageMap()));

    /// <summary>
    /// The window procedure of a dialog window: the message map first (OnWndMsg), then the defaults
    /// (IDOK / IDCANCEL / WM_CLOSE to the virtual OnOK / OnCancel).
    /// </summary>
    public static int WindowProc(CWnd* wnd, uint msg, uint wParam, IntPtr lParam)
    {
        tagMSG* saved = currentMessage;
        tagMSG* m = (tagMSG*)Crt.malloc((uint)sizeof(tagMSG));
        m->hwnd = wnd->hWnd; m->message = msg; m->wParam = wParam; m->lParam = (int)(long)lParam;
        currentMessage = m;
        try
        {
            if (OnWndMsg(wnd, msg, wParam, lParam, out int result))
                return result;
            if ((msg == Win32.WM_COMMAND && (wParam >> 16) == 0 && (wParam & 0xFFFF) == 1))
                VirtualOnOK((CDialog*)wnd);
            else if ((msg == Win32.WM_COMMAND && (wParam >> 16) == 0 && (wParam & 0xFFFF) == 2) || msg == Win32.WM_CLOSE)
                VirtualOnCancel((CDialog*)wnd);
            return 0;
        }
        finally
        {
            currentMessage = saved;
            Crt.free(m);
        }
    }

    /// <summary>
    /// CCmdTarget::OnCmdMsg(nID, nCode, pExtra, pHandlerInfo): a command (nCode CN_COMMAND 0 or a control notification)
    /// goes to its entry in the object's map; with pHandlerInfo it only tells whether a handler exists.
    /// </summary>
    public static int OnCmdMsg(CWnd* wnd, uint nID, int nCode, void* pExtra, AFX_CMDHANDLERINFO* pHandlerInfo)
    {
        for (AFX_MSGMAP* map = VirtualGetMessageMap(wnd); map != null; map = (AFX_MSGMAP*)map->pBaseMap)
            for (AFX_MSGMAP_ENTRY* e = map->Entries; e != null && e->nSig != Sig_end; e++)
                if (e->nMessage == Win32.WM_COMMAND && e->nCode == (uint)nCode && nID >= e->nID && nID <= e->nLastID)
                {
                    if (pHandlerInfo != null) { pHandlerInfo->pTarget = (int)wnd; pHandlerInfo->pmf = e->pfn; return 1; }
                    Call(wnd, e, Win32.WM_COMMAND, ((uint)nCode << 16) | nID, IntPtr.Zero, null);
                    return 1;
                }
        return 0;
    }

    /// <summary>CWnd::OnWndMsg: finds the entry of the message in the object's map chain and calls its handler.</summary>
    public static bool OnWndMsg(CWnd* wnd, uint msg, uint wParam, IntPtr lParam, out int result)
    {
        result = 0;
        AFX_MSGMAP* map = VirtualGetMessageMap(wnd);
        uint id = 0, code = 0;
        tagNMHDR* nm = null;
        if (msg == Win32.WM_COMMAND) { id = wParam & 0xFFFF; code = wParam >> 16; }
        else if (msg == Win32.WM_NOTIFY) { nm = (tagNMHDR*)lParam; id = (uint)nm->idFrom; code = (uint)nm->code; }
        for (; map != null; map = (AFX_MSGMAP*)map->pBaseMap)
            for (AFX_MSGMAP_ENTRY* e = map->Entries; e != null && e->nSig != Sig_end; e++)
            {
                if (e->nMessage != msg) continue;
                if ((msg == Win32.WM_COMMAND || msg == Win32.WM_NOTIFY) && (e->nCode != code || id < e->nID || id > e->nLastID)) continue;
                result = Call(wnd, e, msg, wParam, lParam, nm);
                return true;
            }
        return false;
    }

    static int Call(CWnd* wnd, AFX_MSGMAP_ENTRY* e, uint msg, uint wParam, IntPtr lParam, tagNMHDR* nm)
    {
        void* f = FnAt(e->pfn);
        switch (e->nSig)
        {
            case Sig_vv: ((delegate*<void*, void>)f)(wnd); return 0;
            case Sig_lwl: return ((delegate*<void*, uint, int, int>)f)(wnd, wParam, (int)(long)lParam);
            case Sig_vwl: ((delegate*<void*, uint, int, void>)f)(wnd, wParam, (int)(long)lParam); return 0;
            case Sig_vNMHDRpl:
                {
                    int* pResult = (int*)Crt.malloc(4);
                    *pResult = 0;
                    ((delegate*<void*, tagNMHDR*, int*, void>)f)(wnd, nm, pResult);
                    int r = *pResult;
                    Crt.free(pResult);
                    return r;
                }
            case Sig_vMenuwb:
                {
                    CMenu* menu = (CMenu*)Crt.malloc((uint)sizeof(CMenu));
                    menu->vfptr = 0; menu->m_hMenu = (int)wParam;
                    ((delegate*<void*, CMenu*, uint, int, void>)f)(wnd, menu, (uint)((long)lParam & 0xFFFF), (int)((long)lParam >> 16));
                    Crt.free(menu);
                    return 0;
                }
            case Sig_vwwScroll:
                ((delegate*<void*, uint, uint, CScrollBar*, void>)f)(wnd, wParam & 0xFFFF, wParam >> 16, (CScrollBar*)FromHandle((HWND__*)(long)lParam));
                return 0;
            case Sig_bwsp:
                {
                    int l = (int)(long)lParam;
                    return ((delegate*<void*, uint, short, CPoint, int>)f)(wnd, wParam & 0xFFFF, (short)(wParam >> 16), new CPoint { x = (short)(l & 0xFFFF), y = (short)(l >> 16) });
                }
            case Sig_vwp:
                ((delegate*<void*, uint, CPoint, void>)f)(wnd, wParam, new CPoint { x = (short)((long)lParam & 0xFFFF), y = (short)((long)lParam >> 16) });
                return 0;
            case Sig_vwWb:
                ((delegate*<void*, uint, CWnd*, int, void>)f)(wnd, wParam & 0xFFFF, FromHandle((HWND__*)(long)lParam), (int)(wParam >> 16));
                return 0;
        }
        throw new NotSupportedException("message map signature " + e->nSig);
    }
}
