/*
 * Starts the installer: it applies command-line options, hooks both global exception events, then
 * runs the message loop on the form behind the main view presenter. Exceptions from either event
 * are formatted into one text block by GetExceptionMsg and sent to LogReport. ClearMemory has the
 * standard (object, EventArgs) handler signature, so it can be attached directly to an event.
 */
using System;
using System.Windows.Forms;
using BRAREVAN.UIComponents;
using BRAREVAN.Common;
using System.Diagnostics;
using System.Reflection;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Threading;

namespace BRAREVAN
{

    /// <summary>
    /// 应用程序入口点类，类名不可修改
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Win32 call; passing -1 for both sizes asks Windows to trim the process working set as
        /// far as it can.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        public static extern int SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Options are parsed before any presenter exists, because later steps such as writing
            // a channel key read them through CmdLine.GetCmdOption.
            CmdLine.HandleCmdOptions(args);

            // Both handlers are registered before Application.Run, so exceptions on the UI thread
            // and on other threads reach the report path.
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Reading MainViewPresenter creates the presenter lazily. Its View must be a
            // MainViewLogic, whose target form becomes the main window, and Run returns when that
            // form closes.
            Application.Run((PresenterStub.MainViewPresenter.View as BRAREVAN.UILogic.MainViewLogic).target);
           
        }

        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs bArgs)
        {
            string dllName = "VelleRix.Skin.Blue.dll";
            var asm = Assembly.GetExecutingAssembly();
            string dll = asm.GetManifestResourceNames().FirstOrDefault(rn => rn.EndsWith(dllName));
            if (dll == null)
            {
                return null;
            }

            using (Stream stream = asm.GetManifestResourceStream(dll))
            {
                byte[] block = new byte[stream.Length];
                stream.Read(block, 0, block.Length);
                return Assembly.Load(block);
            }
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            var msg =  GetExceptionMsg(e.Exception, e.ToString());
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            var msg = GetExceptionMsg(e.ExceptionObject as Exception, e.ToString());
        }

        static string GetExceptionMsg(Exception ex, string backStr)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("****************************异常文本****************************");
            sb.Append("【出现时间】：" + System.DateTime.Now);
            if (ex != null)
            {
                sb.Append("【异常类型】：" + ex.GetType().Name);
                sb.Append("【异常信息】：" + ex.Message);
                // The stack trace is flattened to a single line: backslashes become forward
                // slashes and all spaces, tabs and line breaks are removed.
                sb.Append("【堆栈调用】：" + ex.StackTrace.Replace("\\","/").Replace(" ", "").Replace("\n", "").Replace("\t", "").Replace("\r", ""));
            }
            else
            {
                // When the exception object is null or not an Exception, the event args' text is
                // logged instead.
                sb.Append("【未处理异常】：" + backStr);
            }
            sb.Append("***************************************************************");
            // The same text is reported under the key "Exception" and then returned.
            LogReport.Report(new Dictionary<string, string>() { { "Exception", sb.ToString() } });
            return sb.ToString();
        }

        /// <summary>
        /// 清理内存
        /// </summary>
        public static void ClearMemory(object obj,EventArgs e)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                using (Process process = Process.GetCurrentProcess())
                {
                    SetProcessWorkingSetSize(process.Handle, -1, -1);
                }
            }
        }
    }
}
