/*
 * Holds a file's name, MD5 string and Rexp value, each freely settable.
 */
namespace BRAREVAN.Common
{
    public class WaitInstallingFileInfo
    {
        public string Name { get; set; }
        public string MD5 { get; set; }
        public string Rexp { get; set; }
    }
}
