// Stand-in for the Win32 user interface API (user32/comctl32): a window table where an HWND is a small int, and
// SendMessageW, which hands a message to the owning dialog's MFC message map (Mfc.OnWndMsg) or to a child control's
// state (button check, combo/list items and selection, tree items and selection, tab selection, edit text).
// Nothing is drawn here; the dialog's Form shows its hosted WinForms controls and its child controls (Mfc.CDialog.cs).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public struct HWND__ { public int unused; }
public struct HDC__ { public int unused; }
public struct HINSTANCE__ { public int unused; }
public struct _TREEITEM { public int unused; }
public struct _IMAGELIST { public int unused; }
/// <summary>DRAWITEMSTRUCT (x86, 48 bytes): owner-drawn items are not drawn here.</summary>
[StructLayout(LayoutKind.Sequential, Size = 48)] public struct tagDRAWITEMSTRUCT { }

/// <summary>NMHDR (x86): hwndFrom 0, idFrom 4, code 8.</summary>
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct tagNMHDR
{
    [FieldOffset(0)] public int hwndFrom;
    [FieldOffset(4)] public int idFrom;
    [FieldOffset(8)] public int code;
}

/// <summary>MSG (x86): hwnd 0, message 4, wParam 8, lParam 12, time 16, pt 20.</summary>
[StructLayout(LayoutKind.Explicit, Size = 28)]
public struct tagMSG
{
    [FieldOffset(0)] public int hwnd;
    [FieldOffset(4)] public uint message;
    [FieldOffset(8)] public uint wParam;
    [FieldOffset(12)] public int lParam;
}

/// <summary>One tree item of a tree control window.</summary>
public sealed class TreeItem
{
    public int Handle, Parent, Data, State;
    public string Text = "";
    public readonly List<int> Children = new List<int>();
}

/// <summary>One entry of the window table: a dialog, a child control, or a hosted WinForms control.</summary>
public sealed class Window
{
    public int Handle, Parent, Id;
    /// <summary>The native MFC object (CWnd*) attached to this window, 0 when none.</summary>
    public int Object;
    public bool IsDialog;
    /// <summary>What the control is, as its messages show (tree, combo, list, check, radio, edit, tab); null: not known.</summary>
    public string Kind;
    public bool Enabled = true, Visible = true;
    public int Check;
    public string Text = "";
    public readonly List<string> Items = new List<string>();
    public readonly List<int> ItemData = new List<int>();
    public int CurSel = -1;
    public readonly Dictionary<int, TreeItem> Tree = new Dictionary<int, TreeItem>();
    public readonly List<int> TreeRoots = new List<int>();
    public int TreeSelected;
    public readonly List<string> Tabs = new List<string>();
    public int TabSel = -1;
    /// <summary>A hosted WinForms control (CWinFormsControl) or, for a dialog, its Form.</summary>
    public Control Hosted;
    public Form Form;
    public int ModalResult;
    public bool Ended;
    public readonly List<int> Children = new List<int>();
}

public static unsafe partial class Win32
{
    public const uint WM_SETTEXT = 0x000C, WM_GETTEXT = 0x000D, WM_GETTEXTLENGTH = 0x000E, WM_CLOSE = 0x0010,
        WM_ACTIVATE = 0x0006, WM_NOTIFY = 0x004E, WM_INITDIALOG = 0x0110, WM_COMMAND = 0x0111, WM_USER = 0x0400,
        BM_GETCHECK = 0x00F0, BM_SETCHECK = 0x00F1, BN_CLICKED = 0,
        TVN_SELCHANGINGW = unchecked((uint)-450), TVN_SELCHANGEDW = unchecked((uint)-451);

    static readonly List<Window> windows = new List<Window> { null };
    static int dispatchDepth;

    /// <summary>Notes what a control is: a tree, combo, list, tab or radio outranks the edit / check its text or check suggested.</summary>
    public static void SetKind(Window w, string kind)
    {
        if (kind != null && (w.Kind == null || w.Kind == "edit" || (w.Kind == "check" && kind == "radio"))) w.Kind = kind;
    }
    /// <summary>The children of a window that are still in the table.</summary>
    public static List<Window> ChildrenOf(Window w)
    {
        var list = new List<Window>();
        foreach (int c in w.Children) if (Get(c) != null) list.Add(Get(c));
        return list;
    }
    static int treeItemCounter = 0x100;

    /// <summary>The window of a handle, or null.</summary>
    public static Window Get(int hWnd) => hWnd > 0 && hWnd < windows.Count ? windows[hWnd] : null;
    public static Window Get(HWND__* hWnd) => Get((int)hWnd);

    /// <summary>Creates a window under parent (0 for a top-level one) with a control id.</summary>
    public static Window CreateWindow(int parent, int id)
    {
        var w = new Window { Handle = windows.Count, Parent = parent, Id = id };
        windows.Add(w);
        Get(parent)?.Children.Add(w.Handle);
        return w;
    }

    /// <summary>Destroys a window and its children: their MFC objects lose their m_hWnd (offset 32).</summary>
    public static int DestroyWindow(int hWnd)
    {
        Window w = Get(hWnd);
        if (w == null) return 0;
        foreach (int c in w.Children.ToArray()) DestroyWindow(c);
        if (w.Object != 0 && *(int*)(w.Object + 32) == hWnd)
        {
            *(int*)(w.Object + 32) = 0;
            if (w.Hosted != null && !w.IsDialog) *(int*)(w.Object + 80) = 0; // a hosted control's site goes with its window
        }
        Get(w.Parent)?.Children.Remove(hWnd);
        windows[hWnd] = null;
        if (w.IsDialog) w.Form?.Dispose(); // a dialog's Form goes with its window
        return 1;
    }
    public static int DestroyWindow(HWND__* hWnd) => DestroyWindow((int)hWnd);

    /// <summary>The child with control id nIDDlgItem; a dialog made without a template gets its controls on first use.</summary>
    public static HWND__* GetDlgItem(HWND__* hDlg, int nIDDlgItem)
    {
        Window d = Get(hDlg);
        if (d == null) return null;
        foreach (int c in d.Children)
            if (windows[c] != null && windows[c].Id == nIDDlgItem) return (HWND__*)c;
        return (HWND__*)CreateWindow(d.Handle, nIDDlgItem).Handle;
    }
    public static HWND__* GetParent(HWND__* hWnd) => (HWND__*)(Get(hWnd)?.Parent ?? 0);

    public static int EnableWindow(HWND__* hWnd, int bEnable)
    {
        Window w = Get(hWnd);
        if (w == null) return 0;
        bool was = !w.Enabled;
        w.Enabled = bEnable != 0;
        if (w.Hosted != null) w.Hosted.Enabled = w.Enabled;
        return was ? 1 : 0;
    }
    public static int IsWindowEnabled(HWND__* hWnd) => Get(hWnd)?.Enabled == true ? 1 : 0;
    public static int ShowWindow(HWND__* hWnd, int nCmdShow)
    {
        Window w = Get(hWnd);
        if (w == null) return 0;
        bool was = w.Visible;
        w.Visible = nCmdShow != 0;
        if (w.Hosted != null) w.Hosted.Visible = w.Visible;
        return was ? 1 : 0;
    }
    public static int IsWindow(HWND__* hWnd) => Get(hWnd) != null ? 1 : 0;
    public static HWND__* SetFocus(HWND__* hWnd) => hWnd;
    public static int SetWindowTextW(HWND__* hWnd, char* text) => (int)SendMessageW((int)hWnd, WM_SETTEXT, 0, (IntPtr)text);
    public static int GetWindowTextW(HWND__* hWnd, char* buffer, int max) => (int)SendMessageW((int)hWnd, WM_GETTEXT, (uint)max, (IntPtr)buffer);
    public static int CheckDlgButton(HWND__* hDlg, int id, uint check) => (int)SendMessageW((int)GetDlgItem(hDlg, id), BM_SETCHECK, check, IntPtr.Zero);
    public static uint IsDlgButtonChecked(HWND__* hDlg, int id) => (uint)SendMessageW((int)GetDlgItem(hDlg, id), BM_GETCHECK, 0, IntPtr.Zero);
    // Drawing: nothing is drawn.
    public static HDC__* GetDC(HWND__* hWnd) => (HDC__*)1;
    public static int ReleaseDC(HWND__* hWnd, HDC__* hDC) => 1;
    public static int InvalidateRect(HWND__* hWnd, void* rect, int erase) => 1;
    /// <summary>GetSysColor: the default Windows colours (COLOR_WINDOWTEXT 8 black, COLOR_BTNFACE 15 light grey; others white).</summary>
    public static uint GetSysColor(int nIndex) => nIndex == 15 ? 0xF0F0F0u : nIndex == 8 ? 0u : 0xFFFFFFu;

    /// <summary>What the user answers to a message box; by default OK for MB_OK / MB_OKCANCEL, Yes for Yes/No types.</summary>
    public static Func<string, string, uint, int> MessageBoxAnswer = (text, caption, type) =>
        (type & 0xF) == 3 || (type & 0xF) == 4 ? 6 : 1;
    public static int MessageBoxW(HWND__* hWnd, char* text, char* caption, uint type)
    {
        string t = text == null ? "" : new string(text), c = caption == null ? "" : new string(caption);
        Console.WriteLine(c.Length > 0 ? c + ": " + t : t);
        return MessageBoxAnswer(t, c, type);
    }

    // ---- SendMessageW in the shapes the parts call ----
    public static int SendMessageW(HWND__* hWnd, uint Msg, uint wParam, int lParam) => SendMessageW((int)hWnd, Msg, wParam, (IntPtr)lParam);
    public static int SendMessageW(HWND__* hWnd, uint Msg, uint wParam, void* lParam) => SendMessageW((int)hWnd, Msg, wParam, (IntPtr)lParam);
    public static int SendMessageW(int hWnd, uint Msg, uint wParam, int lParam) => SendMessageW(hWnd, Msg, wParam, (IntPtr)lParam);

    /// <summary>Sends WM_COMMAND (code, id) for control hCtl to its parent, as a click or a selection change does.</summary>
    public static int Notify(int hCtl, uint code)
    {
        Window c = Get(hCtl);
        return c == null ? 0 : SendMessageW(c.Parent, WM_COMMAND, (code << 16) | (uint)(c.Id & 0xFFFF), (IntPtr)hCtl);
    }

    /// <summary>Sends WM_NOTIFY (an NMHDR: hCtl, its id, code) for control hCtl to its parent, as a tree click or a tab change does.</summary>
    public static int NotifyParent(int hCtl, int code)
    {
        Window c = Get(hCtl);
        if (c == null) return 0;
        var nm = (tagNMHDR*)Crt.malloc((uint)sizeof(tagNMHDR));
        nm->hwndFrom = hCtl; nm->idFrom = c.Id; nm->code = code;
        try { return SendMessageW(c.Parent, WM_NOTIFY, (uint)c.Id, (IntPtr)nm); }
        finally { Crt.free(nm); }
    }

    /// <summary>
    /// A dialog window (one with an MFC object) gets the message through its message map (Mfc.OnWndMsg);
    /// any other window answers from its control state.
    /// </summary>
    public static int SendMessageW(int hWnd, uint Msg, uint wParam, IntPtr lParam)
    {
        Window w = Get(hWnd);
        if (w == null) return 0;
        if (w.IsDialog && w.Object != 0)
        {
            dispatchDepth++;
            try { return Mfc.WindowProc((CWnd*)w.Object, Msg, wParam, lParam); }
            finally { if (--dispatchDepth == 0) Mfc.RefreshDialogView(w); }
        }
        SetKind(w, Msg >= 0x1100 && Msg < 0x1200 ? "tree" : Msg >= 0x1300 && Msg < 0x1400 ? "tab" : Msg >= 0x0140 && Msg < 0x0170 ? "combo"
            : Msg >= 0x0180 && Msg < 0x01B0 ? "list" : Msg == BM_GETCHECK || Msg == BM_SETCHECK ? "check" : Msg == WM_SETTEXT || Msg == WM_GETTEXT || (Msg >= 0x00B0 && Msg < 0x00E0) ? "edit" : null);
        int l = (int)(long)lParam;
        switch (Msg)
        {
            case WM_SETTEXT: w.Text = Str(lParam); if (w.Hosted != null) w.Hosted.Text = w.Text; return 1;
            case WM_GETTEXT: return Copy(w.Text, lParam, (int)wParam);
            case WM_GETTEXTLENGTH: return w.Text.Length;
            case BM_GETCHECK: return w.Check;
            case BM_SETCHECK: w.Check = (int)wParam; return 0;
            // combo box (CB_) and list box (LB_) share the item list
            case 0x0143: case 0x0180: w.Items.Add(Str(lParam)); w.ItemData.Add(0); return w.Items.Count - 1; // ADDSTRING
            case 0x014A: case 0x0181: // INSERTSTRING
                { int at = (int)wParam < 0 || (int)wParam > w.Items.Count ? w.Items.Count : (int)wParam; w.Items.Insert(at, Str(lParam)); w.ItemData.Insert(at, 0); return at; }
            case 0x0144: case 0x0182: // DELETESTRING
                if ((int)wParam < 0 || (int)wParam >= w.Items.Count) return -1;
                w.Items.RemoveAt((int)wParam); w.ItemData.RemoveAt((int)wParam);
                if (w.CurSel >= w.Items.Count) w.CurSel = -1;
                return w.Items.Count;
            case 0x014B: case 0x0184: w.Items.Clear(); w.ItemData.Clear(); w.CurSel = -1; return 0; // RESETCONTENT
            case 0x0146: case 0x018B: return w.Items.Count; // GETCOUNT
            case 0x0147: case 0x0188: return w.CurSel; // GETCURSEL
            case 0x014E: case 0x0186: // SETCURSEL
                w.CurSel = (int)wParam >= 0 && (int)wParam < w.Items.Count ? (int)wParam : -1;
                return w.CurSel;
            case 0x0148: case 0x0189: // GETLBTEXT / GETTEXT
                return (int)wParam >= 0 && (int)wParam < w.Items.Count ? Copy(w.Items[(int)wParam], lParam, int.MaxValue) : -1;
            case 0x0149: case 0x018A: // GETLBTEXTLEN / GETTEXTLEN
                return (int)wParam >= 0 && (int)wParam < w.Items.Count ? w.Items[(int)wParam].Length : -1;
            case 0x0150: case 0x0199: // GETITEMDATA
                return (int)wParam >= 0 && (int)wParam < w.Items.Count ? w.ItemData[(int)wParam] : -1;
            case 0x0151: case 0x019A: // SETITEMDATA
                if ((int)wParam < 0 || (int)wParam >= w.Items.Count) return -1;
                w.ItemData[(int)wParam] = l; return 1;
            case 0x014C: case 0x0158: case 0x018F: case 0x01A2: // FINDSTRING / FINDSTRINGEXACT
                {
                    string s = Str(lParam);
                    for (int i = 0; i < w.Items.Count; i++)
                        if (Msg == 0x0158 || Msg == 0x01A2 ? string.Equals(w.Items[i], s, StringComparison.OrdinalIgnoreCase)
                            : w.Items[i].StartsWith(s, StringComparison.OrdinalIgnoreCase)) return i;
                    return -1;
                }
            case 0x0187: return (int)wParam == w.CurSel ? 1 : 0; // LB_GETSEL
            case 0x0185: if (wParam != 0) w.CurSel = l; return 0;  // LB_SETSEL
            // tree view
            case 0x1100: case 0x1132: return TreeInsert(w, (byte*)lParam); // TVM_INSERTITEM
            case 0x1101: TreeDelete(w, l); return 1; // TVM_DELETEITEM
            case 0x1102: case 0x1103: case 0x1107: case 0x1114: return 1; // EXPAND, GETITEMRECT, SETIMAGELIST, ENSUREVISIBLE
            case 0x1105: return w.Tree.Count; // TVM_GETCOUNT
            case 0x110A: return TreeNext(w, (int)wParam, l); // TVM_GETNEXTITEM
            case 0x110B: return TreeSelect(w, (int)wParam, l); // TVM_SELECTITEM
            case 0x110C: case 0x113E: return TreeGetItem(w, (byte*)lParam); // TVM_GETITEM
            case 0x110D: case 0x113F: return TreeSetItem(w, (byte*)lParam); // TVM_SETITEM
            case 0x1127: return w.Tree.TryGetValue(l, out TreeItem ti) ? ti.State & (int)wParam : 0; // TVM_GETITEMSTATE
            // tab control
            case 0x1304: return w.Tabs.Count; // TCM_GETITEMCOUNT
            case 0x1309: w.Tabs.Clear(); w.TabSel = -1; return 1; // TCM_DELETEALLITEMS
            case 0x130B: return w.TabSel; // TCM_GETCURSEL
            case 0x130C: { int old = w.TabSel; w.TabSel = (int)wParam < w.Tabs.Count ? (int)wParam : -1; return old; } // TCM_SETCURSEL
            case 0x1307: case 0x133E: // TCM_INSERTITEM: TCITEM (x86) pszText at 12
                {
                    int at = Math.Min((int)wParam, w.Tabs.Count);
                    w.Tabs.Insert(at, lParam == IntPtr.Zero ? "" : Str((IntPtr)(*(int*)((byte*)lParam + 12))));
                    if (w.TabSel < 0) w.TabSel = 0;
                    return at;
                }
        }
        return 0;
    }

    // TVINSERTSTRUCT (x86): hParent 0, hInsertAfter 4, item at 8. TVITEM (x86): mask 0, hItem 4, state 8,
    // stateMask 12, pszText 16, cchTextMax 20, iImage 24, iSelectedImage 28, cChildren 32, lParam 36.
    const int TVI_ROOT = unchecked((int)0xFFFF0000), TVI_FIRST = unchecked((int)0xFFFF0001);
    const int TVIF_TEXT = 1, TVIF_PARAM = 4, TVIF_STATE = 8;

    static List<int> Siblings(Window w, int parent) => parent == 0 ? w.TreeRoots : w.Tree[parent].Children;

    static int TreeInsert(Window w, byte* ins)
    {
        int parent = *(int*)ins, after = *(int*)(ins + 4);
        if (parent == TVI_ROOT || !w.Tree.ContainsKey(parent)) parent = 0;
        byte* item = ins + 8;
        var t = new TreeItem { Handle = ++treeItemCounter, Parent = parent };
        int mask = *(int*)item;
        if ((mask & TVIF_TEXT) != 0) t.Text = Str((IntPtr)(*(int*)(item + 16)));
        if ((mask & TVIF_PARAM) != 0) t.Data = *(int*)(item + 36);
        w.Tree[t.Handle] = t;
        List<int> list = Siblings(w, parent);
        int i = after == TVI_FIRST ? 0 : list.IndexOf(after) + 1;
        if (i <= 0 && after != TVI_FIRST) i = list.Count;
        list.Insert(i, t.Handle);
        return t.Handle;
    }

    static void TreeDelete(Window w, int h)
    {
        if (h == 0 || h == TVI_ROOT)
        {
            foreach (int r in w.TreeRoots.ToArray()) TreeDelete(w, r);
            return;
        }
        if (!w.Tree.TryGetValue(h, out TreeItem t)) return;
        foreach (int c in t.Children.ToArray()) TreeDelete(w, c);
        Siblings(w, t.Parent).Remove(h);
        w.Tree.Remove(h);
        if (w.TreeSelected == h) w.TreeSelected = 0;
    }

    static int TreeNext(Window w, int code, int h)
    {
        TreeItem t;
        switch (code)
        {
            case 0: return w.TreeRoots.Count > 0 ? w.TreeRoots[0] : 0; // TVGN_ROOT
            case 1: case 2: // TVGN_NEXT, TVGN_PREVIOUS
                if (!w.Tree.TryGetValue(h, out t)) return 0;
                List<int> s = Siblings(w, t.Parent);
                int i = s.IndexOf(h) + (code == 1 ? 1 : -1);
                return i >= 0 && i < s.Count ? s[i] : 0;
            case 3: return w.Tree.TryGetValue(h, out t) ? t.Parent : 0; // TVGN_PARENT
            case 4: // TVGN_CHILD
                if (h == 0 || h == TVI_ROOT) return w.TreeRoots.Count > 0 ? w.TreeRoots[0] : 0;
                return w.Tree.TryGetValue(h, out t) && t.Children.Count > 0 ? t.Children[0] : 0;
            case 9: return w.TreeSelected; // TVGN_CARET
        }
        return 0;
    }

    /// <summary>
    /// TVGN_CARET: the parent is asked first with TVN_SELCHANGING (a non-zero answer keeps the old selection), then the
    /// item is selected and the parent told with TVN_SELCHANGED (NMTREEVIEW, 104 bytes: action 12, itemOld 16, itemNew 56).
    /// </summary>
    static int TreeSelect(Window w, int code, int h)
    {
        if (code != 9) return 1;
        if (h != 0 && !w.Tree.ContainsKey(h)) return 0;
        int old = w.TreeSelected;
        if (old == h || w.Parent == 0) { w.TreeSelected = h; return 1; }
        if (TreeNotify(w, TVN_SELCHANGINGW, old, h) != 0) return 0;
        w.TreeSelected = h;
        TreeNotify(w, TVN_SELCHANGEDW, old, h);
        return 1;
    }

    /// <summary>Sends the tree's parent WM_NOTIFY with an NMTREEVIEW (code, itemOld, itemNew); its answer.</summary>
    static int TreeNotify(Window w, uint code, int old, int h)
    {
        byte* nm = (byte*)Crt.malloc(104);
        Crt.memset(nm, 0, 104);
        *(int*)nm = w.Handle; *(int*)(nm + 4) = w.Id; *(int*)(nm + 8) = unchecked((int)code);
        *(int*)(nm + 16 + 4) = old;      // itemOld.hItem
        *(int*)(nm + 56 + 4) = h;        // itemNew.hItem
        if (w.Tree.TryGetValue(old, out TreeItem o)) *(int*)(nm + 16 + 36) = o.Data;
        if (w.Tree.TryGetValue(h, out TreeItem t)) *(int*)(nm + 56 + 36) = t.Data;
        try { return SendMessageW(w.Parent, WM_NOTIFY, (uint)w.Id, (IntPtr)nm); }
        finally { Crt.free(nm); }
    }

    static int TreeGetItem(Window w, byte* it)
    {
        if (!w.Tree.TryGetValue(*(int*)(it + 4), out TreeItem t)) return 0;
        int mask = *(int*)it;
        if ((mask & TVIF_TEXT) != 0) Copy(t.Text, (IntPtr)(*(int*)(it + 16)), *(int*)(it + 20));
        if ((mask & TVIF_PARAM) != 0) *(int*)(it + 36) = t.Data;
        if ((mask & TVIF_STATE) != 0) *(int*)(it + 8) = t.State;
        return 1;
    }

    static int TreeSetItem(Window w, byte* it)
    {
        if (!w.Tree.TryGetValue(*(int*)(it + 4), out TreeItem t)) return 0;
        int mask = *(int*)it;
        if ((mask & TVIF_TEXT) != 0) t.Text = Str((IntPtr)(*(int*)(it + 16)));
        if ((mask & TVIF_PARAM) != 0) t.Data = *(int*)(it + 36);
        if ((mask & TVIF_STATE) != 0) t.State = (t.State & ~*(int*)(it + 12)) | (*(int*)(it + 8) & *(int*)(it + 12));
        return 1;
    }

    static string Str(IntPtr p) => p == IntPtr.Zero ? "" : new string((char*)p);
    internal static int Copy(string s, IntPtr dst, int max)
    {
        if (dst == IntPtr.Zero || max <= 0) return 0;
        int n = Math.Min(s.Length, max - 1);
        char* d = (char*)dst;
        for (int i = 0; i < n; i++) d[i] = s[i];
        d[n] = '\0';
        return n;
    }
}
