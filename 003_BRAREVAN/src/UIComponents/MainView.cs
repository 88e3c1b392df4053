/*
 * Drives an installer window: the user accepts an agreement, may pick a target folder, and starts
 * an install that runs as a chain of tasks on a thread-pool thread. The constructor builds that
 * chain from configuration flags. The path text box's change handler keeps the current path field
 * and the extraction task's target in step. ChangeShowType swaps the panels for each stage, and
 * the install button runs a fixed series of checks before queuing the work. The public
 * OnCompleteInstall creates a desktop shortcut, deletes helper files and marks the chain stopped,
 * so closing the window no longer asks for confirmation.
 */
using CSharpLib;
using MVPControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BRAREVAN.Common;
using BRAREVAN.Common.InstallTask;
using Properties = VelleRix.Properties;

namespace BRAREVAN.UIComponents
{
    public class MainView : MForm
    {
        /// <summary>
        /// Target folder for installation. It is rewritten by curInstallPath_TextChanged on every
        /// text change and read by the worker, the completion step and the shortcut code.
        /// </summary>
        private string m_curInstallExePath = InstallerConfig.Config.DefaultInstallPath;

        /// <summary>
        /// Built once in the constructor. Its IsStart flag decides whether closing the window asks
        /// before exiting, and OnCompleteInstall and the interrupt handler clear it.
        /// </summary>
        private readonly InstallTaskChain installFsm;

        /// <summary>
        /// True when the agreement checkboxes are ticked (shown as Down). Installation can proceed
        /// only while it is true. It starts false.
        /// </summary>
        private bool m_noAgreeInstallProtocol;

        private readonly string s7ZFilePath;

        /// <summary>
        /// Created only when the executable is missing at completion time, and disposed once the
        /// expected file shows up.
        /// </summary>
        FileSystemWatcher watcher;

        private IContainer components;
        private MTextButton btnMin;
        private MTextButton btnClose;
        private MTextButton btnNowInstall;
        private Panel customInstallPanel;
        private MTextButton agreeProtocol2;
        private MLabel mLabel1;
        private MHyperlinkLabel openProtocolPanel;
        private TextBox curInstallPath;
        private MLabel mLabel2;
        private MLabel mLabel4;
        private MLabel mLabel3;
        private MTextButton btnOpenWindowExploer;
        private MTextButton btnFold;
        private MLabel mLabel5;
        private Panel defaultInstallPanel;
        private MHyperlinkLabel openProtocolPanel_s;
        private MLabel mLabel6;
        private MTextButton agreeProtocol;
        private MTextButton btnUnFold;
        private MLabel mLabel7;
        private Panel protocolPanel;
        private RichTextBox protocolContent;
        private MTextButton closeProtocolPanel;
        private Panel installProgressPanel;
        public MProgressBar extractProgress;
        public MLabel lbCurInstallStep;
        public MLabel lbInstallProgressDetail;
        private MLabel lbInstalling;
        private MTextButton btnNowExperience;
        private MLabel lbFreeSpace;
        private MLabel lbNeedSpace;
        private Panel panel1;
        private MHyperlinkLabel childrenProtectPolicy;
        private MHyperlinkLabel privacyPolicy;
        private MHyperlinkLabel childrenProtectPolicy_s;
        private MHyperlinkLabel privacyPolicy_s;

        public MainView()
        {
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            this.Icon = Properties.Resources.appIcon;
            InitializeComponent();
            // Turns off WinForms' check for control access from threads other than the creating
            // thread, so code running on pool threads can touch these controls without raising an
            // exception.
            Control.CheckForIllegalCrossThreadCalls = false;

            //默认是主界面
            ChangeShowType(ShowType.MAIN);

            //协议内容:
            this.protocolContent.Rtf = Properties.Resources.zenvalor_game_agreement;

            // Formats zero as a percentage with two decimals, giving "0.00%".
            this.lbInstallProgressDetail.Text = String.Format("{0:0.00%}", 0);
            // Setting Text raises curInstallPath_TextChanged while installFsm is still null, which
            // is why that handler checks for null. If the text does not change, no event fires, so
            // the next line sets the path field directly.
            this.curInstallPath.Text = InstallerConfig.Config.DefaultInstallPath;
            this.m_curInstallExePath = InstallerConfig.Config.DefaultInstallPath;

            //需要磁盘空间:
            this.lbNeedSpace.Text = "32M";

            // Both checkboxes start from the same flag so the default and custom panels show the
            // same state.
            agreeProtocol.Status = m_noAgreeInstallProtocol ? ButtonStatus.Down : ButtonStatus.Normal;
            agreeProtocol.Invalidate();
            agreeProtocol2.Status = m_noAgreeInstallProtocol ? ButtonStatus.Down : ButtonStatus.Normal;
            agreeProtocol2.Invalidate();

            // The archive is looked up in the process's current directory, not the folder of the
            // executable.
            s7ZFilePath = Path.Combine(System.Environment.CurrentDirectory, InstallerConfig.Config.Install7ZFile);

            //构造安装任务链
            installFsm = new InstallTaskChain();

            //添加md5校验任务
            if ((InstallerConfig.Config.CustomTaskInfo & TaskInfo.TASK_MD5) != 0)
                installFsm.Add(new MD5Task());

            //添加解压安装任务
            if ((InstallerConfig.Config.CustomTaskInfo & TaskInfo.TASK_EXTRACT) != 0)
            {
                // Captures the path as it stands now. Later edits reach this task through TDirPath
                // in curInstallPath_TextChanged.
                installFsm.Add(new ExtractTask(s7ZFilePath, m_curInstallExePath));
            }

            //添加安装后任务
            if ((InstallerConfig.Config.CustomTaskInfo & TaskInfo.TASK_FINAL) != 0)
                installFsm.Add(new FinalTask());
        }

        /// <summary>
        /// Read-only view of the path last taken from the text box.
        /// </summary>
        public string CurInstallPath { get { return m_curInstallExePath; } }

        /// <summary>
        /// Each case sets visibility for the whole group of panels and buttons. The exception is
        /// INSTALL_END, which changes only the installing label and the launch button and leaves
        /// the progress panel as INSTALL left it. MAIN and PROTOCOL_TO_MAIN produce the same
        /// layout. CUSTOM also refreshes the free-space label, while PROTOCOlL_TO_CUSTOM does not.
        /// Unknown values change nothing.
        /// </summary>
        public void ChangeShowType(ShowType type)
        {
            // Suspending layout batches the visibility changes into a single relayout at
            // ResumeLayout.
            this.SuspendLayout();
            switch (type)
            {
                case ShowType.MAIN:
                    defaultInstallPanel.Visible = true;
                    customInstallPanel.Visible = false;
                    protocolPanel.Visible = false;
                    installProgressPanel.Visible = false;
                    btnNowInstall.Visible = true;
                    lbInstalling.Visible = false;
                    btnNowExperience.Visible = false;
                    break;
                case ShowType.PROTOCOL:
                    defaultInstallPanel.Visible = false;
                    customInstallPanel.Visible = false;
                    protocolPanel.Visible = true;
                    installProgressPanel.Visible = false;
                    btnNowInstall.Visible = false;
                    lbInstalling.Visible = false;
                    btnNowExperience.Visible = false;
                    break;
                case ShowType.PROTOCOL_TO_MAIN:
                    defaultInstallPanel.Visible = true;
                    customInstallPanel.Visible = false;
                    protocolPanel.Visible = false;
                    installProgressPanel.Visible = false;
                    btnNowInstall.Visible = true;
                    lbInstalling.Visible = false;
                    btnNowExperience.Visible = false;
                    break;
                case ShowType.CUSTOM:
                    defaultInstallPanel.Visible = false;
                    customInstallPanel.Visible = true;
                    protocolPanel.Visible = false;
                    installProgressPanel.Visible = false;
                    btnNowInstall.Visible = true;
                    lbInstalling.Visible = false;
                    btnNowExperience.Visible = false;
                    lbFreeSpace.Text = SystemInfo.GetFreeSpaceStr(m_curInstallExePath);
                    break;
                case ShowType.PROTOCOlL_TO_CUSTOM:
                    defaultInstallPanel.Visible = false;
                    customInstallPanel.Visible = true;
                    protocolPanel.Visible = false;
                    installProgressPanel.Visible = false;
                    btnNowInstall.Visible = true;
                    lbInstalling.Visible = false;
                    btnNowExperience.Visible = false;
                    break;
                case ShowType.INSTALL:
                    defaultInstallPanel.Visible = false;
                    customInstallPanel.Visible = false;
                    protocolPanel.Visible = false;
                    installProgressPanel.Visible = true;
                    btnNowInstall.Visible = false;
                    // Resets the bar so the in-progress guard in btnNowInstall_Click starts from
                    // zero.
                    this.extractProgress.Value = 0;
                    lbInstalling.Visible = true;
                    btnNowExperience.Visible = false;
                    break;
                case ShowType.INSTALL_END:
                    lbInstalling.Visible = false;
                    btnNowExperience.Visible = true;
                    break;
                default:
                    break;
            }
            this.ResumeLayout();

        }

        private void btnMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        //退出程序
        private void btnClose_Click(object sender, EventArgs e)
        {
            // While the chain is running, closing asks for confirmation first. The two event names
            // are registered before the box is shown so that its buttons can raise them.
            if (installFsm.IsStart)
            {
                BRAREVAN.Common.EventManager.Register("MessageBox_Ensure_Interrupt_Download", EnsureInterruptDownloadMessageBox);
                BRAREVAN.Common.EventManager.Register("MessageBox_Cancel_Interrupt_Download", CancelInterruptDownloadMessageBox);
                PresenterStub.MessageViewPresenter.ShowMessageBox(this, "你确定要中断安装吗?", "继续安装", "确定", "MessageBox_Cancel_Interrupt_Download", null,
                    "MessageBox_Ensure_Interrupt_Download", null, MessageBoxButtonType.OKCancel);
            }
            else
            {
                System.Windows.Forms.Application.Exit();
            }
        }

        private void EnsureInterruptDownloadMessageBox(object sender, EventArgs e)
        {
            // Cleared before the external extraction process is killed, so the chain is marked
            // stopped first.
            installFsm.IsStart = false;
            //中断7zip
            try
            {
                // Errors from killing are swallowed, for example when the process has already
                // exited, so that the application still exits.
                if (SevenZipHelper.sevenZip != null)
                    SevenZipHelper.sevenZip.Kill();
            }
            catch (Exception)
            {
            }
            System.Windows.Forms.Application.Exit();
        }

        private void CancelInterruptDownloadMessageBox(object sender, EventArgs e)
        {

        }

        private void btnUnFold_Click(object sender, EventArgs e)
        {
            ChangeShowType(ShowType.CUSTOM);
        }

        private void btnFold_Click(object sender, EventArgs e)
        {
            ChangeShowType(ShowType.MAIN);
        }

        private void closeProtocolPanel_Click(object sender, EventArgs e)
        {
            ChangeShowType(ShowType.MAIN);
        }

        private void openProtocolPanel_Click(object sender, EventArgs e)
        {
            // The same rich-text box serves the agreement, privacy and child-protection texts, so
            // each link handler reloads it before showing the panel.
            this.protocolContent.Rtf = Properties.Resources.zenvalor_game_agreement;
            ChangeShowType(ShowType.PROTOCOL);
        }

        private void AgreementUserProtocolMessageBox(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs when the user accepts the prompt shown by btnNowInstall_Click. It writes the
        /// embedded framework installer to the current directory only if that file is absent. It
        /// then runs the installer with no window and redirected output, and blocks the calling
        /// thread until it exits. After that it follows the same path as a normal install start.
        /// </summary>
        private void UserDoNetInstallCallBack(object sender, EventArgs e)
        {
            String doNetPath = Path.Combine(System.Environment.CurrentDirectory, "doNet4.exe");
            if (!File.Exists(doNetPath))
            {
                File.WriteAllBytes(doNetPath, Properties.Resources.dotNetFx40_Full_setup);
            }
            Process myProcess = new Process
            {
                StartInfo = {
                    FileName = doNetPath,
                    UseShellExecute = false,
                    CreateNoWindow = true ,
                    RedirectStandardOutput = true,
                    RedirectStandardError= true
                }
            };
            myProcess.Start();
            myProcess.WaitForExit();

            //WaitCallback：执行启动安装程序，弹出安装程序
            ThreadPool.QueueUserWorkItem(doPreWorkBeforeInstall);
            ChangeShowType(ShowType.INSTALL);
        }

        private void CheckInstallFileExistsMessageBox(object sender, EventArgs e)
        {

        }

        private void GoToWebDownloadWebEventHandler(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://game.example/download/");
        }

        /// <summary>
        /// The checks run in a fixed order, and each failure returns early: agreement accepted,
        /// every listed package file present in the current directory, no install already in
        /// progress, and the framework check. Only when all pass is the worker queued and the view
        /// switched.
        /// </summary>
        private void btnNowInstall_Click(object sender, EventArgs e)
        {
            if (!m_noAgreeInstallProtocol)
            {
                BRAREVAN.Common.EventManager.Register("MessageBox_Agree_User_Protoco", AgreementUserProtocolMessageBox);
                PresenterStub.MessageViewPresenter.ShowMessageBox(this, "请同意用户许可协议!", "确定", "取消", "MessageBox_Agree_User_Protoco", null,
                    "MessageBox_Agree_User_Protoco", null, MessageBoxButtonType.OKCancel);
                return;
            }

            // One missing file is enough to stop. The prompt offers the download page, and no
            // further files are checked.
            foreach (WaitInstallingFileInfo info in InstallerConfig.Config.WaitInstallingFileInfos)
            {
                String filePath = Path.Combine(System.Environment.CurrentDirectory, info.Name);
                if (!File.Exists(filePath))
                {
                    BRAREVAN.Common.EventManager.Register(EventDef.MSG_GOTO_WEB_DOWNLOAD, GoToWebDownloadWebEventHandler);
                    BRAREVAN.Common.EventManager.Register(EventDef.MSG_CHECK_INSTALL_FILE_EXIST, CheckInstallFileExistsMessageBox);
                    PresenterStub.MessageViewPresenter.ShowMessageBox(this, "安装文件不存在，请到官网下载!", "去官网下载", "确定", EventDef.MSG_GOTO_WEB_DOWNLOAD, null,
                        EventDef.MSG_CHECK_INSTALL_FILE_EXIST, null, MessageBoxButtonType.OKCancel);
                    return;
                }
            }

            // A value strictly between 0 and 100 means a run is underway, so a repeated click does
            // not start a second worker. At 0 (reset by ChangeShowType) or at 100 the click goes
            // through.
            if (extractProgress.Value > 0 && extractProgress.Value < 100)
                return;

            if (!checkIfDoNet4HasInstall())
            {
                BRAREVAN.Common.EventManager.Register(EventDef.MSG_INSTALL_DONET, UserDoNetInstallCallBack);
                // The cancel event name is empty, so only the accept button has a registered
                // handler.
                PresenterStub.MessageViewPresenter.ShowMessageBox(this, "需要先安装.NET Framework，是否安装?", "安装", "取消", EventDef.MSG_INSTALL_DONET, null,
                    string.Empty, null, MessageBoxButtonType.OKCancel);
                return;
            }

            ThreadPool.QueueUserWorkItem(doPreWorkBeforeInstall);
            ChangeShowType(ShowType.INSTALL);
        }

        /// <summary>
        /// Runs on a pool thread. It creates the target folder if needed. If the configured
        /// executable already exists there, it clears the folder first. A failure during that
        /// clearing shows the message and returns without starting the chain.
        /// </summary>
        void doPreWorkBeforeInstall(object state)
        {
            // Combining with an empty segment returns the path unchanged.
            String fullDestPath = Path.Combine(m_curInstallExePath, "");
            if (!Directory.Exists(fullDestPath))
                Directory.CreateDirectory(fullDestPath);

            //判断路径下是否有旧的安装（只清理旧的安装，不删除用户自己的文件）:
            if (File.Exists(Path.Combine(m_curInstallExePath, InstallerConfig.Config.ExeFile)))
            {
                try
                {
                    FileOperationHelper.RemoveFullFolder(m_curInstallExePath, null);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
            }

            //开始安装
            installFsm.BeginTaskChain();
        }

        /// <summary>
        /// Opens the NDP key in the 32-bit registry view and scans its subkey names. It skips "v4"
        /// and any name not starting with "v", and returns true only if some name equals dotNetPath
        /// exactly. Otherwise it returns false.
        /// </summary>
        private bool checkIfDoNet4HasInstall()
        {
            String dotNetPath = "v3.5";

            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32).OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\"))
            {
                foreach (String keyName in key.GetSubKeyNames())
                {
                    //过滤v4的版本
                    if (keyName != "v4")
                    {
                        if (keyName.StartsWith("v"))
                        {
                            //这个时候的版本号:
                            if (keyName == dotNetPath)
                            {
                                return true;
                            }
                            else
                                continue;
                        }
                    }
                }
            }
            return false;
        }

        private void btnOpenWindowExploer_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                // The dialog opens at the current target so the user starts browsing from it.
                folderBrowserDialog.SelectedPath = m_curInstallExePath;
                folderBrowserDialog.ShowNewFolderButton = true;
                var dialogResult = folderBrowserDialog.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    var selectPath = folderBrowserDialog.SelectedPath;
                    // The fixed subfolder is appended, e.g. "D:\Games" →
                    // "D:\Games\Zenvalor\tx3WallPaper". For a drive root "D:\" the separator
                    // doubles, and the Replace below collapses it.
                    String path = selectPath + Path.DirectorySeparatorChar + "Zenvalor\\tx3WallPaper";

                    //判断路径满足条件:
                    path = path.Replace("\\\\", "\\");
                    // Assigning Text raises curInstallPath_TextChanged, which updates the path
                    // field, the extraction task and the free-space label.
                    this.curInstallPath.Text = path;
                }
            }
        }

        /// <summary>
        /// Fires on every edit, including each keystroke typed into the box. So the extraction
        /// target and the free-space figure always follow the visible text.
        /// </summary>
        private void curInstallPath_TextChanged(object sender, EventArgs e)
        {
            m_curInstallExePath = this.curInstallPath.Text;
            if (installFsm != null)
            {
                ExtractTask extractTask = installFsm.Get<ExtractTask>() as ExtractTask;
                extractTask.TDirPath = m_curInstallExePath;
            }
            lbFreeSpace.Text = SystemInfo.GetFreeSpaceStr(m_curInstallExePath);
        }

        //安装完成后操作:
        public void OnCompleteInstall()
        {
            // The empty middle segment is ignored, so this is the target folder joined with the
            // configured executable name.
            string exePath = Path.Combine(m_curInstallExePath, "", InstallerConfig.Config.ExeFile);
            if (File.Exists(exePath))
            {
                CreateShortcutToDesktop(exePath);
            }
            else
            {
                watcher = new FileSystemWatcher();
                // The watcher is passed by reference so the helper works on this field, which
                // OnCheckExeFileCreated later disposes.
                FileOperationHelper.MonitorFileCreate(exePath, OnCheckExeFileCreated, ref watcher);
            }
            //最后进行彻底清理文件夹，只留下必须的文件就行了。
            String path7Zfilepath = Path.Combine(System.Environment.CurrentDirectory, "7z.exe");
            if (File.Exists(path7Zfilepath))
            {
                File.Delete(path7Zfilepath);
            }
            // ChangeExtension turns "...\7z.exe" into "...\7z.dll", removing the companion library
            // from the same folder.
            if (File.Exists(Path.ChangeExtension(path7Zfilepath, "dll")))
            {
                File.Delete(Path.ChangeExtension(path7Zfilepath, "dll"));
            }

            //删除安装包文件
            string packageFilePath = Path.Combine(System.Environment.CurrentDirectory, "tx3WallPaper_package.zip");
            if (File.Exists(packageFilePath))
            {
                File.Delete(packageFilePath);
            }

            // With the flag cleared, btnClose_Click exits directly instead of asking.
            installFsm.IsStart = false;
        }

        /// <summary>
        /// 创建一个快捷方式
        /// </summary>
        /// <param name="exePath">执行文件（可执行文件）路径</param>
        private void CreateShortcutToDesktop(String exePath)
        {
            // Example: an AppName of "Foo" gives "<Desktop>\Foo.lnk". btnNowExperience_Click
            // builds the same path to launch the game, so the two must stay in step.
            string wallPaperLnkPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), String.Format("{0}.lnk", InstallerConfig.Config.AppName));

            CSharpLib.Shortcut shortcut = new CSharpLib.Shortcut();
            String dir = Path.GetDirectoryName(exePath);
            // The shortcut's working directory is the executable's own folder.
            shortcut.CreateShortcutToFile(exePath, wallPaperLnkPath, null, null, null, dir);
        }

        private void OnCheckExeFileCreated(object sender, FileSystemEventArgs e)
        {
            // Both the change type and the exact file name must match. Other files created in the
            // folder are ignored.
            if (e.ChangeType == WatcherChangeTypes.Created && e.Name == InstallerConfig.Config.ExeFile)
            {
                CreateShortcutToDesktop(Path.Combine(m_curInstallExePath, "", InstallerConfig.Config.ExeFile));
                watcher.Dispose();
            }
        }

        /// <summary>
        /// Both checkboxes are wired to this handler. It flips the shared flag and repaints both,
        /// so the default and custom panels never disagree.
        /// </summary>
        public void agreeProtocol_Click(object sender, EventArgs e)
        {
            m_noAgreeInstallProtocol = !m_noAgreeInstallProtocol;

            agreeProtocol.Status = m_noAgreeInstallProtocol ? ButtonStatus.Down : ButtonStatus.Normal;
            agreeProtocol.Invalidate();

            agreeProtocol2.Status = m_noAgreeInstallProtocol ? ButtonStatus.Down : ButtonStatus.Normal;
            agreeProtocol2.Invalidate();
        }

        public void btnNowExperience_Click(object sender, EventArgs e)
        {
            string appLnkPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), String.Format("{0}.lnk", InstallerConfig.Config.AppName));
            // Sends a single key/value pair recording that this button was clicked.
            BRAREVAN.Common.LogReport.Report(new Dictionary<string, string> { { "btnNowExperience_Click", "true" } });

            Process myProcess = new Process();
            myProcess.StartInfo.FileName = appLnkPath;
            try
            {
                //退出安装进程，开启桌面游戏启动进程
                myProcess.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs whether or not the start succeeded, so the installer always closes after
                // this click.
                Application.Exit();
            }
        }

        private void protocolConten_linkClicked(object sender, LinkClickedEventArgs e)
        {
            // Passes the clicked link text to the shell, which opens it with the default handler.
            Process.Start(e.LinkText);
        }

        private void childrenProtectPolicy_Click(object sender, EventArgs e)
        {
            this.protocolContent.Rtf = Properties.Resources.childrenProtectPolicy;
            ChangeShowType(ShowType.PROTOCOL);
        }

        private void childrenProtectPolicy_s_Click(object sender, EventArgs e)
        {
            this.protocolContent.Rtf = Properties.Resources.childrenProtectPolicy;
            ChangeShowType(ShowType.PROTOCOL);
        }

        private void openProtocolPanel_s_Click(object sender, EventArgs e)
        {
            this.protocolContent.Rtf = Properties.Resources.zenvalor_game_agreement;
            ChangeShowType(ShowType.PROTOCOL);
        }

        private void privacyPolicy_Click(object sender, EventArgs e)
        {
            this.protocolContent.Rtf = Properties.Resources.privacyPolicy;
            ChangeShowType(ShowType.PROTOCOL);
        }

        private void privacyPolicy_s_Click(object sender, EventArgs e)
        {
            this.protocolContent.Rtf = Properties.Resources.privacyPolicy;
            ChangeShowType(ShowType.PROTOCOL);
        }

        /// <summary>
        /// Disposes the designer component container before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Some design-time values are replaced at runtime: the constructor
        /// overwrites the needed-space text and the path text. The install and launch buttons share
        /// one position, and ChangeShowType keeps only one of them visible. customInstallPanel is
        /// added to protocolPanel and later to the form. WinForms moves a control to its newest
        /// parent, so it ends up directly on the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnMin = new MTextButton();
            this.btnClose = new MTextButton();
            this.btnNowInstall = new MTextButton();
            this.customInstallPanel = new Panel();
            this.childrenProtectPolicy = new MHyperlinkLabel();
            this.privacyPolicy = new MHyperlinkLabel();
            this.lbNeedSpace = new MLabel();
            this.lbFreeSpace = new MLabel();
            this.btnFold = new MTextButton();
            this.mLabel5 = new MLabel();
            this.btnOpenWindowExploer = new MTextButton();
            this.mLabel4 = new MLabel();
            this.mLabel3 = new MLabel();
            this.mLabel2 = new MLabel();
            this.curInstallPath = new TextBox();
            this.openProtocolPanel = new MHyperlinkLabel();
            this.mLabel1 = new MLabel();
            this.agreeProtocol2 = new MTextButton();
            this.defaultInstallPanel = new Panel();
            this.childrenProtectPolicy_s = new MHyperlinkLabel();
            this.privacyPolicy_s = new MHyperlinkLabel();
            this.btnUnFold = new MTextButton();
            this.openProtocolPanel_s = new MHyperlinkLabel();
            this.mLabel7 = new MLabel();
            this.mLabel6 = new MLabel();
            this.agreeProtocol = new MTextButton();
            this.protocolPanel = new Panel();
            this.closeProtocolPanel = new MTextButton();
            this.panel1 = new Panel();
            this.protocolContent = new RichTextBox();
            this.installProgressPanel = new Panel();
            this.lbInstallProgressDetail = new MLabel();
            this.lbCurInstallStep = new MLabel();
            this.extractProgress = new MProgressBar();
            this.lbInstalling = new MLabel();
            this.btnNowExperience = new MTextButton();
            this.customInstallPanel.SuspendLayout();
            this.defaultInstallPanel.SuspendLayout();
            this.protocolPanel.SuspendLayout();
            this.installProgressPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnMin
            // 
            this.btnMin.CustomFontName = "";
            this.btnMin.DisableImage = Properties.Resources.btn_min_dis;
            this.btnMin.DownImage = Properties.Resources.btn_min_dwn;
            this.btnMin.Enable = true;
            this.btnMin.Location = new Point(663, 12);
            this.btnMin.Name = "btnMin";
            this.btnMin.NormalImage = Properties.Resources.btn_min_nml;
            this.btnMin.OverrideImage = Properties.Resources.btn_min_ovr;
            this.btnMin.Size = new Size(27, 27);
            this.btnMin.Status = ButtonStatus.Normal;
            this.btnMin.TabIndex = 0;
            this.btnMin.UseVisualStyleBackColor = true;
            this.btnMin.Click += new EventHandler(this.btnMin_Click);
            // 
            // btnClose
            // 
            this.btnClose.CustomFontName = "";
            this.btnClose.DisableImage = Properties.Resources.btn_close_dis;
            this.btnClose.DownImage = Properties.Resources.btn_close_dwn;
            this.btnClose.Enable = true;
            this.btnClose.Location = new Point(696, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = Properties.Resources.btn_close_nml;
            this.btnClose.OverrideImage = Properties.Resources.btn_close_ovr;
            this.btnClose.Size = new Size(27, 27);
            this.btnClose.Status = ButtonStatus.Normal;
            this.btnClose.TabIndex = 1;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnNowInstall
            // 
            this.btnNowInstall.CustomFontName = "";
            this.btnNowInstall.DisableImage = Properties.Resources.btn_install_dis;
            this.btnNowInstall.DownImage = Properties.Resources.btn_install_dwn;
            this.btnNowInstall.Enable = true;
            this.btnNowInstall.Location = new Point(241, 292);
            this.btnNowInstall.Name = "btnNowInstall";
            this.btnNowInstall.NormalImage = Properties.Resources.btn_install_nml;
            this.btnNowInstall.OverrideImage = Properties.Resources.btn_install_ovr;
            this.btnNowInstall.Size = new Size(242, 45);
            this.btnNowInstall.Status = ButtonStatus.Normal;
            this.btnNowInstall.TabIndex = 2;
            this.btnNowInstall.UseVisualStyleBackColor = true;
            this.btnNowInstall.Click += new EventHandler(this.btnNowInstall_Click);
            // 
            // customInstallPanel
            // 
            this.customInstallPanel.BackColor = Color.White;
            this.customInstallPanel.BackgroundImage = Properties.Resources.bg_custom_path;
            this.customInstallPanel.Controls.Add(this.childrenProtectPolicy);
            this.customInstallPanel.Controls.Add(this.privacyPolicy);
            this.customInstallPanel.Controls.Add(this.lbNeedSpace);
            this.customInstallPanel.Controls.Add(this.lbFreeSpace);
            this.customInstallPanel.Controls.Add(this.btnFold);
            this.customInstallPanel.Controls.Add(this.mLabel5);
            this.customInstallPanel.Controls.Add(this.btnOpenWindowExploer);
            this.customInstallPanel.Controls.Add(this.mLabel4);
            this.customInstallPanel.Controls.Add(this.mLabel3);
            this.customInstallPanel.Controls.Add(this.mLabel2);
            this.customInstallPanel.Controls.Add(this.curInstallPath);
            this.customInstallPanel.Controls.Add(this.openProtocolPanel);
            this.customInstallPanel.Controls.Add(this.mLabel1);
            this.customInstallPanel.Controls.Add(this.agreeProtocol2);
            this.customInstallPanel.Location = new Point(0, 361);
            this.customInstallPanel.Name = "customInstallPanel";
            this.customInstallPanel.Size = new Size(735, 129);
            this.customInstallPanel.TabIndex = 3;
            // 
            // childrenProtectPolicy
            // 
            this.childrenProtectPolicy.AutoSize = true;
            this.childrenProtectPolicy.BackColor = Color.Transparent;
            this.childrenProtectPolicy.CustomFontName = "SourceHanSansCN_Normal";
            this.childrenProtectPolicy.DownColor = Color.Empty;
            this.childrenProtectPolicy.Font = new Font("Source Han Sans CN Normal", 12F);
            this.childrenProtectPolicy.ForeColor = Color.FromArgb(255, 174, 0);
            this.childrenProtectPolicy.LineColor = Color.FromArgb(255, 174, 0);
            this.childrenProtectPolicy.Location = new Point(314, 11);
            this.childrenProtectPolicy.Name = "childrenProtectPolicy";
            this.childrenProtectPolicy.NormalColor = Color.FromArgb(255, 174, 0);
            this.childrenProtectPolicy.OverrideColor = Color.Empty;
            this.childrenProtectPolicy.Size = new Size(106, 22);
            this.childrenProtectPolicy.TabIndex = 13;
            this.childrenProtectPolicy.Text = "儿童信息保护";
            this.childrenProtectPolicy.UseFontType = FontType.CustomFont;
            this.childrenProtectPolicy.Click += new EventHandler(this.childrenProtectPolicy_Click);
            // 
            // privacyPolicy
            // 
            this.privacyPolicy.AutoSize = true;
            this.privacyPolicy.BackColor = Color.Transparent;
            this.privacyPolicy.CustomFontName = "SourceHanSansCN_Normal";
            this.privacyPolicy.DownColor = Color.Empty;
            this.privacyPolicy.Font = new Font("Source Han Sans CN Normal", 12F);
            this.privacyPolicy.ForeColor = Color.FromArgb(255, 174, 0);
            this.privacyPolicy.LineColor = Color.FromArgb(255, 174, 0);
            this.privacyPolicy.Location = new Point(235, 11);
            this.privacyPolicy.Name = "privacyPolicy";
            this.privacyPolicy.NormalColor = Color.FromArgb(255, 174, 0);
            this.privacyPolicy.OverrideColor = Color.Empty;
            this.privacyPolicy.Size = new Size(74, 22);
            this.privacyPolicy.TabIndex = 12;
            this.privacyPolicy.Text = "隐私政策";
            this.privacyPolicy.UseFontType = FontType.CustomFont;
            this.privacyPolicy.Click += new EventHandler(this.privacyPolicy_Click);
            // 
            // lbNeedSpace
            // 
            this.lbNeedSpace.BackColor = Color.Transparent;
            this.lbNeedSpace.CustomFontName = "SourceHanSansCN_Normal";
            this.lbNeedSpace.Font = new Font("Source Han Sans CN Normal", 12F);
            this.lbNeedSpace.ForeColor = Color.FromArgb(78, 94, 128);
            this.lbNeedSpace.Location = new Point(128, 103);
            this.lbNeedSpace.Name = "lbNeedSpace";
            this.lbNeedSpace.Size = new Size(100, 23);
            this.lbNeedSpace.TabIndex = 11;
            this.lbNeedSpace.Text = "50G";
            this.lbNeedSpace.UseFontType = FontType.CustomFont;
            // 
            // lbFreeSpace
            // 
            this.lbFreeSpace.BackColor = Color.Transparent;
            this.lbFreeSpace.CustomFontName = "SourceHanSansCN_Normal";
            this.lbFreeSpace.Font = new Font("Source Han Sans CN Normal", 12F);
            this.lbFreeSpace.ForeColor = Color.FromArgb(78, 94, 128);
            this.lbFreeSpace.Location = new Point(312, 103);
            this.lbFreeSpace.Name = "lbFreeSpace";
            this.lbFreeSpace.Size = new Size(126, 25);
            this.lbFreeSpace.TabIndex = 10;
            this.lbFreeSpace.Text = "785.68G";
            this.lbFreeSpace.UseFontType = FontType.CustomFont;
            // 
            // btnFold
            // 
            this.btnFold.CustomFontName = "";
            this.btnFold.DisableImage = Properties.Resources.arrow_down_dis;
            this.btnFold.DownImage = Properties.Resources.arrow_down_dwn;
            this.btnFold.Enable = true;
            this.btnFold.Location = new Point(698, 11);
            this.btnFold.Name = "btnFold";
            this.btnFold.NormalImage = Properties.Resources.arrow_down_nml;
            this.btnFold.OverrideImage = Properties.Resources.arrow_down_ovr;
            this.btnFold.Size = new Size(20, 20);
            this.btnFold.Status = ButtonStatus.Normal;
            this.btnFold.TabIndex = 9;
            this.btnFold.UseVisualStyleBackColor = true;
            this.btnFold.Click += new EventHandler(this.btnFold_Click);
            // 
            // mLabel5
            // 
            this.mLabel5.BackColor = Color.Transparent;
            this.mLabel5.CustomFontName = "SourceHanSansCN_Normal";
            this.mLabel5.Font = new Font("Source Han Sans CN Normal", 12F);
            this.mLabel5.ForeColor = Color.FromArgb(78, 94, 128);
            this.mLabel5.Location = new Point(610, 11);
            this.mLabel5.Name = "mLabel5";
            this.mLabel5.Size = new Size(107, 25);
            this.mLabel5.TabIndex = 8;
            this.mLabel5.Text = "自定义安装";
            this.mLabel5.UseFontType = FontType.CustomFont;
            // 
            // btnOpenWindowExploer
            // 
            this.btnOpenWindowExploer.CustomFontName = "SourceHanSansCN_Normal";
            this.btnOpenWindowExploer.DisableImage = Properties.Resources.btn_blue_4_dis;
            this.btnOpenWindowExploer.DownImage = Properties.Resources.btn_blue_4_dwn;
            this.btnOpenWindowExploer.Enable = true;
            this.btnOpenWindowExploer.Font = new Font("Source Han Sans CN Normal", 13F);
            this.btnOpenWindowExploer.ForeColor = Color.White;
            this.btnOpenWindowExploer.Location = new Point(609, 69);
            this.btnOpenWindowExploer.Name = "btnOpenWindowExploer";
            this.btnOpenWindowExploer.NormalImage = Properties.Resources.btn_blue_4_nml;
            this.btnOpenWindowExploer.OverrideImage = Properties.Resources.btn_blue_4_ovr;
            this.btnOpenWindowExploer.Size = new Size(112, 32);
            this.btnOpenWindowExploer.Status = ButtonStatus.Normal;
            this.btnOpenWindowExploer.TabIndex = 7;
            this.btnOpenWindowExploer.Text = "更改目录";
            this.btnOpenWindowExploer.UseFontType = FontType.CustomFont;
            this.btnOpenWindowExploer.UseVisualStyleBackColor = true;
            this.btnOpenWindowExploer.Click += new EventHandler(this.btnOpenWindowExploer_Click);
            // 
            // mLabel4
            // 
            this.mLabel4.BackColor = Color.Transparent;
            this.mLabel4.CustomFontName = "SourceHanSansCN_Normal";
            this.mLabel4.Font = new Font("Source Han Sans CN Normal", 12F);
            this.mLabel4.ForeColor = Color.FromArgb(78, 94, 128);
            this.mLabel4.Location = new Point(238, 103);
            this.mLabel4.Name = "mLabel4";
            this.mLabel4.Size = new Size(126, 25);
            this.mLabel4.TabIndex = 6;
            this.mLabel4.Text = "可用空间：";
            this.mLabel4.UseFontType = FontType.CustomFont;
            // 
            // mLabel3
            // 
            this.mLabel3.BackColor = Color.Transparent;
            this.mLabel3.CustomFontName = "SourceHanSansCN_Normal";
            this.mLabel3.Font = new Font("Source Han Sans CN Normal", 12F);
            this.mLabel3.ForeColor = Color.FromArgb(78, 94, 128);
            this.mLabel3.Location = new Point(55, 102);
            this.mLabel3.Name = "mLabel3";
            this.mLabel3.Size = new Size(126, 25);
            this.mLabel3.TabIndex = 5;
            this.mLabel3.Text = "所需空间:";
            this.mLabel3.UseFontType = FontType.CustomFont;
            // 
            // mLabel2
            // 
            this.mLabel2.BackColor = Color.Transparent;
            this.mLabel2.CustomFontName = "SourceHanSansCN_Normal";
            this.mLabel2.Font = new Font("Source Han Sans CN Normal", 12F);
            this.mLabel2.ForeColor = Color.FromArgb(78, 94, 128);
            this.mLabel2.Location = new Point(55, 43);
            this.mLabel2.Name = "mLabel2";
            this.mLabel2.Size = new Size(126, 25);
            this.mLabel2.TabIndex = 4;
            this.mLabel2.Text = "选择安装目录";
            this.mLabel2.UseFontType = FontType.CustomFont;
            // 
            // curInstallPath
            // 
            this.curInstallPath.BackColor = Color.FromArgb(78, 94, 128);
            this.curInstallPath.BorderStyle = BorderStyle.None;
            this.curInstallPath.Cursor = Cursors.IBeam;
            this.curInstallPath.Font = new Font("SimSun", 19F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.curInstallPath.ForeColor = Color.White;
            this.curInstallPath.Location = new Point(30, 71);
            this.curInstallPath.Name = "curInstallPath";
            this.curInstallPath.Size = new Size(555, 29);
            this.curInstallPath.TabIndex = 3;
            this.curInstallPath.Text = "E:\\DirectorEditor";
            this.curInstallPath.TextChanged += new EventHandler(this.curInstallPath_TextChanged);
            // 
            // openProtocolPanel
            // 
            this.openProtocolPanel.AutoSize = true;
            this.openProtocolPanel.BackColor = Color.Transparent;
            this.openProtocolPanel.CustomFontName = "SourceHanSansCN_Normal";
            this.openProtocolPanel.DownColor = Color.Empty;
            this.openProtocolPanel.Font = new Font("Source Han Sans CN Normal", 12F);
            this.openProtocolPanel.ForeColor = Color.FromArgb(255, 174, 0);
            this.openProtocolPanel.LineColor = Color.FromArgb(255, 174, 0);
            this.openProtocolPanel.Location = new Point(156, 11);
            this.openProtocolPanel.Name = "openProtocolPanel";
            this.openProtocolPanel.NormalColor = Color.FromArgb(255, 174, 0);
            this.openProtocolPanel.OverrideColor = Color.Empty;
            this.openProtocolPanel.Size = new Size(74, 22);
            this.openProtocolPanel.TabIndex = 2;
            this.openProtocolPanel.Text = "用户协议";
            this.openProtocolPanel.UseFontType = FontType.CustomFont;
            this.openProtocolPanel.Click += new EventHandler(this.openProtocolPanel_Click);
            // 
            // mLabel1
            // 
            this.mLabel1.BackColor = Color.Transparent;
            this.mLabel1.CustomFontName = "SourceHanSansCN_Normal";
            this.mLabel1.Font = new Font("Source Han Sans CN Normal", 12F);
            this.mLabel1.ForeColor = Color.FromArgb(78, 94, 128);
            this.mLabel1.Location = new Point(53, 11);
            this.mLabel1.Name = "mLabel1";
            this.mLabel1.Size = new Size(126, 25);
            this.mLabel1.TabIndex = 1;
            this.mLabel1.Text = "已阅读并认可";
            this.mLabel1.UseFontType = FontType.CustomFont;
            // 
            // agreeProtocol2
            // 
            this.agreeProtocol2.CustomFontName = "";
            this.agreeProtocol2.DisableImage = Properties.Resources.checkbox_dis;
            this.agreeProtocol2.DownImage = Properties.Resources.checkbox_dwn;
            this.agreeProtocol2.Enable = true;
            this.agreeProtocol2.Location = new Point(30, 11);
            this.agreeProtocol2.Name = "agreeProtocol2";
            this.agreeProtocol2.NormalImage = Properties.Resources.checkbox_nml;
            this.agreeProtocol2.OverrideImage = Properties.Resources.checkbox_ovr;
            this.agreeProtocol2.Size = new Size(20, 20);
            this.agreeProtocol2.Status = ButtonStatus.Normal;
            this.agreeProtocol2.TabIndex = 0;
            this.agreeProtocol2.UseVisualStyleBackColor = true;
            this.agreeProtocol2.Click += new EventHandler(this.agreeProtocol_Click);
            // 
            // defaultInstallPanel
            // 
            this.defaultInstallPanel.BackColor = Color.White;
            this.defaultInstallPanel.Controls.Add(this.childrenProtectPolicy_s);
            this.defaultInstallPanel.Controls.Add(this.privacyPolicy_s);
            this.defaultInstallPanel.Controls.Add(this.btnUnFold);
            this.defaultInstallPanel.Controls.Add(this.openProtocolPanel_s);
            this.defaultInstallPanel.Controls.Add(this.mLabel7);
            this.defaultInstallPanel.Controls.Add(this.mLabel6);
            this.defaultInstallPanel.Controls.Add(this.agreeProtocol);
            this.defaultInstallPanel.Location = new Point(0, 448);
            this.defaultInstallPanel.Name = "defaultInstallPanel";
            this.defaultInstallPanel.Size = new Size(735, 43);
            this.defaultInstallPanel.TabIndex = 4;
            // 
            // childrenProtectPolicy_s
            // 
            this.childrenProtectPolicy_s.AutoSize = true;
            this.childrenProtectPolicy_s.BackColor = Color.Transparent;
            this.childrenProtectPolicy_s.CustomFontName = "SourceHanSansCN_Normal";
            this.childrenProtectPolicy_s.DownColor = Color.FromArgb(255, 174, 0);
            this.childrenProtectPolicy_s.Font = new Font("Source Han Sans CN Normal", 12F);
            this.childrenProtectPolicy_s.ForeColor = Color.FromArgb(255, 174, 0);
            this.childrenProtectPolicy_s.LineColor = Color.FromArgb(255, 174, 0);
            this.childrenProtectPolicy_s.Location = new Point(314, 9);
            this.childrenProtectPolicy_s.Name = "childrenProtectPolicy_s";
            this.childrenProtectPolicy_s.NormalColor = Color.FromArgb(255, 174, 0);
            this.childrenProtectPolicy_s.OverrideColor = Color.FromArgb(255, 174, 0);
            this.childrenProtectPolicy_s.Size = new Size(106, 22);
            this.childrenProtectPolicy_s.TabIndex = 14;
            this.childrenProtectPolicy_s.Text = "儿童信息保护";
            this.childrenProtectPolicy_s.UseFontType = FontType.CustomFont;
            this.childrenProtectPolicy_s.Click += new EventHandler(this.childrenProtectPolicy_s_Click);
            // 
            // privacyPolicy_s
            // 
            this.privacyPolicy_s.AutoSize = true;
            this.privacyPolicy_s.BackColor = Color.Transparent;
            this.privacyPolicy_s.CustomFontName = "SourceHanSansCN_Normal";
            this.privacyPolicy_s.DownColor = Color.FromArgb(255, 174, 0);
            this.privacyPolicy_s.Font = new Font("Source Han Sans CN Normal", 12F);
            this.privacyPolicy_s.ForeColor = Color.FromArgb(255, 174, 0);
            this.privacyPolicy_s.LineColor = Color.FromArgb(255, 174, 0);
            this.privacyPolicy_s.Location = new Point(235, 9);
            this.privacyPolicy_s.Name = "privacyPolicy_s";
            this.privacyPolicy_s.NormalColor = Color.FromArgb(255, 174, 0);
            this.privacyPolicy_s.OverrideColor = Color.FromArgb(255, 174, 0);
            this.privacyPolicy_s.Size = new Size(74, 22);
            this.privacyPolicy_s.TabIndex = 13;
            this.privacyPolicy_s.Text = "隐私政策";
            this.privacyPolicy_s.UseFontType = FontType.CustomFont;
            this.privacyPolicy_s.Click += new EventHandler(this.privacyPolicy_s_Click);
            // 
            // btnUnFold
            // 
            this.btnUnFold.CustomFontName = "";
            this.btnUnFold.DisableImage = Properties.Resources.arrow_top_dis;
            this.btnUnFold.DownImage = Properties.Resources.arrow_top_dwn;
            this.btnUnFold.Enable = true;
            this.btnUnFold.Location = new Point(698, 11);
            this.btnUnFold.Name = "btnUnFold";
            this.btnUnFold.NormalImage = Properties.Resources.arrow_top_nml;
            this.btnUnFold.OverrideImage = Properties.Resources.arrow_top_ovr;
            this.btnUnFold.Size = new Size(20, 20);
            this.btnUnFold.Status = ButtonStatus.Normal;
            this.btnUnFold.TabIndex = 11;
            this.btnUnFold.UseVisualStyleBackColor = true;
            this.btnUnFold.Click += new EventHandler(this.btnUnFold_Click);
            // 
            // openProtocolPanel_s
            // 
            this.openProtocolPanel_s.AutoSize = true;
            this.openProtocolPanel_s.BackColor = Color.Transparent;
            this.openProtocolPanel_s.CustomFontName = "SourceHanSansCN_Normal";
            this.openProtocolPanel_s.DownColor = Color.FromArgb(255, 174, 0);
            this.openProtocolPanel_s.Font = new Font("Source Han Sans CN Normal", 12F);
            this.openProtocolPanel_s.ForeColor = Color.FromArgb(255, 174, 0);
            this.openProtocolPanel_s.LineColor = Color.FromArgb(255, 174, 0);
            this.openProtocolPanel_s.Location = new Point(156, 9);
            this.openProtocolPanel_s.Name = "openProtocolPanel_s";
            this.openProtocolPanel_s.NormalColor = Color.FromArgb(255, 174, 0);
            this.openProtocolPanel_s.OverrideColor = Color.FromArgb(255, 174, 0);
            this.openProtocolPanel_s.Size = new Size(74, 22);
            this.openProtocolPanel_s.TabIndex = 12;
            this.openProtocolPanel_s.Text = "用户协议";
            this.openProtocolPanel_s.UseFontType = FontType.CustomFont;
            this.openProtocolPanel_s.Click += new EventHandler(this.openProtocolPanel_s_Click);
            // 
            // mLabel7
            // 
            this.mLabel7.BackColor = Color.Transparent;
            this.mLabel7.CustomFontName = "SourceHanSansCN_Normal";
            this.mLabel7.Font = new Font("Source Han Sans CN Normal", 12F);
            this.mLabel7.ForeColor = Color.FromArgb(78, 94, 128);
            this.mLabel7.Location = new Point(610, 9);
            this.mLabel7.Name = "mLabel7";
            this.mLabel7.Size = new Size(107, 25);
            this.mLabel7.TabIndex = 10;
            this.mLabel7.Text = "自定义安装";
            this.mLabel7.UseFontType = FontType.CustomFont;
            // 
            // mLabel6
            // 
            this.mLabel6.BackColor = Color.Transparent;
            this.mLabel6.CustomFontName = "SourceHanSansCN_Normal";
            this.mLabel6.Font = new Font("Source Han Sans CN Normal", 12F);
            this.mLabel6.ForeColor = Color.FromArgb(78, 94, 128);
            this.mLabel6.Location = new Point(53, 9);
            this.mLabel6.Name = "mLabel6";
            this.mLabel6.Size = new Size(126, 25);
            this.mLabel6.TabIndex = 11;
            this.mLabel6.Text = "已阅读并认可";
            this.mLabel6.UseFontType = FontType.CustomFont;
            // 
            // agreeProtocol
            // 
            this.agreeProtocol.CustomFontName = "";
            this.agreeProtocol.DisableImage = Properties.Resources.checkbox_dis;
            this.agreeProtocol.DownImage = Properties.Resources.checkbox_dwn;
            this.agreeProtocol.Enable = true;
            this.agreeProtocol.Location = new Point(30, 11);
            this.agreeProtocol.Name = "agreeProtocol";
            this.agreeProtocol.NormalImage = Properties.Resources.checkbox_nml;
            this.agreeProtocol.OverrideImage = Properties.Resources.checkbox_ovr;
            this.agreeProtocol.Size = new Size(20, 20);
            this.agreeProtocol.Status = ButtonStatus.Normal;
            this.agreeProtocol.TabIndex = 10;
            this.agreeProtocol.UseVisualStyleBackColor = true;
            this.agreeProtocol.Click += new EventHandler(this.agreeProtocol_Click);
            // 
            // protocolPanel
            // 
            this.protocolPanel.BackColor = Color.White;
            this.protocolPanel.Controls.Add(this.customInstallPanel);
            this.protocolPanel.Controls.Add(this.closeProtocolPanel);
            this.protocolPanel.Controls.Add(this.panel1);
            this.protocolPanel.Controls.Add(this.protocolContent);
            this.protocolPanel.Location = new Point(0, 49);
            this.protocolPanel.Name = "protocolPanel";
            this.protocolPanel.Size = new Size(735, 442);
            this.protocolPanel.TabIndex = 5;
            // 
            // closeProtocolPanel
            // 
            this.closeProtocolPanel.CustomFontName = "SourceHanSansCN_Normal";
            this.closeProtocolPanel.DisableImage = Properties.Resources.btn_blue_4_dis;
            this.closeProtocolPanel.DownImage = Properties.Resources.btn_blue_4_dwn;
            this.closeProtocolPanel.Enable = true;
            this.closeProtocolPanel.Font = new Font("Source Han Sans CN Normal", 14F);
            this.closeProtocolPanel.ForeColor = Color.White;
            this.closeProtocolPanel.Location = new Point(295, 402);
            this.closeProtocolPanel.Name = "closeProtocolPanel";
            this.closeProtocolPanel.NormalImage = Properties.Resources.btn_blue_4_nml;
            this.closeProtocolPanel.OverrideImage = Properties.Resources.btn_blue_4_ovr;
            this.closeProtocolPanel.Size = new Size(112, 32);
            this.closeProtocolPanel.Status = ButtonStatus.Normal;
            this.closeProtocolPanel.TabIndex = 1;
            this.closeProtocolPanel.Text = "确定";
            this.closeProtocolPanel.UseFontType = FontType.CustomFont;
            this.closeProtocolPanel.UseVisualStyleBackColor = true;
            this.closeProtocolPanel.Click += new EventHandler(this.closeProtocolPanel_Click);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = Properties.Resources.protocol_split;
            this.panel1.Location = new Point(14, 396);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(704, 1);
            this.panel1.TabIndex = 2;
            // 
            // protocolContent
            // 
            this.protocolContent.BorderStyle = BorderStyle.None;
            this.protocolContent.Location = new Point(12, 12);
            this.protocolContent.Name = "protocolContent";
            this.protocolContent.Size = new Size(720, 381);
            this.protocolContent.TabIndex = 0;
            this.protocolContent.Text = "";
            this.protocolContent.ReadOnly = true;
            this.protocolContent.LinkClicked += new LinkClickedEventHandler(this.protocolConten_linkClicked);
            // 
            // installProgressPanel
            // 
            this.installProgressPanel.Controls.Add(this.lbInstallProgressDetail);
            this.installProgressPanel.Controls.Add(this.lbCurInstallStep);
            this.installProgressPanel.Controls.Add(this.extractProgress);
            this.installProgressPanel.Location = new Point(0, 382);
            this.installProgressPanel.Name = "installProgressPanel";
            this.installProgressPanel.Size = new Size(735, 108);
            this.installProgressPanel.TabIndex = 2;
            // 
            // lbInstallProgressDetail
            // 
            this.lbInstallProgressDetail.BackColor = Color.Transparent;
            this.lbInstallProgressDetail.CustomFontName = "SourceHanSansCN_Normal";
            this.lbInstallProgressDetail.Font = new Font("Source Han Sans CN Normal", 13F);
            this.lbInstallProgressDetail.ForeColor = Color.FromArgb(78, 94, 128);
            this.lbInstallProgressDetail.Location = new Point(190, 36);
            this.lbInstallProgressDetail.Name = "lbInstallProgressDetail";
            this.lbInstallProgressDetail.Size = new Size(252, 25);
            this.lbInstallProgressDetail.TabIndex = 11;
            this.lbInstallProgressDetail.Text = "0%";
            this.lbInstallProgressDetail.UseFontType = FontType.CustomFont;
            // 
            // lbCurInstallStep
            // 
            this.lbCurInstallStep.BackColor = Color.Transparent;
            this.lbCurInstallStep.CustomFontName = "SourceHanSansCN_Normal";
            this.lbCurInstallStep.Font = new Font("Source Han Sans CN Normal", 13F);
            this.lbCurInstallStep.ForeColor = Color.FromArgb(78, 94, 128);
            this.lbCurInstallStep.Location = new Point(62, 36);
            this.lbCurInstallStep.Name = "lbCurInstallStep";
            this.lbCurInstallStep.Size = new Size(126, 25);
            this.lbCurInstallStep.TabIndex = 10;
            this.lbCurInstallStep.Text = "初始化";
            this.lbCurInstallStep.UseFontType = FontType.CustomFont;
            // 
            // extractProgress
            // 
            this.extractProgress.BackColor = Color.FromArgb(215, 220, 231);
            this.extractProgress.ForeColor = Color.FromArgb(107, 141, 168);
            this.extractProgress.Location = new Point(59, 65);
            this.extractProgress.Name = "extractProgress";
            this.extractProgress.Size = new Size(619, 18);
            this.extractProgress.Step = 1;
            this.extractProgress.TabIndex = 0;
            // 
            // lbInstalling
            // 
            this.lbInstalling.BackColor = Color.Transparent;
            this.lbInstalling.CustomFontName = "SourceHanSansCN_Normal";
            this.lbInstalling.Font = new Font("Source Han Sans CN Normal", 20F);
            this.lbInstalling.ForeColor = Color.White;
            this.lbInstalling.Location = new Point(263, 296);
            this.lbInstalling.Margin = new Padding(0);
            this.lbInstalling.Name = "lbInstalling";
            this.lbInstalling.Size = new Size(201, 39);
            this.lbInstalling.TabIndex = 6;
            this.lbInstalling.Text = "游戏安装中";
            this.lbInstalling.TextAlign = ContentAlignment.MiddleCenter;
            this.lbInstalling.UseFontType = FontType.CustomFont;
            // 
            // btnNowExperience
            // 
            this.btnNowExperience.CustomFontName = "SourceHanSansCN_Normal";
            this.btnNowExperience.DisableImage = Properties.Resources.btn_experience_dis;
            this.btnNowExperience.DownImage = Properties.Resources.btn_experience_dwn;
            this.btnNowExperience.Enable = true;
            this.btnNowExperience.Font = new Font("Source Han Sans CN Normal", 20F);
            this.btnNowExperience.Location = new Point(241, 292);
            this.btnNowExperience.Name = "btnNowExperience";
            this.btnNowExperience.NormalImage = Properties.Resources.btn_experience_nml;
            this.btnNowExperience.OverrideImage = Properties.Resources.btn_experience_ovr;
            this.btnNowExperience.Size = new Size(242, 45);
            this.btnNowExperience.Status = ButtonStatus.Normal;
            this.btnNowExperience.TabIndex = 7;
            this.btnNowExperience.UseFontType = FontType.CustomFont;
            this.btnNowExperience.UseVisualStyleBackColor = true;
            this.btnNowExperience.Visible = false;
            this.btnNowExperience.Click += new EventHandler(this.btnNowExperience_Click);
            // 
            // MainView
            // 
            this.BackgroundImage = Properties.Resources.bg_main;
            this.ClientSize = new Size(735, 490);
            this.Controls.Add(this.protocolPanel);
            this.Controls.Add(this.customInstallPanel);
            this.Controls.Add(this.defaultInstallPanel);
            this.Controls.Add(this.installProgressPanel);
            this.Controls.Add(this.lbInstalling);
            this.Controls.Add(this.btnNowExperience);
            this.Controls.Add(this.btnNowInstall);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnMin);
            this.Name = "MainView";
            this.customInstallPanel.ResumeLayout(false);
            this.customInstallPanel.PerformLayout();
            this.defaultInstallPanel.ResumeLayout(false);
            this.defaultInstallPanel.PerformLayout();
            this.protocolPanel.ResumeLayout(false);
            this.installProgressPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
