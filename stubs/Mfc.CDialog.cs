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
// A dialog's window is an entry of the window table (Win32.cs) with a WinForms Form holding its hosted controls.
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
        var panel = new FlowLayoutPanel { Name = "hosted", FlowDirection = FlowDirection.TopDown, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Dock = DockStyle.Fill };
        var buttons = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Bottom };
        int h = w.Handle;
        var ok = new Button { Text = "OK" };
        ok.Click += (s, e) => Win32.SendMessageW(h, Win32.WM_COMMAND, 1, IntPtr.Zero);
        var cancel = new Button { Text = "Cancel" };
        cancel.Click += (s, e) => Win32.SendMessageW(h, Win32.WM_COMMAND, 2, IntPtr.Zero);
        buttons.Controls.Add(ok);
        buttons.Controls.Add(cancel);
        form.Controls.Add(panel);
        form.Controls.Add(buttons);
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
        VirtualOnInitDialog(dlg);
        if (!w.Ended)
        {
            if (ModalRunner != null) ModalRunner((IntPtr)dlg);
            else w.Form.ShowDialog();
        }
        int result = w.Ended ? w.ModalResult : 2;
        if (Win32.Get(h) != null) Win32.DestroyWindow(h);
        w.Form.Dispose();
        return result;
    }

    /// <summary>CDialog::Create (modeless): makes the window, runs OnInitDialog and shows the Form.</summary>
    public static int Create(CDialog* dlg, char* lpszTemplateName, CWnd* pParentWnd)
    {
        dlg->m_lpszTemplateName = (int)(long)lpszTemplateName;
        Window w = CreateDialogWindow(dlg, pParentWnd != null ? pParentWnd : dlg->m_pParentWnd);
        if (VirtualOnInitDialog(dlg) == 0 && w.Ended) return 0;
        if (ShowModeless) w.Form.Show();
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
