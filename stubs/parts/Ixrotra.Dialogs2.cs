// This part's names for the stand-in functions of stubs.dll (C runtime, Win32, MFC, CAD API), each forwarding there:
// the names 005's dialog files Module1.6.cs to Module1.10.cs and Ixrotra/Module1.cs call.
using System;
using Microsoft.VisualC.MFC;

internal unsafe partial class Module1
{
    // Win32
    internal static int InvalidateRect(HWND__* hWnd, void* rect, int bErase) => Win32.InvalidateRect(hWnd, rect, bErase);
    internal static int InvalidateRect(HWND__* hWnd, int rect, int bErase) => Win32.InvalidateRect(hWnd, (void*)rect, bErase);
    internal static uint CheckMenuItem(HMENU__* hMenu, uint uIDCheckItem, uint uCheck) => Win32.CheckMenuItem(hMenu, uIDCheckItem, uCheck);
    internal static uint CheckMenuItem(int hMenu, uint uIDCheckItem, uint uCheck) => Win32.CheckMenuItem((void*)hMenu, uIDCheckItem, uCheck);
    internal static int TerminateProcess(int hProcess, uint uExitCode) => Win32.TerminateProcess(hProcess, uExitCode);

    // CWnd
    /// <summary>CWnd::SetFocus.</summary>
    internal static CWnd* paf(CWnd* wnd) => Mfc.SetFocus(wnd);
    /// <summary>CWnd::Default with the message's parameters: the default window procedure.</summary>
    internal static int ovz(CWnd* wnd, uint wParam, int lParam) => Mfc.Default(wnd);
    /// <summary>CWnd::GetWindowText into a CString.</summary>
    internal static void oun(CWnd* wnd, ATL.bo* text) => ((CString*)text)->Value = Win32.Get(wnd->m_hWnd)?.Text ?? "";
    /// <summary>CWnd::SetWindowText.</summary>
    internal static void oum(CWnd* wnd, char* text) => Mfc.SetWindowTextW(wnd, text);

    // CString (CSimpleStringT)
    /// <summary>operator PCXSTR: the characters.</summary>
    internal static char* oua(ATL.bp* text) => ((CString*)text)->Chars;
    /// <summary>CSimpleStringT::Empty.</summary>
    internal static void pls(ATL.bp* text) => ((CString*)text)->Value = "";
}
