/*
 * Drives a tabbed MFC dialog whose instance is reached only through a raw pointer and fixed byte
 * offsets, so every field is named here by its offset. fux binds controls and validates three edit
 * values. fvr rebuilds which controls are visible from the active tab and from how the current
 * tree item relates to handles stored on the dialog, and fvs runs it from a notification. fwi and
 * fwk copy a combo choice or a check state into the matching _CONFIGTRANS node and raise the byte
 * at 35952 on change; both do nothing while fvr holds the byte at 35954 at 1. fwq calls fwp unless
 * the byte at 35953 is set.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Forwards every argument to acdbOpenAcDbEntity and adds false as the fourth, so callers get
    /// that call's status unchanged.
    /// </summary>
    internal static unsafe Acad.ErrorStatus acdbOpenObject(AcDbEntity** pEnt, AcDbObjectId id, AcDb.OpenMode mode) => acdbOpenAcDbEntity(pEnt, id, mode, false);

    /// <summary>
    /// fuj through fuq each run Mfc.CWnd_Destruct on one of the eight jo…jv types, which works only
    /// if each of those types begins with a CWnd; fux binds the same eight types at offsets 2188
    /// through 2776.
    /// </summary>
    internal static unsafe void fuj(Microsoft.VisualC.MFC.jo* b) => Mfc.CWnd_Destruct((CWnd*)b);
    internal static unsafe void fuk(Microsoft.VisualC.MFC.jp* b) => Mfc.CWnd_Destruct((CWnd*)b);
    internal static unsafe void ful(Microsoft.VisualC.MFC.jq* b) => Mfc.CWnd_Destruct((CWnd*)b);
    internal static unsafe void fum(Microsoft.VisualC.MFC.jr* b) => Mfc.CWnd_Destruct((CWnd*)b);
    internal static unsafe void fun(Microsoft.VisualC.MFC.js* b) => Mfc.CWnd_Destruct((CWnd*)b);
    internal static unsafe void fuo(Microsoft.VisualC.MFC.jt* b) => Mfc.CWnd_Destruct((CWnd*)b);
    internal static unsafe void fup(Microsoft.VisualC.MFC.ju* b) => Mfc.CWnd_Destruct((CWnd*)b);
    internal static unsafe void fuq(Microsoft.VisualC.MFC.jv* b) => Mfc.CWnd_Destruct((CWnd*)b);
    /// <summary>
    /// Hands ffp the address 4 bytes into the _EXEPLANTA, read as a CDefectoPlanta, so that object
    /// must start at that offset.
    /// </summary>
    internal static unsafe void fur(_EXEPLANTA* b) => ffp((CDefectoPlanta*)((IntPtr)b + 4));

    /// <summary>
    /// Runs the dialog's data exchange: first DDX_Control ties thirteen control IDs to CWnd objects
    /// inside the dialog, then three value fields are exchanged and checked, then eight more
    /// controls go through gdg to gdn. Other methods here reach these same objects by offset, such
    /// as the tab at 1896, the tree at 1776 and the controls at 1536 and 1656, so moving a binding
    /// breaks them.
    /// </summary>
    internal static unsafe void fux(CTransversalesDlg* b, CDataExchange* pDX)
    {
        // The window handle of each bound object sits 32 bytes into it, which is why fvr and fwi
        // send tree messages to the handles stored at 1568, 1688 and 1808.
        DDX_Control(pDX, 14030, ((CWnd*)((IntPtr)b + 116)));
        DDX_Control(pDX, 14029, ((CWnd*)((IntPtr)b + 208)));
        DDX_Control(pDX, 15035, ((CWnd*)((IntPtr)b + 920)));
        DDX_Control(pDX, 15168, ((CWnd*)((IntPtr)b + 1008)));
        DDX_Control(pDX, 15019, ((CWnd*)((IntPtr)b + 1196)));
        DDX_Control(pDX, 15161, ((CWnd*)((IntPtr)b + 1280)));
        DDX_Control(pDX, 15031, ((CWnd*)((IntPtr)b + 1364)));
        DDX_Control(pDX, 15024, ((CWnd*)((IntPtr)b + 1452)));
        DDX_Control(pDX, 15051, ((CWnd*)((IntPtr)b + 1536)));
        DDX_Control(pDX, 15049, ((CWnd*)((IntPtr)b + 1656)));
        DDX_Control(pDX, 15045, ((CWnd*)((IntPtr)b + 1776)));
        DDX_Control(pDX, 15011, ((CWnd*)((IntPtr)b + 1896)));
        DDX_Control(pDX, 15017, ((CWnd*)((IntPtr)b + 1984)));
        int* numberValue = (int*)((IntPtr)b + 2176);
        DDX_Text(pDX, 13000, numberValue);
        // DDV_MinMaxInt must come right after the DDX_Text for the same control, because MFC
        // checks the control exchanged last. Its limits are inclusive, so 0 and 256 pass and 257
        // fails.
        DDV_MinMaxInt(pDX, *(int*)numberValue, 0, 256);
        ATL.bf* firstText = (ATL.bf*)((IntPtr)b + 2180);
        DDX_Text(pDX, 13001, firstText);
        // When saving, a string longer than 255 characters fails validation. The same check
        // follows the second text at 2184.
        DDV_MaxChars(pDX, firstText, 255);
        ATL.bf* secondText = (ATL.bf*)((IntPtr)b + 2184);
        DDX_Text(pDX, 13002, secondText);
        DDV_MaxChars(pDX, secondText, 255);
        // The eight objects are 84 bytes apart, from 2188 to 2776. Their IDs are 15339 to 15346 in
        // an order that differs from the offset order.
        gdg(pDX, 15345, ((Microsoft.VisualC.MFC.jo*)((IntPtr)b + 2188)));
        gdh(pDX, 15339, ((Microsoft.VisualC.MFC.jp*)((IntPtr)b + 2272)));
        gdi(pDX, 15340, ((Microsoft.VisualC.MFC.jq*)((IntPtr)b + 2356)));
        gdj(pDX, 15341, ((Microsoft.VisualC.MFC.jr*)((IntPtr)b + 2440)));
        gdk(pDX, 15344, ((Microsoft.VisualC.MFC.js*)((IntPtr)b + 2524)));
        gdl(pDX, 15342, ((Microsoft.VisualC.MFC.jt*)((IntPtr)b + 2608)));
        gdm(pDX, 15343, ((Microsoft.VisualC.MFC.ju*)((IntPtr)b + 2692)));
        gdn(pDX, 15346, ((Microsoft.VisualC.MFC.jv*)((IntPtr)b + 2776)));
    }

    /// <summary>
    /// Ignores the dialog pointer and returns whatever fuz returns.
    /// </summary>
    internal static unsafe AFX_MSGMAP* fuy(CTransversalesDlg* b) => fuz();

    /// <summary>
    /// Ignores all three arguments and returns 1 when the static ConservarFocus is nonzero,
    /// otherwise 0.
    /// </summary>
    internal static unsafe int fva(CTransversalesDlg* b, uint paso, int vengo) => (ConservarFocus != 0) ? 1 : 0;

    /// <summary>
    /// Sets control visibility for the current tab. It first hides every control in the per-item
    /// groups, then each case shows its own panel and, from the current selection, the group that
    /// applies. Tabs other than 0, 1 and 2 leave only that opening hide in effect.
    /// </summary>
    internal static unsafe void fvr(CTransversalesDlg* b)
    {
        // fuc is given the tab control that fux bound to 15011, and its result is the index the
        // switch below branches on.
        int tab = fuc((CTabCtrl*)((IntPtr)b + 1896));
        // The head of a _PGRAFICO linked list whose nodes hold their next pointer at +24 and a
        // window pointer at +20.
        _PGRAFICO* graphic = (_PGRAFICO*)*(int*)((IntPtr)b + 2872);
        if (graphic != null)
        {
            // Skips leading nodes whose first byte is 0 and stops at the first nonzero one. If
            // none has a nonzero first byte, graphic ends as null and the hide loops in cases 0
            // and 2 do nothing.
            while (*(byte*)graphic == 0)
            {
                graphic = (_PGRAFICO*)*(int*)((IntPtr)graphic + 24);
                if (graphic == null)
                {
                    break;
                }
            }
        }
        // The second argument of ShowWindow is 0 to hide and 1 to show. Every control hidden from
        // here to the switch is shown again below only when its case and selection test allow it.
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15097), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14016), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14031), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15175), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15181), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15101), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14019), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15184), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15186), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14021), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14024), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14017), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14015), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14018), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14020), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14022), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14005), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14006), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15339), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 100001), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15340), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 100005), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 100004), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14009), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14032), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15008), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14026), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15023), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15035), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15341), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15188), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15191), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15194), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15202), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15205), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15197), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15199), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14029), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14010), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14011), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15342), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14030), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15228), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15264), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15234), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15239), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15274), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15338), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15268), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15231), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15261), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15263), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15259), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15262), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15266), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15267), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15236), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15242), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15269), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15271), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15273), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15275), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15277), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15279), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15336), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15232), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15276), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15260), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15235), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15337), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15237), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15238), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15257), 0);
        Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15258), 0);
        // Only one case runs, so the graphic pointer advanced by the opening scan is consumed by
        // at most one of the hide loops.
        switch (tab)
        {
        // Tab 0 shows the tree bound to 15045 and hides the other two panels, the graphic windows
        // and five more controls before looking at the tree selection.
        case 0:
            {
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15045), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15049), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15051), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15161), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15346), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15345), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15344), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15017), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15019), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15024), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15168), 0);
                // graphic is not reset between rows, so the walk hides consecutive list nodes up
                // to rows × columns in total (fields 3844 and 3840). For example, 2 rows and 3
                // columns hide the first six nodes from the starting point. When the list runs
                // out, the remaining rows hide nothing.
                for (int row = 0; row < *(int*)((IntPtr)b + 3844); row++)
                {
                    int column = 0;
                    if (0 < *(int*)((IntPtr)b + 3840))
                    {
                        while (graphic != null)
                        {
                            Mfc.ShowWindow((CWnd*)*(int*)((IntPtr)graphic + 20), 0);
                            graphic = (_PGRAFICO*)*(int*)((IntPtr)graphic + 24);
                            column++;
                            if (column >= *(int*)((IntPtr)b + 3840))
                            {
                                break;
                            }
                        }
                    }
                    if (row + 1 >= *(int*)((IntPtr)b + 3844))
                    {
                        break;
                    }
                }
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15087), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15090), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15094), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14023), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14003), 0);
                // parent stays null when there is no item, so the comparisons below can then match
                // only stored fields that hold 0.
                _TREEITEM* parent = null;
                CTreeCtrl* tree = (CTreeCtrl*)((IntPtr)b + 1776);
                // The tree at 1776 is the control bound to 15045. flz gives the item tested below,
                // and fty is called on it only when it is not null.
                _TREEITEM* item = flz(tree);
                if (item != null)
                {
                    parent = fty(tree, item);
                }
                // The handle at 33256 is compared with both item and parent.
                int root = *(int*)((IntPtr)b + 33256);
                // The block runs when the item is that handle and has no parent, or when its
                // parent is that handle. In the first case the twenty controls from 15138 to 13004
                // are hidden and 15343 is shown. In the second case item differs from the handle
                // (the two-level test), so the twenty are shown and 15343 is hidden.
                if (((int)item == root && parent == null) || (int)parent == root)
                {
                    int num = (((int)item != root) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15138), num);
                    num = (((int)item != root) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15141), num);
                    num = (((int)item != root) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15147), num);
                    num = (((int)item != root) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15152), num);
                    num = (((int)item != root) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15158), num);
                    num = (((int)item != root) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15178), num);
                    num = (((int)item != root) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15031), num);
                    num = (((int)item != root) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 13000), num);
                    num = (((int)item != root) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 13001), num);
                    num = (((int)item != root) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 13002), num);
                    num = (((int)item != root) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14033), num);
                    num = (((int)item != root) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14037), num);
                    num = (((int)item != root) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14038), num);
                    num = (((int)item != root) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 12536), num);
                    num = (((int)item != root) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15179), num);
                    num = (((int)item != root) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14034), num);
                    num = (((int)item != root) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 13003), num);
                    num = (((int)item != root) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15159), num);
                    num = (((int)item != root) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 13004), num);
                    num = (((int)item == root) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15343), num);
                }
                // When the item is the handle at 33276, the first eighteen controls hidden at the
                // start are shown again.
                if ((int)item == *(int*)((IntPtr)b + 33276))
                {
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15097), 1);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14016), 1);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14031), 1);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15175), 1);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15181), 1);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15101), 1);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14019), 1);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15184), 1);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15186), 1);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14021), 1);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14024), 1);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14017), 1);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14015), 1);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14018), 1);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14020), 1);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14022), 1);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14005), 1);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14006), 1);
                }
                // For children of the handle at 33276, each control is shown only when the item
                // equals one of the handles at 33288, 33292, 33296 or 33300. For example, the item
                // at 33292 shows 15340 and 100005, and every other control here is hidden again.
                if ((int)parent == *(int*)((IntPtr)b + 33276))
                {
                    int num = (((int)item == *(int*)((IntPtr)b + 33288)) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15339), num);
                    num = (((int)item == *(int*)((IntPtr)b + 33288)) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 100001), num);
                    num = (((int)item == *(int*)((IntPtr)b + 33292)) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15340), num);
                    num = (((int)item == *(int*)((IntPtr)b + 33292)) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 100005), num);
                    num = (((int)item == *(int*)((IntPtr)b + 33296)) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 100004), num);
                    num = (((int)item == *(int*)((IntPtr)b + 33300)) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14009), num);
                    num = (((int)item == *(int*)((IntPtr)b + 33300)) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14032), num);
                    num = (((int)item == *(int*)((IntPtr)b + 33300)) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15008), num);
                    num = (((int)item == *(int*)((IntPtr)b + 33300)) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14026), num);
                    num = (((int)item == *(int*)((IntPtr)b + 33300)) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15023), num);
                    num = (((int)item == *(int*)((IntPtr)b + 33300)) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15035), num);
                    num = (((int)item == *(int*)((IntPtr)b + 33300)) ? 1 : 0);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15341), num);
                }
                // Showing these eight controls, and the four for the handle at 33284 below,
                // depends only on the item itself and not on its parent.
                if ((int)item == *(int*)((IntPtr)b + 33280))
                {
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15188), 1);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15191), 1);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15194), 1);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15202), 1);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15205), 1);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15197), 1);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15199), 1);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14029), 1);
                }
                if ((int)item == *(int*)((IntPtr)b + 33284))
                {
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14010), 1);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14011), 1);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15342), 1);
                    Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14030), 1);
                }
                break;
            }
        // Tab 1 shows the tree bound to 15049 and hides the tab-0 detail group. Unlike tabs 0 and
        // 2, it leaves the graphic windows untouched.
        case 1:
            {
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15045), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15049), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15051), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15138), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15141), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15147), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15152), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15158), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15178), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15031), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 13000), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 13001), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 13002), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14033), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14037), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14038), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 12536), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15343), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15179), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14034), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 13003), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15159), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 13004), 0);
                // The tree handled here sits at 1656, and its window handle is the one stored at
                // 1688.
                if (flz((CTreeCtrl*)((IntPtr)b + 1656)) == null)
                {
                    // Message 4354 is TVM_EXPAND with TVE_EXPAND (2) and message 4363 is
                    // TVM_SELECTITEM with TVGN_CARET (9). Both act on the item handle stored at
                    // 33260, which is expanded and then made the current item.
                    SendMessageW((HWND__*)*(int*)((IntPtr)b + 1688), 4354u, 2u, *(int*)((IntPtr)b + 33260));
                    SendMessageW((HWND__*)*(int*)((IntPtr)b + 1688), 4363u, 9u, *(int*)((IntPtr)b + 33260));
                }
                else
                {
                    // Message 4362 with 9 is TVM_GETNEXTITEM with TVGN_CARET, which gets the
                    // current item of that tree. That item goes to fwp, and fwp's result is
                    // ignored.
                    fwp(b, (_TREEITEM*)SendMessageW((HWND__*)*(int*)((IntPtr)b + 1688), 4362u, 9u, 0));
                }
                break;
            }
        // Tab 2 shows the control bound to 15051, hides the tab-0 group and the graphic windows,
        // and then fills the detail controls only when the current item has a parent.
        case 2:
            {
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15045), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15049), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15051), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15138), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15141), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15147), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15152), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15158), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15178), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15031), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 13000), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 13001), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 13002), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14033), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14037), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14038), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 12536), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15343), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15179), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14034), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 13003), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15159), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 13004), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15161), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15346), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15345), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15344), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15017), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15019), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15168), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15024), 0);
                for (int row = 0; row < *(int*)((IntPtr)b + 3844); row++)
                {
                    int column = 0;
                    if (0 < *(int*)((IntPtr)b + 3840))
                    {
                        while (graphic != null)
                        {
                            Mfc.ShowWindow((CWnd*)*(int*)((IntPtr)graphic + 20), 0);
                            graphic = (_PGRAFICO*)*(int*)((IntPtr)graphic + 24);
                            column++;
                            if (column >= *(int*)((IntPtr)b + 3840))
                            {
                                break;
                            }
                        }
                    }
                    if (row + 1 >= *(int*)((IntPtr)b + 3844))
                    {
                        break;
                    }
                }
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15087), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15090), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15094), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14023), 0);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 14003), 0);
                // Current item of the tree whose handle is at 1568 (the control at 1536). If there
                // is none, the tab-2 detail controls stay hidden.
                _TREEITEM* volumeItem = (_TREEITEM*)SendMessageW((HWND__*)*(int*)((IntPtr)b + 1568), 4362u, 9u, 0);
                if (volumeItem == null)
                {
                    break;
                }
                // TVGN_PARENT (3) returns the parent of volumeItem, so despite its name childItem
                // holds the parent. A top-level item has none, and the method stops before showing
                // any details.
                _TREEITEM* childItem = (_TREEITEM*)SendMessageW((HWND__*)*(int*)((IntPtr)b + 1568), 4362u, 3u, (int)volumeItem);
                if (childItem == null)
                {
                    break;
                }
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15228), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15264), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15234), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15239), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15274), 1);
                CWnd* profileList = Mfc.GetDlgItem((CWnd*)b, 15338);
                // Message 388 is LB_RESETCONTENT, which empties list 15338 before it is refilled
                // from the profile list.
                SendMessageW((HWND__*)*(int*)((IntPtr)profileList + 32), 388u, 0u, 0);
                int profileCount = 0;
                // Walks the _TRNRPKS list (next pointer at +268). It adds the text at +4, passed
                // through chartowide, with LB_ADDSTRING (384), and counts the entries, because the
                // saved index below is clamped against that count.
                _TRNRPKS* profile = (_TRNRPKS*)*(int*)((IntPtr)b + 33332);
                if (profile != null)
                {
                    do
                    {
                        CWnd* profileListForAdd = Mfc.GetDlgItem((CWnd*)b, 15338);
                        SendMessageW((HWND__*)*(int*)((IntPtr)profileListForAdd + 32), 384u, 0u, (int)chartowide((sbyte*)((IntPtr)profile + 4)));
                        profileCount++;
                        profile = (_TRNRPKS*)*(int*)((IntPtr)profile + 268);
                    }
                    while (profile != null);
                }
                // Finds the _VOL (next pointer at +520) whose item handle at +516 matches the
                // current tree item. Only the first match is used.
                _VOL* volume = (_VOL*)*(int*)((IntPtr)b + 33328);
                if (volume != null)
                {
                    do
                    {
                        if (*(int*)((IntPtr)volume + 516) == (int)volumeItem)
                        {
                            CWnd* subVolumeList = Mfc.GetDlgItem((CWnd*)b, 15336);
                            // LB_GETCURSEL (392) on list 15336 gives the row used to pick a
                            // sub-volume. It returns -1 with no selection, which no index matches,
                            // so nothing is selected then.
                            int selection = SendMessageW((HWND__*)*(int*)((IntPtr)subVolumeList + 32), 392u, 0u, 0);
                            _SUBVOL* subVolume = (_SUBVOL*)*(int*)((IntPtr)volume + 512);
                            int index = 0;
                            if (subVolume != null)
                            {
                                do
                                {
                                    // Sub-volumes are the list at +512 with next pointer at +112,
                                    // so the row number is their position in that list. A row past
                                    // the end matches nothing.
                                    if (index == selection)
                                    {
                                        // Only a sub-volume whose byte at +81 is 0 gets a profile
                                        // selected. The byte at 35954 is held at 1 around the
                                        // selection, and fwi and fwk return early while it is
                                        // nonzero, so the selection does not feed back into them.
                                        if (subVolume != null && *(sbyte*)((IntPtr)subVolume + 81) == 0)
                                        {
                                            *(sbyte*)((IntPtr)b + 35954) = 1;
                                            _SUBVOL* profileIndex = (_SUBVOL*)((IntPtr)subVolume + 88);
                                            // The stored index is a double. A value at or above
                                            // the profile count is reset to 0.0 in the sub-volume
                                            // itself. With 3 profiles a stored 5.0 becomes 0.0,
                                            // while 1.7 stays and is truncated to row 1 by the
                                            // cast.
                                            if (*(double*)profileIndex >= profileCount)
                                            {
                                                *(double*)profileIndex = 0.0;
                                            }
                                            CWnd* profileListForSelect = Mfc.GetDlgItem((CWnd*)b, 15338);
                                            // LB_SETCURSEL (390) selects that row in list 15338.
                                            SendMessageW((HWND__*)*(int*)((IntPtr)profileListForSelect + 32), 390u, (uint)(int)(*(double*)profileIndex), 0);
                                            *(sbyte*)((IntPtr)b + 35954) = 0;
                                        }
                                        break;
                                    }
                                    subVolume = (_SUBVOL*)*(int*)((IntPtr)subVolume + 112);
                                    index++;
                                }
                                while (subVolume != null);
                            }
                            break;
                        }
                        volume = (_VOL*)*(int*)((IntPtr)volume + 520);
                    }
                    while (volume != null);
                }
                // These controls appear even when no volume or sub-volume matched, in which case
                // the profile list is filled but nothing is selected.
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15338), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15268), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15231), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15261), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15263), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15259), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15262), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15266), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15267), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15236), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15242), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15269), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15271), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15273), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15275), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15277), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15279), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15336), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15232), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15276), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15260), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15235), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15337), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15237), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15238), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15257), 1);
                Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15258), 1);
                break;
            }
        }
    }

    /// <summary>
    /// Notification handler that rebuilds visibility through fvr and always reports 0 in pResult.
    /// </summary>
    internal static unsafe void fvs(CTransversalesDlg* b, tagNMHDR* pNMHDR, int* pResult)
    {
        fvr(b);
        *pResult = 0;
    }

    /// <summary>
    /// Copies the combo choice of 14038 into the _CONFIGTRANS node tied to the current item of the
    /// tree at 1776. The value changes only when it differs, and then the byte at 35952 is set.
    /// </summary>
    internal static unsafe void fwi(CTransversalesDlg* b)
    {
        if (*(byte*)((IntPtr)b + 35954) == 0)
        {
            // TVM_GETNEXTITEM with TVGN_CARET, sent to the handle stored at 1808.
            _TREEITEM* item = (_TREEITEM*)SendMessageW((HWND__*)*(int*)((IntPtr)b + 1808), 4362u, 9u, 0);
            _CONFIGTRANS* config = (_CONFIGTRANS*)*(int*)((IntPtr)b + 33324);
            if (config != null)
            {
                // Nodes link through +1056 and keep their tree item at +1052. If no node matches,
                // the method returns and nothing changes.
                while (*(int*)((IntPtr)config + 1052) != (int)item)
                {
                    config = (_CONFIGTRANS*)*(int*)((IntPtr)config + 1056);
                    if (config == null)
                    {
                        return;
                    }
                }
                // Message 327 is CB_GETCURSEL. Its index counts into the same _CONFIGTRANS list
                // from its head, so combo rows must match list order.
                int selection = SendMessageW((HWND__*)*(int*)((IntPtr)Mfc.GetDlgItem((CWnd*)b, 14038) + 32), 327u, 0u, 0);
                int index = 0;
                _CONFIGTRANS* entry = (_CONFIGTRANS*)*(int*)((IntPtr)b + 33324);
                if (entry == null)
                {
                    return;
                }
                // With a selection of 2 the walk stops on the third node. A selection of -1
                // (nothing selected) skips the loop and uses the head. An index past the end
                // leaves entry null and nothing is written.
                while (index < selection)
                {
                    entry = (_CONFIGTRANS*)*(int*)((IntPtr)entry + 1056);
                    index++;
                    if (entry == null)
                    {
                        break;
                    }
                }
                if (entry != null)
                {
                    // The first int of the chosen node is what gets stored at +532 of the matched
                    // node.
                    int value = *(int*)entry;
                    _CONFIGTRANS* field = (_CONFIGTRANS*)((IntPtr)config + 532);
                    if (*(int*)field != value)
                    {
                        *(int*)field = value;
                        *(sbyte*)((IntPtr)b + 35952) = 1;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Stores the check state of 14034 in the byte at +536 of the _CONFIGTRANS node for the current
    /// tree item, and sets the byte at 35952 when that value changes.
    /// </summary>
    internal static unsafe void fwk(CTransversalesDlg* b)
    {
        if (*(byte*)((IntPtr)b + 35954) == 0)
        {
            _TREEITEM* item = (_TREEITEM*)SendMessageW((HWND__*)*(int*)((IntPtr)b + 1808), 4362u, 9u, 0);
            _CONFIGTRANS* config = (_CONFIGTRANS*)*(int*)((IntPtr)b + 33324);
            if (config != null)
            {
                do
                {
                    if (*(int*)((IntPtr)config + 1052) == (int)item)
                    {
                        // Message 240 is BM_GETCHECK. Any nonzero state, including indeterminate
                        // (2), is stored as true.
                        bool flag = (SendMessageW((HWND__*)*(int*)((IntPtr)Mfc.GetDlgItem((CWnd*)b, 14034) + 32), 240u, 0u, 0) != 0);
                        _CONFIGTRANS* field = (_CONFIGTRANS*)((IntPtr)config + 536);
                        if ((flag ? 1 : 0) != *(byte*)field)
                        {
                            *(bool*)field = flag;
                            *(sbyte*)((IntPtr)b + 35952) = 1;
                        }
                        break;
                    }
                    config = (_CONFIGTRANS*)*(int*)((IntPtr)config + 1056);
                }
                while (config != null);
            }
        }
    }

    /// <summary>
    /// Notification handler that passes an item handle to fwp and reports 1 in pResult when fwp
    /// returns false, 0 when it returns true.
    /// </summary>
    internal static unsafe void fwq(CTransversalesDlg* b, tagNMHDR* pNMHDR, int* pResult)
    {
        // While the byte at 35953 is nonzero, fwp is skipped and 0 is reported.
        if (*(byte*)((IntPtr)b + 35953) != 0)
        {
            *(int*)pResult = 0;
            return;
        }
        // The handle is read 60 bytes into the notification data, beyond the NMHDR header, so
        // pNMHDR must point to a larger structure.
        _TREEITEM* handle = (_TREEITEM*)*(int*)((IntPtr)pNMHDR + 60);
        *(int*)pResult = (!fwp(b, handle) ? 1 : 0);
    }
}
