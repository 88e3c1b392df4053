// Stand-in for the CSharpLib helper library, which is not served: a small working replacement
// with only the members that the installer calls. Shortcuts are symbolic links on this machine.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace CSharpLib
{
    public static class SystemInfo
    {
        /// <summary>
        /// Free space of the drive that holds path, or would hold it once made, e.g. "785.68G".
        /// </summary>
        public static string GetFreeSpaceStr(string path)
        {
            string dir = Path.GetFullPath(path);
            DriveInfo drive = DriveInfo.GetDrives()
                .Where(d => d.IsReady && dir.StartsWith(d.RootDirectory.FullName, StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(d => d.RootDirectory.FullName.Length)
                .First();
            return string.Format("{0:0.00}G", drive.AvailableFreeSpace / 1024.0 / 1024.0 / 1024.0);
        }
    }

    public static class FileOperationHelper
    {
        /// <summary>
        /// Bytes of the files under dir, recursively; 0 for a folder that does not exist.
        /// </summary>
        public static ulong getSizeInCurrentDirectory(string dir, string searchPattern)
        {
            if (!Directory.Exists(dir))
                return 0;
            ulong total = 0;
            foreach (string file in Directory.GetFiles(dir, searchPattern ?? "*", SearchOption.AllDirectories))
                total += (ulong)new FileInfo(file).Length;
            return total;
        }

        /// <summary>
        /// Empties dir: its files and folders are deleted, the folder itself stays.
        /// </summary>
        public static void RemoveFullFolder(string dir, string searchPattern)
        {
            foreach (string file in Directory.GetFiles(dir, searchPattern ?? "*"))
                File.Delete(file);
            foreach (string sub in Directory.GetDirectories(dir))
                Directory.Delete(sub, true);
        }

        /// <summary>
        /// Calls handler when the file at path is created.
        /// </summary>
        public static void MonitorFileCreate(string path, FileSystemEventHandler handler, ref FileSystemWatcher watcher)
        {
            watcher.Path = Path.GetDirectoryName(path);
            watcher.Filter = Path.GetFileName(path);
            watcher.Created += handler;
            watcher.EnableRaisingEvents = true;
        }
    }

    public class Shortcut
    {
        [DllImport("libc", SetLastError = true)]
        private static extern int symlink(string target, string linkPath);

        /// <summary>
        /// Makes shortcutFile lead to targetFile: on this machine a symbolic link, its folder made
        /// where missing. The other arguments have no meaning for a link.
        /// </summary>
        public void CreateShortcutToFile(string targetFile, string shortcutFile, string description, string arguments, string iconLocation, string workingDirectory)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(shortcutFile));
            File.Delete(shortcutFile);
            if (symlink(Path.GetFullPath(targetFile), shortcutFile) != 0)
                throw new IOException("symlink failed: " + Marshal.GetLastWin32Error());
        }
    }
}
