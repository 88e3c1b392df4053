using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security;
using System.Reflection;

namespace BRAREVAN.Common
{
    public class InstallerConfig
    {

#if DEBUG
        public static bool useCustomConfig = true;
#else
        public static bool useCustomConfig = true;
#endif
        [Flags]
        private enum ConfigFirstAccessFlag
        {
            DataBytesSize = 1 << 0,
            DefaultInstallPath = 1 << 1,
            ExeFile = 1 << 2,
            AppName = 1 << 3,
            WaitInstallingFileInfos = 1 << 4,
            CustomTaskInfo = 1 << 5,
            NeedSpace = 1 << 6,
        }
        private static ConfigFirstAccessFlag m_configFirstAccessFlag = 0;
        public static Type ConfigManager{
              get
            {
                Type result = null;
                try
                {
                    result = Type.GetType("BRAREVAN.Config.ConfigManager");
                }
                catch (Exception)
                {
                }
                return result;
            }
        }
        public static object GetConfigObj(string propertyName)
        {
            object result = null;
            try
            {
                if (ConfigManager == null)
                {
                    return null;
                }
                result = ConfigManager.GetProperty(propertyName, BindingFlags.Static | BindingFlags.Public).GetValue(null, null);
            }
            catch (NullReferenceException)
            {
                return null;
            }
            return result;
        }
        //数据总量
        private static ulong m_dataBytesSize = 29280770180UL;
        public ulong DataBytesSize
        {
            get
            {
                if (useCustomConfig && !m_configFirstAccessFlag.HasFlag(ConfigFirstAccessFlag.DataBytesSize))
                {
                    object obj = GetConfigObj("DataBytesSize");
                    if (obj != null)
                    {
                        m_dataBytesSize = (ulong)obj;
                        m_configFirstAccessFlag |= ConfigFirstAccessFlag.DataBytesSize;
                    }
                }
                return m_dataBytesSize;
            }
        }

        //安装默认目录
        private static string m_defaultInstallPath = "C:\\Program Files\\Zenvalor\\tx3WallPaper";
        public string DefaultInstallPath
        {
            get
            {
                if (useCustomConfig && !m_configFirstAccessFlag.HasFlag(ConfigFirstAccessFlag.DefaultInstallPath))
                {
                    object obj = GetConfigObj("DefaultInstallPath");
                    if (obj != null)
                    {
                        m_defaultInstallPath = (string)obj;
                        m_configFirstAccessFlag |= ConfigFirstAccessFlag.DefaultInstallPath;
                    }
                }
                return m_defaultInstallPath;
            }
        }
       
        //学校使用的试用Key
        private static Dictionary<string, string> m_dictSpecialSchoolKey = null;

        public Dictionary<string, string> SpecialSchoolKeyDict
        {
            get
            {
                if (m_dictSpecialSchoolKey == null)
                {
                    m_dictSpecialSchoolKey = new Dictionary<string, string>()
                    {
                        {"360", "TRIAL-KEY-PLACEHOLDER-01" },
                        { "wangyu", "TRIAL-KEY-PLACEHOLDER-02"},
                        { "shunwang","TRIAL-KEY-PLACEHOLDER-03"},
                        { "reserved1", "TRIAL-KEY-PLACEHOLDER-04"},
                        { "reserved2", "TRIAL-KEY-PLACEHOLDER-05"},
                        { "reserved3","TRIAL-KEY-PLACEHOLDER-06"},
                        { "reserved4","TRIAL-KEY-PLACEHOLDER-07"},
                        { "reserved5","TRIAL-KEY-PLACEHOLDER-08"},
                        { "reserved6","TRIAL-KEY-PLACEHOLDER-09"},
                        { "reserved7","TRIAL-KEY-PLACEHOLDER-10"},
                        { "reserved8","TRIAL-KEY-PLACEHOLDER-11"},
                        { "reserved9","TRIAL-KEY-PLACEHOLDER-12"},
                        { "reserved10","TRIAL-KEY-PLACEHOLDER-13"},
                    };
                }
                return m_dictSpecialSchoolKey;
            }
        }

        public string Install7ZFile
        {
            get
            {
                if (useCustomConfig)
                {
                    object obj = GetConfigObj("Install7ZFile");
                    if (obj != null)
                    {
                        return (string)obj;
                    }
                }
                return WaitInstallingFileInfos[0].Name;
            }
        }
        private static string m_exeFile = "tx3WallPaper.exe";
        //可执行文件名 含扩展名
        public string ExeFile
        {
            get
            {
                if (useCustomConfig && !m_configFirstAccessFlag.HasFlag(ConfigFirstAccessFlag.ExeFile))
                {
                    object obj = GetConfigObj("ExeFile");
                    if (obj != null)
                    {
                        m_exeFile = (string)obj;
                        m_configFirstAccessFlag |= ConfigFirstAccessFlag.ExeFile;
                    }
                }
                return m_exeFile;
            }
        }

        private static string m_appName = "天下桌面";
        public string AppName
        {
            get
            {
                if (useCustomConfig && !m_configFirstAccessFlag.HasFlag(ConfigFirstAccessFlag.AppName))
                {
                    object obj = GetConfigObj("AppName");
                    if (obj != null)
                    {
                        m_appName = (string)obj;
                        m_configFirstAccessFlag |= ConfigFirstAccessFlag.AppName;
                    }
                }
                return m_appName;
            }
        }


        private static IList<WaitInstallingFileInfo> waitInstallingFileInfos = new List<WaitInstallingFileInfo>()
        {
            new WaitInstallingFileInfo()
            {
                Name = "..\\..\\Resources\\2021_08_02_11_19.zip",
                MD5 = "be79eb0c12aff26b223cea517ab06281",
            }
        };
        public IList<WaitInstallingFileInfo> WaitInstallingFileInfos
        {
            get
            {
                if (useCustomConfig && !m_configFirstAccessFlag.HasFlag(ConfigFirstAccessFlag.WaitInstallingFileInfos))
                {
                    object obj = GetConfigObj("WaitInstallingFileInfos");
                    if (obj != null)
                    {
                        waitInstallingFileInfos = (IList<WaitInstallingFileInfo>)obj;
                        m_configFirstAccessFlag |= ConfigFirstAccessFlag.WaitInstallingFileInfos;
                    }
                }
                return waitInstallingFileInfos;
            }
        }

        static TaskInfo m_customTaskInfo = TaskInfo.LinkArgument | TaskInfo.AccessRegistryToGetInstallDir;
        public TaskInfo CustomTaskInfo
        {
            get
            {
                if (useCustomConfig && !m_configFirstAccessFlag.HasFlag(ConfigFirstAccessFlag.CustomTaskInfo))
                {
                    object obj = GetConfigObj("CustomTaskInfo");
                    if (obj != null)
                    {
                        m_customTaskInfo = (TaskInfo)obj;
                        m_configFirstAccessFlag |= ConfigFirstAccessFlag.CustomTaskInfo;
                    }
                }
                return m_customTaskInfo;
            }

        }

        static string m_logReportURL = "https://logreport.example";
        //日志上报服务器
        public string LogReportURL
        {
            get
            {
                return m_logReportURL;
            }
        }

        static string m_needSpace = "50G";
        public string NeedSpace
        {
            get
            {
                if (useCustomConfig && !m_configFirstAccessFlag.HasFlag(ConfigFirstAccessFlag.NeedSpace))
                {
                    object obj = GetConfigObj("NeedSpace");
                    if (obj != null)
                    {
                        m_needSpace = (string)obj;
                        m_configFirstAccessFlag |= ConfigFirstAccessFlag.NeedSpace;
                    }
                }
                return m_needSpace;
            }
        }

        private static InstallerConfig m_config = null;

        public static InstallerConfig Config
        {
            get
            {
                if (m_config == null)
                {
                    m_config = new InstallerConfig();
                }
                return m_config;
            }
        }
    }
}
