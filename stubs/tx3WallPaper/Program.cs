// Plain stand-in for the installed wallpaper program, tx3WallPaper.exe, which can't be built
// here: it says that it started and where, on its output and in tx3WallPaper.log beside itself.
using System;
using System.IO;

static class WallPaper
{
    static void Main()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        string line = "tx3WallPaper started in " + dir;
        Console.WriteLine(line);
        File.AppendAllText(Path.Combine(dir, "tx3WallPaper.log"), line + Environment.NewLine);
    }
}
