/*
 * Drives the Transversales module through Host.Run with a typed command script, and hands every
 * modal dialog to a test callback that receives the dialog's address. The callback finds controls
 * through the dialog's window handle and reads fields straight out of the dialog's memory at fixed
 * byte offsets. It then ends the dialog by sending WM_COMMAND with a button id. Each test checks
 * what the callback captured together with Module1.ultimoResultado. The theory's command list
 * comes from sending the entry point its load message, reading the command registry, and then
 * sending the unload message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualC.MFC;
using Transversales;
using Xunit;

/// <summary>Transversales in the CAD host stand-in: its entry point, its commands and the dialogs they run.</summary>
public unsafe class StartTests
{
    /// <summary>
    /// Path of the assembly that holds Module1; Host.Run is given it as the one module to load.
    /// </summary>
    static readonly string Part = typeof(Module1).Assembly.Location;

    /// <summary>Runs the host on a script; modal dialogs go to runner (the dialog's pointer) instead of the screen.</summary>
    internal static string Host_(string script, Action<IntPtr> runner)
    {
        var output = new StringWriter();
        // Set before Run so any dialog opened by the script reaches runner; the finally clears it
        // even when Run throws, so a later test that sets no runner never reuses this one.
        Mfc.ModalRunner = runner;
        try { Host.Run(new[] { Part }, new StringReader(script), output); }
        finally { Mfc.ModalRunner = null; }
        // Any output containing the text Error fails the test, so every script must run from start
        // to end without the host reporting a problem.
        Assert.DoesNotContain("Error", output.ToString());
        return output.ToString();
    }

    /// <summary>
    /// Reads the hWnd field of the CWnd at d; Item and Click turn it into the handle their Win32
    /// calls take.
    /// </summary>
    internal static int Dlg(IntPtr d) => ((CWnd*)d)->hWnd;
    internal static Window Item(IntPtr d, int id) => Win32.Get(Win32.GetDlgItem((HWND__*)Dlg(d), id));
    internal static void Click(IntPtr d, uint id) => Win32.SendMessageW(Dlg(d), Win32.WM_COMMAND, id, IntPtr.Zero);
    /// <summary>
    /// Reads a T at a raw byte offset from the dialog's address with no check, so the offset has to
    /// match the dialog's field layout exactly.
    /// </summary>
    internal static T At<T>(IntPtr d, int offset) where T : unmanaged => *(T*)((byte*)d + offset);

    /// <summary>The part's commands with their dialog classes, as its entry point registers them.</summary>
    public static IEnumerable<object[]> Commands()
    {
        // Loading registers the commands so the registry can be read; the unload message right
        // after is the matching reverse step.
        Module1.acrxEntryPoint(AcRx.AppMsgCode.kInitAppMsg, null);
        // Only commands of group TRANSVERSALES are taken, and each global name becomes one theory
        // case.
        var names = Cad.acedRegCmds.Commands.Where(c => c.Group == "TRANSVERSALES").Select(c => c.GlobalName).ToList();
        Module1.acrxEntryPoint(AcRx.AppMsgCode.kUnloadAppMsg, null);
        return names.Select(n => new object[] { n });
    }

    [Theory]
    [MemberData(nameof(Commands))]
    public void EachCommandRunsItsDialogUntilCancel(string command)
    {
        string dialog = null;
        // The runner records the runtime class name of whatever dialog opened and clicks id 2
        // (IDCANCEL), so every command leaves through its cancel path.
        Host_(command + "\n", d => { dialog = Mfc.ClassOf((void*)d).Name; Click(d, 2); });
        // The class name is resolved as a type in the module's assembly, and NombreComando must
        // map that type back to the same command, which ties each command to its dialog class.
        Assert.Equal(command, Module1.NombreComando(typeof(Module1).Assembly.GetType(dialog)));
        // The recorded result equals the cancel id clicked in the runner.
        Assert.Equal(2, Module1.ultimoResultado);
        // Once the host run is over, the command is no longer registered.
        Assert.Null(Cad.acedRegCmds.lookupCmd(command));
    }

    [Fact]
    public void TransversalesGridsAnswerToTheDialogAndAnEditReachesOnTableNotify()
    {
        // The -1 starting values show up in the assertion if the runner never ran.
        int papas = 0, opciones = 0, antes = -1, despues = -1;
        Host_("TRANSVERSALES\n", d =>
        {
            byte* p = (byte*)d;
            CWnd* w = (CWnd*)d;
            // Eight grid members sit 84 bytes apart, starting at offset 2188 (2188, 2272, … 2776);
            // the count reaches 8 only when every GetControl's Papa is this dialog.
            papas = new[] { Module1.GetControl((jo*)(p + 2188)).Papa == w, Module1.GetControl((jp*)(p + 2272)).Papa == w,
                Module1.GetControl((jq*)(p + 2356)).Papa == w, Module1.GetControl((jr*)(p + 2440)).Papa == w,
                Module1.GetControl((js*)(p + 2524)).Papa == w, Module1.GetControl((jt*)(p + 2608)).Papa == w,
                Module1.GetControl((ju*)(p + 2692)).Papa == w, Module1.GetControl((jv*)(p + 2776)).Papa == w }.Count(x => x);
            // The handle stored at offset 1808 is read as a tree; opciones adds its root count to
            // the child count of the item whose index is stored at offset 33276.
            Window arbol = Win32.Get(At<int>(d, 1808));
            opciones = arbol.TreeRoots.Count + arbol.Tree[At<int>(d, 33276)].Children.Count;
            // The byte at offset 35952 is sampled before and after the edit; the expected 0 then 1
            // shows that the edit's notification changed it.
            antes = At<byte>(d, 35952);
            var codigos = Module1.GetControl((jr*)((byte*)d + 2440));
            // A row is added, then the private CellEndEdit handler is invoked by reflection with a
            // null sender, as the grid would after an edit of cell (0, 0).
            codigos.dataGridView1.Rows.Add("1", "eje");
            codigos.GetType().GetMethod("dataGridView1_CellEndEdit", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(codigos, new object[] { null, new DataGridViewCellEventArgs(0, 0) }); // 2063 / 9 / 2 to its Papa
            despues = At<byte>(d, 35952);
            // IDOK ends the dialog, so ultimoResultado is expected to be 1.
            Click(d, 1);
        });
        Assert.Equal((8, 8, 0, 1), (papas, opciones, antes, despues)); // option tree: 4 roots, 4 option items
        Assert.Equal(1, Module1.ultimoResultado);
    }

    [Fact]
    public void ImprimirExportarOkLandsThePagesInItsRecord()
    {
        int marcado = -1, desde = 0, hasta = 0, todas = -1;
        bool habilitado = true;
        Host_("IMPRIMIREXPORTAR\n", d =>
        {
            marcado = Item(d, 15015).Check;                   // OnInitDialog: "all" is off
            Click(d, 15013);                                   // elr: the range off, both page boxes disabled
            habilitado = Item(d, 13000).Enabled;
            // The page text is typed even though the box was just disabled; the assertion expects
            // the OK path to read it anyway.
            Item(d, 13000).Text = "3";
            Item(d, 13001).Text = "250";
            // The record is read only after OK, because OK is what copies the edit texts 3 and 250
            // into it.
            Click(d, 1);
            (desde, hasta, todas) = (At<int>(d, 116), At<int>(d, 120), At<byte>(d, 124));
        });
        Assert.Equal((1, false, 3, 250, 1, 1), (marcado, habilitado, desde, hasta, todas, Module1.ultimoResultado));
    }

    [Fact]
    public void IncrementoPKOkGivesTheIncrementsAndTheMode()
    {
        int modo = -1, inicial = -1;
        double a = 0, b = 0;
        Host_("INCREMENTOPK\n", d =>
        {
            // Id 15013 starts checked; clicking 15015 switches the mode that is read back after
            // OK.
            inicial = Item(d, 15013).Check;
            Click(d, 15015);                                   // enq: mode 0
            Item(d, 13000).Text = "5";
            Item(d, 13001).Text = "2.5";
            // After OK the two increments are doubles at offsets 120 and 128, and the mode is a
            // byte at 136.
            Click(d, 1);
            (a, b, modo) = (At<double>(d, 120), At<double>(d, 128), At<byte>(d, 136));
        });
        Assert.Equal((1, 5.0, 2.5, 0), (inicial, a, b, modo));
    }

    [Fact]
    public void InsertarPKsInterpoladosEndsWithTheCodeOfItsButton()
    {
        // Clicking the button with id 15226 is expected to end the dialog with result 1026.
        Host_("INSERTARPKSINTERPOLADOS\n", d => Click(d, 15226));
        Assert.Equal(1026, Module1.ultimoResultado);
    }
}
