// This part's names for the stand-in functions of stubs.dll (C runtime, Win32, MFC, CAD API), each forwarding there.
internal unsafe partial class Module1
{
    // C runtime heap (in place of the msvcrt imports).
    public static void* malloc(uint bytes) => Crt.malloc(bytes);
    public static void free(void* p) => Crt.free(p);
    internal static void delete(void* p) => Crt.delete(p);

    // ATL CString (the 4-byte ATL.NativeHandle): assignment and destructor.
    internal static void CString_Assign(ATL.NativeHandle* target, ATL.NativeHandle* source) => Mfc.CString_Assign((CString*)target, ((CString*)source)->Chars);
    internal static void CString_Destruct(ATL.NativeHandle* handle) => Mfc.CString_Destruct((CString*)handle);

    // CAD API.
    internal static void assertWriteEnabled(AcDbObject* obj, int autoUndo, int recordModified) => AcDbObject.assertWriteEnabled(obj, autoUndo != 0, recordModified != 0);
}
