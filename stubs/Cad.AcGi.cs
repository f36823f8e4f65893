// Stand-in for the CAD program's graphics interface (AcGi): AcGiDrawable (with its DrawableType) and the draw
// contexts AcGiWorldDraw / AcGiViewportDraw, x86 records whose only content is the vtable slot. Nothing is drawn.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct AcGiDrawable
{
    public enum DrawableType { kGeometry = 0, kDistantLight = 1, kPointLight = 2, kSpotLight = 3 }
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct AcGiWorldDraw
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct AcGiViewportDraw
{
}
