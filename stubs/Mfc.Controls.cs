// Stand-in for MFC's control classes (CButton, CComboBox, CListBox, CEdit, CStatic, CTreeCtrl, CTabCtrl, CListCtrl,
// CSpinButtonCtrl, CProgressCtrl, CSliderCtrl): CWnd layouts (x86 size 84, m_hWnd 32) whose member functions are
// messages to the control's state in the window table (Win32.cs).
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualC.MFC;

[StructLayout(LayoutKind.Explicit, Size = 84)] public unsafe struct CButton { [FieldOffset(0)] public int vfptr; [FieldOffset(32)] public int hWnd; public HWND__* m_hWnd { get => (HWND__*)hWnd; set => hWnd = (int)value; } }
[StructLayout(LayoutKind.Explicit, Size = 84)] public unsafe struct CComboBox { [FieldOffset(0)] public int vfptr; [FieldOffset(32)] public int hWnd; public HWND__* m_hWnd { get => (HWND__*)hWnd; set => hWnd = (int)value; } }
[StructLayout(LayoutKind.Explicit, Size = 84)] public unsafe struct CListBox { [FieldOffset(0)] public int vfptr; [FieldOffset(32)] public int hWnd; public HWND__* m_hWnd { get => (HWND__*)hWnd; set => hWnd = (int)value; } }
[StructLayout(LayoutKind.Explicit, Size = 84)] public unsafe struct CEdit { [FieldOffset(0)] public int vfptr; [FieldOffset(32)] public int hWnd; public HWND__* m_hWnd { get => (HWND__*)hWnd; set => hWnd = (int)value; } }
[StructLayout(LayoutKind.Explicit, Size = 84)] public unsafe struct CStatic { [FieldOffset(0)] public int vfptr; [FieldOffset(32)] public int hWnd; public HWND__* m_hWnd { get => (HWND__*)hWnd; set => hWnd = (int)value; } }
[StructLayout(LayoutKind.Explicit, Size = 84)] public unsafe struct CTreeCtrl { [FieldOffset(0)] public int vfptr; [FieldOffset(32)] public int hWnd; public HWND__* m_hWnd { get => (HWND__*)hWnd; set => hWnd = (int)value; } }
[StructLayout(LayoutKind.Explicit, Size = 84)] public unsafe struct CTabCtrl { [FieldOffset(0)] public int vfptr; [FieldOffset(32)] public int hWnd; public HWND__* m_hWnd { get => (HWND__*)hWnd; set => hWnd = (int)value; } /* CTabCtrl::GetCurSel (TCM_GETCURSEL) */ public int GetCurSel() => Win32.SendMessageW((HWND__*)hWnd, 0x130B, 0, 0); }
[StructLayout(LayoutKind.Explicit, Size = 84)] public unsafe struct CListCtrl { [FieldOffset(0)] public int vfptr; [FieldOffset(32)] public int hWnd; public HWND__* m_hWnd { get => (HWND__*)hWnd; set => hWnd = (int)value; } }
[StructLayout(LayoutKind.Explicit, Size = 84)] public unsafe struct CSpinButtonCtrl { [FieldOffset(0)] public int vfptr; [FieldOffset(32)] public int hWnd; public HWND__* m_hWnd { get => (HWND__*)hWnd; set => hWnd = (int)value; } }
[StructLayout(LayoutKind.Explicit, Size = 84)] public unsafe struct CProgressCtrl { [FieldOffset(0)] public int vfptr; [FieldOffset(32)] public int hWnd; public HWND__* m_hWnd { get => (HWND__*)hWnd; set => hWnd = (int)value; } }
[StructLayout(LayoutKind.Explicit, Size = 84)] public unsafe struct CScrollBar { [FieldOffset(0)] public int vfptr; [FieldOffset(32)] public int hWnd; public HWND__* m_hWnd { get => (HWND__*)hWnd; set => hWnd = (int)value; } }
[StructLayout(LayoutKind.Explicit, Size = 84)] public unsafe struct CSliderCtrl { [FieldOffset(0)] public int vfptr; [FieldOffset(32)] public int hWnd; public HWND__* m_hWnd { get => (HWND__*)hWnd; set => hWnd = (int)value; } }

public static unsafe partial class Mfc
{
    /// <summary>CTreeCtrl::InsertItem(LPCTSTR, HTREEITEM hParent, HTREEITEM hInsertAfter).</summary>
    public static _TREEITEM* CTreeCtrl_InsertItem(CTreeCtrl* tree, char* text, _TREEITEM* hParent, _TREEITEM* hInsertAfter)
    {
        byte* ins = (byte*)Crt.malloc(48);
        *(int*)ins = (int)hParent;
        *(int*)(ins + 4) = hInsertAfter == null ? unchecked((int)0xFFFF0002) : (int)hInsertAfter;
        *(int*)(ins + 8) = 1; // TVIF_TEXT
        *(int*)(ins + 8 + 16) = (int)CopyToHeap(text);
        int h = Win32.SendMessageW(tree->m_hWnd, 0x1132, 0, ins);
        Crt.free((void*)*(int*)(ins + 8 + 16));
        Crt.free(ins);
        return (_TREEITEM*)h;
    }

    /// <summary>CTreeCtrl::InsertItem(nMask, lpszItem, nImage, nSelectedImage, nState, nStateMask, lParam, hParent, hInsertAfter).</summary>
    public static _TREEITEM* CTreeCtrl_InsertItem(CTreeCtrl* tree, uint nMask, char* text, int nImage, int nSelectedImage, uint nState, uint nStateMask, int lParam, _TREEITEM* hParent, _TREEITEM* hInsertAfter)
    {
        byte* ins = (byte*)Crt.malloc(48);
        *(int*)ins = (int)hParent; *(int*)(ins + 4) = (int)hInsertAfter;
        byte* it = ins + 8;
        *(uint*)it = nMask; *(uint*)(it + 8) = nState; *(uint*)(it + 12) = nStateMask; *(int*)(it + 16) = (int)CopyToHeap(text);
        *(int*)(it + 24) = nImage; *(int*)(it + 28) = nSelectedImage; *(int*)(it + 36) = lParam;
        int h = Win32.SendMessageW(tree->m_hWnd, 0x1132, 0, ins);
        if ((nMask & 8) != 0) CTreeCtrl_SetItem(tree, (_TREEITEM*)h, 8, null, 0, 0, nState, nStateMask, 0);
        Crt.free((void*)*(int*)(it + 16));
        Crt.free(ins);
        return (_TREEITEM*)h;
    }

    /// <summary>CTreeCtrl::SetItem(hItem, nMask, lpszItem, nImage, nSelectedImage, nState, nStateMask, lParam).</summary>
    public static int CTreeCtrl_SetItem(CTreeCtrl* tree, _TREEITEM* hItem, uint nMask, char* lpszItem, int nImage, int nSelectedImage, uint nState, uint nStateMask, int lParam)
    {
        byte* it = (byte*)Crt.malloc(40);
        *(uint*)it = nMask; *(int*)(it + 4) = (int)hItem; *(uint*)(it + 8) = nState; *(uint*)(it + 12) = nStateMask;
        *(int*)(it + 16) = (int)CopyToHeap(lpszItem); *(int*)(it + 24) = nImage; *(int*)(it + 28) = nSelectedImage; *(int*)(it + 36) = lParam;
        int r = Win32.SendMessageW(tree->m_hWnd, 0x113F, 0, it);
        Crt.free((void*)*(int*)(it + 16));
        Crt.free(it);
        return r;
    }

    /// <summary>CTabCtrl::InsertItem(nItem, lpszItem): TCM_INSERTITEMW with a TCITEM (x86: mask TCIF_TEXT, pszText at 12).</summary>
    public static int CTabCtrl_InsertItem(CTabCtrl* tab, int nItem, char* text)
    {
        byte* item = (byte*)Crt.malloc(28);
        Crt.memset(item, 0, 28);
        *(int*)item = 1; // TCIF_TEXT
        *(int*)(item + 12) = (int)CopyToHeap(text);
        int r = Win32.SendMessageW(tab->m_hWnd, 0x133E, (uint)nItem, item);
        Crt.free((void*)*(int*)(item + 12));
        Crt.free(item);
        return r;
    }

    /// <summary>A copy of a wide string in the low heap (so its address fits a 4-byte slot).</summary>
    public static char* CopyToHeap(char* text)
    {
        if (text == null) return null;
        int n = (int)Crt.wcslen(text);
        char* p = (char*)Crt.malloc((uint)(2 * (n + 1)));
        for (int i = 0; i <= n; i++) p[i] = text[i];
        return p;
    }
    /// <summary>A managed string as a wide string in the low heap.</summary>
    public static char* CopyToHeap(string text)
    {
        fixed (char* t = text ?? "") return CopyToHeap(t);
    }
}
