/*
 * Drives a section-type calculation dialog and its helpers over raw memory offsets. One part
 * forwards fixed-id property sets and one method call to a CViewPro control. Another part supplies
 * MFC dialog plumbing: destructors, data-exchange bindings and message-map getters. The
 * CCalculoSeccionTipoDlg handlers share state kept at fixed offsets in the dialog object, chiefly
 * a mode value at 2924, a tree-view handle at 3832, and linked lists of _INTERVALO records whose
 * pointer slots refer to _TRAMOS. Using that state, they show or hide groups of controls, gray or
 * enable context-menu items and patch those lists. The CEdicionPortapapeles routines empty their
 * own interval and tramo lists through jne and then refill them with copies.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualC.MFC;

unsafe partial class Module1
{
    /// <summary>
    /// Each setter passes a fixed dispatch id and a COM variant type to SetProperty. Type 2 is
    /// VT_I2 for short values, 3 is VT_I4 for int values, 8 is VT_BSTR for string values and 11 is
    /// VT_BOOL, which jij uses for its int argument.
    /// </summary>
    internal static void jhw(CViewPro* a, short b) => SetProperty((CWnd*)a, 99u, 2u, b);
    internal static void jhx(CViewPro* a, int b) => SetProperty((CWnd*)a, 101u, 3u, b);
    internal static void jhz(CViewPro* a, int b) => SetProperty((CWnd*)a, 102u, 3u, b);
    internal static void jia(CViewPro* a, int b) => SetProperty((CWnd*)a, 16u, 3u, b);
    internal static void jid(CViewPro* a, int b) => SetProperty((CWnd*)a, 20u, 3u, b);
    internal static void jie(CViewPro* a, int b) => SetProperty((CWnd*)a, 23u, 3u, b);
    internal static void jif(CViewPro* a, int b) => SetProperty((CWnd*)a, 24u, 3u, b);
    internal static void jih(CViewPro* a, int b) => SetProperty((CWnd*)a, 25u, 3u, b);
    /// <summary>
    /// The dispatch id is passed exactly as written. The char* argument is cast to ushort* because
    /// both point at 16-bit UTF-16 code units.
    /// </summary>
    internal static void jii(CViewPro* a, char* b) => SetProperty((CWnd*)a, 4294966779u, 8u, (ushort*)b);
    internal static void jij(CViewPro* a, int b) => SetProperty((CWnd*)a, 28u, 11u, b);
    internal static void jik(CViewPro* a, short b) => SetProperty((CWnd*)a, 31u, 2u, b);
    internal static void jil(CViewPro* a, char* b) => SetProperty((CWnd*)a, 36u, 8u, (ushort*)b);
    internal static void jim(CViewPro* a, int b) => SetProperty((CWnd*)a, 43u, 3u, b);
    internal static void jin(CViewPro* a, char* b) => SetProperty((CWnd*)a, 44u, 8u, (ushort*)b);
    internal static void jio(CViewPro* a, char* b) => SetProperty((CWnd*)a, 45u, 8u, (ushort*)b);
    internal static void jir(CViewPro* a, short b) => SetProperty((CWnd*)a, 115u, 2u, b);
    internal static void jis(CViewPro* a, short b) => SetProperty((CWnd*)a, 116u, 2u, b);
    internal static void jit(CViewPro* a, short b) => SetProperty((CWnd*)a, 117u, 2u, b);
    internal static void jiu(CViewPro* a, char* b) => SetProperty((CWnd*)a, 63u, 8u, (ushort*)b);
    internal static void jiv(CViewPro* a, char* b) => SetProperty((CWnd*)a, 85u, 8u, (ushort*)b);
    internal static void jiw(CViewPro* a, char* b) => SetProperty((CWnd*)a, 87u, 8u, (ushort*)b);
    /// <summary>
    /// Calls dispatch member 230 through InvokeHelper with flag 1 (method call), no return value
    /// and no arguments.
    /// </summary>
    internal static void jjb(CViewPro* a) => InvokeHelper((CWnd*)a, 230u, 1L, 0u, 0u, 0L);
    /// <summary>
    /// Tears down only the CDialog base, because this dialog's code holds nothing else that needs
    /// releasing.
    /// </summary>
    internal static void jjg(CAsociarSeccionTipo* a) => Mfc.CDialog_Destruct((CDialog*)a);
    /// <summary>
    /// Binds no controls, so data exchange for this dialog moves nothing in either direction.
    /// </summary>
    internal static void jjh(CAsociarSeccionTipo* a, CDataExchange* pDX)
    {
    }
    internal static AFX_MSGMAP* jji(CAsociarSeccionTipo* a) => jjj();
    internal static void jjm(CQuePerfilLon* a) => Mfc.CDialog_Destruct((CDialog*)a);
    /// <summary>
    /// Ties dialog control id 8372 to the CWnd object embedded at offset 116, so the subclassed
    /// control can be used once data exchange has run.
    /// </summary>
    internal static void jjs(CCalcularSTP* a, CDataExchange* pDX) => DDX_Control(pDX, 8372, (CWnd*)((long)a + 116L));
    internal static AFX_MSGMAP* jjt(CCalcularSTP* a) => jju();
    /// <summary>
    /// Handles a control notification by running jjw and always reporting 0 back to the sender.
    /// </summary>
    internal static void jjy(CCalcularSTP* a, tagNMHDR* pNMHDR, int* pResult)
    {
        jjw(a);
        *pResult = 0;
    }
    /// <summary>
    /// Hands OK to CDialog's standard handling, which validates the data and ends the dialog.
    /// </summary>
    internal static void jkd(CCalcularSTP* a) => Mfc.CDialog_OnOK((CDialog*)a);
    /// <summary>
    /// Uses AfxFindResourceHandle with resource type 4 (RT_MENU) to find the module that holds the
    /// menu, loads it, and returns Attach's result. If LoadMenuW fails, Attach receives a null
    /// handle.
    /// </summary>
    internal static int jkm(CMenu* a, uint nIDResource) => Mfc.CMenu_Attach(a, LoadMenuW(AfxFindResourceHandle((ushort)nIDResource, 4L), (ushort)nIDResource));
    internal static CRuntimeClass* jkn() => Mfc.CDialog_GetThisClass();
    internal static void jkr(CWinFormsControl<Ixrotra.TableSeccionTipo1>* a) => Mfc.CWnd_Destruct((CWnd*)a);
    /// <summary>
    /// Binds four controls embedded at offsets 3428, 3512, 3600 and 3800, then binds the hosted
    /// WinForms table at offset 116 through joa instead of DDX_Control.
    /// </summary>
    internal static void jkt(CCalculoSeccionTipoDlg* a, CDataExchange* pDX)
    {
        DDX_Control(pDX, 10396, (CWnd*)((long)a + 3428L));
        DDX_Control(pDX, 10397, (CWnd*)((long)a + 3512L));
        DDX_Control(pDX, 10392, (CWnd*)((long)a + 3600L));
        DDX_Control(pDX, 10388, (CWnd*)((long)a + 3800L));
        joa(pDX, 10391, (CWinFormsControl<Ixrotra.TableSeccionTipo1>*)((long)a + 116L));
    }
    internal static AFX_MSGMAP* jku(CCalculoSeccionTipoDlg* a) => jkv();
    /// <summary>
    /// Ignores its arguments and returns 1 only while the global ConservarFocus is nonzero,
    /// otherwise 0.
    /// </summary>
    internal static int jkw(CCalculoSeccionTipoDlg* a, uint b, int c)
    {
        return (ConservarFocus != 0) ? 1 : 0;
    }
    internal static void jky(CCalculoSeccionTipoDlg* a)
    {
    }
    /// <summary>
    /// Fetches the tree view's selected item by sending TVM_GETNEXTITEM with TVGN_CARET (9) to the
    /// handle at 3832. The notification result starts at 1 and drops to 0 only after jmb runs. jmb
    /// runs only when a selection exists and it is not the item stored at 2828.
    /// </summary>
    internal static void jla(CCalculoSeccionTipoDlg* a, tagNMHDR* pNMHDR, int* pResult)
    {
        _TREEITEM* item = (_TREEITEM*)(void*)SendMessageW((void*)(*(int*)((long)a + 3832L)), 4362u, 9uL, 0L);
        *pResult = 1;
        if (item != null && (void*)item != (void*)*(int*)((long)a + 2828L))
        {
            jmb(a);
            *pResult = 0;
        }
    }
    /// <summary>
    /// Always reports 0 for this notification and touches no dialog state.
    /// </summary>
    internal static void jlb(CCalculoSeccionTipoDlg* a, tagNMHDR* pNMHDR, int* pResult)
    {
        *pResult = 0;
    }
    /// <summary>
    /// Picks which of ten controls are visible, using 0 for hide and 5 for show. Case 0 hides all
    /// of them. Case 1 shows 10393, 9043, 10394 and 9044. Case 2 adds 10395 and 9042 to that set.
    /// Case 3 shows only 10391. Case 4 shows all ten. Any other value changes nothing.
    /// </summary>
    internal static void jlc(CCalculoSeccionTipoDlg* a, int b)
    {
        switch (b)
        {
            case 0:
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10395), 0);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)9042), 0);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10393), 0);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)9043), 0);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10394), 0);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)9044), 0);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10391), 0);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10389), 0);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10390), 0);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10398), 0);
                break;
            case 1:
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10395), 0);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)9042), 0);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10393), 5);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)9043), 5);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10394), 5);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)9044), 5);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10391), 0);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10389), 0);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10390), 0);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10398), 0);
                break;
            case 2:
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10395), 5);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)9042), 5);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10393), 5);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)9043), 5);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10394), 5);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)9044), 5);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10391), 0);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10389), 0);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10390), 0);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10398), 0);
                break;
            case 3:
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10395), 0);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)9042), 0);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10393), 0);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)9043), 0);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10394), 0);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)9044), 0);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10391), 5);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10389), 0);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10390), 0);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10398), 0);
                break;
            case 4:
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10395), 5);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)9042), 5);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10393), 5);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)9043), 5);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10394), 5);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)9044), 5);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10391), 5);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10389), 5);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10390), 5);
                Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10398), 5);
                break;
        }
    }
    internal static void jli(CCalculoSeccionTipoDlg* a)
    {
    }
    /// <summary>
    /// Does nothing unless the values at 3228 and 2956 are both nonzero. Even then it acts only in
    /// modes 2 and 4, as read from 2924.
    /// </summary>
    internal static void jlw(CCalculoSeccionTipoDlg* a)
    {
        if (*(int*)((long)a + 3228L) == 0 || *(int*)((long)a + 2956L) == 0)
        {
            return;
        }
        if (*(int*)((long)a + 2924L) == 2 || *(int*)((long)a + 2924L) == 4)
        {
            int num = 1;
            // Compares the handle at 2956 with the four slots at 2832, 2836, 2840 and 2844. The
            // loop stops at the first match, and the decrement turns the 1-based position into a
            // list index.
            while (num <= 4 && (void*)(*(int*)((long)a + 2956L)) != (void*)(*(int*)((long)a + 2828L + num * 4)))
            {
                num++;
            }
            num--;
            *(int*)((long)a + 2956L) = 0;
            // For example, a match in the third slot (num 3) gives index 2, so the list head used
            // is at 1356 + 2 * 48 = 1452. jab gets the embedded section object at 200, that head's
            // address and the interval pointer at 3228.
            jab((CSeccionTipo*)((long)a + 200L), (_INTERVALO**)((long)a + (long)num * 48L + 1356L), (_INTERVALO*)*(int*)((long)a + 3228L));
            // Removes the tree item at 2960 with TVM_DELETEITEM (4353), then raises the byte at
            // 2816, which jmh and jmi also set after changing data.
            _TREEITEM* hTreeItem = (_TREEITEM*)*(int*)((long)a + 2960L);
            SendMessageW((void*)(*(int*)((long)a + 3832L)), 4353u, 0uL, (long)hTreeItem);
            *(sbyte*)((long)a + 2816L) = 1;
        }
    }
    internal static void jma(CWinFormsControl<Ixrotra.TableSeccionTipo2>* a) => Mfc.CWnd_Destruct((CWnd*)a);
    /// <summary>
    /// Afterward no pointer slot in any scanned interval equals b. The scan covers the four lists
    /// with heads at 1356, 1404, 1452 and 1500 (1356 + num * 48) and then the list at 3408.
    /// </summary>
    internal static void jmd(CCalculoSeccionTipoDlg* a, _TRAMOS* b)
    {
        for (int num = 0; num < 4; num++)
        {
            // Each _INTERVALO links to the next through offset 48 and carries ten pointer slots at
            // offsets 8 through 44, four bytes apart. Every slot equal to b is zeroed, and the
            // other slots are left unchanged.
            for (_INTERVALO* ptr = (_INTERVALO*)*(int*)((long)a + (long)num * 48L + 1356L); ptr != null; ptr = (_INTERVALO*)*(int*)((long)ptr + 48L))
            {
                if ((void*)(*(int*)((long)ptr + 8L)) == (void*)b)
                {
                    *(int*)((long)ptr + 8L) = 0;
                }
                if ((void*)(*(int*)((long)ptr + 12L)) == (void*)b)
                {
                    *(int*)((long)ptr + 12L) = 0;
                }
                if ((void*)(*(int*)((long)ptr + 16L)) == (void*)b)
                {
                    *(int*)((long)ptr + 16L) = 0;
                }
                if ((void*)(*(int*)((long)ptr + 20L)) == (void*)b)
                {
                    *(int*)((long)ptr + 20L) = 0;
                }
                if ((void*)(*(int*)((long)ptr + 24L)) == (void*)b)
                {
                    *(int*)((long)ptr + 24L) = 0;
                }
                if ((void*)(*(int*)((long)ptr + 28L)) == (void*)b)
                {
                    *(int*)((long)ptr + 28L) = 0;
                }
                if ((void*)(*(int*)((long)ptr + 32L)) == (void*)b)
                {
                    *(int*)((long)ptr + 32L) = 0;
                }
                if ((void*)(*(int*)((long)ptr + 36L)) == (void*)b)
                {
                    *(int*)((long)ptr + 36L) = 0;
                }
                if ((void*)(*(int*)((long)ptr + 40L)) == (void*)b)
                {
                    *(int*)((long)ptr + 40L) = 0;
                }
                if ((void*)(*(int*)((long)ptr + 44L)) == (void*)b)
                {
                    *(int*)((long)ptr + 44L) = 0;
                }
            }
        }
        // Applies the same slot clearing to the separate interval list headed at 3408.
        for (_INTERVALO* ptr = (_INTERVALO*)*(int*)((long)a + 3408L); ptr != null; ptr = (_INTERVALO*)*(int*)((long)ptr + 48L))
        {
            if ((void*)(*(int*)((long)ptr + 8L)) == (void*)b)
            {
                *(int*)((long)ptr + 8L) = 0;
            }
            if ((void*)(*(int*)((long)ptr + 12L)) == (void*)b)
            {
                *(int*)((long)ptr + 12L) = 0;
            }
            if ((void*)(*(int*)((long)ptr + 16L)) == (void*)b)
            {
                *(int*)((long)ptr + 16L) = 0;
            }
            if ((void*)(*(int*)((long)ptr + 20L)) == (void*)b)
            {
                *(int*)((long)ptr + 20L) = 0;
            }
            if ((void*)(*(int*)((long)ptr + 24L)) == (void*)b)
            {
                *(int*)((long)ptr + 24L) = 0;
            }
            if ((void*)(*(int*)((long)ptr + 28L)) == (void*)b)
            {
                *(int*)((long)ptr + 28L) = 0;
            }
            if ((void*)(*(int*)((long)ptr + 32L)) == (void*)b)
            {
                *(int*)((long)ptr + 32L) = 0;
            }
            if ((void*)(*(int*)((long)ptr + 36L)) == (void*)b)
            {
                *(int*)((long)ptr + 36L) = 0;
            }
            if ((void*)(*(int*)((long)ptr + 40L)) == (void*)b)
            {
                *(int*)((long)ptr + 40L) = 0;
            }
            if ((void*)(*(int*)((long)ptr + 44L)) == (void*)b)
            {
                *(int*)((long)ptr + 44L) = 0;
            }
        }
    }
    /// <summary>
    /// Runs only in mode 4. It passes true to jmf, refreshes through jmk and raises the byte at
    /// 2816. jmi does the same with false.
    /// </summary>
    internal static void jmh(CCalculoSeccionTipoDlg* a)
    {
        if (*(int*)((long)a + 2924L) == 4)
        {
            bool flag = true;
            jmf(a, flag);
            jmk(a);
            *(sbyte*)((long)a + 2816L) = 1;
        }
    }
    internal static void jmi(CCalculoSeccionTipoDlg* a)
    {
        if (*(int*)((long)a + 2924L) == 4)
        {
            bool flag = false;
            jmf(a, flag);
            jmk(a);
            *(sbyte*)((long)a + 2816L) = 1;
        }
    }
    /// <summary>
    /// Maps index d to a slot offset. Indexes 0 to 4 walk the offsets up in steps of 8 (8, 16, 24,
    /// 32, 40), and 5 to 9 walk back down the odd-numbered slots (44, 36, 28, 20, 12). For example,
    /// d = 7 stores c at offset 28. Any d outside 0 to 9 writes nothing.
    /// </summary>
    internal static void jmj(CCalculoSeccionTipoDlg* a, _INTERVALO* b, _TRAMOS* c, int d)
    {
        switch (d)
        {
            case 0:
                *(int*)((long)b + 8L) = (int)c;
                break;
            case 1:
                *(int*)((long)b + 16L) = (int)c;
                break;
            case 2:
                *(int*)((long)b + 24L) = (int)c;
                break;
            case 3:
                *(int*)((long)b + 32L) = (int)c;
                break;
            case 4:
                *(int*)((long)b + 40L) = (int)c;
                break;
            case 5:
                *(int*)((long)b + 44L) = (int)c;
                break;
            case 6:
                *(int*)((long)b + 36L) = (int)c;
                break;
            case 7:
                *(int*)((long)b + 28L) = (int)c;
                break;
            case 8:
                *(int*)((long)b + 20L) = (int)c;
                break;
            case 9:
                *(int*)((long)b + 12L) = (int)c;
                break;
        }
    }
    internal static void jmn(CCalculoSeccionTipoDlg* a, CMenu* pPopupMenu, uint nIndex, int bSysMenu)
    {
        // Lets default processing run before any items are grayed or enabled. It then reads the
        // tree's selected item for the 9768 and 9787 checks below.
        Mfc.Default((CWnd*)a);
        _TREEITEM* item = (_TREEITEM*)(void*)SendMessageW((void*)(*(int*)((long)a + 3832L)), 4362u, 9uL, 0L);
        if (bSysMenu != 0)
        {
            return;
        }
        // The HMENU is read from offset 4 of the CMenu. The id of the popup's first item tells
        // which menu is opening. In EnableMenuItem calls, 0 enables an item and 1 grays it.
        uint menuItemID = GetMenuItemID((void*)(*(int*)((long)pPopupMenu + 4)), 0u);
        if (menuItemID == 9771)
        {
            // Items 9771 and 9772 are enabled only in mode 4.
            EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9771u, (uint)((*(int*)((long)a + 2924L) == 4) ? 0 : 1));
            EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9772u, (uint)((*(int*)((long)a + 2924L) == 4) ? 0 : 1));
        }
        if (menuItemID == 9771 || (uint)menuItemID == 9764u || (uint)menuItemID == 9770u)
        {
            // Mode 0 grays most items. Only 9768 and 9787 can be enabled, and only when a selected
            // tree item exists and it is not the item at 2828.
            if (*(int*)((long)a + 2924L) == 0)
            {
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9764u, 1u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9766u, 1u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9767u, 1u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9774u, 1u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9770u, 1u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9768u, (uint)(((item == null) || ((void*)item == (void*)(*(int*)((long)a + 2828L)))) ? 1 : 0));
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9787u, (uint)(((item == null) || ((void*)item == (void*)(*(int*)((long)a + 2828L)))) ? 1 : 0));
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9769u, 1u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9773u, 1u);
            }
            if (*(int*)((long)a + 2924L) == 4)
            {
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9764u, 0u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9766u, 0u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9767u, 0u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9774u, 0u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9770u, 0u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9768u, 1u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9787u, 1u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9769u, 1u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9773u, 0u);
            }
            // The unsigned compare is true only for modes 1 and 2: mode 0 minus 1 wraps to
            // 0xFFFFFFFF. For example, mode 2 gives 1, which passes. Within that block, 9767 is
            // grayed in mode 1 and enabled in mode 2.
            if ((uint)(*(int*)((long)a + 2924L) - 1) <= 1u)
            {
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9764u, 0u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9766u, 0u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9767u, (uint)((*(int*)((long)a + 2924L) == 1) ? 1 : 0));
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9774u, 1u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9770u, 1u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9768u, 1u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9787u, 1u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9769u, 1u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9773u, 1u);
            }
            // Mode 3 enables 9770, 9768, 9787 and 9769 and grays the rest of the group.
            if (*(int*)((long)a + 2924L) == 3)
            {
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9764u, 1u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9766u, 1u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9767u, 1u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9774u, 1u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9770u, 0u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9768u, 0u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9787u, 0u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9769u, 0u);
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9773u, 1u);
            }
        }
        // The 9630, 9633 and 9635 items are handled only for popups whose first item is 9771 or
        // 9630.
        if (menuItemID != 9771u && (uint)menuItemID != 9630u)
        {
            return;
        }
        // In modes 0 to 3, 9630 is grayed only in mode 0, and 9633 is grayed in modes 0 and 1. Any
        // other mode grays all three items.
        if (*(int*)((long)a + 2924L) == 0 || *(int*)((long)a + 2924L) == 3 || *(int*)((long)a + 2924L) == 1 || *(int*)((long)a + 2924L) == 2)
        {
            EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9630u, (uint)((*(int*)((long)a + 2924L) == 0) ? 1 : 0));
            if (*(int*)((long)a + 2924L) == 1)
            {
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9633u, 1u);
            }
            else
            {
                EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9633u, (uint)((*(int*)((long)a + 2924L) == 0) ? 1 : 0));
            }
            // The selector at 3404 decides 9635. Selector 0 enables it in modes 0 and 3 when the
            // value at 3412 is nonzero. Selector 1 enables it in modes 1 and 2 when the list at
            // 3408 is not empty. Selector 2 enables it only in mode 1 with that list not empty.
            // Other selector values leave 9635 as it was.
            switch (*(int*)((long)a + 3404L))
            {
                case 0:
                    if ((*(int*)((long)a + 2924L) != 0 && *(int*)((long)a + 2924L) != 3) || (long)(*(int*)((long)a + 3412L)) == 0)
                    {
                        EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9635u, 1u);
                    }
                    else
                    {
                        EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9635u, 0u);
                    }
                    break;
                case 1:
                    if ((*(int*)((long)a + 2924L) != 2 && *(int*)((long)a + 2924L) != 1) || (void*)(*(int*)((long)a + 3408L)) == null)
                    {
                        EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9635u, 1u);
                    }
                    else
                    {
                        EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9635u, 0u);
                    }
                    break;
                case 2:
                    if (*(int*)((long)a + 2924L) == 1 && (void*)(*(int*)((long)a + 3408L)) != null)
                    {
                        EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9635u, 0u);
                    }
                    else
                    {
                        EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9635u, 1u);
                    }
                    break;
            }
        }
        else
        {
            EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9630u, 1u);
            EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9635u, 1u);
            EnableMenuItem((void*)(*(int*)((long)pPopupMenu + 4)), 9633u, 1u);
        }
    }
    /// <summary>
    /// Clears the byte at 3724, sets the byte at 2940 to 1 and shows only control 10391, the same
    /// layout as jlc case 3. It then calls jms(a, 7).
    /// </summary>
    internal static void jmr(CCalculoSeccionTipoDlg* a)
    {
        *(sbyte*)((long)a + 3724L) = 0;
        *(sbyte*)((long)a + 2940L) = 1;
        Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10395), 0);
        Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)9042), 0);
        Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10393), 0);
        Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)9043), 0);
        Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10394), 0);
        Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)9044), 0);
        Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10391), 5);
        Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10389), 0);
        Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10390), 0);
        Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10398), 0);
        // If jms(a, 7) fails, all ten controls come back into view and 2940 returns to 0. So 2940
        // stays 1 only after jms succeeds.
        if (!jms(a, 7))
        {
            Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10395), 5);
            Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)9042), 5);
            Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10393), 5);
            Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)9043), 5);
            Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10394), 5);
            Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)9044), 5);
            Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10391), 5);
            Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10389), 5);
            Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10390), 5);
            Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10398), 5);
            *(sbyte*)((long)a + 2940L) = 0;
        }
    }
    /// <summary>
    /// Steps the counter at 2936 down by one, recomputes and restores the old count on failure.
    /// Nothing happens when the value at 2928 is zero or the counter is already 1, which keeps the
    /// counter at 1 or above. For example, 3 becomes 2, and if the recompute fails it goes back to
    /// 3.
    /// </summary>
    internal static void jmw(CCalculoSeccionTipoDlg* a)
    {
        if (*(int*)((long)a + 2928L) != 0 && *(int*)((long)a + 2936L) != 1)
        {
            *(int*)((long)a + 2936L) = *(int*)((long)a + 2936L) - 1;
            // The byte at 2948 chooses how to recompute: jmz when it is set, otherwise jms(a, 7).
            if (*(byte*)((long)a + 2948L) != 0)
            {
                if (!jmz(a))
                {
                    *(int*)((long)a + 2936L) = *(int*)((long)a + 2936L) + 1;
                }
            }
            else if (!jms(a, 7))
            {
                *(int*)((long)a + 2936L) = *(int*)((long)a + 2936L) + 1;
            }
        }
    }
    /// <summary>
    /// Steps the counter at 2936 up and undoes the step if the recompute fails. Unlike jmw, it
    /// checks no upper bound.
    /// </summary>
    internal static void jmx(CCalculoSeccionTipoDlg* a)
    {
        if (*(int*)((long)a + 2928L) != 0)
        {
            *(int*)((long)a + 2936L) = *(int*)((long)a + 2936L) + 1;
            if (*(byte*)((long)a + 2948L) != 0)
            {
                if (!jmz(a))
                {
                    *(int*)((long)a + 2936L) = *(int*)((long)a + 2936L) - 1;
                }
            }
            else if (!jms(a, 7))
            {
                *(int*)((long)a + 2936L) = *(int*)((long)a + 2936L) - 1;
            }
        }
    }
    /// <summary>
    /// Shows all ten controls, clears 2940 and copies the value at 2944 into 3232. It sets 3724 and
    /// then runs jlg(a, 0, -1, 0) and jmk, in that order.
    /// </summary>
    internal static void jmy(CCalculoSeccionTipoDlg* a)
    {
        Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10395), 5);
        Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)9042), 5);
        Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10393), 5);
        Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)9043), 5);
        Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10394), 5);
        Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)9044), 5);
        Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10391), 5);
        Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10389), 5);
        Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10390), 5);
        Mfc.ShowWindow(GetDlgItem((CWnd*)a, (uint)10398), 5);
        *(sbyte*)((long)a + 2940L) = 0;
        *(int*)((long)a + 3232L) = *(int*)((long)a + 2944L);
        *(sbyte*)((long)a + 3724L) = 1;
        jlg(a, 0, -1, 0);
        jmk(a);
    }
    /// <summary>
    /// Copies interval c, and unless b is 1 every interval linked after it, into the list headed at
    /// offset 8. It returns false for a null c or when any izt call yields null. A copy that fails
    /// partway keeps the items already created. Offset 4 keeps b, recording what the buffer holds.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool jnd(CEdicionPortapapeles* a, int b, _INTERVALO* c)
    {
        bool result;
        if (c == null)
        {
            result = false;
        }
        else
        {
            // A zero byte at 16 means earlier copies are still present. jne empties both lists
            // first and sets the byte to 1, and a successful copy sets it back to 0.
            if (*(sbyte*)((long)a + 16L) == 0)
            {
                jne(a);
            }
            _INTERVALO* item = null;
            *(int*)((long)a + 4L) = b;
            // Each new item is keyed by the double at the start of the source interval. izt gets
            // the item created before it, or null for the first one, together with the context
            // value at 20.
            item = izt(*(int*)((long)a + 20L), (_INTERVALO**)((long)a + 8L), item, *(double*)c);
            if (item == null)
            {
                result = false;
            }
            else
            {
                *(int*)((long)item + 8L) = *(int*)((long)c + 8L);
                *(int*)((long)item + 16L) = *(int*)((long)c + 16L);
                *(int*)((long)item + 24L) = *(int*)((long)c + 24L);
                *(int*)((long)item + 32L) = *(int*)((long)c + 32L);
                *(int*)((long)item + 40L) = *(int*)((long)c + 40L);
                *(int*)((long)item + 44L) = *(int*)((long)c + 44L);
                *(int*)((long)item + 28L) = *(int*)((long)c + 28L);
                *(int*)((long)item + 36L) = *(int*)((long)c + 36L);
                *(int*)((long)item + 20L) = *(int*)((long)c + 20L);
                *(int*)((long)item + 12L) = *(int*)((long)c + 12L);
                *(int*)((long)a + 4L) = b;
                *(sbyte*)((long)a + 16L) = 0;
                // When b is 1, only c itself is copied and the items linked after it are ignored.
                if ((uint)(*(int*)((long)a + 4L)) == 1u)
                {
                    result = true;
                }
                else
                {
                    // Follows the offset-48 links from c. Each further copy is passed the previous
                    // copy as its item argument.
                    for (_INTERVALO* ptr3 = (_INTERVALO*)*(int*)((long)c + 48L); ptr3 != null; ptr3 = (_INTERVALO*)*(int*)((long)ptr3 + 48L))
                    {
                        item = izt(*(int*)((long)a + 20L), (_INTERVALO**)((long)a + 8L), item, *(double*)ptr3);
                        if (item == null)
                        {
                            result = false;
                            return result;
                        }
                        *(int*)((long)item + 8L) = *(int*)((long)ptr3 + 8L);
                        *(int*)((long)item + 16L) = *(int*)((long)ptr3 + 16L);
                        *(int*)((long)item + 24L) = *(int*)((long)ptr3 + 24L);
                        *(int*)((long)item + 32L) = *(int*)((long)ptr3 + 32L);
                        *(int*)((long)item + 40L) = *(int*)((long)ptr3 + 40L);
                        *(int*)((long)item + 44L) = *(int*)((long)ptr3 + 44L);
                        *(int*)((long)item + 28L) = *(int*)((long)ptr3 + 28L);
                        *(int*)((long)item + 36L) = *(int*)((long)ptr3 + 36L);
                        *(int*)((long)item + 20L) = *(int*)((long)ptr3 + 20L);
                        *(int*)((long)item + 12L) = *(int*)((long)ptr3 + 12L);
                    }
                    result = true;
                }
            }
        }
        return result;
    }
    /// <summary>
    /// Replaces the buffer's tramo list with one new entry built by izr from b. izr gets b's ints
    /// at 32 and 36, its bytes at 41 and 42 as booleans, and b itself as the sbyte* argument. The
    /// head at 12 is zeroed even after jne runs.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool jnd(CEdicionPortapapeles* a, _TRAMOS* b)
    {
        if (*(sbyte*)((long)a + 16L) == 0)
        {
            jne(a);
        }
        *(int*)((long)a + 12L) = 0;
        _TRAMOS* item = null;
        item = izr(*(int*)((long)a + 20L), (_TRAMOS**)((long)a + 12L), item, (uint)(byte)0, (sbyte*)b, *(int*)((long)b + 32L), *(int*)((long)b + 36L), *(sbyte*)((long)b + 40L) != 0, *(sbyte*)((long)b + 41L) != 0, 0.0);
        bool result;
        if (item == null)
        {
            result = false;
        }
        else if (!izy(*(int*)((long)a + 20L), (void*)(*(int*)((long)a + 12L) + 56), *(int*)((long)b + 56L)))
        {
            result = false;
        }
        else
        {
            *(sbyte*)((long)a + 16L) = 0;
            *(int*)((long)a + 4L) = 0;
            result = true;
        }
        return result;
    }
    /// <summary>
    /// Empties the tramo list at 12 with izk and the interval list at 8 with izm, both using the
    /// context at 20. It then sets the byte at 16 so the next copy skips clearing again.
    /// </summary>
    internal static void jne(CEdicionPortapapeles* a)
    {
        izk(*(int*)((long)a + 20L), (_TRAMOS**)((long)a + 12L));
        izm(*(int*)((long)a + 20L), (_INTERVALO**)((long)a + 8L));
        *(sbyte*)((long)a + 16L) = 1;
    }
}
