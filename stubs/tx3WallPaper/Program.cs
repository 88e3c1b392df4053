// Plain stand-in for the installed wallpaper program, tx3WallPaper.exe, which can't be built
// here: it says that it started and where, on its output and in tx3WallPaper.log beside itself.
// Started through the desktop link (a symbolic link), it finds its folder through realpath.
using System;
using System.IO;
using System.Runtime.InteropServices;

static class WallPaper
{
    [DllImport("libc")]
    private static extern IntPtr realpath(string path, IntPtr resolved);

    static void Main()
    {
        string exe = typeof(WallPaper).Assembly.Location;
        IntPtr real = realpath(exe, IntPtr.Zero);
        string dir = Path.GetDirectoryName(real == IntPtr.Zero ? exe : Marshal.PtrToStringAnsi(real));
        string line = "tx3WallPaper started in " + dir;
        Console.WriteLine(line);
        File.AppendAllText(Path.Combine(dir, "tx3WallPaper.log"), line + Environment.NewLine);
    }
}
