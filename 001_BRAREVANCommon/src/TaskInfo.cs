namespace BRAREVAN.Common
{
    /// <summary>
    /// Each value is its own bit, so tasks combine with bitwise OR.
    /// </summary>
    public enum TaskInfo
    {
        /// <summary>
        /// 完整的MD5验证
        /// </summary>
        TASK_MD5 = 0x01,

        /// <summary>
        /// 解压
        /// </summary>
        TASK_EXTRACT = 0x02,

        /// <summary>
        /// 验证工作
        /// </summary>
        TASK_FINAL = 0x04,

        /// <summary>
        /// 快捷方式参数
        /// </summary>
        LinkArgument = 0x08,

        /// <summary>
        /// 从注册表读取安装目录
        /// </summary>
        AccessRegistryToGetInstallDir = 0x10,
    }
}
