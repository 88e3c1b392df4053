/*
 * Starts the installer through the harness and checks how each screen reacts to clicks. The tests
 * cover the first panel, the two agreement boxes, the policy links on both panels, the custom
 * panel with its free space and folder dialog, minimize and close, and exception reports. Controls
 * are found by field name, and their state is read on the UI thread. The log server collects the
 * reports for the last test.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRAREVAN.UIComponents;
using BRAREVAN.UILogic;
using MVPControls;
using Xunit;

namespace BRAREVAN.Tests
{
    /// <summary>
    /// The installer's screens, started as Program.Main starts them.
    /// </summary>
    public class ScreenTests
    {
        [Fact]
        public void StartShowsTheMainWindowOnItsMainPanel()
        {
            // The channel option shows that starting with a channel still opens the main panel.
            using (var installer = new Installer(args: "-sp360"))
            {
                // The presenter's logic wraps the same form that the harness found on screen.
                Assert.Same(installer.View, ((MainViewLogic)PresenterStub.MainViewPresenter.View).target);
                Assert.True(installer.Shown("defaultInstallPanel"));
                Assert.True(installer.Shown("btnNowInstall"));
                Assert.False(installer.Shown("customInstallPanel"));
                Assert.False(installer.Shown("protocolPanel"));
                Assert.False(installer.Shown("installProgressPanel"));
            }
        }

        [Fact]
        public void AgreementTicksBothBoxesAndIsAskedForUntilTicked()
        {
            using (var installer = new Installer())
            {
                // Either box ticks both, and unticking one unticks the other.
                installer.Click("agreeProtocol2");
                Assert.Equal(ButtonStatus.Down, installer.UI(() => installer.Get<MTextButton>("agreeProtocol").Status));
                Assert.Equal(ButtonStatus.Down, installer.UI(() => installer.Get<MTextButton>("agreeProtocol2").Status));
                installer.Click("agreeProtocol");
                Assert.Equal(ButtonStatus.Normal, installer.UI(() => installer.Get<MTextButton>("agreeProtocol2").Status));

                // With the agreement off, every install click asks again. Either button closes and
                // disposes the box and leaves the main panel in place.
                foreach (string button in new[] { "leftBtn", "rightBtn" })
                {
                    installer.Click("btnNowInstall");
                    MessageView message = installer.Message();
                    Assert.Equal("请同意用户许可协议!", installer.Text("message", message));
                    installer.Click(button, message);
                    Assert.True(message.IsDisposed);
                    Assert.Null(installer.Message());
                }
                Assert.True(installer.Shown("defaultInstallPanel"));
            }
        }

        [Fact]
        public void PolicyLinksOnBothPanelsShowTheirText()
        {
            using (var installer = new Installer())
            {
                var links = new[]
                {
                    Tuple.Create("openProtocolPanel_s", "用户许可协议"), Tuple.Create("privacyPolicy_s", "隐私政策"),
                    Tuple.Create("childrenProtectPolicy_s", "儿童信息保护"), Tuple.Create("openProtocolPanel", "用户许可协议"),
                    Tuple.Create("privacyPolicy", "隐私政策"), Tuple.Create("childrenProtectPolicy", "儿童信息保护"),
                };
                foreach (var link in links)
                {
                    // Links ending in _s sit on the folded panel, reached with btnFold. The others
                    // sit on the custom panel, reached with btnUnFold.
                    installer.Click(link.Item1.EndsWith("_s") ? "btnFold" : "btnUnFold");
                    installer.Click(link.Item1);
                    Assert.True(installer.Shown("protocolPanel"));
                    Assert.False(installer.Shown("defaultInstallPanel"));
                    // The panel's text must contain the link's own title.
                    Assert.Contains(link.Item2, installer.Text("protocolContent"));
                    installer.Click("closeProtocolPanel");
                    Assert.False(installer.Shown("protocolPanel"));
                    Assert.True(installer.Shown("defaultInstallPanel"));
                }
            }
        }

        [Fact]
        public void CustomPanelUnfoldsWithFreeSpaceAndTakesThePath()
        {
            using (var installer = new Installer())
            {
                installer.Click("btnUnFold");
                Assert.True(installer.Shown("customInstallPanel"));
                Assert.False(installer.Shown("defaultInstallPanel"));
                // The free space reads as digits, a dot, two digits and G, for example "12.34G".
                Assert.Matches(new Regex(@"^\d+\.\d\dG$"), installer.Text("lbFreeSpace"));

                // The label is blanked so that its refill shows it is recomputed when the path
                // changes.
                installer.UI(() => installer.Get<Label>("lbFreeSpace").Text = "");
                installer.TypePath(installer.InstallPath);
                Assert.Equal(installer.InstallPath, installer.View.CurInstallPath);
                Assert.Matches(new Regex(@"^\d+\.\d\dG$"), installer.Text("lbFreeSpace"));

                // The folder dialog opens on the current path; its OK appends the product's folder.
                installer.TypePath(installer.WorkDir);
                // The folder dialog is modal and would block an Invoke, so the click is posted and
                // the dialog found afterwards.
                installer.View.BeginInvoke(new MethodInvoker(() => installer.Get<Button>("btnOpenWindowExploer").PerformClick()));
                Installer.WaitFor(() => installer.UI(() => Application.OpenForms.Cast<Form>().Any(f => f.Modal)));
                installer.UI(() =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().First(f => f.Modal);
                    // Accepting confirms the folder the dialog opened on, which is WorkDir.
                    dialog.AcceptButton.PerformClick();
                });
                Installer.WaitFor(() => installer.View.CurInstallPath != installer.WorkDir);
                // The expected value is the exact string the view builds from WorkDir and the
                // product's folder.
                Assert.Equal(installer.WorkDir + "/Zenvalor\\tx3WallPaper", installer.View.CurInstallPath);
                Assert.Equal(installer.View.CurInstallPath, installer.Text("curInstallPath"));

                installer.Click("btnFold");
                Assert.True(installer.Shown("defaultInstallPanel"));
                Assert.False(installer.Shown("customInstallPanel"));
            }
        }

        [Fact]
        public void MinimizeAndCloseWhileNoInstallRuns()
        {
            using (var installer = new Installer())
            {
                // Xvfb has no window manager to iconify the window, so the state that the form
                // asked for is read where Mono's Form keeps it, before X answers.
                FieldInfo requested = typeof(Form).GetField("window_state", BindingFlags.NonPublic | BindingFlags.Instance);
                // The click and the read happen in one Invoke, so the requested state is read
                // before any X reply.
                Assert.Equal(FormWindowState.Minimized, installer.UI(() =>
                {
                    installer.Get<Button>("btnMin").PerformClick();
                    return requested.GetValue(installer.View);
                }));
                // With no install running, close exits without asking.
                installer.Click("btnClose");
                installer.WaitForExit();
            }
        }

        [Fact]
        public void ExceptionsOnTheUIThreadAndOtherThreadsAreReported()
        {
            using (var installer = new Installer())
            {
                // Mono routes the exceptions of window messages, such as a paint, to ThreadException.
                bool painted = false;
                installer.UI(() =>
                {
                    // It throws on the first paint only, so repeated paints add no more reports.
                    installer.View.Paint += (s, e) => { if (!painted) { painted = true; throw new InvalidOperationException("ui boom"); } };
                    installer.View.Invalidate();
                });
                Installer.WaitFor(() => installer.Reports.Any(r => r.Contains("ui boom")));
                // The UI thread's handler reports the exception as JSON under the Exception key.
                Assert.StartsWith("{\"Exception\":\"", installer.Reports.First(r => r.Contains("ui boom")));

                // An unhandled exception on another thread ends the process after the handler ran,
                // so the handler that Main attached is called as the runtime would call it.
                FieldInfo field = typeof(AppDomain).GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                    .First(f => f.FieldType == typeof(UnhandledExceptionEventHandler));
                // The handler is taken from the AppDomain field typed
                // UnhandledExceptionEventHandler, where the event keeps the handler Main attached.
                var handler = (UnhandledExceptionEventHandler)field.GetValue(AppDomain.CurrentDomain);
                Exception thrown = null;
                // The exception is thrown and caught on its own thread so it carries that thread's
                // stack. It is then handed to the handler with isTerminating set to true.
                var thread = new System.Threading.Thread(() =>
                {
                    try { throw new ArgumentException("thread boom"); }
                    catch (Exception ex) { thrown = ex; }
                });
                thread.Start();
                thread.Join();
                handler(AppDomain.CurrentDomain, new UnhandledExceptionEventArgs(thrown, true));
                // The handler reports asynchronously, so the test waits for the body to reach the
                // log server.
                Installer.WaitFor(() => installer.Reports.Any(r => r.Contains("thread boom")));
            }
        }
    }
}
