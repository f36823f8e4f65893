using System;
using System.Runtime.InteropServices;

/// <summary>
/// Size pins the record at 272 bytes although the five fields fill only 24, so native code reading
/// past w still lands inside the struct.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 272)]
internal unsafe struct CPunto
{
	internal int x;
	internal int y;
	internal int z;
	internal int parOxyz;
	internal double w;

	public static unsafe void Assign(CPunto* target, CPunto* source)
	{
		Module1.amc(target, source);
	}

	public static unsafe void Release(CPunto* target)
	{
		Module1.aof(target);
	}
}

[StructLayout(LayoutKind.Explicit, Size = 12)]
internal unsafe struct CPosicion
{
	/// <summary>
	/// Three bools at +7 (bytes 4..9 are what CopyPosition copies); ner and vecinos are the chars at +4 and +5.
	/// </summary>
	[FieldOffset(7)] internal fixed bool coordenadas[3];

	[FieldOffset(4)] internal sbyte ner;
	[FieldOffset(5)] internal sbyte vecinos;

	public static unsafe void Assign(CPosicion* target, CPosicion* source)
	{
		Module1.ang(target, source);
	}

	public static unsafe void Release(CPosicion* target)
	{
		Module1.aob(target);
	}
}

/// <summary>
/// Size reserves 1044 bytes; n and arrP occupy only the start, and the remainder must stay in
/// place.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1044)]
internal unsafe struct CPuntoExplode
{
	internal int n;
	internal IntPtr arrP;

	public static unsafe void Assign(CPuntoExplode* target, CPuntoExplode* source)
	{
		Module1.anf(target, source);
	}

	public static unsafe void Release(CPuntoExplode* target)
	{
		Module1.aod(target);
	}
}
