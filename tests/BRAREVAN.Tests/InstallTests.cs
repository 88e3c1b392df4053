/*
 * Drives whole installs through the Installer harness, which runs the program's Main on its own UI
 * thread and works its controls by field name. Each test gets a fresh working directory and calls
 * Install, which types InstallPath, ticks the agreement and presses install. The unpack then runs
 * on a worker thread, so the tests wait on UI state or on files before they assert. The cases are
 * a normal unpack with and without an earlier install, starting the installed program, closing
 * during the unpack, a missing or altered package, a failing 7z, channel keys and the .NET prompt.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BRAREVAN.Common;
using BRAREVAN.UIComponents;
using Xunit;

namespace BRAREVAN.Tests
{
    /// <summary>
    /// The install, from the click to the installed program.
    /// </summary>
    public class InstallTests
    {
        /// <summary>
        /// The install counts as ended only when three things hold: the experience button shows,
        /// the step label reads the finished text, and the task chain is no longer started.
        /// Checking all three keeps later assertions from running while the chain is still marked
        /// as started.
        /// </summary>
        private static void WaitForInstallEnd(Installer installer)
        {
            Installer.WaitFor(() => installer.InstallDone() && installer.Text("lbCurInstallStep") == "安装完成" && !installer.IsStart());
        }

        /// <summary>
        /// The message box that the install shows from its worker thread, if one is open.
        /// </summary>
        private static Form WorkerMessageBox()
        {
            // Any visible form that is neither the main view nor a MessageView is taken to be the
            // worker's box. The first such form wins.
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is MainView) && !(f is MessageView) && f.Visible);
        }

        /// <summary>
        /// The message box that the install shows from its worker thread, closed once seen.
        /// </summary>
        private static void CloseWorkerMessageBox(Installer installer)
        {
            // The wait's lambda discards the form it found, so the form is looked up again once it
            // exists.
            Installer.WaitFor(() => WorkerMessageBox() != null);
            Form form = WorkerMessageBox();
            // The box belongs to the worker thread, so it is closed through Invoke on its own
            // thread and not from the test thread.
            form.Invoke(new MethodInvoker(form.Close));
        }

        /// <summary>
        /// Runs twice. With earlierInstall, a tx3WallPaper.exe already sits in the folder, which
        /// marks it as an earlier install to be cleared. Without one, the seeded old.txt must
        /// survive the install.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void InstallUnpacksThePackageLinksItAndCleansUp(bool earlierInstall)
        {
            using (var installer = new Installer())
            {
                Directory.CreateDirectory(installer.InstallPath);
                File.WriteAllText(Path.Combine(installer.InstallPath, "old.txt"), "old");
                if (earlierInstall)
                    File.WriteAllText(Path.Combine(installer.InstallPath, "tx3WallPaper.exe"), "old");

                installer.Install();
                // The path and the agreement are valid, so no message box may stop the click.
                Assert.Null(installer.Message());
                // The progress panel must already show right after the click, before the unpack
                // ends.
                Assert.True(installer.Shown("installProgressPanel"));
                WaitForInstallEnd(installer);

                string exe = Path.Combine(installer.InstallPath, "tx3WallPaper.exe");
                // An earlier install is cleared first; without one, the folder's files are the user's and stay.
                Assert.Equal(!earlierInstall, File.Exists(Path.Combine(installer.InstallPath, "old.txt")));
                Assert.True(File.Exists(exe));
                // The progress bar belongs to the UI thread, so its value is read through Invoke.
                Assert.Equal(100, installer.UI(() => installer.View.extractProgress.Value));
                Assert.Equal("100.00%", installer.Text("lbInstallProgressDetail"));
                Assert.False(installer.Shown("lbInstalling"));
                // The link is waited for on its own rather than assumed present once the end state
                // shows.
                Installer.WaitFor(() => File.Exists(Installer.DesktopLink));
                // On this platform the desktop link is a symbolic link, so reading it reads the
                // installed exe byte for byte.
                Assert.Equal(File.ReadAllBytes(exe), File.ReadAllBytes(Installer.DesktopLink));
                // After a good install, the 7z tools and the package in the working directory must
                // all be gone. The file name is passed as the message so a failure names the file
                // that remained.
                foreach (string file in new[] { "7z.exe", "7z.dll", "tx3WallPaper_package.zip" })
                    Assert.False(File.Exists(Path.Combine(installer.WorkDir, file)), file);
            }
        }

        [Fact]
        public void ExperienceReportsStartsTheInstalledProgramAndExits()
        {
            using (var installer = new Installer())
            {
                installer.Install();
                WaitForInstallEnd(installer);
                Installer.WaitFor(() => File.Exists(Installer.DesktopLink));

                // The experience click posts its report and then ends the program, so the test
                // waits for Main's thread to return.
                installer.Click("btnNowExperience");
                installer.WaitForExit();
                // The expected body is exactly what ParseToJsonStr writes for a one-pair
                // dictionary.
                Assert.Contains("{\"btnNowExperience_Click\":\"true\"}", installer.Reports);
                string log = Path.Combine(installer.InstallPath, "tx3WallPaper.log");
                // The installed program starts on its own, after the installer has gone, so its
                // log is waited for.
                Installer.WaitFor(() => File.Exists(log));
                // The program was started through the link, and realpath resolves the link to
                // InstallPath, so the logged folder must equal InstallPath.
                Assert.Contains("tx3WallPaper started in " + installer.InstallPath, File.ReadAllText(log));
            }
        }

        [Fact]
        public void CloseDuringTheInstallAsksThenGoesOnOrStops()
        {
            // A package that takes 7z a while to unpack.
            var package = new MemoryStream();
            // leaveOpen is true so the stream stays readable after the archive is disposed and has
            // written its central directory.
            using (var zip = new ZipArchive(package, ZipArchiveMode.Create, true))
            using (Stream entry = zip.CreateEntry("big.bin").Open())
            {
                // 1 << 20 is 1,048,576 bytes, and 600 writes give 629,145,600 bytes of zeros. That
                // compresses to little but takes 7z a while to write out.
                var zeros = new byte[1 << 20];
                for (int i = 0; i < 600; i++)
                    entry.Write(zeros, 0, zeros.Length);
            }

            using (var installer = new Installer())
            {
                // UsePackage also puts this package's MD5 in the file list, so the MD5 step passes
                // and the unpack starts.
                installer.UsePackage(package.ToArray());
                installer.Install();
                // Waiting until 7z runs and big.bin exists ensures the close arrives in the middle
                // of the unpack.
                Installer.WaitFor(() => SevenZipHelper.sevenZip != null && File.Exists(Path.Combine(installer.InstallPath, "big.bin")));
                // The process is kept in a local so that later checks look at this run's 7z.
                var sevenZip = SevenZipHelper.sevenZip;

                installer.Click("btnClose");
                MessageView message = installer.Message();
                Assert.Equal("你确定要中断安装吗?", installer.Text("message", message));
                Assert.Equal("继续安装", installer.Text("leftBtn", message));
                // The left button means go on: the box closes, the program keeps running and 7z is
                // not killed.
                installer.Click("leftBtn", message);
                Assert.Null(installer.Message());
                Assert.False(installer.Exited);
                Assert.False(sevenZip.HasExited);

                installer.Click("btnClose");
                message = installer.Message();
                Assert.Equal("确定", installer.Text("rightBtn", message));
                // The right button confirms the stop. The program must exit, and 7z must end
                // within 10 s with a non-zero exit code, as a killed process does.
                installer.Click("rightBtn", message);
                installer.WaitForExit();
                Assert.True(sevenZip.WaitForExit(10000));
                Assert.NotEqual(0, sevenZip.ExitCode);
                // The killed 7z fails the unpack, which the interrupted chain does not report.
                Thread.Sleep(2000);
                // The two seconds give the worker time to open an error box, if it were going to.
                Assert.Null(WorkerMessageBox());
                // The chain never reached its last step, so no desktop link was made.
                Assert.False(File.Exists(Installer.DesktopLink));
            }
        }

        [Fact]
        public void MissingPackageBringsThePromptAndNoInstall()
        {
            // withPackage false leaves no zip in the working directory. The prompt names the
            // missing file, and confirming it starts nothing and creates no install folder.
            using (var installer = new Installer(withPackage: false))
            {
                installer.Install();
                MessageView message = installer.Message();
                Assert.Contains("安装文件不存在", installer.Text("message", message));
                installer.Click("rightBtn", message);
                Assert.Null(installer.Message());
                Assert.False(installer.Shown("installProgressPanel"));
                Assert.False(installer.IsStart());
                Assert.False(Directory.Exists(installer.InstallPath));
            }
        }

        [Fact]
        public void PackageWhoseMD5DiffersStopsTheInstall()
        {
            using (var installer = new Installer())
            {
                // The appended bytes change the file's MD5 away from the value in the config's
                // file list. The worker's check then fails and opens its own message box.
                File.AppendAllText(Path.Combine(installer.WorkDir, "tx3WallPaper_package.zip"), "changed");
                installer.Install();
                CloseWorkerMessageBox(installer);
                Assert.False(installer.IsStart());
                Assert.False(File.Exists(Path.Combine(installer.InstallPath, "tx3WallPaper.exe")));
                // The stop comes before the extract step, so 7z.exe is not left in the working
                // directory.
                Assert.False(File.Exists(Path.Combine(installer.WorkDir, "7z.exe")));

                // With the install stopped, the close button exits without asking.
                installer.Click("btnClose");
                // With the chain stopped, the close button needs no MessageView and the program
                // exits at once.
                installer.WaitForExit();
            }
        }

        [Fact]
        public void FailingSevenZipStopsTheInstall()
        {
            using (var installer = new Installer())
            {
                // UsePackage gives these bytes a matching MD5, so the failure comes from 7z itself
                // and not from the MD5 check.
                installer.UsePackage(Encoding.ASCII.GetBytes("not a zip"));
                installer.Install();
                CloseWorkerMessageBox(installer);
                // The test expects exit code 2 from 7z when it reads bytes that are not an
                // archive.
                Assert.Equal(2, SevenZipHelper.sevenZip.ExitCode);
                Assert.False(installer.IsStart());
                Assert.False(installer.InstallDone());
                Assert.False(File.Exists(Installer.DesktopLink));
            }
        }

        [Theory]
        [InlineData("-sp360", "TRIAL-KEY-PLACEHOLDER-01")]
        [InlineData("-spnochannel", null)]
        public void ChannelKeyIsWrittenForAKnownChannelOnly(string option, string key)
        {
            // The option reaches Main as its argument, as a command line would pass it.
            using (var installer = new Installer(args: option))
            {
                installer.Install();
                WaitForInstallEnd(installer);
                // With a known channel, its key is written under brarevan\game in the install
                // folder. With an unknown channel, no key file is written.
                string keyFile = Path.Combine(installer.InstallPath, "brarevan", "game", "school_key.data");
                if (key == null)
                    Assert.False(File.Exists(keyFile));
                else
                    Assert.Equal(key, File.ReadAllText(keyFile).Trim());
            }
        }

        [Fact]
        public void WithoutDotNet35ThePromptRunsTheSetupThenTheInstall()
        {
            // dotNet35 false leaves only the v4 key under NDP, so the install asks first to run
            // the .NET setup.
            using (var installer = new Installer(dotNet35: false))
            {
                installer.Install();
                MessageView message = installer.Message();
                Assert.Equal("取消", installer.Text("rightBtn", message));
                // Refusing the setup keeps the main panel, and doNet4.exe is never unpacked into
                // the working directory.
                installer.Click("rightBtn", message);
                Assert.False(installer.Shown("installProgressPanel"));
                Assert.False(File.Exists(Path.Combine(installer.WorkDir, "doNet4.exe")));

                installer.Click("btnNowInstall");
                message = installer.Message();
                Assert.Equal("安装", installer.Text("leftBtn", message));
                // Accepting runs the setup, which writes doNet4.log in the working directory, and
                // then the install goes on to its end.
                installer.Click("leftBtn", message);
                Assert.Contains(".NET Framework setup stand-in ran", File.ReadAllText(Path.Combine(installer.WorkDir, "doNet4.log")));
                WaitForInstallEnd(installer);
                Assert.True(File.Exists(Path.Combine(installer.InstallPath, "tx3WallPaper.exe")));
            }
        }
    }
}
