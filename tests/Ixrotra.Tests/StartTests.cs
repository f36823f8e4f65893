using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.VisualC.MFC;
using Xunit;

/// <summary>Ixrotra in the CAD host stand-in: its entry point, its commands and the dialogs they run.</summary>
public unsafe class StartTests
{
    static readonly string Part = typeof(Module1).Assembly.Location;

    /// <summary>Runs the host on a script; modal dialogs go to runner (the dialog's pointer) instead of the screen.</summary>
    internal static string Host_(string script, Action<IntPtr> runner)
    {
        var output = new StringWriter();
        Exception failure = null;
        Mfc.ModalRunner = d => { try { runner(d); } catch (Exception e) { failure = e; Mfc.EndDialog((CDialog*)d, 2); } };
        try { Host.Run(new[] { Part }, new StringReader(script), output); }
        finally { Mfc.ModalRunner = null; }
        if (failure != null) throw new Exception("inside the dialog", failure);
        Assert.DoesNotContain("Error", output.ToString());
        return output.ToString();
    }

    static int Dlg(IntPtr d) => ((CWnd*)d)->hWnd;
    internal static void Click(IntPtr d, uint id) => Win32.SendMessageW(Dlg(d), Win32.WM_COMMAND, id, IntPtr.Zero);

    /// <summary>The part's commands, as its entry point registers them.</summary>
    public static IEnumerable<object[]> Commands()
    {
        Module1.acrxEntryPoint(AcRx.AppMsgCode.kInitAppMsg, null);
        var names = Cad.acedRegCmds.Commands.Where(c => c.Group == "IXROTRA").Select(c => c.GlobalName).ToList();
        Module1.acrxEntryPoint(AcRx.AppMsgCode.kUnloadAppMsg, null);
        return names.Select(n => new object[] { n });
    }

    [Theory]
    [MemberData(nameof(Commands))]
    public void EachCommandRunsItsDialogUntilCancel(string command)
    {
        string dialog = null;
        Host_(command + "\n", d => { dialog = Mfc.ClassOf((void*)d).Name; Click(d, 2); });
        Assert.Equal(command, Module1.NombreComando(typeof(Module1).Assembly.GetType(dialog)));
        Assert.Equal(2, Module1.ultimoResultado);
        Assert.Null(Cad.acedRegCmds.lookupCmd(command));
    }

    [Fact]
    public void TransversalesTabChangeClearsTheChangedMark()
    {
        int papa = 0, antes = -1, despues = -1;
        Host_("TRANSVERSALES\n", d =>
        {
            var dlg = (CTransversales*)d;
            papa = ((Ixrotra.TablePKs)Mfc.GetControl((CWnd*)&dlg->pTablePKs)).Papa == (CWnd*)d ? 1 : 0;
            dlg->cambios = true;
            antes = dlg->cambios ? 1 : 0;
            tagNMHDR nm = new tagNMHDR { hwndFrom = dlg->pTab.hWnd, idFrom = 8372, code = Mfc.TCN_SELCHANGE };
            Win32.SendMessageW(Dlg(d), Win32.WM_NOTIFY, 8372, (IntPtr)(&nm)); // meq
            despues = dlg->cambios ? 1 : 0;
            Click(d, 1);
        });
        Assert.Equal((1, 1, 0), (papa, antes, despues));
        Assert.Equal(1, Module1.ultimoResultado);
    }

    [Fact]
    public void MainWindowAutoSavesOncePerActivation()
    {
        var entrando = new List<int>();
        Host_("INI\n", d =>
        {
            var dlg = (CIniDlg*)d;
            Click(d, 9680); // the menu's auto-save item (luq)
            foreach (uint estado in new uint[] { 1, 2, 0 })
            {
                Win32.SendMessageW(Dlg(d), Win32.WM_ACTIVATE, estado, IntPtr.Zero); // lun
                entrando.Add(dlg->entrando);
            }
            Click(d, 1);
        });
        Assert.Equal(new[] { 1, 1, 0 }, entrando);
        Assert.Equal(1, Module1.ultimoResultado);
    }
}
