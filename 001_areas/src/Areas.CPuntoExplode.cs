/*
 * A 1044-byte sequential struct that stands in for a native type; its only method, Initialize,
 * passes the pointer unchanged to Module1.cfq.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualC;




[StructLayout(LayoutKind.Sequential, Size = 1044)]
[NativeCppClass]
[MiscellaneousBits(64)]
[UnsafeValueType]
[DebugInfoInPDB]
internal struct CPuntoExplode
{
	[SpecialName]
	public unsafe static void Initialize(CPuntoExplode* point)
	{
		Module1.cfq(point);
	}
}
