/*
 * Unpacks the archive with 7z and raises an exception on a non-zero exit code, which stops the
 * task chain and shows the message.
 */
using System;

namespace BRAREVAN.Common.InstallTask
{
    /// <summary>
    /// 解压安装包到安装目录
    /// </summary>
    public class ExtractTask : InstallTaskBase
    {
        private readonly string m_archivePath;

        /// <summary>
        /// 解压目标目录
        /// </summary>
        public string TDirPath { get; set; }

        public ExtractTask(string archivePath, string dirPath)
        {
            m_archivePath = archivePath;
            // TDirPath has a public setter, so the target folder can still change between
            // construction and Execute.
            TDirPath = dirPath;
        }

        public override void Execute()
        {
            PresenterStub.MainViewPresenter.SetCurStep("正在解压安装文件");
            // The callback refreshes the progress display while 7z runs. An exit code of 2, for
            // example, becomes a message ending in 2.
            int exitCode = SevenZipHelper.Extract(m_archivePath, TDirPath, () => PresenterStub.MainViewPresenter.SetExtractProgress());
            if (exitCode != 0)
            {
                throw new Exception(string.Format("解压安装文件失败，错误码：{0}", exitCode));
            }
        }
    }
}
