/*
 * A 12-byte sequential struct that stands in for a native type; Construct passes its raw address
 * to Module1.cfo, which does all the work.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualC;




[StructLayout(LayoutKind.Sequential, Size = 12)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct CPosicion
{
	[SpecialName]
	public unsafe static void Construct(CPosicion* position)
	{
		Module1.cfo(position);
	}
}
