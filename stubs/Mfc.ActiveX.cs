// Stand-in for ActiveX controls driven through CWnd::SetProperty / CWnd::InvokeHelper: nothing is drawn; each property
// set is recorded per control object, so the code's settings can be read back.
using System.Collections.Generic;

public static unsafe partial class Mfc
{
    /// <summary>The properties set on each control object (by its address): DISPID to value.</summary>
    static readonly Dictionary<int, Dictionary<uint, object>> ActiveXProperties = new Dictionary<int, Dictionary<uint, object>>();

    /// <summary>CWnd::SetProperty(DISPID, VARTYPE, value): records the value (VT_BSTR values as strings).</summary>
    public static void SetProperty(CWnd* wnd, uint dwDispID, uint vtProp, object value)
    {
        lock (ActiveXProperties)
        {
            if (!ActiveXProperties.TryGetValue((int)wnd, out var props)) ActiveXProperties[(int)wnd] = props = new Dictionary<uint, object>();
            props[dwDispID] = value;
        }
    }
    public static void SetProperty(CWnd* wnd, uint dwDispID, uint vtProp, char* value) => SetProperty(wnd, dwDispID, vtProp, value == null ? null : new string(value));
    /// <summary>CWnd::GetProperty(DISPID): the value last set, or null.</summary>
    public static object GetProperty(CWnd* wnd, uint dwDispID)
    {
        lock (ActiveXProperties)
            return ActiveXProperties.TryGetValue((int)wnd, out var props) && props.TryGetValue(dwDispID, out object v) ? v : null;
    }
    /// <summary>CWnd::InvokeHelper: the control does nothing.</summary>
    public static void InvokeHelper(CWnd* wnd, uint dwDispID, ushort wFlags, uint vtRet, void* pvRet, byte* pbParamInfo) { }
}
