// This part's names for the stand-in functions of stubs.dll (C runtime, Win32, MFC, CAD API), each forwarding there.
// Its dialog half: MFC (CDialog, CWnd, DDX/DDV, controls, GDI, property sheets, hosting), Win32 and the CRT calls.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualC.MFC;

namespace ATL
{
    // The part's names for CStringT<wchar_t> (bf, and CString in the start-up file) and CSimpleStringT (bg): MFC's CString.
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct bf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct bg { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CString { }
}

internal unsafe partial class Module1
{
    // ---- MFC: CWnd, CDialog, property pages and sheets, runtime classes ----
    public static CWnd* CWndGetDlgItem(CWnd* wnd, int nID) => Mfc.GetDlgItem(wnd, nID);
    public static void CWndSetWindowText(CWnd* wnd, char* text) => Mfc.SetWindowTextW(wnd, text);
    public static void hln(CTreeCtrl* tree) => Mfc.Default((CWnd*)tree);
    public static void hki(CWnd* wnd, uint nSBCode, uint nPos, CScrollBar* pScrollBar) => Mfc.Default(wnd);
    public static void hkh(CWnd* wnd, uint nSBCode, uint nPos, CScrollBar* pScrollBar) => Mfc.Default(wnd);
    public static int CWndMessageBox(CWnd* wnd, char* text, char* caption, uint type) => Mfc.MessageBox(wnd, text, caption, type);
    public static void MoveWindow(CWnd* wnd, int x, int y, int cx, int cy, int bRepaint) => Mfc.MoveWindow(wnd, x, y, cx, cy, bRepaint);
    public static int ConstructDialog(CDialog* dialog, ushort nIDTemplate, CWnd* pParentWnd) { Mfc.CDialog_Construct(dialog, nIDTemplate, pParentWnd); return (int)dialog; }
    public static void DestroyDialog(CDialog* dlg) => Mfc.CDialog_Destruct(dlg);
    public static int DialogOnInitDialog(CDialog* dlg) => Mfc.CDialog_OnInitDialog(dlg);
    public static void DialogOnOK(CDialog* dlg) => Mfc.CDialog_OnOK(dlg);
    public static void DialogEndDialog(CDialog* dlg, int nResult) => Mfc.EndDialog(dlg, nResult);
    public static int DialogOnCmdMsg(CDialog* dlg, uint nID, int nCode, void* pExtra, AFX_CMDHANDLERINFO* pHandlerInfo) => Mfc.OnCmdMsg((CWnd*)dlg, nID, nCode, pExtra, pHandlerInfo);
    public static void PropertySheetAddPage(CPropertySheet* sheet, CPropertyPage* page) => Mfc.CPropertySheet_AddPage(sheet, page);
    public static CRuntimeClass* DialogGetThisClass() => Mfc.CDialog_GetThisClass();
    public static CRuntimeClass* PropertyPageGetThisClass() => Mfc.CPropertyPage_GetThisClass();
    public static CRuntimeClass* PropertySheetGetThisClass() => Mfc.CPropertySheet_GetThisClass();
    public static CRuntimeClass* TreeCtrlGetThisClass() => Mfc.RuntimeClass("CTreeCtrl", 84, Mfc.CWnd_GetThisClass());
    public static CRuntimeClass* ComboBoxGetThisClass() => Mfc.RuntimeClass("CComboBox", 84, Mfc.CWnd_GetThisClass());
    public static CRuntimeClass* EditGetThisClass() => Mfc.RuntimeClass("CEdit", 84, Mfc.CWnd_GetThisClass());
    public static void ___CxxCallUnwindDelDtor(delegate*<void*, void> dtor, void* p) => dtor(p);
    public static void AfxThrowNotSupportedException() => Mfc.AfxThrowNotSupportedException();
    public static void AfxThrowInvalidArgException() => Mfc.AfxThrowInvalidArgException();
    // ActiveX properties and methods (recorded)
    public static void SetProperty(CWnd* wnd, int dispid, int vt, int value) => Mfc.SetProperty(wnd, (uint)dispid, (uint)vt, value);
    public static void SetProperty(CWnd* wnd, int dispid, int vt, short value) => Mfc.SetProperty(wnd, (uint)dispid, (uint)vt, value);
    public static void SetProperty(CWnd* wnd, int dispid, int vt, ushort* value) => Mfc.SetProperty(wnd, (uint)dispid, (uint)vt, (char*)value);
    public static void InvokeHelper(CWnd* wnd, int dispid, int wFlags, void* vtRet, void* pvRet, byte* pbParamInfo) => Mfc.InvokeHelper(wnd, (uint)dispid, (ushort)wFlags, (uint)vtRet, pvRet, pbParamInfo);

    // ---- MFC: DDX / DDV with the part's pointer types ----
    public static void DDX_Control(CDataExchange* pDX, int nIDC, CWnd* control) => Mfc.DDX_Control(pDX, nIDC, control);
    public static void DDX_Text(CDataExchange* pDX, int nIDC, int* value) => Mfc.DDX_Text(pDX, nIDC, value);
    public static void DDX_Text(CDataExchange* pDX, int nIDC, double* value) => Mfc.DDX_Text(pDX, nIDC, value);
    public static void DDX_Text(CDataExchange* pDX, int nIDC, ATL.bf* value) => Mfc.DDX_Text(pDX, nIDC, (CString*)value);
    public static void DDX_Text(CDataExchange* pDX, int nIDC, ATL.CString* value) => Mfc.DDX_Text(pDX, nIDC, (CString*)value);
    public static void DDX_Check(CDataExchange* pDX, int nIDC, int* value) => Mfc.DDX_Check(pDX, nIDC, value);
    public static void DDX_CBIndex(CDataExchange* pDX, int nIDC, int* index) => Mfc.DDX_CBIndex(pDX, nIDC, index);
    public static void DDV_MinMaxInt(CDataExchange* pDX, int value, int minVal, int maxVal) => Mfc.DDV_MinMaxInt(pDX, value, minVal, maxVal);
    public static void DDV_MinMaxDouble(CDataExchange* pDX, double* value, double minVal, double maxVal) => Mfc.DDV_MinMaxDouble(pDX, *value, minVal, maxVal);
    public static void DDV_MaxChars(CDataExchange* pDX, ATL.bf* value, int nChars) => Mfc.DDV_MaxChars(pDX, (CString*)value, nChars);
    public static void DDV_MaxChars(CDataExchange* pDX, ATL.CString* value, int nChars) => Mfc.DDV_MaxChars(pDX, (CString*)value, nChars);

    // ---- MFC: CString, controls, lists, GDI objects, menus ----
    public static int CStringCompare(ATL.bf* s, char* text) => Mfc.CString_Compare((CString*)s, text);
    public static char* GetString(ATL.bg* s) => ((CString*)s)->Chars;
    public static void CStringDestruct(ATL.bf* s) => Mfc.CString_Destruct((CString*)s);
    public static int CStringLoadString(ATL.bf* s, uint nID) => Mfc.CString_LoadString((CString*)s, nID);
    public static _TREEITEM* TreeCtrlInsertItem(CTreeCtrl* tree, uint nMask, char* text, int nImage, int nSelectedImage, uint nState, uint nStateMask, int lParam, _TREEITEM* hParent, int hInsertAfter) => Mfc.CTreeCtrl_InsertItem(tree, nMask, text, nImage, nSelectedImage, nState, nStateMask, lParam, hParent, (_TREEITEM*)hInsertAfter);
    public static __POSITION* ObListAddTail(int list, CObject* obj) => Mfc.CObList_AddTail((CObList*)list, obj);
    public static int GdiObjectAttach(CGdiObject* obj, void* hObject) => Mfc.CGdiObject_Attach(obj, hObject);
    public static CImageList* hkz(int hImageList) => null;
    public static HINSTANCE__* AfxFindResourceHandle(ushort* name, int type) => Mfc.AfxFindResourceHandle((char*)name, (char*)type);

    // ---- Win32 ----
    public static int SendMessageW(HWND__* hWnd, uint msg, uint wParam, int lParam) => Win32.SendMessageW(hWnd, msg, wParam, lParam);
    public static int SendMessageW(int hWnd, uint msg, uint wParam, ATL.bf* lParam) => Win32.SendMessageW(hWnd, msg, wParam, (IntPtr)lParam);
    public static int InvalidateRect(HWND__* hWnd, void* rect, int bErase) => Win32.InvalidateRect(hWnd, rect, bErase);
    public static int InvalidateRect(int hWnd, int rect, int bErase) => Win32.InvalidateRect((HWND__*)hWnd, (void*)rect, bErase);
    public static int GetWindowRect(int hWnd, tagRECT* rect) => Win32.GetWindowRect((HWND__*)hWnd, rect);
    public static int RedrawWindow(int hWnd, int rect, int region, uint flags) => Win32.RedrawWindow((HWND__*)hWnd, (tagRECT*)rect, (void*)region, flags);
    public static uint GetSysColor(int index) => Win32.GetSysColor(index);
    public static void* CreatePen(int style, int width, uint color) => Win32.CreatePen(style, width, color);
    public static void* CreateFontW(int h, int w, int esc, int orient, int weight, byte italic, byte underline, byte strikeOut, byte charSet, byte outPrecision, byte clipPrecision, byte quality, byte pitchAndFamily, char* face) => Win32.CreateFontW(h, w, esc, orient, weight, italic, underline, strikeOut, charSet, outPrecision, clipPrecision, quality, pitchAndFamily, face);
    public static uint SetPixel(int hdc, int x, int y, uint color) => Win32.SetPixel((HDC__*)hdc, x, y, color);
    public static int FillRect(HDC__* hdc, tagRECT* rect, HBRUSH__* brush) => Win32.FillRect(hdc, rect, brush);
    public static int Polygon(int hdc, tagPOINT* points, int count) => Win32.Polygon((HDC__*)hdc, points, count);
    public static int Rectangle(int hdc, int left, int top, int right, int bottom) => Win32.Rectangle((HDC__*)hdc, left, top, right, bottom);
    public static int GetTextMetricsW(int hdc, tagTEXTMETRICW* tm) => Win32.GetTextMetricsW((HDC__*)hdc, tm);
    public static uint CheckMenuItem(int hMenu, uint id, uint check) => Win32.CheckMenuItem((void*)hMenu, id, check);
    public static int EnableMenuItem(int hMenu, uint id, uint enable) => (int)Win32.EnableMenuItem((void*)hMenu, id, enable);
    public static uint GetMenuItemID(int hMenu, int pos) => Win32.GetMenuItemID((void*)hMenu, (uint)pos);
    /// <summary>
    /// Only an integer resource ID comes through unchanged, because the pointer is cut to its low
    /// 16 bits. Win32's LoadMenuW also accepts a resource name string, which this cast cannot
    /// carry.
    /// </summary>
    public static HMENU__* LoadMenuW(HINSTANCE__* hInstance, ushort* name) => Win32.LoadMenuW(hInstance, (ushort)(int)name);

    // ---- C runtime: FILE streams (the part keeps FILE* in 4-byte slots), strings, the C++/CLI start-up support ----
    public static int fgetc(int stream) => Crt.fgetc((_iobuf*)stream);
    public static int feof(int stream) => Crt.feof((_iobuf*)stream);
    public static int ferror(int stream) => Crt.ferror((_iobuf*)stream);
    public static sbyte* NativeStrchr(sbyte* s, int c) => Crt.strchr(s, c);
    public static sbyte* NativeStrstr(sbyte* s, sbyte* sub) => Crt.strstr(s, sub);
    public static void* _encode_pointer(void* p) => CppCli.EncodePointer(p);
    public static void ThrowModuleLoadException(string message, Exception inner) => CppCli.ThrowModuleLoadException(message, inner);
    public static void ThrowNestedModuleLoadException(Exception inner, Exception nested) => CppCli.ThrowNestedModuleLoadException(inner, nested);
    public static void RegisterModuleUninitializer(EventHandler handler) => CppCli.RegisterModuleUninitializer(handler);
}
