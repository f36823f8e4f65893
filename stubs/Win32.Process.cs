// Stand-in for the Win32 process functions the parts call (kernel32): no child process is started here, so there
// is none to end.
public static unsafe partial class Win32
{
    /// <summary>TerminateProcess: nonzero for a process handle, 0 for none.</summary>
    public static int TerminateProcess(int hProcess, uint uExitCode) => hProcess != 0 ? 1 : 0;
}
