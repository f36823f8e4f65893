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
    static string Host_(string script, Action<IntPtr> runner)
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
    static void Click(IntPtr d, uint id) => Win32.SendMessageW(Dlg(d), Win32.WM_COMMAND, id, IntPtr.Zero);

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
}
