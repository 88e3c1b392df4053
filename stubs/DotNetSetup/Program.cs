// Plain stand-in for the .NET Framework 4 setup (dotNetFx40_Full_setup), which is not rebuilt:
// it says that it ran, on its output and in doNet4.log in the working directory, and exits 0.
using System;
using System.IO;

static class DotNetSetup
{
    static int Main()
    {
        string line = ".NET Framework setup stand-in ran";
        Console.WriteLine(line);
        File.AppendAllText(Path.Combine(Environment.CurrentDirectory, "doNet4.log"), line + Environment.NewLine);
        return 0;
    }
}
