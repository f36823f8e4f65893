/*
 * Declares a 24-byte value type holding three consecutive doubles, with a static helper that
 * copies one instance to another through raw pointers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Teigha.Core {
	[StructLayout(LayoutKind.Sequential, Size=24)]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	[DebugInfoInPDB]
	unsafe internal struct ZcGePoint3d {
		/// <summary>
		/// Copies the doubles at byte offsets 0, 8 and 16; both pointers must address 24 readable
		/// or writable bytes.
		/// </summary>
		[SpecialName]
		public static void Copy(ZcGePoint3d* pDest, ZcGePoint3d* pSrc) {
			*(double*)pDest = *(double*)pSrc;
			*(double*)(unchecked((IntPtr)pDest + 8)) = *(double*)(unchecked((IntPtr)pSrc + 8));
			*(double*)(unchecked((IntPtr)pDest + 16)) = *(double*)(unchecked((IntPtr)pSrc + 16));
		}
	}
}
