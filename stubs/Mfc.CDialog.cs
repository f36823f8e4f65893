// Stand-in for MFC's CDialog (x86 size 116) and how a native dialog's C# "virtual functions" are found.
//
// HOW A DIALOG'S VIRTUAL FUNCTIONS ARE FOUND (every part follows this)
// Offset 0 of a native MFC object is its vtable slot. Here it holds a class id from Mfc's class registry. A part
// registers each of its dialog types once, giving the functions its code has for that type (a null slot takes
// CDialog's own behaviour), and its constructor stores the id at offset 0 after the base constructor, as C++ does:
//     static int classGestor;
//     internal static CGestorParcelas* NewGestor() {
//         var d = (CGestorParcelas*)Crt.malloc((uint)sizeof(CGestorParcelas));
//         Mfc.CDialog_Construct((CDialog*)d, 15000, null);
//         if (classGestor == 0) classGestor = Mfc.RegisterClass(new MfcClass {
//             Name = "CGestorParcelas",
//             DoDataExchange = (delegate*<CGestorParcelas*, CDataExchange*, void>)&DoDataExchangeGestor,
//             OnInitDialog = (delegate*<CGestorParcelas*, int>)&OnInitDialogGestor,
//             OnOK = ..., OnCancel = ...,
//             GetMessageMap = (delegate*<CGestorParcelas*, AFX_MSGMAP*>)&GetGestorMessageMap });
//         *(int*)d = classGestor;
//         return d; }
// The stand-ins call them through Mfc.VirtualDoDataExchange / VirtualOnInitDialog / VirtualOnOK / VirtualOnCancel /
// VirtualGetMessageMap. (Message maps: see Mfc.MessageMap.cs.)
//
// A dialog's window is an entry of the window table (Win32.cs) with a WinForms Form holding its hosted controls and a
// plain WinForms control for each of its child controls (DialogView, at the end of this file).
// DoModal runs OnInitDialog, then lets the user work in the Form (ShowDialog) until EndDialog; when Mfc.ModalRunner is
// set (tests, scripted runs), DoModal calls it instead of showing the Form: it drives the dialog through
// SendMessageW and ends it with EndDialog (or a WM_COMMAND IDOK / IDCANCEL).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

[StructLayout(LayoutKind.Explicit, Size = 116)]
public unsafe struct CDialog
{
    [FieldOffset(0)] public int vfptr;
    [FieldOffset(32)] public int hWnd;
    [FieldOffset(80)] public int pCtrlSite;
    [FieldOffset(84)] public uint m_nIDHelp;
    [FieldOffset(88)] public int m_lpszTemplateName;
    [FieldOffset(104)] public int pParentWnd;
    public HWND__* m_hWnd { get => (HWND__*)hWnd; set => hWnd = (int)value; }
    public CWnd* m_pParentWnd { get => (CWnd*)pParentWnd; set => pParentWnd = (int)value; }
}

/// <summary>One registered class: the virtual functions of a native MFC type (null: CDialog's own).</summary>
public sealed unsafe class MfcClass
{
    public string Name;
    /// <summary>void (T* this, CDataExchange* pDX)</summary>
    public void* DoDataExchange;
    /// <summary>int (T* this)</summary>
    public void* OnInitDialog;
    /// <summary>void (T* this)</summary>
    public void* OnOK;
    /// <summary>void (T* this)</summary>
    public void* OnCancel;
    /// <summary>AFX_MSGMAP* (T* this)</summary>
    public void* GetMessageMap;
    /// <summary>int (T* this): a property page's OnSetActive / OnKillActive (null: CPropertyPage's; Mfc.CPropertySheet.cs)</summary>
    public void* OnSetActive, OnKillActive;
}

public static unsafe partial class Mfc
{
    static readonly List<MfcClass> classes = new List<MfcClass> { null };

    /// <summary>Registers a class; the id returned goes to offset 0 of each object of that class.</summary>
    public static int RegisterClass(MfcClass c)
    {
        lock (classes) { classes.Add(c); return classes.Count - 1; }
    }
    /// <summary>The registered class of an object (by the id at its offset 0), or null.</summary>
    public static MfcClass ClassOf(void* obj)
    {
        if (obj == null) return null;
        int id = *(int*)obj;
        return id > 0 && id < classes.Count ? classes[id] : null;
    }

    /// <summary>When set, DoModal calls it (with the dialog) instead of showing the dialog's Form.</summary>
    public static Action<IntPtr> ModalRunner;
    /// <summary>Whether a modeless dialog's Form is shown (Create).</summary>
    public static bool ShowModeless = true;

    public static void VirtualDoDataExchange(CWnd* wnd, CDataExchange* pDX)
    {
        MfcClass c = ClassOf(wnd);
        if (c?.DoDataExchange != null) ((delegate*<void*, CDataExchange*, void>)c.DoDataExchange)(wnd, pDX);
    }
    public static int VirtualOnInitDialog(CDialog* dlg)
    {
        MfcClass c = ClassOf(dlg);
        return c?.OnInitDialog != null ? ((delegate*<void*, int>)c.OnInitDialog)(dlg) : CDialog_OnInitDialog(dlg);
    }
    public static void VirtualOnOK(CDialog* dlg)
    {
        MfcClass c = ClassOf(dlg);
        if (c?.OnOK != null) ((delegate*<void*, void>)c.OnOK)(dlg); else CDialog_OnOK(dlg);
    }
    public static void VirtualOnCancel(CDialog* dlg)
    {
        MfcClass c = ClassOf(dlg);
        if (c?.OnCancel != null) ((delegate*<void*, void>)c.OnCancel)(dlg); else CDialog_OnCancel(dlg);
    }
    public static AFX_MSGMAP* VirtualGetMessageMap(CWnd* wnd)
    {
        MfcClass c = ClassOf(wnd);
        return c?.GetMessageMap != null ? ((delegate*<void*, AFX_MSGMAP*>)c.GetMessageMap)(wnd) : CDialogMessageMap();
    }

    /// <summary>CDialog::CDialog(UINT nIDTemplate, CWnd* pParentWnd).</summary>
    public static CDialog* CDialog_Construct(CDialog* dlg, uint nIDTemplate, CWnd* pParentWnd)
    {
        dlg->m_lpszTemplateName = (int)(nIDTemplate & 0xFFFF);
        dlg->m_nIDHelp = nIDTemplate;
        dlg->m_pParentWnd = pParentWnd;
        return dlg;
    }
    /// <summary>CDialog::~CDialog.</summary>
    public static void CDialog_Destruct(CDialog* dlg) { if (dlg->hWnd != 0) Win32.DestroyWindow(dlg->hWnd); }

    /// <summary>Makes the dialog's window (a table entry with a Form for its hosted controls) and attaches the dialog.</summary>
    static Window CreateDialogWindow(CDialog* dlg, CWnd* parent)
    {
        Window w = Win32.CreateWindow(parent == null ? 0 : parent->hWnd, 0);
        w.IsDialog = true;
        Attach((CWnd*)dlg, (HWND__*)w.Handle);
        MfcClass c = ClassOf(dlg);
        var form = new Form { Text = c?.Name ?? "Dialog", AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, StartPosition = FormStartPosition.CenterScreen };
        var body = new FlowLayoutPanel { FlowDirection = FlowDirection.LeftToRight, WrapContents = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
        var natives = new Panel { Name = "controls", Size = new System.Drawing.Size(0, 0) };
        // A control the code only reads at the end (no template tells it exists): its id, then tick it or press it.
        var other = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
        var otherId = new NumericUpDown { Maximum = 65535, Width = 70 };
        var tick = new Button { Text = "Tick id" };
        tick.Click += (s, e) =>
        {
            int hc = (int)Win32.GetDlgItem((HWND__*)w.Handle, (int)otherId.Value);
            Win32.SendMessageW(hc, Win32.BM_SETCHECK, Win32.SendMessageW(hc, Win32.BM_GETCHECK, 0, IntPtr.Zero) == 0 ? 1u : 0u, IntPtr.Zero);
            Win32.Notify(hc, BN_CLICKED);
            RefreshDialogView(w);
        };
        var press = new Button { Text = "Press id" };
        press.Click += (s, e) => { Win32.SendMessageW(w.Handle, Win32.WM_COMMAND, (uint)otherId.Value, IntPtr.Zero); RefreshDialogView(w); };
        other.Controls.AddRange(new Control[] { new Label { Text = "Other control id:", AutoSize = true }, otherId, tick, press });
        var panel = new FlowLayoutPanel { Name = "hosted", FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
        body.Controls.Add(natives);
        body.Controls.Add(panel);
        var buttons = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
        int h = w.Handle;
        var ok = new Button { Text = "OK" };
        ok.Click += (s, e) => Win32.SendMessageW(h, Win32.WM_COMMAND, 1, IntPtr.Zero);
        var cancel = new Button { Text = "Cancel" };
        cancel.Click += (s, e) => Win32.SendMessageW(h, Win32.WM_COMMAND, 2, IntPtr.Zero);
        buttons.Controls.Add(ok);
        buttons.Controls.Add(cancel);
        var root = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
        root.Controls.AddRange(new Control[] { body, other, buttons });
        form.Controls.Add(root);
        form.Tag = new DialogView { Handle = h, Natives = natives };
        form.FormClosing += (s, e) =>
        {
            Window me = Win32.Get(h);
            if (me != null && !me.Ended && e.CloseReason == CloseReason.UserClosing)
            {
                Win32.SendMessageW(h, Win32.WM_CLOSE, 0, IntPtr.Zero);
                e.Cancel = Win32.Get(h) != null && !Win32.Get(h).Ended;
            }
        };
        w.Form = form;
        w.Hosted = panel;
        return w;
    }

    /// <summary>CDialog::DoModal: makes the window, runs OnInitDialog, lets the user (or ModalRunner) work until EndDialog.</summary>
    public static int DoModal(CDialog* dlg)
    {
        Window w = CreateDialogWindow(dlg, dlg->m_pParentWnd);
        int h = w.Handle;
        bool shown = false;
        VirtualOnInitDialog(dlg);
        if (!w.Ended)
        {
            if (ModalRunner != null) ModalRunner((IntPtr)dlg);
            else { RefreshDialogView(w, true); FitToScreen(w.Form); shown = true; w.Form.ShowDialog(); }
        }
        int result = w.Ended ? w.ModalResult : 2;
        if (Win32.Get(h) != null) Win32.DestroyWindow(h);
        if (shown) Application.DoEvents(); // the closed window goes from the screen now, not at the next message loop
        return result;
    }

    /// <summary>CDialog::Create (modeless): makes the window, runs OnInitDialog and shows the Form.</summary>
    public static int Create(CDialog* dlg, char* lpszTemplateName, CWnd* pParentWnd)
    {
        dlg->m_lpszTemplateName = (int)(long)lpszTemplateName;
        Window w = CreateDialogWindow(dlg, pParentWnd != null ? pParentWnd : dlg->m_pParentWnd);
        if (VirtualOnInitDialog(dlg) == 0 && w.Ended) return 0;
        if (ShowModeless) { RefreshDialogView(w, true); FitToScreen(w.Form); w.Form.Show(); }
        return 1;
    }
    public static int Create(CDialog* dlg, uint nIDTemplate, CWnd* pParentWnd) => Create(dlg, (char*)(nIDTemplate & 0xFFFF), pParentWnd);

    /// <summary>CDialog::EndDialog: ends the modal loop with nResult (a modeless dialog is hidden).</summary>
    public static void EndDialog(CDialog* dlg, int nResult)
    {
        Window w = Win32.Get(dlg->hWnd);
        if (w == null) return;
        w.Ended = true;
        w.ModalResult = nResult;
        if (w.Form != null && w.Form.Visible)
        {
            if (w.Form.Modal) w.Form.DialogResult = DialogResult.OK;
            else w.Form.Hide();
        }
    }

    /// <summary>CWnd::UpdateData: runs the virtual DoDataExchange; 0 when a DDV check failed.</summary>
    public static int UpdateData(CWnd* wnd, int bSaveAndValidate)
    {
        CDataExchange* dx = (CDataExchange*)Crt.malloc((uint)sizeof(CDataExchange));
        dx->m_bSaveAndValidate = bSaveAndValidate;
        dx->m_pDlgWnd = wnd;
        try
        {
            VirtualDoDataExchange(wnd, dx);
            return 1;
        }
        catch (MfcException e) when (e.Kind == "User")
        {
            return 0;
        }
        finally { Crt.free(dx); }
    }

    /// <summary>CDialog::OnInitDialog: loads the data into the controls.</summary>
    public static int CDialog_OnInitDialog(CDialog* dlg) { UpdateData((CWnd*)dlg, 0); return 1; }
    /// <summary>CDialog::OnOK: saves and checks the data, then ends with IDOK.</summary>
    public static void CDialog_OnOK(CDialog* dlg) { if (UpdateData((CWnd*)dlg, 1) != 0) EndDialog(dlg, 1); }
    /// <summary>CDialog::OnCancel: ends with IDCANCEL.</summary>
    public static void CDialog_OnCancel(CDialog* dlg) => EndDialog(dlg, 2);
}

/// <summary>
/// What a dialog's Form shows of its native child controls (there are no templates): one plain WinForms control per
/// child of the window table whose kind is known, and a push button per id the message map binds to BN_CLICKED, each
/// labelled with its control id, in columns beside the hosted grids. A user's change sets the control's state and sends
/// the dialog the notification the control would send; RefreshDialogView shows the state after each message.
/// </summary>
public sealed class DialogView
{
    public int Handle;
    public Panel Natives;
    public bool Updating;
    /// <summary>By child handle (push buttons with no window: by -id): the cell, its kind and its control.</summary>
    public readonly Dictionary<int, (Control Cell, string Kind, Control Control)> Cells = new Dictionary<int, (Control, string, Control)>();
}

public static unsafe partial class Mfc
{
    /// <summary>Brings the dialog's Form up to date with its controls' state (when shown, or with force).</summary>
    public static void RefreshDialogView(Window dlg, bool force = false)
    {
        if (dlg?.Form == null || !(dlg.Form.Tag is DialogView v) || (!force && !dlg.Form.Visible) || v.Updating) return;
        v.Updating = true;
        try
        {
            var wanted = new SortedDictionary<int, (int Key, Window W, string Kind)>();
            List<Window> children = Win32.ChildrenOf(dlg);
            foreach (Window c in children)
                if (c.Hosted == null && c.Kind != null) wanted[c.Id] = (c.Handle, c, c.Kind);
            if (dlg.Object != 0)
                for (AFX_MSGMAP* map = VirtualGetMessageMap((CWnd*)dlg.Object); map != null; map = (AFX_MSGMAP*)map->pBaseMap)
                    for (AFX_MSGMAP_ENTRY* e = map->Entries; e != null && e->nSig != Sig_end; e++)
                    {
                        string kind = KindOfNotification(e);
                        if (kind != null && e->nLastID - e->nID < 64)
                            for (uint id = e->nID; id <= e->nLastID; id++)
                                if (id > 2 && !wanted.ContainsKey((int)id))
                                {
                                    Window c = children.Find(x => x.Id == (int)id);
                                    if (kind != "button") c = c ?? Win32.Get(Win32.GetDlgItem((HWND__*)dlg.Handle, (int)id));
                                    if (kind != "button" && kind != "combo") Win32.SetKind(c, kind); // CBN_ / LBN_ codes are shared: a combo until LB_ messages tell
                                    wanted[(int)id] = (c?.Handle ?? -(int)id, c, c?.Kind ?? kind);
                                }
                    }
            bool changed = false;
            foreach (int key in new List<int>(v.Cells.Keys))
            {
                bool keep = false;
                foreach (var x in wanted.Values) if (x.Key == key && x.Kind == v.Cells[key].Kind) keep = true;
                if (!keep) { v.Natives.Controls.Remove(v.Cells[key].Cell); v.Cells[key].Cell.Dispose(); v.Cells.Remove(key); changed = true; }
            }
            int x0 = 0, y0 = 0, width = 0, height = 0;
            foreach (var pair in wanted)
            {
                if (!v.Cells.TryGetValue(pair.Value.Key, out var cell))
                {
                    cell = MakeCell(v, dlg.Handle, pair.Key, pair.Value.Key, pair.Value.Kind);
                    v.Cells[pair.Value.Key] = cell;
                    v.Natives.Controls.Add(cell.Cell);
                    changed = true;
                }
                if (pair.Value.W != null) Show(cell.Control, pair.Value.W);
                bool visible = pair.Value.W?.Visible ?? true;
                cell.Cell.Visible = visible; // a hidden control leaves no gap
                if (!visible) continue;
                if (y0 > 0 && y0 + cell.Cell.Height > 560) { x0 += 290; y0 = 0; }
                cell.Cell.Location = new System.Drawing.Point(x0, y0);
                y0 += cell.Cell.Height + 2;
                width = Math.Max(width, x0 + cell.Cell.Width);
                height = Math.Max(height, y0);
            }
            if (changed || v.Natives.Size != new System.Drawing.Size(width, height)) v.Natives.Size = new System.Drawing.Size(width, height);
        }
        finally { v.Updating = false; }
    }

    /// <summary>The kind of control that a map entry's notification comes from (null: not a control's, or not told).</summary>
    static string KindOfNotification(AFX_MSGMAP_ENTRY* e)
    {
        int code = (int)e->nCode;
        if (e->nMessage == Win32.WM_COMMAND)
            return code == BN_CLICKED ? "button" : code >= 0x100 ? "edit" : code <= 9 ? "combo" : null; // EN_, CBN_ (or LBN_ once known)
        if (e->nMessage != Win32.WM_NOTIFY) return null;
        return code <= -400 && code > -500 ? "tree" : code <= -550 && code > -581 ? "tab" : code <= -100 && code > -200 ? "list" : null;
    }

    /// <summary>A Form larger than the screen keeps the screen's size and scrolls.</summary>
    static void FitToScreen(Form f)
    {
        System.Drawing.Size area = Screen.PrimaryScreen.WorkingArea.Size, pref = f.PreferredSize;
        if (pref.Width <= area.Width && pref.Height <= area.Height) return;
        f.AutoSize = false;
        f.AutoScroll = true;
        f.Size = new System.Drawing.Size(Math.Min(pref.Width + 24, area.Width), Math.Min(pref.Height + 24, area.Height));
    }

    /// <summary>A labelled cell for control id of kind; its user events set the control's state and notify the dialog.</summary>
    static (Control, string, Control) MakeCell(DialogView v, int hDlg, int id, int key, string kind)
    {
        var cell = new Panel { Width = 288 };
        var label = new Label { Text = id.ToString(), Location = new System.Drawing.Point(0, 4), Width = 44 };
        Control ctl;
        void After() { if (!v.Updating) RefreshDialogView(Win32.Get(hDlg)); }
        switch (kind)
        {
            case "tree":
                var tree = new TreeView { Height = 200, HideSelection = false };
                tree.AfterSelect += (s, e) =>
                {
                    if (v.Updating || e.Node == null) return;
                    Win32.SendMessageW(key, 0x110B, 9, (IntPtr)(int)e.Node.Tag); // TVM_SELECTITEM TVGN_CARET: TVN_SELCHANGING, state, TVN_SELCHANGED
                    After(); // a refused change shows the old selection again
                };
                tree.NodeMouseClick += (s, e) =>
                {
                    if (v.Updating || Win32.Get(key) == null) return;
                    if (tree.SelectedNode != e.Node) tree.SelectedNode = e.Node; // Win32 selects on the press, before NM_CLICK; Mono's click comes first
                    Win32.NotifyParent(key, NM_CLICK);
                    After();
                };
                ctl = tree;
                break;
            case "combo":
            case "tab":
                var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                combo.SelectedIndexChanged += (s, e) =>
                {
                    Window w = Win32.Get(key);
                    if (v.Updating || w == null) return;
                    if (kind == "combo") { w.CurSel = combo.SelectedIndex; Win32.Notify(key, CBN_SELCHANGE); }
                    else
                    {
                        w.TabSel = combo.SelectedIndex;
                        Win32.NotifyParent(key, TCN_SELCHANGE);
                    }
                    After();
                };
                ctl = combo;
                break;
            case "list":
                var list = new ListBox { Height = 100, IntegralHeight = false };
                list.SelectedIndexChanged += (s, e) =>
                {
                    Window w = Win32.Get(key);
                    if (v.Updating || w == null) return;
                    w.CurSel = list.SelectedIndex;
                    Win32.Notify(key, LBN_SELCHANGE);
                    After();
                };
                ctl = list;
                break;
            case "check":
            case "radio":
                ButtonBase b = kind == "check" ? new CheckBox { AutoCheck = false } : (ButtonBase)new RadioButton { AutoCheck = false };
                b.Click += (s, e) =>
                {
                    Window w = Win32.Get(key);
                    if (w == null) return;
                    if (kind == "check") w.Check = w.Check == 0 ? 1 : 0; // an automatic check box
                    else // an automatic radio button: its group is the run of radio ids around it
                    {
                        Window d = Win32.Get(w.Parent);
                        for (int step = -1; step <= 1; step += 2)
                            for (int other = w.Id + step; ; other += step)
                            {
                                Window o = Win32.ChildrenOf(d).Find(x => x.Id == other);
                                if (o == null || o.Kind != "radio") break;
                                o.Check = 0;
                            }
                        w.Check = 1;
                    }
                    Win32.Notify(key, BN_CLICKED);
                    After();
                };
                ctl = b;
                break;
            case "edit":
                var edit = new TextBox();
                edit.TextChanged += (s, e) =>
                {
                    Window w = Win32.Get(key);
                    if (v.Updating || w == null) return;
                    w.Text = edit.Text;
                    Win32.Notify(key, EN_CHANGE);
                    After();
                };
                edit.GotFocus += (s, e) => { if (!v.Updating) Win32.Notify(key, EN_SETFOCUS); };
                ctl = edit;
                break;
            default: // a push button
                var push = new Button { Text = "Button" };
                push.Click += (s, e) =>
                {
                    Win32.SendMessageW(hDlg, Win32.WM_COMMAND, BN_CLICKED << 16 | (uint)id, (IntPtr)Math.Max(key, 0));
                    After();
                };
                ctl = push;
                break;
        }
        ctl.Location = new System.Drawing.Point(46, 0);
        ctl.Width = 240;
        cell.Height = ctl.Height + 2;
        cell.Controls.Add(label);
        cell.Controls.Add(ctl);
        return (cell, kind, ctl);
    }

    /// <summary>Shows a control's state in its WinForms control.</summary>
    static void Show(Control ctl, Window w)
    {
        ctl.Enabled = w.Enabled;
        ctl.Visible = w.Visible;
        switch (ctl)
        {
            case TreeView tree:
                var shown = new List<string>();
                foreach (TreeNode n in AllNodes(tree.Nodes)) shown.Add((int)n.Tag + ":" + n.Text + ":" + n.Level);
                var now = new List<string>();
                void Walk(List<int> items, int level) { foreach (int i in items) { now.Add(i + ":" + w.Tree[i].Text + ":" + level); Walk(w.Tree[i].Children, level + 1); } }
                Walk(w.TreeRoots, 0);
                if (string.Join("\n", shown) != string.Join("\n", now))
                {
                    tree.BeginUpdate();
                    tree.Nodes.Clear();
                    void Add(TreeNodeCollection nodes, List<int> items) { foreach (int i in items) Add(nodes.Add(w.Tree[i].Text).Also(i).Nodes, w.Tree[i].Children); }
                    Add(tree.Nodes, w.TreeRoots);
                    tree.ExpandAll();
                    tree.EndUpdate();
                }
                TreeNode sel = null;
                foreach (TreeNode n in AllNodes(tree.Nodes)) if ((int)n.Tag == w.TreeSelected) sel = n;
                if (tree.SelectedNode != sel) tree.SelectedNode = sel;
                break;
            case ComboBox combo:
                List<string> items = w.Kind == "tab" ? w.Tabs : w.Items;
                int cur = w.Kind == "tab" ? w.TabSel : w.CurSel;
                if (!SameItems(combo.Items, items)) { combo.Items.Clear(); combo.Items.AddRange(items.ToArray()); }
                if (combo.SelectedIndex != cur) combo.SelectedIndex = cur < items.Count ? cur : -1;
                break;
            case ListBox list:
                if (!SameItems(list.Items, w.Items)) { list.Items.Clear(); list.Items.AddRange(w.Items.ToArray()); }
                if (list.SelectedIndex != w.CurSel) list.SelectedIndex = w.CurSel < w.Items.Count ? w.CurSel : -1;
                break;
            case CheckBox check: check.Checked = w.Check != 0; if (w.Text.Length > 0) check.Text = w.Text; break;
            case RadioButton radio: radio.Checked = w.Check != 0; if (w.Text.Length > 0) radio.Text = w.Text; break;
            case TextBox edit: if (edit.Text != w.Text) edit.Text = w.Text; break;
            case Button push: if (w.Text.Length > 0) push.Text = w.Text; break;
        }
    }

    static TreeNode Also(this TreeNode n, int tag) { n.Tag = tag; return n; }
    static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
    {
        foreach (TreeNode n in nodes) { yield return n; foreach (TreeNode c in AllNodes(n.Nodes)) yield return c; }
    }
    static bool SameItems(System.Collections.IList shown, List<string> items)
    {
        if (shown.Count != items.Count) return false;
        for (int i = 0; i < items.Count; i++) if ((string)shown[i] != items[i]) return false;
        return true;
    }
}
