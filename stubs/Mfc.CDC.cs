// Stand-in for MFC's device context CDC: the parts only pass it to their drawing code; nothing is drawn.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 8)]
public struct CDC { [FieldOffset(0)] public int vfptr; [FieldOffset(4)] public int m_hDC; }
