// Stand-in for the CAD program's runtime class root (AcRx): AcRxObject and AcRxEventReactor, x86 records whose only
// content is the vtable slot; the code passes their addresses.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct AcRxObject
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct AcRxEventReactor
{
}
