// This part's names for the stand-in functions of stubs.dll (C runtime, Win32, MFC, CAD API), each forwarding there.
internal unsafe partial class Module1
{
    // C runtime heap: malloc / free / operator new / operator delete; hpu and hdu are the part's names for free.
    public static void* malloc(uint size) => Crt.malloc(size);
    public static void free(void* p) => Crt.free(p);
    public static void* @new(uint size) => Crt.@new(size);
    public static void delete(void* p) => Crt.delete(p);

    // Win32: TableLongitudinal's message to its dialog.
    public static int SendMessageW(int hWnd, uint msg, uint wParam, int lParam) => Win32.SendMessageW(hWnd, msg, wParam, lParam);
}
