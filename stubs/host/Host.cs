// Stand-in for the CAD program itself: a plain program, with no drawing on screen, that loads plug-in parts.
// host.exe part.dll [more.dll ...]: loads each part and calls its Module1.acrxEntryPoint(kInitAppMsg = 1, appId),
// then shows the prompt "Command: " and runs each command typed, one a line, until end of input; then it calls
// acrxEntryPoint(kUnloadAppMsg = 2, appId) on each part, last loaded first. Its own drawing commands fill the drawing
// that the plug-ins read (stubs/Cad.Drawing.cs):
//   PLINE layer x1,y1 x2,y2 ...   a closed polyline on the layer (made if missing), through the vertices given
//   LAYER [name]                  makes the layer (if missing) the current one; without a name, lists the layers
// Any other command is looked up in the command registry (stubs/Cad.Commands.cs) that the parts fill on load; the words
// after it on its line answer its prompts (acedGetString), as in a script.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

public static unsafe class Host
{
    [STAThread]
    public static int Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.Error.WriteLine("usage: host.exe part.dll [part.dll ...]   (commands are read from standard input)");
            return 2;
        }
        Run(args, Console.In, Console.Out, Console.IsInputRedirected);
        return 0;
    }

    /// <summary>Loads the parts, runs the commands read from input (echoed after the prompt when echo), unloads the parts.</summary>
    public static void Run(IEnumerable<string> parts, TextReader input, TextWriter output, bool echo = true)
    {
        var loaded = new List<MethodInfo>();
        void* appId = Crt.malloc(4);
        foreach (string path in parts)
        {
            MethodInfo entry = Assembly.LoadFrom(path).GetType("Module1")?.GetMethod("acrxEntryPoint",
                BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (entry == null || !entry.GetParameters().Select(p => p.ParameterType).SequenceEqual(new[] { typeof(AcRx.AppMsgCode), typeof(void*) }))
                throw new MissingMethodException(path + " has no Module1.acrxEntryPoint(AcRx.AppMsgCode, void*)");
            Send(entry, AcRx.AppMsgCode.kInitAppMsg, appId);
            loaded.Add(entry);
        }
        output.WriteLine("Commands: " + string.Join(" ", Cad.acedRegCmds.Commands.Select(c => c.GlobalName)));

        // Lines are read on their own thread so that windows left open (modeless dialogs) keep answering meanwhile.
        var lines = new BlockingCollection<string>();
        new Thread(() => { for (string l; (l = input.ReadLine()) != null;) lines.Add(l); lines.CompleteAdding(); }) { IsBackground = true }.Start();
        while (true)
        {
            output.Write("Command: ");
            output.Flush();
            string line;
            while (!lines.TryTake(out line, 20))
            {
                if (lines.IsCompleted) break;
                if (Application.OpenForms.Count > 0) DoEvents();
            }
            if (line == null) break;
            output.WriteLine(echo ? line : "");
            string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            try
            {
                RunCommand(words, output);
            }
            catch (Exception ex)
            {
                output.WriteLine("Error in " + words[0] + ": " + (ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex));
            }
        }
        output.WriteLine();
        for (int i = loaded.Count - 1; i >= 0; i--)
            Send(loaded[i], AcRx.AppMsgCode.kUnloadAppMsg, appId);
        // Quitting the program closes whatever windows are still open.
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
        Crt.free(appId);
    }

    /// <summary>Calls the part's entry point, AcRx.AppRetCode acrxEntryPoint(AcRx.AppMsgCode msg, void* appId).</summary>
    static void Send(MethodInfo entry, AcRx.AppMsgCode msg, void* appId) =>
        ((delegate*<AcRx.AppMsgCode, void*, AcRx.AppRetCode>)entry.MethodHandle.GetFunctionPointer())(msg, appId);

    static void RunCommand(string[] words, TextWriter output)
    {
        string name = words[0].ToUpperInvariant();
        if (name == "PLINE")
        {
            if (words.Length < 5) { output.WriteLine("PLINE needs a layer and at least 3 vertices x,y"); return; }
            var vertices = words.Skip(2).Select(w => w.Split(',')).Select(xy =>
                (double.Parse(xy[0], CultureInfo.InvariantCulture), double.Parse(xy[1], CultureInfo.InvariantCulture))).ToList();
            CadPolyline p = Cad.Drawing.AddPolyline(words[1], true, vertices);
            output.WriteLine("Closed polyline of " + p.Vertices.Count + " vertices on layer " + p.Layer);
        }
        else if (name == "LAYER")
        {
            if (words.Length > 1) Cad.Drawing.CurrentLayer = Cad.Drawing.AddLayer(words[1]);
            else output.WriteLine("Layers: " + string.Join(" ", Cad.Drawing.Layers));
        }
        else
        {
            AcEdCommandStack.Command command = Cad.acedRegCmds.lookupCmd(name);
            if (command == null) { output.WriteLine("Unknown command \"" + words[0] + "\"."); return; }
            Cad.CommandAnswers.Clear();
            foreach (string answer in words.Skip(1)) Cad.CommandAnswers.Enqueue(answer);
            command.Run();
        }
    }

    /// <summary>
    /// The windows left open (modeless dialogs) answer meanwhile. Windows hands their controls the keys they handle
    /// before the window does (Enter and Tab ending a grid cell's edit, ...: ProcessCmdKey / ProcessDialogKey); Mono's
    /// DoEvents skips that step, so a message filter takes it while DoEvents runs.
    /// </summary>
    static void DoEvents()
    {
        Application.AddMessageFilter(DialogKeys);
        try { Application.DoEvents(); }
        finally { Application.RemoveMessageFilter(DialogKeys); }
    }
    static readonly IMessageFilter DialogKeys = new KeyFilter();
    sealed class KeyFilter : IMessageFilter
    {
        public bool PreFilterMessage(ref Message m) => (m.Msg == 0x0100 || m.Msg == 0x0104) /* WM_KEYDOWN, WM_SYSKEYDOWN */
            && Control.FromChildHandle(m.HWnd)?.PreProcessControlMessage(ref m) == PreProcessControlState.MessageProcessed;
    }
}
