/*
 * Backs a single settings window that is hidden rather than closed, created through Instance() and
 * filled by Init(). Init shows the cache path and assembly version, then makes the current user's
 * Run registry value match the saved start-up flag before reading that value back into the
 * start-up checkbox, so the checkbox reflects what was just written. The start-up and optimize
 * checkboxes update both the registry or the performance component and Config. The remaining
 * buttons hand off to other singleton dialogs, the AutoUpdater library or an external mover
 * executable. A static flag links the manual update button to the shared update callback.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using tx3WallPaper.Common;
using tx3WallPaper.Dialogs;
using Microsoft.Win32;
using Hardcodet.Wpf.TaskbarNotification;
using System.Windows.Controls;
using System.Diagnostics;
using AutoUpdaterDotNET;
using System.Reflection;
using System.Security;
using System.Windows.Threading;
using System.Runtime;

namespace tx3WallPaper.Dialogs
{
    /// <summary>
    /// SettingDialog.xaml 的交互逻辑
    /// </summary>
    public partial class SettingDialog : Window
    {
        /// <summary>
        /// Lazily created by Instance(); nothing here resets it, so the same window, with its
        /// control state, is reused after each Hide.
        /// </summary>
        static SettingDialog _instance;

        RightBottomTipsDialog dialog;

        /// <summary>
        /// Name of the value under the HKCU Run key; the same name is written, read and deleted by
        /// all three start-up methods.
        /// </summary>
        string REGISTER_KEY = "brarevan_WallPaperSartup";

        DispatcherTimer timer = new DispatcherTimer() { Interval = TimeSpan.FromSeconds(1) };

        private SettingDialog()
        {
            InitializeComponent();
            // The handler is static and is attached once per construction; the constructor is
            // private and only Instance() calls it, so this happens once per process.
            AutoUpdater.CheckForUpdateEvent += AutoUpdaterOnCheckForUpdateEvent;
        }

        public static SettingDialog Instance()
        {
            // There is no locking, so this relies on being called from the UI thread only.
            if (_instance == null)
            {
                _instance = new SettingDialog();

            }
            return _instance;
        }
        public void Init()
        {
            res_path_label.Content = tx3Common.WallPaperTempPath;

            version_info.Content = Application.ResourceAssembly.GetName().Version.ToString();

            // Runs before the state check so the Run value is first brought in line with Config;
            // the checkbox then reads the value that was just written.
            RegisterStartUp();

            Start_Up_State_check();
        }
        private void Min_close_Click(object sender, RoutedEventArgs e)
        {
            // Closing only hides the window, so Instance() can show it again later.
            this.Hide();
        }

        private void DragMoveWindow(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            // Escape hides the window in the same way as the close button.
            if (e.Key == Key.Escape)
            {
                this.Hide();
            }
        }
        /// <summary>
        /// 开机启动项检查
        /// </summary>
        private void Start_Up_State_check()
        {
            // The optimize checkbox shows the saved setting whether or not there is a Run entry.
            optimize_check.IsChecked = Config.Instance().GetOptimize();
            // If the running module's path is not a file on disk, the start-up checkbox is left
            // untouched.
            string MyPath = Process.GetCurrentProcess().MainModule.FileName;//获取当前运行文件路径
            if (!File.Exists(MyPath))
            {
                return;
            }
           

            // Opened read-only; a missing key means there is no start-up entry to show.
            RegistryKey registryKey = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", false);
            if (registryKey == null)
            {
                return;
            }

            var value = registryKey.GetValue(REGISTER_KEY);
            registryKey.Close();
            if (value == null)
            {
                return;
            }
            // This is an exact string comparison, so an entry pointing at another copy of the
            // program does not count; start_up is only ever set to true here and is never cleared.
            if (value.ToString() == MyPath)
            {
                start_up.IsChecked = true;
            }
        }

        /// <summary>
        /// Handles both states by reading IsChecked after the change: true writes the executable
        /// path into the Run value, false removes it, and the new state is then saved to Config.
        /// </summary>
        private void Start_up_checked(object sender, RoutedEventArgs e)
        {
            
            try
            {
                string MyPath = Process.GetCurrentProcess().MainModule.FileName;//获取当前运行文件路径
                if (!File.Exists(MyPath))
                {
                    return;
                }

                RegistryKey r = Microsoft.Win32.Registry.CurrentUser;
                
                // Opened writable and created if absent, so SetValue and DeleteValue below always
                // have a key to act on.
                RegistryKey rr = r.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                 if (rr == null)
                {
                    rr =r.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
                }
                 if (start_up.IsChecked.Value)
                 {
                     rr.SetValue(REGISTER_KEY, MyPath);
                 }
                 else
                 {
                     // Passing false makes removing an absent value a no-op instead of an
                     // exception.
                     rr.DeleteValue(REGISTER_KEY, false);
                 }
                Config.Instance().SetStartUp(start_up.IsChecked.Value);
                rr.Close();
                r.Close();
                
            }
            catch (SecurityException se)
            {
                ComMessageBox.Show("权限不足,请确认有系统管理员权限!");
                Config.Instance().SetStartUp(true);
            }
            catch (Exception ex)
            {
                ComMessageBox.Show("开启启动服务注册异常");
                Config.Instance().SetStartUp(true);
            }
            
        }
        /// <summary>
        /// 初始化开机启动项
        /// </summary>
        private void RegisterStartUp()
        {
            try
            {
                
                string MyPath = Process.GetCurrentProcess().MainModule.FileName;//获取当前运行文件路径
                if (!File.Exists(MyPath))
                {
                    return;
                }

                RegistryKey r = Microsoft.Win32.Registry.CurrentUser;

                RegistryKey rr = r.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                if (rr == null)
                {
                    rr = r.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
                }
                var value = rr.GetValue(REGISTER_KEY);
                // Config is the source of truth here. When it is enabled, the current executable
                // path is rewritten every time, so an entry left by a moved executable is
                // refreshed. When it is disabled, an existing value is removed.
                if (Config.Instance().GetStartUp())
                {
                    rr.SetValue(REGISTER_KEY, MyPath);
                }
                else if (value != null)
                {
                    rr.DeleteValue(REGISTER_KEY, false);
                }
                
                rr.Close();
                r.Close();

            }
            catch (SecurityException se)
            {
                ComMessageBox.Show("权限不足,请确认有系统管理员权限!");
            }
            catch (Exception ex)
            {
                ComMessageBox.Show("开启启动服务注册异常");
            }
        }
        /// <summary>
        /// Set only by the manual check button and cleared at the end of every callback, so the
        /// latest-version message appears only for a check the user started.
        /// </summary>
        private static bool g_ManualUpdate = false;
        private void Version_check_btn_Click(object sender, RoutedEventArgs e)
        {

            g_ManualUpdate = true;
            // AutoUpdater settings are static and this one is not reset here, so it stays in
            // effect for later checks in the same process.
            AutoUpdater.Mandatory = true;
            AutoUpdater.Start(tx3Common.GetPatchUpdateUrl(), Application.ResourceAssembly);

        }

        // 用于手动更新时，提示当前为最新版本
        public static void AutoUpdaterOnCheckForUpdateEvent(UpdateInfoEventArgs args)
        {
            if (args.IsUpdateAvailable)
            {
                MessageBoxResult dialogResult;
                // Mandatory updates get only an OK button, so the only outcome is to download;
                // otherwise Yes/No lets the user decline.
                if (args.Mandatory.Value)
                {
                    // ChangelogURL is used as text, not as a link. It is converted by
                    // UTF8ToDefault, and each two-character backslash-n sequence becomes CRLF, so
                    // "fix A\nfix B" shows as two lines under the version line.
                    string temp_change_log = "\r\n" + tx3Common.UTF8ToDefault(args.ChangelogURL);
                    temp_change_log = temp_change_log.Replace("\\n", "\r\n");
                    dialogResult = ComMessageBox.Show("天下桌面", string.Format("新版本 {0} 可用. 您当前使用的版本 {1}{2}", args.CurrentVersion,
                        args.InstalledVersion, temp_change_log), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
                else
                {
                    string temp_change_log = "\r\n" + tx3Common.UTF8ToDefault(args.ChangelogURL);
                    temp_change_log = temp_change_log.Replace("\\n", "\r\n");
                    dialogResult = ComMessageBox.Show("天下桌面", string.Format("新版本 {0} 可用. 您当前使用的版本 {1}{2}", args.CurrentVersion,
                        args.InstalledVersion, temp_change_log), MessageBoxButton.YesNo, MessageBoxImage.Asterisk);
                }

                // Either OK or Yes proceeds to the download; No or closing the box skips it.
                if (dialogResult.Equals(MessageBoxResult.Yes) || dialogResult.Equals(MessageBoxResult.OK))
                {
                    try
                    {
                        // The app shuts down only when DownloadUpdate returns true; an exception
                        // is shown as its message and the app keeps running.
                        if (AutoUpdater.DownloadUpdate(args))
                        {
                            Application.Current.Shutdown();
                        }
                    }
                    catch (Exception exception)
                    {
                        ComMessageBox.Show(exception.Message);
                    }
                }
            }
            else
            {
                if (g_ManualUpdate == true)
                {
                    ComMessageBox.Show("已是最新版本");
                }
            }
            g_ManualUpdate = false;
        }
        private void Suggestion_btn_Click(object sender, RoutedEventArgs e)
        {
            SuggestionDialog.Instance().ShowMainWindow();
        }

        private void Modify_cache_path_btn_Click(object sender, RoutedEventArgs e)
        {
            using (System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog())
            {
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && !string.IsNullOrWhiteSpace(dialog.SelectedPath))
                {
                    if (ComMessageBox.Show("修改缓存路径需要先关闭天下桌面！您确定要把缓存路径修改到" + dialog.SelectedPath.ToString() + "?", System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes)
                    {
                        // The move itself is done by tx3FileMove.exe in the same folder as this
                        // assembly; without that file nothing is created or started.
                        string fileMovePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\tx3FileMove.exe";
                        if (!File.Exists(fileMovePath))
                        {
                            ComMessageBox.Show("缺少相应组件，无法执行该操作！");
                            return;
                        }
                        // The target is always a tx3WallPaper subfolder of the chosen folder. It
                        // is created here, even if the same-path check below then stops.
                        string selectpath = dialog.SelectedPath + "\\tx3WallPaper";
                        if (!Directory.Exists(selectpath))
                        {
                            Directory.CreateDirectory(selectpath);
                        }
                        ProcessStartInfo startInfo = new ProcessStartInfo(fileMovePath);
                        startInfo.WindowStyle = ProcessWindowStyle.Normal;

                        // WallPaperTempPath must be non-empty and end with one trailing character,
                        // such as a separator, which is dropped so it compares with selectpath;
                        // "D:\a\tx3WallPaper\" becomes "D:\a\tx3WallPaper".
                        string prePath = tx3Common.WallPaperTempPath.Remove(tx3Common.WallPaperTempPath.Length - 1,1);
                        string oldpath = "\"" + string.Format("{0}", prePath) + "\"";
                        selectpath = "\"" + string.Format("{0}", selectpath) + "\"";

                        // A case-sensitive comparison of the quoted paths, so the same folder
                        // written with different letter case is not caught.
                        if (oldpath == selectpath)
                        {
                            ComMessageBox.Show("不能迁移到相同路径！");
                            return;
                        }

                        // Both paths are quoted so that spaces survive; the mover receives the old
                        // path first, then the new one.
                        startInfo.Arguments = oldpath + " " + selectpath;

                        // The mover is started without waiting for it to finish.
                        Process.Start(startInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Turns the optimize option on in the performance component, sets the notify setting and
        /// resets the component's notify state, then saves the option. Unchecking only switches the
        /// option off and saves it, leaving the notify setting unchanged.
        /// </summary>
        private void Optimize_check_Checked(object sender, RoutedEventArgs e)
        {
            LogWriter.LogWrite("Optimize_check_Checked~");
            PerformanceCounterInstance.Instance().SetOptimizeOption(true);
            Config.Instance().SetOptimizeNotify(true);
            PerformanceCounterInstance.Instance().ReSetOptimizaNotify();
            Config.Instance().SetOptimize(true);
            
            LogWriter.LogWrite("Optimize_check_Checked finished~");
        }

        private void Optimize_check_Unchecked(object sender, RoutedEventArgs e)
        {
            LogWriter.LogWrite("Optimize_check_Unchecked~");
            PerformanceCounterInstance.Instance().SetOptimizeOption(false);
            Config.Instance().SetOptimize(false);
            
            LogWriter.LogWrite("Optimize_check_Unchecked finished~");
        }

        private void Update_info_btn_Click(object sender, RoutedEventArgs e)
        {
            UpdateInfoDialog.Instance().Show();
        }

        private void Protocol_btn_Click(object sender, RoutedEventArgs e)
        {
            PolicyDialog.Instance().ShowProtocol();
        }

        private void Privacy_policy_btn_Click(object sender, RoutedEventArgs e)
        {
            PolicyDialog.Instance().ShowPrivacy();
        }
        private void Children_protect_btn_Click(object sender, RoutedEventArgs e)
        {
            PolicyDialog.Instance().ShowChildrenProtect();
        }
    }
}
