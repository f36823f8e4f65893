// Stand-in for MFC's CRuntimeClass (x86: m_lpszClassName 0, m_nObjectSize 4, m_wSchema 8, m_pfnCreateObject 12,
// m_pBaseClass 16, m_pNextClass 20, m_pClassInit 24; size 28) and the GetThisClass of MFC's own classes.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 28)]
public unsafe struct CRuntimeClass
{
    [FieldOffset(0)] public int lpszClassName;
    [FieldOffset(4)] public int m_nObjectSize;
    [FieldOffset(8)] public uint m_wSchema;
    [FieldOffset(12)] public int m_pfnCreateObject;
    [FieldOffset(16)] public int pBaseClass;
    public sbyte* m_lpszClassName => (sbyte*)lpszClassName;
    public CRuntimeClass* m_pBaseClass { get => (CRuntimeClass*)pBaseClass; set => pBaseClass = (int)value; }
}

public static unsafe partial class Mfc
{
    static readonly Dictionary<string, int> runtimeClasses = new Dictionary<string, int>();

    /// <summary>The runtime class of a class name (made once in the low heap).</summary>
    public static CRuntimeClass* RuntimeClass(string name, int size, CRuntimeClass* baseClass)
    {
        lock (runtimeClasses)
        {
            if (runtimeClasses.TryGetValue(name, out int p)) return (CRuntimeClass*)p;
            // MFC defines each class's CRuntimeClass statically, and sets its CreateObject for
            // dynamically creatable classes such as CWnd. This stub makes each one on its first
            // request and never sets m_pfnCreateObject.
            CRuntimeClass* c = (CRuntimeClass*)Crt.malloc((uint)sizeof(CRuntimeClass));
            sbyte* s = (sbyte*)Crt.malloc((uint)name.Length + 1);
            for (int i = 0; i < name.Length; i++) s[i] = (sbyte)name[i];
            c->lpszClassName = (int)s;
            c->m_nObjectSize = size;
            c->m_wSchema = 0xFFFF;
            c->m_pBaseClass = baseClass;
            runtimeClasses[name] = (int)c;
            return c;
        }
    }
    public static CRuntimeClass* CObject_GetThisClass() => RuntimeClass("CObject", 4, null);
    public static CRuntimeClass* CCmdTarget_GetThisClass() => RuntimeClass("CCmdTarget", 32, CObject_GetThisClass());
    public static CRuntimeClass* CWnd_GetThisClass() => RuntimeClass("CWnd", 84, CCmdTarget_GetThisClass());
    public static CRuntimeClass* CDialog_GetThisClass() => RuntimeClass("CDialog", 116, CWnd_GetThisClass());
}
