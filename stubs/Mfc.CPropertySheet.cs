// Stand-in for MFC's CPropertyPage (x86 size 136; a CDialog) and CPropertySheet (x86 size 176: the pages at 164 as a
// list here): AddPage keeps the page, DoModal runs each page's OnInitDialog as the sheet is shown and OnOK on OK.
using System.Collections.Generic;
using System.Runtime.InteropServices;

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
    /// <summary>CPropertyPage::OnSetActive: loads the page's data into its controls.</summary>
    public static int CPropertyPage_OnSetActive(CPropertyPage* page) => UpdateData((CWnd*)page, 0);
    /// <summary>CPropertyPage::OnKillActive: saves and checks the page's data.</summary>
    public static int CPropertyPage_OnKillActive(CPropertyPage* page) => UpdateData((CWnd*)page, 1);
    public static CRuntimeClass* CPropertyPage_GetThisClass() => RuntimeClass("CPropertyPage", 136, CDialog_GetThisClass());
    public static CRuntimeClass* CPropertySheet_GetThisClass() => RuntimeClass("CPropertySheet", 176, CWnd_GetThisClass());
}
