using System;
using System.Globalization;
using System.Windows.Forms;

// CCalculoSeccionTipoDlg's tree steps that the code shows and lacks. Its OnInitDialog puts the section record (at 200)
// in the tree 10388 (m_hWnd 3832): the root (2828), an item per interval list (2832 + 4n, the lists' heads at
// 1356 + 48n, as copy / cut read them), under each its intervals (by key) and under each interval the segments its
// slots 8..44 hold (by name); an item keeps its interval or segment as its data. jmb takes the mode (2924) from the
// item selected, 1 a list, 2 an interval (3228, its list's item 2956, its own 2960: what jlw cuts), 3 a segment (3232,
// its item 2960; its _GRID list (56) into the grid 10391), and shows the mode's controls (jlc). jme cuts the segment
// as jlw cuts an interval. Mode 4 and the texts the code gives its items are not in the code.
internal unsafe partial class Module1
{
    static int ArbolSeccion(CCalculoSeccionTipoDlg* a) => *(int*)((byte*)a + 3832);

    /// <summary>A tree item under padre (CTreeCtrl::InsertItem at the end, TVI_LAST) with its text and data; its handle.</summary>
    static int ItemSeccion(CCalculoSeccionTipoDlg* a, int padre, string texto, int dato)
    {
        fixed (char* t = texto)
            return (int)Mfc.CTreeCtrl_InsertItem((CTreeCtrl*)((byte*)a + 3800), 1 | 4 /* TVIF_TEXT | TVIF_PARAM */, t, 0, 0, 0, 0, dato,
                (_TREEITEM*)padre, (_TREEITEM*)unchecked((int)0xFFFF0002));
    }

    /// <summary>A tree item's data (TVM_GETITEM, TVIF_PARAM).</summary>
    static int DatoSeccion(CCalculoSeccionTipoDlg* a, int item)
    {
        int* it = (int*)Crt.calloc(1, 40);
        it[0] = 4;
        it[1] = item;
        Win32.SendMessageW(ArbolSeccion(a), 0x110C, 0, (IntPtr)it);
        int dato = it[9];
        free(it);
        return dato;
    }

    /// <summary>CCalculoSeccionTipoDlg::OnInitDialog: the section record into the tree.</summary>
    internal static int CalculoSeccionTipoOnInitDialog(CCalculoSeccionTipoDlg* a)
    {
        Mfc.CDialog_OnInitDialog((CDialog*)a);
        int raiz = *(int*)((byte*)a + 2828) = ItemSeccion(a, 0, "Sección tipo", 0);
        for (int n = 0; n < 4; n++)
        {
            int lista = *(int*)((byte*)a + 2832 + 4 * n) = ItemSeccion(a, raiz, (n + 1).ToString(CultureInfo.InvariantCulture), 0);
            for (byte* i = (byte*)*(int*)((byte*)a + 1356 + 48 * n); i != null; i = (byte*)*(int*)(i + 48))
            {
                int intervalo = ItemSeccion(a, lista, Numero(*(double*)i), (int)i);
                for (int s = 8; s <= 44; s += 4)
                    if (*(int*)(i + s) != 0) ItemSeccion(a, intervalo, new string((sbyte*)*(int*)(i + s)), *(int*)(i + s));
            }
        }
        return 1;
    }

    /// <summary>jmb: the mode from the item selected (jla calls it for any item but the root), then its controls.</summary>
    internal static void jmb(CCalculoSeccionTipoDlg* a)
    {
        int item = Win32.SendMessageW(ArbolSeccion(a), 0x110A, 9, 0), padre = Win32.SendMessageW(ArbolSeccion(a), 0x110A, 3, item);
        int modo = 3;
        for (int n = 0; n < 4; n++)
        {
            int lista = *(int*)((byte*)a + 2832 + 4 * n);
            if (item == lista) modo = 1;
            else if (padre == lista) { modo = 2; *(int*)((byte*)a + 2956) = lista; }
        }
        if (modo == 2) *(int*)((byte*)a + 3228) = DatoSeccion(a, item);
        if (modo == 3)
        {
            *(int*)((byte*)a + 3232) = DatoSeccion(a, item);
            DataGridView grid = ((Ixrotra.TableSeccionTipo1)Mfc.GetControl((CWnd*)((byte*)a + 116))).dataGridView1;
            grid.Rows.Clear();
            for (byte* g = (byte*)*(int*)(*(int*)((byte*)a + 3232) + 56); g != null; g = (byte*)*(int*)(g + 36))
                grid.Rows.Add(Numero(*(double*)g), Numero(*(double*)(g + 8)), Numero(*(double*)(g + 16)), Numero(*(double*)(g + 24)), g[32] != 0);
        }
        if (modo != 1) *(int*)((byte*)a + 2960) = item;
        *(int*)((byte*)a + 2924) = modo;
        jlc(a, modo);
    }

    /// <summary>The items under item (and their own) whose data is dato are deleted from the tree.</summary>
    static void BorrarItemsSeccion(CCalculoSeccionTipoDlg* a, int item, int dato)
    {
        for (int h = Win32.SendMessageW(ArbolSeccion(a), 0x110A, 4, item); h != 0;)
        {
            int siguiente = Win32.SendMessageW(ArbolSeccion(a), 0x110A, 1, h);
            if (DatoSeccion(a, h) == dato) Win32.SendMessageW(ArbolSeccion(a), 0x1101, 0, h);
            else BorrarItemsSeccion(a, h, dato);
            h = siguiente;
        }
    }

    /// <summary>
    /// jme: cuts the segment selected (mode 3, 3232), as jlw cuts an interval: no interval keeps it (jmd), it leaves its
    /// list (the five heads at 1696 + 4n, next 60) and is freed with its grid list, its items leave the tree, and the
    /// section is marked changed (2816).
    /// </summary>
    internal static void jme(CCalculoSeccionTipoDlg* a)
    {
        int tramo = *(int*)((byte*)a + 3232);
        if (tramo == 0 || *(int*)((byte*)a + 2924) != 3) return;
        jmd(a, (_TRAMOS*)tramo);
        for (int n = 0; n < 5; n++)
            for (int* p = (int*)((byte*)a + 1696 + 4 * n); *p != 0; p = (int*)(*p + 60))
                if (*p == tramo) { *p = *(int*)(tramo + 60); break; }
        izj(tramo, (_GRID**)(tramo + 56));
        free((void*)tramo);
        BorrarItemsSeccion(a, *(int*)((byte*)a + 2828), tramo);
        *(int*)((byte*)a + 3232) = 0;
        *(sbyte*)((byte*)a + 2816) = 1;
    }
}
