using Microsoft.VisualC.MFC;

// CDibLin, the sheet whose code adds no page: its pages are CDibLin1 and CDibLin2 (CDibLin2 sends "its parent
// property sheet" 10001), built in place after the sheet as Module1.PropertySheetConstructors.cs builds the others: CDibLin1 at 172, CDibLin2
// (a double at 248) 8-aligned at 312, added in that order. CEditorConfigurarImprimir and CEditorConfigurarReplantear
// are sheets too, but no code names their pages, so they get no command.
internal unsafe partial class Module1
{
    static int claseDibLin, claseDibLin1, claseDibLin2;

    /// <summary>CDibLin: CDibLin1 at 172 (its OnOK), CDibLin2 at 312.</summary>
    internal static CDibLin* NuevoDibLin(CWnd* pParent)
    {
        var h = NuevaHoja<CDibLin>(ref claseDibLin, pParent, "CDibLin", (delegate*<CDibLin*, AFX_MSGMAP*>)&DibLinGetMessageMap);
        Pagina(h, 172, ref claseDibLin1, "CDibLin1", (delegate*<CDibLin1*, CDataExchange*, void>)&DibLin1DoDataExchange, (delegate*<CDibLin1*, AFX_MSGMAP*>)&DibLin1GetMessageMap, onOK: (delegate*<CDibLin1*, void>)&DibLin1OnOK);
        Pagina(h, 312, ref claseDibLin2, "CDibLin2", (delegate*<CDibLin2*, CDataExchange*, void>)&DibLin2DoDataExchange, (delegate*<CDibLin2*, AFX_MSGMAP*>)&DibLin2GetMessageMap);
        foreach (int offset in new[] { 172, 312 }) Mfc.CPropertySheet_AddPage((CPropertySheet*)h, (CPropertyPage*)((byte*)h + offset));
        return h;
    }

    static void ComandoDibLin() => AbrirHoja(NuevoDibLin(null));
}
