// Stand-in for MFC's window base classes CObject, CCmdTarget and CWnd (x86 layouts: vtable slot 0, m_hWnd 32,
// m_pCtrlSite 80, size 84), and CWnd's member functions that the parts call, over the window table of Win32.cs.
// Pointer slots are 4-byte ints with pointer-typed properties (the code reads them by name as pointers).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.VisualC.MFC;

[StructLayout(LayoutKind.Explicit, Size = 4)]
public struct CObject { [FieldOffset(0)] public int vfptr; }

[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct CCmdTarget { [FieldOffset(0)] public int vfptr; }

[StructLayout(LayoutKind.Explicit, Size = 4)]
public struct CArchive { [FieldOffset(0)] public int unused; }

[StructLayout(LayoutKind.Explicit, Size = 4)]
public struct CDumpContext { [FieldOffset(0)] public int unused; }

[StructLayout(LayoutKind.Explicit, Size = 84)]
public unsafe struct CWnd
{
    /// <summary>Vtable slot: the class id of Mfc's class registry (see Mfc.CDialog.cs).</summary>
    [FieldOffset(0)] public int vfptr;
    [FieldOffset(32)] public int hWnd;
    [FieldOffset(80)] public int pCtrlSite;
    public HWND__* m_hWnd { get => (HWND__*)hWnd; set => hWnd = (int)value; }
    public CWinFormsControlSite* m_pCtrlSite { get => (CWinFormsControlSite*)pCtrlSite; set => pCtrlSite = (int)value; }
    /// <summary>CWnd::SetFocus on the object itself.</summary>
    public CWnd* SetFocus() { fixed (CWnd* p = &this) return Mfc.SetFocus(p); }
    /// <summary>DDX_Control for a control member held by value (the exchange passed by value).</summary>
    public static void DDX_Control<T>(CDataExchange pDX, int nIDC, ref T control) where T : unmanaged
    {
        fixed (T* p = &control) Mfc.DDX_Control(&pDX, nIDC, (CWnd*)p);
    }
}

public static unsafe partial class Mfc
{
    static readonly Dictionary<int, int> temporaryWnds = new Dictionary<int, int>();

    /// <summary>The MFC object of a window: its attached (permanent) object, else a temporary CWnd kept per window.</summary>
    public static CWnd* FromHandle(HWND__* hWnd)
    {
        Window w = Win32.Get(hWnd);
        if (w == null) return null;
        if (w.Object != 0) return (CWnd*)w.Object;
        if (!temporaryWnds.TryGetValue(w.Handle, out int t))
        {
            CWnd* p = (CWnd*)Crt.malloc((uint)sizeof(CWnd));
            p->hWnd = w.Handle;
            temporaryWnds[w.Handle] = t = (int)p;
        }
        return (CWnd*)t;
    }

    /// <summary>Attaches a native CWnd to a window (what subclassing does): the window's messages then reach it.</summary>
    public static void Attach(CWnd* wnd, HWND__* hWnd)
    {
        wnd->m_hWnd = hWnd;
        Window w = Win32.Get(hWnd);
        if (w != null) w.Object = (int)wnd;
    }

    public static CWnd* GetDlgItem(CWnd* wnd, int nID) => FromHandle(Win32.GetDlgItem(wnd->m_hWnd, nID));
    public static int EnableWindow(CWnd* wnd, int bEnable) => Win32.EnableWindow(wnd->m_hWnd, bEnable);
    public static int ShowWindow(CWnd* wnd, int nCmdShow) => Win32.ShowWindow(wnd->m_hWnd, nCmdShow);
    public static int IsWindowEnabled(CWnd* wnd) => Win32.IsWindowEnabled(wnd->m_hWnd);
    public static CWnd* SetFocus(CWnd* wnd) => wnd;
    public static CWnd* GetParent(CWnd* wnd) => FromHandle(Win32.GetParent(wnd->m_hWnd));
    public static void SetWindowTextW(CWnd* wnd, char* text) => Win32.SetWindowTextW(wnd->m_hWnd, text);
    public static int GetWindowTextW(CWnd* wnd, char* buffer, int max) => Win32.GetWindowTextW(wnd->m_hWnd, buffer, max);
    public static void CheckDlgButton(CWnd* wnd, int nID, uint check) => Win32.CheckDlgButton(wnd->m_hWnd, nID, check);
    public static uint IsDlgButtonChecked(CWnd* wnd, int nID) => Win32.IsDlgButtonChecked(wnd->m_hWnd, nID);
    public static int SendMessage(CWnd* wnd, uint msg, uint wParam, int lParam) => Win32.SendMessageW(wnd->m_hWnd, msg, wParam, lParam);
    public static int MessageBox(CWnd* wnd, char* text, char* caption, uint type) => Win32.MessageBoxW(wnd == null ? null : wnd->m_hWnd, text, caption, type);
    public static void Invalidate(CWnd* wnd, int bErase) { }
    public static void MoveWindow(CWnd* wnd, int x, int y, int cx, int cy, int repaint) { }

    /// <summary>CWnd::Default: the default window procedure; nothing to do here.</summary>
    public static int Default(CWnd* wnd) => 0;

    /// <summary>CWnd::GetControlUnknown: the control site (non-null once a hosted control exists).</summary>
    public static void* GetControlUnknown(CWnd* wnd) => (void*)wnd->pCtrlSite;

    /// <summary>CWnd::GetCurrentMessage: the message being dispatched (MSG, x86 layout).</summary>
    public static tagMSG* GetCurrentMessage() => currentMessage;

    /// <summary>CWnd::DestroyWindow.</summary>
    public static int DestroyWindow(CWnd* wnd) => wnd->hWnd == 0 ? 0 : Win32.DestroyWindow(wnd->hWnd);

    /// <summary>CWnd::~CWnd: destroys the window if it still exists.</summary>
    public static void CWnd_Destruct(CWnd* wnd) { if (wnd->hWnd != 0) Win32.DestroyWindow(wnd->hWnd); }
}
