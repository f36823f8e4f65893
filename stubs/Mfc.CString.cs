// Stand-in for MFC's CString (CStringT<wchar_t>, x86: one 4-byte pointer to the characters, with the CStringData
// header before them: pStringMgr -16, nDataLength -12, nAllocLength -8, nRefs -4). Buffers come from the low heap.
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 4)]
public unsafe struct CString
{
    [FieldOffset(0)] public int m_pszData;

    public char* Chars => (char*)m_pszData;
    public int Length => m_pszData == 0 ? 0 : *(int*)(m_pszData - 12);

    /// <summary>The text; setting it replaces the buffer.</summary>
    public string Value
    {
        get => m_pszData == 0 ? "" : new string((char*)m_pszData, 0, Length);
        set
        {
            string s = value ?? "";
            byte* block = (byte*)Crt.malloc((uint)(16 + 2 * (s.Length + 1)));
            *(int*)(block + 4) = s.Length;
            *(int*)(block + 8) = s.Length;
            *(int*)(block + 12) = 1;
            char* p = (char*)(block + 16);
            for (int i = 0; i < s.Length; i++) p[i] = s[i];
            p[s.Length] = '\0';
            if (m_pszData != 0) Crt.free((byte*)m_pszData - 16);
            m_pszData = (int)p;
        }
    }
    public override string ToString() => Value;
}

public static unsafe partial class Mfc
{
    public static CString* CString_Construct(CString* s) { s->m_pszData = 0; s->Value = ""; return s; }
    public static CString* CString_Construct(CString* s, char* text) { s->m_pszData = 0; s->Value = text == null ? "" : new string(text); return s; }
    public static CString* CString_Assign(CString* s, char* text) { s->Value = text == null ? "" : new string(text); return s; }
    /// <summary>CString::Compare (ordinal, as wcscmp): negative, 0 or positive.</summary>
    public static int CString_Compare(CString* s, char* text) => string.CompareOrdinal(s->Value, text == null ? "" : new string(text));
    public static void CString_Destruct(CString* s) { if (s->m_pszData != 0) Crt.free((byte*)s->m_pszData - 16); s->m_pszData = 0; }
    /// <summary>CString::LoadStringW: the modules carry no string table here, so no id is found (0) and the text is left as it was.</summary>
    public static int CString_LoadString(CString* s, uint nID) => 0;
}
