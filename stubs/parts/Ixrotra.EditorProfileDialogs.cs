// This part's names for the stand-in functions of stubs.dll (C runtime, Win32, MFC, CAD API), each forwarding there:
// the names 005's dialog files Module1.LongitudinalDrawDialogs.cs, Module1.PlanCalculationDialog.cs, Module1.LongitudinalDialog.cs, Module1.EditorConfigDialogs.cs, Module1.PointEditorDialogs.cs and Ixrotra/Module1.cs call.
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
    internal static CWnd* GetDlgItem(CWnd* wnd, int nID) => Mfc.GetDlgItem(wnd, nID);
    /// <summary>CWnd::Default with the message's parameters: the default window procedure.</summary>
    internal static int Default(CWnd* wnd, uint wParam, int lParam) => Mfc.Default(wnd);
    /// <summary>CWnd::GetWindowText into a CString.</summary>
    internal static void GetWindowText(CWnd* wnd, ATL.bo* text) => ((CString*)text)->Value = Win32.Get(wnd->m_hWnd)?.Text ?? "";

    // CString (CSimpleStringT)
    /// <summary>operator PCXSTR: the characters.</summary>
    internal static char* GetString(ATL.bp* text) => ((CString*)text)->Chars;
    /// <summary>CSimpleStringT::Empty.</summary>
    internal static void Empty(ATL.bp* text) => ((CString*)text)->Value = "";

    // DDX / DDV
    internal static void DDX_Text(CDataExchange* pDX, int nIDC, float* value) => Mfc.DDX_Text(pDX, nIDC, value);
    internal static void DDV_MinMaxFloat(CDataExchange* pDX, float* value, float minVal, float maxVal) => Mfc.DDV_MinMaxFloat(pDX, *value, minVal, maxVal);

    // device contexts, windows, pages (Module1.LongitudinalDrawDialogs)
    internal static HDC__* GetDC(int hWnd) => Win32.GetDC((HWND__*)hWnd);
    internal static int ReleaseDC(int hWnd, int hDC) => Win32.ReleaseDC((HWND__*)hWnd, (HDC__*)hDC);
    /// <summary>CWnd::CenterWindow: windows have no screen position here.</summary>
    internal static void CenterWindow(CWnd* wnd, int pAlternateOwner) { }
    internal static void DDX_Text(CDataExchange* pDX, int nIDC, byte* value)
    {
        int v = *value;
        Mfc.DDX_Text(pDX, nIDC, &v);
        *value = (byte)v;
    }
    internal static void DDV_MinMaxByte(CDataExchange* pDX, byte value, byte minVal, byte maxVal) => Mfc.DDV_MinMaxInt(pDX, value, minVal, maxVal);
}
