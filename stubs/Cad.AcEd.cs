// Stand-in for the CAD program's editor API (AcEd): the AcEditorReactor record (an AcRxEventReactor; the code passes
// its address) and the user input: selections, picked points (cancelled: no drawing window) and strings (the words typed
// after the command).
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct AcEditorReactor
{
}

public static unsafe partial class Cad
{
    public const int RTNORM = 5100;

    /// <summary>acedSSFree(ads_name): releases a selection set. The stand-in keeps no selection sets, so there is nothing to release.</summary>
    public static int acedSSFree(int* ss) => RTNORM;
    public const int RTCAN = -5002, RTERROR = -5001;

    /// <summary>acedSSGet: the user's selection. The stand-in program has no drawing window to pick in, so a pick is cancelled.</summary>
    public static int acedSSGet(char* mode, void* pt1, void* pt2, void* filter, int* ss) { ss[0] = 0; ss[1] = 0; return RTCAN; }
    /// <summary>acedSSLength: the number of entities in a selection set (none are kept here).</summary>
    public static int acedSSLength(int* ss, int* len) { *len = 0; return RTNORM; }
    /// <summary>acedGetPoint / acedGetCorner: a point picked by the user; cancelled, as acedSSGet.</summary>
    public static int acedGetPoint(double* basePt, char* prompt, double* result) => RTCAN;
    public static int acedGetCorner(double* basePt, char* prompt, double* result) => RTCAN;

    /// <summary>The words typed after a command on its line: its answers to its prompts, in order (as in a script).</summary>
    public static readonly System.Collections.Generic.Queue<string> CommandAnswers = new System.Collections.Generic.Queue<string>();
    /// <summary>acedGetString(cronly, prompt, result, bufLen): the next word typed after the command; none left is an empty answer (Enter).</summary>
    public static int acedGetString(int cronly, char* prompt, char* result, int bufLen)
    {
        string answer = CommandAnswers.Count > 0 ? CommandAnswers.Dequeue() : "";
        if (answer.Length >= bufLen) return RTERROR;
        for (int i = 0; i < answer.Length; i++) result[i] = answer[i];
        result[answer.Length] = '\0';
        return RTNORM;
    }
}
