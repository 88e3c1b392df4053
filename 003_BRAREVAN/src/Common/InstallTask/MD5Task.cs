/*
 * Checks each listed install file in the working directory against its expected MD5. The first
 * mismatch or unreadable file throws, which ends the chain; an empty list passes.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace BRAREVAN.Common.InstallTask
{
    /// <summary>
    /// 校验安装文件的MD5
    /// </summary>
    public class MD5Task : InstallTaskBase
    {
        public override void Execute()
        {
            PresenterStub.MainViewPresenter.SetCurStep("正在校验安装文件");
            foreach (WaitInstallingFileInfo info in InstallerConfig.Config.WaitInstallingFileInfos)
            {
                // Names are taken relative to the current directory, so a missing file makes
                // File.OpenRead throw.
                string filePath = Path.Combine(System.Environment.CurrentDirectory, info.Name);
                using (MD5 md5 = MD5.Create())
                using (FileStream stream = File.OpenRead(filePath))
                {
                    // BitConverter gives dash-separated hex pairs, so the dashes are removed to
                    // get 32 plain hex digits.
                    string hash = BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "");
                    // The comparison ignores case, because BitConverter writes capital letters
                    // while the expected value may be lowercase.
                    if (!string.Equals(hash, info.MD5, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new Exception(string.Format("安装文件校验失败：{0}", info.Name));
                    }
                }
            }
        }
    }
}
