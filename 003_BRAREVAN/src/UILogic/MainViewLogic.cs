/*
 * Adapts the installer's main form to IMainView so a presenter can drive it from worker threads.
 * The progress, percentage, step text and display mode setters marshal onto the UI thread before
 * touching controls. When extraction progress first reaches 100, it writes a channel trial key
 * file into the install folder if the command-line channel has one configured. It then tells the
 * form the install is complete.
 */
namespace BRAREVAN.UILogic
{
    using System;
    using MVPFramework;
    using BRAREVAN.UIComponents;
    using BRAREVAN.Views;
    using System.Windows.Forms;
    using BRAREVAN.Common;

    public class MainViewLogic : ViewLogic<MainView,IMainView>,IMainView
    {
        /// <summary>
        /// Set on the UI thread once completion has run, so later reports of 100 do not repeat it.
        /// </summary>
        public bool isCompeleted;
        public void Show()
        {
            target.Show();
        }
        
        public void Close()
        {
            target.Close();
        }

        public void Activate()
        {
            target.Activate();
        }

        public void SetExtractProgress(int value)
        {
            // Always queued with BeginInvoke, so the clamp, check and flag update run in order on
            // the UI thread, and two queued 100 reports can't both trigger completion.
            target.BeginInvoke(new MethodInvoker(() =>
            {
                // Clamped to 0–100: 120 becomes 100 and -5 becomes 0, so an overshoot still counts
                // as finished.
                target.extractProgress.Value = Math.Max(0,Math.Min(100,value));
                if (target.extractProgress.Value == 100 &&  !isCompeleted)
                {
                    isCompeleted = true; 
                    OnDecompressFinish();
                    target.OnCompleteInstall();
                }
            }));
            
        }

        private void OnDecompressFinish()
        {
            // 渠道安装时写入该渠道的试用Key
            string schoolKey;
            // The value of the CMD_OPTION_SP option is looked up in the configured key map; with
            // no matching entry no file is written.
            if (InstallerConfig.Config.SpecialSchoolKeyDict.TryGetValue(CmdLine.GetCmdOption(CmdLine.CMD_OPTION_SP), out schoolKey))
            {
                CreateSchoolKeyDataFile(schoolKey);
            }
        }

        private void CreateSchoolKeyDataFile(string schoolKey)
        {
            // The key file goes to <install path>/brarevan/game. CreateDirectory also creates any
            // missing parent folders.
            var gameDir = System.IO.Path.Combine(target.CurInstallPath, "brarevan","game");
            if (!System.IO.Directory.Exists(gameDir))
            {
                System.IO.Directory.CreateDirectory(gameDir);
            }
            var keyFile = System.IO.Path.Combine(gameDir, "school_key.data");
            System.IO.FileStream fs = null;
            try
            {
                // FileMode.Create truncates an existing key file, so a rerun replaces the old key.
                fs = new System.IO.FileStream(keyFile, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(fs))
                {
                    // The writer now owns the stream and disposes it. Clearing fs leaves the
                    // finally block to dispose the stream only if the StreamWriter constructor
                    // threw.
                    fs = null;
                    sw.WriteLine(schoolKey);
                }
            }
            finally
            {
                if (fs != null)
                {
                    fs.Dispose();
                }
            }
        }

        public void SetCurTotal(float value)
        {
            if (target.InvokeRequired)
            {
                target.BeginInvoke(new MethodInvoker(() =>
                {
                    // value is a fraction, so 0.4567f shows as 45.67%.
                    target.lbInstallProgressDetail.Text = string.Format("{0:0.00%}", value);
                }));
            }
            else
            {
                target.lbInstallProgressDetail.Text = string.Format("{0:0.00%}", value);
            }
        }

        public string GetExtractFolder()
        {
            return target.CurInstallPath;
        }

        public void SetCurStep(string stepName)
        {
            if (target.InvokeRequired)
            {
                target.BeginInvoke(new MethodInvoker(() =>
                {
                    target.lbCurInstallStep.Text = stepName;
                }));
            }
            else
            {
                target.lbCurInstallStep.Text = stepName;
            }
        }

        public void ChangeShowType(ShowType showType)
        {
            if (target.InvokeRequired)
            {
                target.BeginInvoke(new MethodInvoker(() =>
                {
                    target.ChangeShowType(showType);
                }));
            }
            else
            {
                target.ChangeShowType(showType);
            }
        }
    }
}
