// Stand-in for the CAD program's editor API (AcEd): the AcEditorReactor record (an AcRxEventReactor; the code passes
// its address) and acedSSFree.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct AcEditorReactor
{
}

public static unsafe partial class Cad
{
    public const int RTNORM = 5100;

    /// <summary>acedSSFree(ads_name): releases a selection set. The stand-in keeps no selection sets, so there is nothing to release.</summary>
    public static int acedSSFree(int* ss) => RTNORM;
}
