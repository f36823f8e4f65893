using System;
using Xunit;

// 005_Ixrotra: handlers bound in their dialog's map where the code shows the control they serve.
public unsafe class GapsTests
{
    /// <summary>CBorrarAreaDlg's pair 9136 / 9137: nho sets the flag at 2476 and disables its controls, nhp undoes it.</summary>
    [Fact]
    public void BorrarAreaRadio9137UndoesWhat9136Did()
    {
        var d = Module1.NuevoBorrarAreaDlg(null);
        string seen = "";
        Mfc.ModalRunner = p =>
        {
            int h = *(int*)((byte*)d + 32);
            void Click(uint id)
            {
                Win32.SendMessageW(h, Win32.WM_COMMAND, id, IntPtr.Zero);
                seen += $"{*((byte*)d + 2476)}{Win32.IsDlgButtonChecked((HWND__*)h, 9136)}{Win32.IsWindowEnabled(Win32.GetDlgItem((HWND__*)h, 9186))} ";
            }
            Win32.CheckDlgButton((HWND__*)h, 9136, 1);
            Click(9136);
            Click(9137);
            Win32.SendMessageW(h, Win32.WM_COMMAND, 2, IntPtr.Zero);
        };
        try { Mfc.DoModal((CDialog*)d); }
        finally { Mfc.ModalRunner = null; }
        Assert.Equal("110 001 ", seen);
    }

    /// <summary>CUnirDlg's Cancel (nku) takes the tolerance first and stays open while it fails its check (0.001..).</summary>
    [Fact]
    public void UnirCancelClosesOnlyWithAValidTolerance()
    {
        var d = Module1.NuevoUnirDlg(null);
        int warnings = 0;
        var answer = Win32.MessageBoxAnswer;
        Win32.MessageBoxAnswer = (t, c, type) => { warnings++; return 1; };
        Mfc.ModalRunner = p =>
        {
            int h = *(int*)((byte*)d + 32);
            foreach (string text in new[] { "0", "2.5" })
            {
                fixed (char* t = text) Win32.SetWindowTextW(Win32.GetDlgItem((HWND__*)h, 9042), t);
                Win32.SendMessageW(h, Win32.WM_COMMAND, 2, IntPtr.Zero);
            }
        };
        try { Assert.Equal(2, Mfc.DoModal((CDialog*)d)); }
        finally { Mfc.ModalRunner = null; Win32.MessageBoxAnswer = answer; }
        Assert.Equal(1, warnings);
        Assert.Equal(2.5, *(double*)((byte*)d + 120));
    }
}
