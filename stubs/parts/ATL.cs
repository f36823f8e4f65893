// This part's names for the stand-in functions of stubs.dll (C runtime, Win32, MFC, CAD API), each forwarding there.
internal unsafe partial class Module1
{
    // C runtime heap (in place of the msvcrt imports).
    public static void* malloc(uint bytes) => Crt.malloc(bytes);
    public static void free(void* p) => Crt.free(p);
    internal static void delete(void* p) => Crt.delete(p);
    internal static void aut(void* p) => Crt.delete(p);
    internal static void* awm(uint size) => Crt.newArray(size);
    internal static void auc(void* p) => Crt.deleteArray(p);

    // ATL CString (the 4-byte ATL.NativeHandle): assignment and destructor.
    internal static void aua(ATL.NativeHandle* target, ATL.NativeHandle* source) => Mfc.CString_Assign((CString*)target, ((CString*)source)->Chars);
    internal static void aub(ATL.NativeHandle* handle) => Mfc.CString_Destruct((CString*)handle);

    // CAD API.
    internal static AcGePoint3d* bch(AcGePoint3d* point, AcGeMatrix3d* matrix) => AcGePoint3d.transformBy(point, matrix);
    internal static void bgi(AcDbObject* obj) => AcDbObject.assertReadEnabled(obj);
    internal static void bgj(AcDbObject* obj, int autoUndo, int recordModified) => AcDbObject.assertWriteEnabled(obj, autoUndo != 0, recordModified != 0);
    internal static void bfu(AcDbObject* obj) => AcDbObject.assertNotifyEnabled(obj);
}
