// Stand-in for 7-Zip's 7z.exe, which can't run here: a small managed program that takes the
// command line that the installer sends (x "<archive>" -o"<dir>" -y) and unpacks the zip with the
// framework's System.IO.Compression. Exit code 0 on success, 2 on a failure, 7 on a bad command.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;

static class SevenZip
{
    static int Main(string[] args)
    {
        string archive = args.Skip(1).FirstOrDefault(a => !a.StartsWith("-"));
        string dir = args.Where(a => a.StartsWith("-o")).Select(a => a.Substring(2)).FirstOrDefault();
        if (args.Length == 0 || args[0] != "x" || archive == null || dir == null)
        {
            Console.Error.WriteLine("usage: 7z x <archive> -o<dir> -y");
            return 7;
        }
        try
        {
            using (ZipArchive zip = ZipFile.OpenRead(archive))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    string path = Path.GetFullPath(Path.Combine(dir, entry.FullName));
                    if (entry.FullName.EndsWith("/"))
                    {
                        Directory.CreateDirectory(path);
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    entry.ExtractToFile(path, true);
                }
            }
            return 0;
        }
        catch (Exception ex)
        {
            Console.Error.WriteLine(ex.Message);
            return 2;
        }
    }
}
