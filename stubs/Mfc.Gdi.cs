// Stand-in for MFC's GDI object wrappers (CGdiObject and its CPen, CBrush, CFont; CImageList), x86: vtable 0,
// m_hObject 4. Nothing is drawn: a handle is a number that only tells a created object from none.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 8)] public struct CGdiObject { [FieldOffset(0)] public int vfptr; [FieldOffset(4)] public int m_hObject; }
[StructLayout(LayoutKind.Explicit, Size = 8)] public struct CPen { [FieldOffset(0)] public int vfptr; [FieldOffset(4)] public int m_hObject; }
[StructLayout(LayoutKind.Explicit, Size = 8)] public struct CBrush { [FieldOffset(0)] public int vfptr; [FieldOffset(4)] public int m_hObject; }
[StructLayout(LayoutKind.Explicit, Size = 8)] public struct CFont { [FieldOffset(0)] public int vfptr; [FieldOffset(4)] public int m_hObject; }
[StructLayout(LayoutKind.Explicit, Size = 8)] public struct CImageList { [FieldOffset(0)] public int vfptr; [FieldOffset(4)] public int m_hImageList; }

public static unsafe partial class Mfc
{
    /// <summary>CGdiObject::Attach: keeps the handle; 0 when the handle is null.</summary>
    public static int CGdiObject_Attach(CGdiObject* obj, void* hObject)
    {
        if (hObject == null) return 0;
        obj->m_hObject = (int)(long)hObject;
        return 1;
    }
    /// <summary>CGdiObject::DeleteObject: forgets the handle; 0 when there was none.</summary>
    public static int CGdiObject_DeleteObject(CGdiObject* obj)
    {
        if (obj->m_hObject == 0) return 0;
        obj->m_hObject = 0;
        return 1;
    }
    /// <summary>CImageList::Create(nBitmapID, cx, nGrow, crMask): an image list handle (no bitmap is loaded).</summary>
    public static int CImageList_Create(CImageList* list, uint nBitmapID, int cx, int nGrow, uint crMask)
    {
        list->m_hImageList = (int)Win32.NewGdiHandle();
        return 1;
    }
}
