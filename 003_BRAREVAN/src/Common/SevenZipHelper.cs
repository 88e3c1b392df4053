using System;
using System.Diagnostics;
using System.IO;
using Properties = VelleRix.Properties;

namespace BRAREVAN.Common
{
    /// <summary>
    /// 使用内置的7z解压
    /// </summary>
    public static class SevenZipHelper
    {
        /// <summary>
        /// The running 7z process, kept so that an interrupted install can stop it.
        /// </summary>
        public static Process sevenZip;

        /// <summary>
        /// Writes 7z.exe and 7z.dll into the working directory, unpacks archive into dir and calls
        /// onProgress while 7z runs. Returns 7z's exit code.
        /// </summary>
        public static int Extract(string archive, string dir, Action onProgress)
        {
            string exePath = Path.Combine(System.Environment.CurrentDirectory, "7z.exe");
            File.WriteAllBytes(exePath, Properties.Resources._7z);
            File.WriteAllBytes(Path.Combine(System.Environment.CurrentDirectory, "7z.dll"), Properties.Resources._7z1);

            sevenZip = new Process
            {
                StartInfo = {
                    FileName = exePath,
                    Arguments = string.Format("x \"{0}\" -o\"{1}\" -y", archive, dir),
                    UseShellExecute = false,
                    CreateNoWindow = true
                }
            };
            sevenZip.Start();
            while (!sevenZip.WaitForExit(200))
            {
                onProgress();
            }
            onProgress();
            return sevenZip.ExitCode;
        }
    }
}
