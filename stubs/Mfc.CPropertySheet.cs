// Stand-in for MFC's CPropertyPage (x86 size 136; a CDialog) and CPropertySheet (x86 size 176: the pages at 164 as a
// list here): AddPage keeps the page; DoModal shows the sheet like a dialog (CDialog's Form, a tab per page) and runs
// as MFC does: a page's window is made and its OnInitDialog run the first time it is shown, its OnSetActive each time
// (OnKillActive on the page left); OK checks the active page (OnKillActive), then runs each shown page's OnOK and
// ends the sheet with IDOK; Cancel ends it with IDCANCEL. A sheet class (SheetClass) has CPropertySheet's virtual
// OnInitDialog / OnOK; a page's OnSetActive / OnKillActive / OnOK slots left null are CPropertyPage's.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

[StructLayout(LayoutKind.Explicit, Size = 136)] public struct CPropertyPage { [FieldOffset(0)] public int vfptr; [FieldOffset(32)] public int hWnd; }
[StructLayout(LayoutKind.Explicit, Size = 176)] public struct CPropertySheet { [FieldOffset(0)] public int vfptr; [FieldOffset(32)] public int hWnd; }

public static unsafe partial class Mfc
{
    static readonly Dictionary<int, List<int>> sheetPages = new Dictionary<int, List<int>>();

    /// <summary>CPropertyPage::CPropertyPage(nIDTemplate, nIDCaption).</summary>
    public static CPropertyPage* CPropertyPage_Construct(CPropertyPage* page, uint nIDTemplate, uint nIDCaption)
    {
        CDialog_Construct((CDialog*)page, nIDTemplate, null);
        return page;
    }
    /// <summary>CPropertySheet::AddPage.</summary>
    public static void CPropertySheet_AddPage(CPropertySheet* sheet, CPropertyPage* page)
    {
        if (!sheetPages.TryGetValue((int)sheet, out List<int> pages)) sheetPages[(int)sheet] = pages = new List<int>();
        pages.Add((int)page);
    }
    /// <summary>The pages added to a sheet, in order.</summary>
    public static List<int> PagesOf(CPropertySheet* sheet) => sheetPages.TryGetValue((int)sheet, out List<int> p) ? p : new List<int>();
    /// <summary>CPropertyPage::OnOK / CPropertySheet's page apply: saves the page's data.</summary>
    public static void CPropertyPage_OnOK(CPropertyPage* page) => UpdateData((CWnd*)page, 1);
    /// <summary>CPropertyPage::OnSetActive: loads the page's data into its controls (not the first time: OnInitDialog did).</summary>
    public static int CPropertyPage_OnSetActive(CPropertyPage* page) => firstSetActive.Remove((int)page) ? 1 : UpdateData((CWnd*)page, 0);
    /// <summary>CPropertyPage::OnKillActive: saves and checks the page's data.</summary>
    public static int CPropertyPage_OnKillActive(CPropertyPage* page) => UpdateData((CWnd*)page, 1);
    public static CRuntimeClass* CPropertyPage_GetThisClass() => RuntimeClass("CPropertyPage", 136, CDialog_GetThisClass());
    public static CRuntimeClass* CPropertySheet_GetThisClass() => RuntimeClass("CPropertySheet", 176, CWnd_GetThisClass());

    static readonly HashSet<int> firstSetActive = new HashSet<int>();
    static readonly Dictionary<int, int> activePage = new Dictionary<int, int>();

    /// <summary>CPropertySheet::CPropertySheet(nIDCaption, pParentWnd, iSelectPage 0): no pages until AddPage.</summary>
    public static CPropertySheet* CPropertySheet_Construct(CPropertySheet* sheet, CWnd* pParentWnd)
    {
        CDialog_Construct((CDialog*)sheet, 0, pParentWnd);
        sheetPages.Remove((int)sheet);
        return sheet;
    }
    /// <summary>A sheet's class: its message map (from the code) and CPropertySheet's OnInitDialog and OnOK.</summary>
    public static MfcClass SheetClass(string name, void* getMessageMap) => new MfcClass
    {
        Name = name, GetMessageMap = getMessageMap,
        OnInitDialog = (delegate*<CPropertySheet*, int>)&CPropertySheet_OnInitDialog, OnOK = (delegate*<CPropertySheet*, void>)&CPropertySheet_OnOK,
    };

    /// <summary>CPropertySheet::DoModal: the sheet runs as a dialog (its class gives the sheet's OnInitDialog and OnOK).</summary>
    public static int CPropertySheet_DoModal(CPropertySheet* sheet)
    {
        try { return DoModal((CDialog*)sheet); }
        finally
        {
            activePage.Remove((int)sheet);
            foreach (int p in PagesOf(sheet)) firstSetActive.Remove(p);
        }
    }

    /// <summary>CPropertySheet::OnInitDialog: a tab per page in the sheet's Form, then the first page shown.</summary>
    public static int CPropertySheet_OnInitDialog(CPropertySheet* sheet)
    {
        int s = (int)sheet;
        Window w = Win32.Get(sheet->hWnd);
        var tabs = new TabControl { Name = "pages", Size = new System.Drawing.Size(480, 320) };
        foreach (int p in PagesOf(sheet)) tabs.TabPages.Add(new TabPage(ClassOf((void*)p)?.Name ?? "Page") { AutoScroll = true });
        tabs.Selecting += (o, e) => { if (e.TabPageIndex >= 0) e.Cancel = CPropertySheet_SetActivePage((CPropertySheet*)s, e.TabPageIndex) == 0; };
        w.Hosted.Controls.Add(tabs);
        // Mono's modal loop disables every Form made before it starts, the first page's too: shown, the sheet enables it.
        w.Form.Shown += (o, e) => { foreach (TabPage t in tabs.TabPages) foreach (Control f in t.Controls) { f.Enabled = false; f.Enabled = true; } };
        CPropertySheet_SetActivePage(sheet, 0);
        return 1;
    }

    /// <summary>
    /// CPropertySheet::SetActivePage: the page left must agree (OnKillActive); the page shown gets its window and
    /// OnInitDialog the first time, then OnSetActive.
    /// </summary>
    public static int CPropertySheet_SetActivePage(CPropertySheet* sheet, int nPage)
    {
        List<int> pages = PagesOf(sheet);
        if (nPage < 0 || nPage >= pages.Count) return 0;
        int old = activePage.TryGetValue((int)sheet, out int a) ? a : -1;
        if (old == nPage) return 1;
        if (old >= 0 && VirtualOnKillActive((CPropertyPage*)pages[old]) == 0) return 0;
        activePage[(int)sheet] = nPage;
        var page = (CDialog*)pages[nPage];
        Window w = Win32.Get(sheet->hWnd);
        var tabs = (TabControl)w.Hosted.Controls["pages"];
        if (page->hWnd == 0)
        {
            Window pw = CreateDialogWindow(page, (CWnd*)sheet);
            pw.Form.TopLevel = false;
            pw.Form.FormBorderStyle = FormBorderStyle.None;
            foreach (Control c in Descendants(pw.Form))
                if (c is Button b && (b.Text == "OK" || b.Text == "Cancel")) b.Parent.Visible = false; // the sheet's OK / Cancel serve
            tabs.TabPages[nPage].Controls.Add(pw.Form);
            pw.Form.StartPosition = FormStartPosition.Manual;
            pw.Form.Show();
            pw.Form.Location = System.Drawing.Point.Empty;
            firstSetActive.Add((int)page);
            VirtualOnInitDialog(page);
        }
        VirtualOnSetActive((CPropertyPage*)page);
        if (tabs.SelectedIndex != nPage) tabs.SelectedIndex = nPage;
        Window shown = Win32.Get(page->hWnd);
        RefreshDialogView(shown, true);
        tabs.Size = new System.Drawing.Size(Math.Max(tabs.Width, Math.Min(shown.Form.Width + 12, 1000)), Math.Max(tabs.Height, Math.Min(shown.Form.Height + 32, 700)));
        return 1;
    }
    static IEnumerable<Control> Descendants(Control c)
    {
        foreach (Control x in c.Controls) { yield return x; foreach (Control y in Descendants(x)) yield return y; }
    }

    /// <summary>The sheet's OK: the active page checks its data, each shown page's OnOK, then the sheet ends with IDOK.</summary>
    public static void CPropertySheet_OnOK(CPropertySheet* sheet)
    {
        List<int> pages = PagesOf(sheet);
        if (activePage.TryGetValue((int)sheet, out int a) && VirtualOnKillActive((CPropertyPage*)pages[a]) == 0) return;
        foreach (int p in pages)
        {
            if (((CDialog*)p)->hWnd == 0) continue;
            MfcClass c = ClassOf((void*)p);
            if (c?.OnOK != null) ((delegate*<void*, void>)c.OnOK)((void*)p); else CPropertyPage_OnOK((CPropertyPage*)p);
        }
        EndDialog((CDialog*)sheet, 1);
    }

    public static int VirtualOnSetActive(CPropertyPage* page)
    {
        MfcClass c = ClassOf(page);
        return c?.OnSetActive != null ? ((delegate*<void*, int>)c.OnSetActive)(page) : CPropertyPage_OnSetActive(page);
    }
    public static int VirtualOnKillActive(CPropertyPage* page)
    {
        MfcClass c = ClassOf(page);
        return c?.OnKillActive != null ? ((delegate*<void*, int>)c.OnKillActive)(page) : CPropertyPage_OnKillActive(page);
    }
}
