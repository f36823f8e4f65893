// Stand-in for MFC's CPoint and CRect (x86: POINT x 0, y 4; RECT left 0, top 4, right 8, bottom 12) and the Win32
// POINT / RECT they wrap.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 8)] public struct tagPOINT { [FieldOffset(0)] public int x; [FieldOffset(4)] public int y; }
[StructLayout(LayoutKind.Explicit, Size = 16)] public struct tagRECT { [FieldOffset(0)] public int left; [FieldOffset(4)] public int top; [FieldOffset(8)] public int right; [FieldOffset(12)] public int bottom; }
[StructLayout(LayoutKind.Explicit, Size = 8)] public struct CPoint { [FieldOffset(0)] public int x; [FieldOffset(4)] public int y; }
[StructLayout(LayoutKind.Explicit, Size = 16)] public struct CRect { [FieldOffset(0)] public int left; [FieldOffset(4)] public int top; [FieldOffset(8)] public int right; [FieldOffset(12)] public int bottom; }
