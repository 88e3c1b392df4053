/*
 * Supplies the product's install settings as static properties: which install steps run, the
 * package file name, the files to verify and the unpacked size. Each getter computes its value on
 * every read.
 */
using System.Collections.Generic;
using BRAREVAN.Common;

namespace BRAREVAN.Config
{
    /// <summary>
    /// 本产品的安装配置，InstallerConfig通过反射读取
    /// </summary>
    public static class ConfigManager
    {
        /// <summary>
        /// 安装包，位于工作目录。MD5与stubs/make_package.sh生成的文件一致
        /// </summary>
        private const string PACKAGE_FILE = "tx3WallPaper_package.zip";

        public static TaskInfo CustomTaskInfo
        {
            // Flags combine, so checking, unpacking and finishing all run for this product.
            get { return TaskInfo.TASK_MD5 | TaskInfo.TASK_EXTRACT | TaskInfo.TASK_FINAL; }
        }

        public static string Install7ZFile
        {
            get { return PACKAGE_FILE; }
        }

        public static IList<WaitInstallingFileInfo> WaitInstallingFileInfos
        {
            get
            {
                // A new list is built on every read, so changes a caller makes to it are not kept.
                return new List<WaitInstallingFileInfo>()
                {
                    new WaitInstallingFileInfo()
                    {
                        Name = PACKAGE_FILE,
                        MD5 = "267c0ee57a0d413b6cb40e552ccf8074",
                    }
                };
            }
        }

        /// <summary>
        /// 安装包解压后的大小
        /// </summary>
        public static ulong DataBytesSize
        {
            get { return 5632UL; }
        }
    }
}
