// Stand-in for the Win32 GDI (gdi32) and the system colours: objects are numbers from a counter, drawing calls do
// nothing and answer success; text metrics are those of an 8x16 font. (GetSysColor: Win32.cs.)
using System.Runtime.InteropServices;

public struct HBRUSH__ { public int unused; }
public struct HPEN__ { public int unused; }
public struct HFONT__ { public int unused; }

/// <summary>TEXTMETRICW (x86): tmHeight 0, tmAscent 4, tmDescent 8, tmInternalLeading 12, tmExternalLeading 16, tmAveCharWidth 20, tmMaxCharWidth 24.</summary>
[StructLayout(LayoutKind.Explicit, Size = 60)]
public struct tagTEXTMETRICW
{
    [FieldOffset(0)] public int tmHeight;
    [FieldOffset(4)] public int tmAscent;
    [FieldOffset(8)] public int tmDescent;
    [FieldOffset(20)] public int tmAveCharWidth;
    [FieldOffset(24)] public int tmMaxCharWidth;
}

public static unsafe partial class Win32
{
    static int gdiHandles = 0x1000;
    /// <summary>A new GDI object handle.</summary>
    public static void* NewGdiHandle() => (void*)System.Threading.Interlocked.Increment(ref gdiHandles);

    public static HPEN__* CreatePen(int style, int width, uint color) => (HPEN__*)NewGdiHandle();
    public static HFONT__* CreateFontW(int height, int width, int escapement, int orientation, int weight, uint italic, uint underline,
        uint strikeOut, uint charSet, uint outPrecision, uint clipPrecision, uint quality, uint pitchAndFamily, char* face) => (HFONT__*)NewGdiHandle();
    public static uint SetPixel(HDC__* hdc, int x, int y, uint color) => color;
    public static int FillRect(HDC__* hdc, tagRECT* rect, HBRUSH__* brush) => 1;
    public static int Polygon(HDC__* hdc, tagPOINT* points, int count) => 1;
    public static int Rectangle(HDC__* hdc, int left, int top, int right, int bottom) => 1;
    public static int GetTextMetricsW(HDC__* hdc, tagTEXTMETRICW* tm)
    {
        *tm = new tagTEXTMETRICW { tmHeight = 16, tmAscent = 13, tmDescent = 3, tmAveCharWidth = 8, tmMaxCharWidth = 16 };
        return 1;
    }
    public static int RedrawWindow(HWND__* hWnd, tagRECT* rect, void* region, uint flags) => 1;
    /// <summary>GetWindowRect: windows have no geometry here; an empty rectangle.</summary>
    public static int GetWindowRect(HWND__* hWnd, tagRECT* rect) { *rect = default(tagRECT); return IsWindow(hWnd); }
    public static int MoveWindow(HWND__* hWnd, int x, int y, int cx, int cy, int repaint) => IsWindow(hWnd);
}
