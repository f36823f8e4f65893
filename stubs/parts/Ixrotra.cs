// This part's names for the stand-in functions of stubs.dll (C runtime, Win32, MFC, CAD API), each forwarding there:
// the names 005's computing files call (Module1.ChartAndToolDialogs, GeometryCalculations, ArraysAndProfileVertices, ProfileTerrainLists and LibraryClassHelpers, Ixrotra/Module1.GeometryIntersections, Module1.CrossSectionLists, the grids).
internal unsafe partial class Module1
{
    // C runtime heap (in place of the msvcrt and empty-library imports): one heap.
    public static void* malloc(uint size) => Crt.malloc(size);
    public static void free(void* p) => Crt.free(p);
    public static void* @new(uint size) => Crt.@new(size);
    public static void delete(void* p) => Crt.delete(p);

    // C runtime files and strings
    public static int fgetc(_iobuf* stream) => Crt.fgetc(stream);
    public static int feof(_iobuf* stream) => Crt.feof(stream);
    public static int ferror(_iobuf* stream) => Crt.ferror(stream);
    public static double atof(sbyte* text) => Crt.atof(text);
    public static double _wtof(char* text) => Crt._wtof(text);
    public static char* wcschr(char* text, char character) => Crt.wcschr(text, character);

    // Win32: the grids' messages to their dialog
    public static int SendMessageW(int hWnd, uint Msg, uint wParam, int lParam) => Win32.SendMessageW(hWnd, Msg, wParam, lParam);

    // MFC
    /// <summary>CString::LoadStringW.</summary>
    internal static int LoadString(ATL.bo* text, uint nID) => Mfc.CString_LoadString((CString*)text, nID);
    /// <summary>CString::~CString.</summary>
    internal static void CString_Destruct(ATL.bo* text) => Mfc.CString_Destruct((CString*)text);
    /// <summary>CObList::AddTail (the list's address is kept in an int slot).</summary>
    internal static __POSITION* AddTail(int list, CObject* obj) => Mfc.CObList_AddTail((CObList*)list, obj);
    /// <summary>CStatic::GetThisClass (the base of the colour box CLibCuadroColor).</summary>
    internal static CRuntimeClass* CStatic_GetThisClass() => Mfc.RuntimeClass("CStatic", 84, Mfc.CWnd_GetThisClass());

    // The product's translation library
    internal static void LibTraducirVentana(CDialog* dialog) => Lib.LibTraducirVentana((CWnd*)dialog);

    // CAD API
    internal static void assertWriteEnabled(AcDbObject* obj, int autoUndo, int recordModified) => AcDbObject.assertWriteEnabled(obj, autoUndo != 0, recordModified != 0);
    public static int acedSSFree(int* ss) => Cad.acedSSFree(ss);
}
