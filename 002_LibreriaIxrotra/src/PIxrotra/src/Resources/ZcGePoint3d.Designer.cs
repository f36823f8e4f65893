namespace PIxrotra.src.Resources {
    [global::System.Runtime.CompilerServices.NativeCppClass]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    [global::Microsoft.VisualC.MiscellaneousBits(64)]
    [global::Microsoft.VisualC.DebugInfoInPDB]
    internal struct ZcGePoint3d
    {
        [global::System.Runtime.CompilerServices.SpecialName]
        public unsafe static void crw(global::PIxrotra.src.Resources.ZcGePoint3d* a, global::PIxrotra.src.Resources.ZcGePoint3d* b)
        {
            *(double*)a = *(double*)b;
            *(double*)((byte*)a + 8) = *(double*)((byte*)b + 8);
            *(double*)((byte*)a + 16) = *(double*)((byte*)b + 16);
        }
    }
}
