/*
 * Runs the example program in-process and checks the console text it prints for each command: a
 * segment crossing, clothoid values, profile elevations, and the usage exit code.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

// 004_ATL's jobs as a user runs them: the example program's commands (a crossing, a clothoid, profile elevations).
public class ExampleTests
{
    /// <summary>
    /// Loads ATLExample.exe from the test assembly's folder and calls its non-public static Main
    /// with args while capturing Console output. The exit code must equal code. The captured text
    /// comes back with carriage returns removed and trailing newlines trimmed, so the expected
    /// strings use plain \n.
    /// </summary>
    static string Run(int code, params string[] args)
    {
        var example = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(typeof(ExampleTests).Assembly.Location), "ATLExample.exe"));
        var main = example.GetType("Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        // Console.Out is restored in finally, so a failing Assert.Equal does not leave later tests
        // writing into this StringWriter.
        try { Assert.Equal(code, main.Invoke(null, new object[] { args })); }
        finally { Console.SetOut(console); }
        return output.ToString().Replace("\r", "").TrimEnd('\n');
    }

    [Fact]
    public void ExamplePrintsTheCrossingTheClothoidAndTheProfileElevations()
    {
        Assert.Equal("cut at 5 5", Run(0, "intersect", "0", "0", "10", "10", "0", "10", "10", "0"));
        Assert.Equal("no cut", Run(0, "intersect", "0", "0", "1", "1", "0", "10", "10", "0"));
        // tau 15.9155 grads is 0.25 rad, which is 100 / (2 · 200).
        Assert.Equal("x 99.3768 y 8.2962 tau 15.9155 grads, Xm 49.896, shift 2.0787, tangents 33.533 / 66.8862", Run(0, "clothoid", "100", "200"));
        Assert.Equal("pk 50: elevation 101\npk 90: elevation 101.775\npk 250: elevation -1", Run(0, "profile", "0,100;100,102,40;200,100", "50", "90", "250"));
        Assert.Equal("", Run(2, "clothoid", "100"));                   // a command short of its numbers: the usage
    }
}
