using System;
using System.IO;

namespace tx3WallPaper.Common
{
    /// <summary>
    /// 程序日志
    /// </summary>
    public static class LogWriter
    {
        private static readonly object s_lock = new object();

        /// <summary>
        /// Appends a timestamped line to the program's log file; a failure to write is ignored.
        /// </summary>
        public static void LogWrite(string message)
        {
            try
            {
                lock (s_lock)
                {
                    Directory.CreateDirectory(tx3Common.AppDataPath);
                    File.AppendAllText(Path.Combine(tx3Common.AppDataPath, "tx3WallPaper.log"),
                        string.Format("[{0:yyyy-MM-dd HH:mm:ss}] {1}{2}", DateTime.Now, message, Environment.NewLine));
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
