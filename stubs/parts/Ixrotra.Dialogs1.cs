// This part's names for the stand-in functions of stubs.dll (C runtime, Win32, MFC, CAD API), each forwarding there.
internal partial class Module1
{
}
