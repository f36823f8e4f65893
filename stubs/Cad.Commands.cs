// Stand-in for the CAD program's command registry (acedRegCmds, an AcEdCommandStack) and the messages it sends a
// plug-in's entry point acrxEntryPoint(msg, appId): kInitAppMsg (1) when it loads the plug-in, kUnloadAppMsg (2)
// before it unloads it. The host (stubs/host) runs the registered commands typed at its prompt.
using System;
using System.Collections.Generic;

public static partial class AcRx
{
    public enum AppMsgCode { kNullMsg = 0, kInitAppMsg = 1, kUnloadAppMsg = 2, kLoadDwgMsg = 3, kUnloadDwgMsg = 4 }
    public enum AppRetCode { kRetOK = 0, kRetError = 3 }
}

/// <summary>The command stack: commands by group; a command is found by its global or its local name.</summary>
public sealed unsafe class AcEdCommandStack
{
    public const int ACRX_CMD_MODAL = 0, ACRX_CMD_TRANSPARENT = 1, ACRX_CMD_USEPICKSET = 2, ACRX_CMD_SESSION = 0x00200000;

    public sealed class Command
    {
        public string Group, GlobalName, LocalName;
        public int Flags;
        public IntPtr Function; // a delegate*<void>
        public void Run() => ((delegate*<void>)Function)();
    }

    readonly List<Command> commands = new List<Command>();

    /// <summary>Adds a command; eDuplicateKey (returns false) when the global name is taken.</summary>
    public bool addCommand(string cmdGroupName, string cmdGlobalName, string cmdLocalName, int commandFlags, delegate*<void> functionAddr)
    {
        if (lookupCmd(cmdGlobalName) != null) return false;
        commands.Add(new Command { Group = cmdGroupName, GlobalName = cmdGlobalName, LocalName = cmdLocalName, Flags = commandFlags, Function = (IntPtr)functionAddr });
        return true;
    }

    public bool removeGroup(string groupName) => commands.RemoveAll(c => Same(c.Group, groupName)) > 0;

    /// <summary>The command typed under its global or local name (any case), or null.</summary>
    public Command lookupCmd(string name) => commands.Find(c => Same(c.GlobalName, name) || Same(c.LocalName, name));

    public IEnumerable<Command> Commands => commands;

    static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
}

public static partial class Cad
{
    public static readonly AcEdCommandStack acedRegCmds = new AcEdCommandStack();
}
