// Stand-in for MFC's device context CDC: the parts only pass it to their drawing code; nothing is drawn.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 8)]
public struct CDC { [FieldOffset(0)] public int vfptr; [FieldOffset(4)] public int m_hDC; }

public static unsafe partial class Mfc
{
    /// <summary>CDC::FromHandle: a CDC (in the low heap) for a device context handle.</summary>
    public static CDC* CDC_FromHandle(HDC__* hDC)
    {
        CDC* dc = (CDC*)Crt.malloc((uint)sizeof(CDC));
        dc->vfptr = 0;
        dc->m_hDC = (int)hDC;
        return dc;
    }
}
