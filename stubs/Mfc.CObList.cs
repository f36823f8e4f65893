// Stand-in for MFC's CObList (x86: vtable 0, m_pNodeHead 4, m_pNodeTail 8, m_nCount 12, m_pNodeFree 16,
// m_pBlocks 20, m_nBlockSize 24; a CNode is pNext 0, pPrev 4, data 8) and its POSITION.
using System.Runtime.InteropServices;

public struct __POSITION { public int unused; }

[StructLayout(LayoutKind.Explicit, Size = 28)]
public struct CObList
{
    [FieldOffset(0)] public int vfptr;
    [FieldOffset(4)] public int m_pNodeHead;
    [FieldOffset(8)] public int m_pNodeTail;
    [FieldOffset(12)] public int m_nCount;
    [FieldOffset(24)] public int m_nBlockSize;

    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct CNode { [FieldOffset(0)] public int pNext; [FieldOffset(4)] public int pPrev; [FieldOffset(8)] public int data; }
}

public static unsafe partial class Mfc
{
    /// <summary>CObList::CObList(nBlockSize).</summary>
    public static CObList* CObList_Construct(CObList* list, int nBlockSize)
    {
        *list = default(CObList);
        list->m_nBlockSize = nBlockSize;
        return list;
    }
    /// <summary>CObList::AddTail: the new node's position.</summary>
    public static __POSITION* CObList_AddTail(CObList* list, CObject* obj)
    {
        CObList.CNode* n = (CObList.CNode*)Crt.malloc((uint)sizeof(CObList.CNode));
        n->pNext = 0; n->pPrev = list->m_pNodeTail; n->data = (int)obj;
        if (list->m_pNodeTail != 0) ((CObList.CNode*)list->m_pNodeTail)->pNext = (int)n; else list->m_pNodeHead = (int)n;
        list->m_pNodeTail = (int)n;
        list->m_nCount++;
        return (__POSITION*)n;
    }
    /// <summary>CObList::RemoveAll (the objects are not deleted).</summary>
    public static void CObList_RemoveAll(CObList* list)
    {
        for (int n = list->m_pNodeHead; n != 0;) { int next = ((CObList.CNode*)n)->pNext; Crt.free((void*)n); n = next; }
        list->m_pNodeHead = list->m_pNodeTail = 0;
        list->m_nCount = 0;
    }
}
