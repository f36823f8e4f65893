// Stand-in for MFC's dialog data exchange: CDataExchange (x86: m_bSaveAndValidate 0, m_pDlgWnd 4, m_idLastControl 8,
// m_bEditLastControl 12) and the DDX_ / DDV_ functions, over the controls' state in the window table (Win32.cs).
using System;
using System.Globalization;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public unsafe struct CDataExchange
{
    [FieldOffset(0)] public int m_bSaveAndValidate;
    [FieldOffset(4)] public int pDlgWnd;
    [FieldOffset(8)] public int m_idLastControl;
    [FieldOffset(12)] public int m_bEditLastControl;
    public CWnd* m_pDlgWnd { get => (CWnd*)pDlgWnd; set => pDlgWnd = (int)value; }

    // The DDX_ / DDV_ functions for members held by value (the exchange passed by value).
    public static void DDX_Text(CDataExchange pDX, int nIDC, ref double value) { fixed (double* v = &value) Mfc.DDX_Text(&pDX, nIDC, v); }
    public static void DDX_Text(CDataExchange pDX, int nIDC, ref int value) { fixed (int* v = &value) Mfc.DDX_Text(&pDX, nIDC, v); }
    public static void DDX_Text(CDataExchange pDX, int nIDC, ref uint value) { fixed (uint* v = &value) Mfc.DDX_Text(&pDX, nIDC, v); }
    public static void DDX_Text(CDataExchange pDX, int nIDC, ref CString value) { fixed (CString* v = &value) Mfc.DDX_Text(&pDX, nIDC, v); }
    public static void DDX_Check(CDataExchange pDX, int nIDC, ref int value) { fixed (int* v = &value) Mfc.DDX_Check(&pDX, nIDC, v); }
    public static void DDX_CBIndex(CDataExchange pDX, int nIDC, ref int index) { fixed (int* v = &index) Mfc.DDX_CBIndex(&pDX, nIDC, v); }
    public static void DDV_MinMaxDouble(CDataExchange pDX, ref double value, double minVal, double maxVal) => Mfc.DDV_MinMaxDouble(&pDX, value, minVal, maxVal);
    public static void DDV_MinMaxInt(CDataExchange pDX, int value, int minVal, int maxVal) => Mfc.DDV_MinMaxInt(&pDX, value, minVal, maxVal);
    public static void DDV_MaxChars(CDataExchange pDX, ref CString value, int nChars) { fixed (CString* v = &value) Mfc.DDV_MaxChars(&pDX, v, nChars); }
}

public static unsafe partial class Mfc
{
    static Window Ctrl(CDataExchange* pDX, int nIDC, bool edit)
    {
        pDX->m_idLastControl = nIDC;
        pDX->m_bEditLastControl = edit ? 1 : 0;
        return Win32.Get(Win32.GetDlgItem(pDX->m_pDlgWnd->m_hWnd, nIDC));
    }

    /// <summary>A DDX / DDV check failed: tell the user and stop the exchange (CDataExchange::Fail).</summary>
    public static void Fail(CDataExchange* pDX, string message)
    {
        // MFC's CDataExchange::Fail first moves the focus back to the last exchanged control, and
        // for an edit control it also selects the control's text, before it throws. This stub does
        // neither: it only shows the message and throws.
        fixed (char* t = message) Win32.MessageBoxW(null, t, null, 0x30);
        AfxThrowUserException();
    }

    /// <summary>DDX_Control: attaches the control object to the dialog's control nIDC.</summary>
    public static void DDX_Control(CDataExchange* pDX, int nIDC, CWnd* rControl)
    {
        // MFC's DDX_Control subclasses the dialog's control with SubclassWindow, so the control's
        // messages pass through the control object. This stub only attaches the handle to the
        // object.
        if (rControl->hWnd == 0)
            Attach(rControl, Win32.GetDlgItem(pDX->m_pDlgWnd->m_hWnd, nIDC));
    }

    /// <summary>DDX_Control for a control member of a known class: the control takes the kind its class is.</summary>
    public static void DDX_Control<T>(CDataExchange* pDX, int nIDC, T* rControl) where T : unmanaged
    {
        DDX_Control(pDX, nIDC, (CWnd*)rControl);
        string kind = typeof(T) == typeof(CListBox) ? "list" : typeof(T) == typeof(CTabCtrl) ? "tab" : typeof(T) == typeof(CTreeCtrl) ? "tree" : null;
        Win32.SetKind(Win32.Get(((CWnd*)rControl)->hWnd), kind);
    }

    static bool TextExchange(CDataExchange* pDX, int nIDC, ref string text)
    {
        Window w = Ctrl(pDX, nIDC, true);
        Win32.SetKind(w, "edit");
        if (pDX->m_bSaveAndValidate != 0) { text = w.Text; return true; }
        w.Text = text;
        return false;
    }

    public static void DDX_Text(CDataExchange* pDX, int nIDC, int* value)
    {
        string s = value->ToString(CultureInfo.InvariantCulture);
        if (TextExchange(pDX, nIDC, ref s) && !int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out *value))
            Fail(pDX, "Enter an integer.");
    }
    public static void DDX_Text(CDataExchange* pDX, int nIDC, uint* value)
    {
        string s = value->ToString(CultureInfo.InvariantCulture);
        if (TextExchange(pDX, nIDC, ref s) && !uint.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out *value))
            Fail(pDX, "Enter a positive integer.");
    }
    public static void DDX_Text(CDataExchange* pDX, int nIDC, short* value)
    {
        string s = value->ToString(CultureInfo.InvariantCulture);
        if (TextExchange(pDX, nIDC, ref s) && !short.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out *value))
            Fail(pDX, "Enter an integer.");
    }
    public static void DDX_Text(CDataExchange* pDX, int nIDC, double* value)
    {
        string s = value->ToString("G15", CultureInfo.InvariantCulture);
        if (TextExchange(pDX, nIDC, ref s) && !double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out *value))
            Fail(pDX, "Enter a number.");
    }
    public static void DDX_Text(CDataExchange* pDX, int nIDC, float* value)
    {
        string s = value->ToString("G7", CultureInfo.InvariantCulture);
        if (TextExchange(pDX, nIDC, ref s) && !float.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out *value))
            Fail(pDX, "Enter a number.");
    }
    public static void DDX_Text(CDataExchange* pDX, int nIDC, CString* value)
    {
        string s = value->Value;
        if (TextExchange(pDX, nIDC, ref s)) value->Value = s;
    }
    /// <summary>DDX_Text into a fixed wide-character buffer of nMax characters.</summary>
    public static void DDX_Text(CDataExchange* pDX, int nIDC, char* value, int nMax)
    {
        string s = new string(value);
        if (TextExchange(pDX, nIDC, ref s)) Win32.Copy(s, (IntPtr)value, nMax);
    }

    public static void DDX_Check(CDataExchange* pDX, int nIDC, int* value)
    {
        Window w = Ctrl(pDX, nIDC, false);
        Win32.SetKind(w, "check");
        if (pDX->m_bSaveAndValidate != 0) *value = w.Check; else w.Check = *value;
    }
    public static void DDX_CBIndex(CDataExchange* pDX, int nIDC, int* index)
    {
        Window w = Ctrl(pDX, nIDC, false);
        Win32.SetKind(w, "combo");
        if (pDX->m_bSaveAndValidate != 0) *index = w.CurSel;
        else w.CurSel = *index >= 0 && *index < w.Items.Count ? *index : -1;
    }
    /// <summary>DDX_Radio: the group is the run of controls nIDC, nIDC+1, ... that exist; value is the checked one's index.</summary>
    public static void DDX_Radio(CDataExchange* pDX, int nIDC, int* value)
    {
        Window first = Ctrl(pDX, nIDC, false);
        Window dlg = Win32.Get(first.Parent);
        var group = new System.Collections.Generic.List<Window> { first };
        // MFC's DDX_Radio walks the following sibling windows until it reaches the next window
        // with the WS_GROUP style, whatever their IDs. This stub takes consecutive IDs instead and
        // stops at the first ID that has no child window.
        for (int id = nIDC + 1; ; id++)
        {
            Window next = null;
            foreach (int c in dlg.Children) if (Win32.Get(c)?.Id == id) next = Win32.Get(c);
            if (next == null) break;
            group.Add(next);
        }
        foreach (Window g in group) Win32.SetKind(g, "radio");
        if (pDX->m_bSaveAndValidate != 0)
        {
            *value = -1;
            for (int i = 0; i < group.Count; i++) if (group[i].Check != 0) { *value = i; break; }
        }
        else
            for (int i = 0; i < group.Count; i++) group[i].Check = i == *value ? 1 : 0;
    }

    public static void DDV_MinMaxInt(CDataExchange* pDX, int value, int minVal, int maxVal)
    {
        if (pDX->m_bSaveAndValidate != 0 && (value < minVal || value > maxVal))
            Fail(pDX, string.Format(CultureInfo.InvariantCulture, "Enter an integer between {0} and {1}.", minVal, maxVal));
    }
    public static void DDV_MinMaxDouble(CDataExchange* pDX, double value, double minVal, double maxVal)
    {
        if (pDX->m_bSaveAndValidate != 0 && (value < minVal || value > maxVal))
            Fail(pDX, string.Format(CultureInfo.InvariantCulture, "Enter a number between {0} and {1}.", minVal, maxVal));
    }
    public static void DDV_MinMaxFloat(CDataExchange* pDX, float value, float minVal, float maxVal) => DDV_MinMaxDouble(pDX, value, minVal, maxVal);
    public static void DDV_MaxChars(CDataExchange* pDX, CString* value, int nChars)
    {
        // When it is not saving, MFC's DDV_MaxChars limits the edit control's input to nChars with
        // EM_LIMITTEXT. This stub does nothing in that direction and checks the length only when
        // saving.
        if (pDX->m_bSaveAndValidate != 0 && value->Value.Length > nChars)
            Fail(pDX, string.Format(CultureInfo.InvariantCulture, "Enter no more than {0} characters.", nChars));
    }
}
