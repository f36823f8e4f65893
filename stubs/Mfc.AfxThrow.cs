// Stand-in for MFC's exceptions (AfxThrow*): each throws an MfcException naming its kind.
using System;

/// <summary>CException, the native base of MFC's exception objects (x86: vtable 0, m_bAutoDelete 4).</summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
public struct CException { [System.Runtime.InteropServices.FieldOffset(0)] public int vfptr; [System.Runtime.InteropServices.FieldOffset(4)] public int m_bAutoDelete; }

public class MfcException : Exception
{
    public readonly string Kind;
    public readonly int Code;
    public MfcException(string kind, int code = 0) : base("MFC " + kind + " exception" + (code != 0 ? " 0x" + code.ToString("X8") : "")) { Kind = kind; Code = code; }
}

public static partial class Mfc
{
    public static void AfxThrowMemoryException() => throw new MfcException("Memory");
    public static void AfxThrowNotSupportedException() => throw new MfcException("NotSupported");
    public static void AfxThrowInvalidArgException() => throw new MfcException("InvalidArg");
    public static void AfxThrowUserException() => throw new MfcException("User");
    public static void AfxThrowOleException(int sc) => throw new MfcException("Ole", sc);
}

/// <summary>AFX_EXCEPTION_LINK (x86: the TRY frame's link, 16 bytes); AfxTryCleanup has no frame to pop here.</summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
public struct AFX_EXCEPTION_LINK { }
