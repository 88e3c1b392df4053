/*
 * Collects the program's data folder, cache folder and server addresses, and a text re-encoding
 * helper. Each URL is SERVER_URL followed by a path, so the constant must end with a slash.
 */
using System;
using System.IO;
using System.Text;

namespace tx3WallPaper.Common
{
    /// <summary>
    /// 程序的公共路径与服务器地址
    /// </summary>
    public static class tx3Common
    {
        /// <summary>
        /// 程序的数据目录：日志、配置与缓存
        /// </summary>
        public static readonly string AppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "tx3WallPaper");

        private const string SERVER_URL = "https://wallpaper.example/";

        /// <summary>
        /// 壁纸缓存目录，以目录分隔符结尾
        /// </summary>
        public static string WallPaperTempPath
        {
            // The trailing separator lets callers append a file name directly.
            get { return Path.Combine(AppDataPath, "cache") + Path.DirectorySeparatorChar; }
        }

        public static string GetPatchUpdateUrl()
        {
            return SERVER_URL + "patch/update.xml";
        }

        public static string GetUpdateInfoUrl()
        {
            return SERVER_URL + "updateinfo";
        }

        public static string GetSuggestionUrl()
        {
            return SERVER_URL + "suggestion";
        }

        /// <summary>
        /// 把UTF-8文本转换为系统默认编码能显示的文本
        /// </summary>
        public static string UTF8ToDefault(string text)
        {
            // Null and empty input both give an empty string, never null.
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            // The text goes to UTF-8 bytes and is then converted to the system default encoding;
            // characters that encoding lacks are replaced by its fallback.
            byte[] bytes = Encoding.Convert(Encoding.UTF8, Encoding.Default, Encoding.UTF8.GetBytes(text));
            return Encoding.Default.GetString(bytes);
        }
    }
}
