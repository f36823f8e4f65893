// This part's names for the stand-in functions of stubs.dll (C runtime, Win32, MFC, CAD API), each forwarding there:
// the names 005's dialog files Module1.cs, Module1.TabsAndRecordLists.cs, Module1.SectionTypeCalcDialog.cs, Module1.SuperelevationDialogs.cs and Module1.CrossSectionDialogs.cs call (the C++/CLI start-up support, MFC dialogs, pages and
// sheets, menus, ActiveX properties, DDX / DDV, the hosting of the grids they show).
using System;
using Microsoft.VisualC.MFC;

internal unsafe partial class Module1
{
    // C++/CLI start-up support
    internal static void* _encode_pointer(void* p) => CppCli.EncodePointer(p);
    internal static void* _decode_pointer(void* p) => CppCli.DecodePointer(p);

    // Win32 messages, C runtime strings
    internal static int SendMessageW(HWND__* hWnd, uint Msg, uint wParam, int lParam) => Win32.SendMessageW(hWnd, Msg, wParam, lParam);
    /// <summary>
    /// The handle and wParam are cut to 32 bits here, while Win32 passes them at pointer width.
    /// </summary>
    internal static long SendMessageW(void* hWnd, uint Msg, ulong wParam, long lParam) => Win32.SendMessageW((int)hWnd, Msg, (uint)wParam, (System.IntPtr)lParam);
    internal static sbyte* strchr(sbyte* s, int c) => Crt.strchr(s, c);
    internal static sbyte* strrchr(sbyte* s, int c) => Crt.strrchr(s, c);
    internal static int atoi(sbyte* s) => Crt.atoi(s);

    // CWnd, CDialog
    internal static CWnd* GetDlgItem(CWnd* wnd, uint nID) => Mfc.GetDlgItem(wnd, (int)nID);
    internal static int EnableWindow(int hWnd, int bEnable) => Win32.EnableWindow((HWND__*)hWnd, bEnable);
    internal static int InvalidateRect(int hWnd, void* rect, int bErase) => Win32.InvalidateRect((HWND__*)hWnd, rect, bErase);
    internal static int InvalidateRect(int hWnd, int rect, int bErase) => Win32.InvalidateRect((HWND__*)hWnd, (void*)rect, bErase);
    internal static HWND__* GetParent(HWND__* hWnd) => Win32.GetParent(hWnd);
    internal static uint GetSysColor(int nIndex) => Win32.GetSysColor(nIndex);
    /// <summary>CWnd::ModifyStyle (styles are not kept: nothing is drawn).</summary>
    internal static int ModifyStyle(CWnd* wnd, uint dwRemove, uint dwAdd, uint nFlags) => 1;
    /// <summary>CWnd::PreSubclassWindow.</summary>
    internal static void PreSubclassWindow(CWnd* wnd) { }
    /// <summary>CWnd::OnClose: a dialog's default answer to WM_CLOSE is its OnCancel.</summary>
    internal static void OnClose(CWnd* wnd) => Mfc.VirtualOnCancel((CDialog*)wnd);
    internal static void AfxTryCleanup() { }
    internal static void AfxThrowNotSupportedException() => Mfc.AfxThrowNotSupportedException();
    internal static void AfxThrowInvalidArgException() => Mfc.AfxThrowInvalidArgException();

    // property sheets and pages
    internal static void EndDialog(CPropertySheet* sheet, int nEndID) => Mfc.EndDialog((CDialog*)sheet, nEndID);

    // menus
    internal static HINSTANCE__* AfxFindResourceHandle(ushort lpszName, long lpszType) => Mfc.AfxFindResourceHandle((char*)lpszName, (char*)lpszType);
    internal static HMENU__* LoadMenuW(HINSTANCE__* hInstance, ushort id) => Win32.LoadMenuW(hInstance, id);
    internal static uint GetMenuItemID(void* hMenu, uint nPos) => Win32.GetMenuItemID(hMenu, nPos);
    internal static uint EnableMenuItem(void* hMenu, uint nIDEnableItem, uint nEnable) => Win32.EnableMenuItem(hMenu, nIDEnableItem, nEnable);

    // ActiveX properties (CWnd::SetProperty) and methods (CWnd::InvokeHelper)
    internal static void SetProperty(CWnd* wnd, uint dwDispID, uint vtProp, int value) => Mfc.SetProperty(wnd, dwDispID, vtProp, value);
    internal static void SetProperty(CWnd* wnd, uint dwDispID, uint vtProp, short value) => Mfc.SetProperty(wnd, dwDispID, vtProp, value);
    internal static void SetProperty(CWnd* wnd, uint dwDispID, uint vtProp, ushort* value) => Mfc.SetProperty(wnd, dwDispID, vtProp, (char*)value);
    internal static void InvokeHelper(CWnd* wnd, uint dwDispID, long wFlags, uint vtRet, uint pvRet, long pbParamInfo) =>
        Mfc.InvokeHelper(wnd, dwDispID, (ushort)wFlags, vtRet, (void*)pvRet, (byte*)pbParamInfo);

    // CAD entities
    /// <summary>AcDbObject::list / AcDbEntity::list: nothing is listed here.</summary>
    internal static void list(AcDbObject* obj) { }
    internal static void list(AcDbEntity* ent) { }

    // DDX / DDV
    internal static void DDX_Control(CDataExchange* pDX, int nIDC, CWnd* rControl) => Mfc.DDX_Control(pDX, nIDC, rControl);
    internal static void DDX_Control<T>(CDataExchange* pDX, int nIDC, T* rControl) where T : unmanaged => Mfc.DDX_Control(pDX, nIDC, rControl);
    internal static void DDX_Text(CDataExchange* pDX, int nIDC, ATL.bo* value) => Mfc.DDX_Text(pDX, nIDC, (CString*)value);
    internal static void DDX_Text(CDataExchange* pDX, int nIDC, double* value) => Mfc.DDX_Text(pDX, nIDC, value);
    internal static void DDX_Text(CDataExchange* pDX, int nIDC, int* value) => Mfc.DDX_Text(pDX, nIDC, value);
    internal static void DDX_Check(CDataExchange* pDX, int nIDC, int* value) => Mfc.DDX_Check(pDX, nIDC, value);
    internal static void DDX_CBIndex(CDataExchange* pDX, int nIDC, int* index) => Mfc.DDX_CBIndex(pDX, nIDC, index);
    internal static void DDV_MaxChars(CDataExchange* pDX, ATL.bo* value, int nChars) => Mfc.DDV_MaxChars(pDX, (CString*)value, nChars);
    internal static void DDV_MinMaxDouble(CDataExchange* pDX, double* value, double minVal, double maxVal) => Mfc.DDV_MinMaxDouble(pDX, *value, minVal, maxVal);
    internal static void DDV_MinMaxInt(CDataExchange* pDX, int value, int minVal, int maxVal) => Mfc.DDV_MinMaxInt(pDX, value, minVal, maxVal);

    // CWinFormsControl<T>::CreateManagedControl of the grids these files host
    internal static int CreateManagedControl(CWinFormsControl<Ixrotra.TableClotoide>* ctl, uint dwStyle, int nID, int pParentWnd) => Mfc.CreateManagedControl((CWnd*)ctl, typeof(Ixrotra.TableClotoide), dwStyle, nID, (CWnd*)pParentWnd);
    internal static int CreateManagedControl(CWinFormsControl<Ixrotra.TableSeccionTipo1>* ctl, uint dwStyle, int nID, int pParentWnd) => Mfc.CreateManagedControl((CWnd*)ctl, typeof(Ixrotra.TableSeccionTipo1), dwStyle, nID, (CWnd*)pParentWnd);
    internal static int CreateManagedControl(CWinFormsControl<Ixrotra.TableSeccionTipo2>* ctl, uint dwStyle, int nID, int pParentWnd) => Mfc.CreateManagedControl((CWnd*)ctl, typeof(Ixrotra.TableSeccionTipo2), dwStyle, nID, (CWnd*)pParentWnd);
    internal static int CreateManagedControl(CWinFormsControl<Ixrotra.TableSeccionTipo3>* ctl, uint dwStyle, int nID, int pParentWnd) => Mfc.CreateManagedControl((CWnd*)ctl, typeof(Ixrotra.TableSeccionTipo3), dwStyle, nID, (CWnd*)pParentWnd);
    internal static int CreateManagedControl(CWinFormsControl<Ixrotra.TableVerErroresSeccionTipo>* ctl, uint dwStyle, int nID, int pParentWnd) => Mfc.CreateManagedControl((CWnd*)ctl, typeof(Ixrotra.TableVerErroresSeccionTipo), dwStyle, nID, (CWnd*)pParentWnd);
    internal static int CreateManagedControl(CWinFormsControl<Ixrotra.TableSeccionTipo4>* ctl, uint dwStyle, int nID, int pParentWnd) => Mfc.CreateManagedControl((CWnd*)ctl, typeof(Ixrotra.TableSeccionTipo4), dwStyle, nID, (CWnd*)pParentWnd);
}
