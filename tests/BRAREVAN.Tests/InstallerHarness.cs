/*
 * Sets up a fresh world for each test and runs the real program in it. The constructor makes a
 * temp directory the process's current directory, copies the built package into it, removes any
 * desktop link, and rewrites the NDP registry key. It also opens an HttpListener on a random
 * loopback port and writes that URL into InstallerConfig's private field. It clears the static
 * CmdLine options and PresenterStub presenters, which outlive each test, then runs the entry
 * assembly's Main on an STA thread and waits for a visible MainView. Helpers reach the view's
 * private fields by reflection and act on them through Invoke. Dispose ends the message loop,
 * stops the listener, restores the package MD5 and deletes the directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRAREVAN.Common;
using BRAREVAN.UIComponents;
using Microsoft.Win32;
using Xunit;

namespace BRAREVAN.Tests
{
    /// <summary>
    /// Runs the installer as Program.Main starts it, on its own UI thread, in a fresh working
    /// directory that holds the package, and reads what the log server receives.
    /// </summary>
    public sealed class Installer : IDisposable
    {
        /// <summary>
        /// SetNdp replaces this key with a single version subkey, so the installer's check sees
        /// either v3.5 or only v4.
        /// </summary>
        public const string NdpKey = @"SOFTWARE\Microsoft\NET Framework Setup\NDP";
        public static readonly string PackageSource = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tx3WallPaper_package.zip");
        /// <summary>
        /// The install puts its link on the real desktop, so each instance deletes it both before
        /// and after its test.
        /// </summary>
        public static readonly string DesktopLink = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), InstallerConfig.Config.AppName + ".lnk");

        private readonly Thread m_uiThread;
        private readonly HttpListener m_logServer = new HttpListener();
        /// <summary>
        /// Request bodies, in the order they arrive. The listener thread adds them under a lock on
        /// the list.
        /// </summary>
        public readonly List<string> Reports = new List<string>();
        /// <summary>
        /// The GUID in "N" form is 32 hex digits, which makes each instance's directory new.
        /// </summary>
        public readonly string WorkDir = Path.Combine(Path.GetTempPath(), "brarevan-" + Guid.NewGuid().ToString("N"));
        public MainView View { get; private set; }

        public Installer(bool withPackage = true, bool dotNet35 = true, params string[] args)
        {
            Directory.CreateDirectory(WorkDir);
            // The installer's relative paths, such as the package name, resolve against this
            // directory.
            Environment.CurrentDirectory = WorkDir;
            if (withPackage)
                File.Copy(PackageSource, Path.Combine(WorkDir, "tx3WallPaper_package.zip"));
            File.Delete(DesktopLink);
            SetNdp(dotNet35);
            StartLogServer();

            ((System.Collections.IDictionary)typeof(CmdLine).GetField("_cmdOptionsDict", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
            // Both presenters are reset so that Main builds new ones for this run.
            PresenterStub.MainViewPresenter = null;
            PresenterStub.MessageViewPresenter = null;

            // This is the entry point of the assembly that holds PresenterStub, that is, the
            // program's Main. Its string[] goes in as the single element of the invoke array.
            MethodInfo main = typeof(PresenterStub).Assembly.EntryPoint;
            m_uiThread = new Thread(() => main.Invoke(null, new object[] { args }));
            // Windows Forms needs an STA thread for its UI, including the folder dialog.
            m_uiThread.SetApartmentState(ApartmentState.STA);
            m_uiThread.Start();
            // The handle must exist before any Invoke can reach the view.
            WaitFor(() => Application.OpenForms.OfType<MainView>().Any(f => f.Visible && f.IsHandleCreated));
            View = Application.OpenForms.OfType<MainView>().First(f => f.Visible);
        }

        private static void SetNdp(bool dotNet35)
        {
            // The false argument keeps the call from throwing when the key does not exist yet.
            Registry.LocalMachine.DeleteSubKeyTree(NdpKey, false);
            Registry.LocalMachine.CreateSubKey(NdpKey + (dotNet35 ? @"\v3.5" : @"\v4")).Close();
        }

        private void StartLogServer()
        {
            // The port is drawn from 20000 to 39999. If that port is taken, Start throws.
            int port = new Random().Next(20000, 40000);
            m_logServer.Prefixes.Add("http://127.0.0.1:" + port + "/");
            m_logServer.Start();
            // Points the installer's reports at this listener instead of its configured URL.
            typeof(InstallerConfig).GetField("m_logReportURL", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, "http://127.0.0.1:" + port + "/");
            new Thread(() =>
            {
                while (m_logServer.IsListening)
                {
                    try
                    {
                        // Close in Dispose makes GetContext throw. The catch swallows that, and
                        // the loop ends because IsListening is then false.
                        HttpListenerContext context = m_logServer.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream))
                        {
                            lock (Reports) Reports.Add(reader.ReadToEnd());
                        }
                        context.Response.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Puts another package in the working directory, with its MD5 in the installer's list
        /// of files, until this installer is disposed.
        /// </summary>
        public void UsePackage(byte[] package)
        {
            File.WriteAllBytes(Path.Combine(WorkDir, "tx3WallPaper_package.zip"), package);
            // The shipped config has a single file entry, the package, as RulesTests checks.
            WaitInstallingFileInfo info = InstallerConfig.Config.WaitInstallingFileInfos[0];
            // Only the first original MD5 is kept, so Dispose restores the shipped value even
            // after several calls.
            m_packageMD5 = m_packageMD5 ?? info.MD5;
            using (var md5 = System.Security.Cryptography.MD5.Create())
                info.MD5 = BitConverter.ToString(md5.ComputeHash(package)).Replace("-", "");
        }

        private string m_packageMD5;

        public string InstallPath { get { return Path.Combine(WorkDir, "install"); } }

        /// <summary>
        /// True once Main has returned and its thread has ended.
        /// </summary>
        public bool Exited { get { return !m_uiThread.IsAlive; } }

        public T Get<T>(string name, object owner = null)
        {
            // Reads a public or private instance field by name from the given form, or from the
            // main view. An unknown name makes GetField return null, and the call then throws.
            return (T)(owner ?? View).GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner ?? View);
        }

        public T UI<T>(Func<T> func)
        {
            // Runs the function on the UI thread and blocks until it returns.
            return (T)View.Invoke(func);
        }

        public void UI(Action action)
        {
            View.Invoke(action);
        }

        /// <summary>
        /// Clicks a control of the main view or of the given form, as a mouse click would.
        /// </summary>
        public void Click(string name, Form owner = null)
        {
            // OnClick is protected, so it is called through reflection. It raises Click on any
            // Control, including those that have no PerformClick.
            UI(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Get<Control>(name, owner), new object[] { EventArgs.Empty }));
        }

        public MessageView Message()
        {
            // Runs on the UI thread and gives null when no MessageView is visible.
            return UI(() => Application.OpenForms.OfType<MessageView>().FirstOrDefault(f => f.Visible));
        }

        public string Text(string name, Form owner = null)
        {
            return UI(() => Get<Control>(name, owner).Text);
        }

        public bool Shown(string name)
        {
            return UI(() => Get<Control>(name).Visible);
        }

        public void TypePath(string path)
        {
            UI(() => Get<TextBox>("curInstallPath").Text = path);
        }

        /// <summary>
        /// Ticks the agreement and installs into InstallPath.
        /// </summary>
        public void Install()
        {
            // The path is typed first so that the install button reads it, then the agreement is
            // ticked, then install is pressed.
            TypePath(InstallPath);
            Click("agreeProtocol");
            Click("btnNowInstall");
        }

        public bool InstallDone()
        {
            // The install counts as done once the experience button shows.
            return Shown("btnNowExperience");
        }

        public bool IsStart()
        {
            // Reads the private installFsm chain's IsStart on the UI thread.
            return UI(() => Get<BRAREVAN.Common.InstallTask.InstallTaskChain>("installFsm").IsStart);
        }

        public static void WaitFor(Func<bool> condition, int seconds = 30)
        {
            // Polls every 50 ms on the calling thread and throws once the deadline passes with the
            // condition still false.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("condition not met");
                Thread.Sleep(50);
            }
        }

        public void WaitForExit()
        {
            Assert.True(m_uiThread.Join(30000), "the installer did not exit");
        }

        public void Dispose()
        {
            if (m_uiThread.IsAlive)
            {
                // Dispose runs on the test thread, so Application.Exit is posted to the UI thread.
                // That ends the message loop and lets Main return.
                View.BeginInvoke(new MethodInvoker(Application.Exit));
                m_uiThread.Join(30000);
            }
            m_logServer.Close();
            if (m_packageMD5 != null)
                InstallerConfig.Config.WaitInstallingFileInfos[0].MD5 = m_packageMD5;
            File.Delete(DesktopLink);
            // The current directory moves out first so the working directory can be deleted.
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(WorkDir, true);
        }
    }
}
