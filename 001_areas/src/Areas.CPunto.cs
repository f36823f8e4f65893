/*
 * A 272-byte sequential struct that stands in for a native type and is used only through pointers:
 * CopyFrom passes the destination and then the source to Module1.cbq, and Destruct passes the
 * pointer to Module1.cfs.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualC;




[StructLayout(LayoutKind.Sequential, Size = 272)]
[UnsafeValueType]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct CPunto
{
	[SpecialName]
	public unsafe static void CopyFrom(CPunto* point, CPunto* source)
	{
		Module1.cbq(point, source);
	}

	[SpecialName]
	public unsafe static void Destruct(CPunto* point)
	{
		Module1.cfs(point);
	}
}
