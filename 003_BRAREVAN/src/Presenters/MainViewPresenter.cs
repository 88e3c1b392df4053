/*
 * Sends step, display-mode and progress changes for the main installer window to the view through
 * thread-pool work items, while Show and Close call the view directly. Extraction progress is the
 * size of the extract folder measured against the configured total data size.
 */
using MVPFramework;
using System;
using CSharpLib;
using System.Threading;

using BRAREVAN.Common;
using BRAREVAN.UIComponents;
using BRAREVAN.Views;

namespace BRAREVAN.Presenters
{
    [ViewLogicBinding(typeof(BRAREVAN.UILogic.MainViewLogic))]
    public class MainViewPresenter : Presenter<IMainView>
    {
        /// <summary>
        /// Set by the forced final update. Pool work items may run out of order, so an update
        /// queued before it but run after it is dropped and cannot take the bar back to 99.
        /// </summary>
        private bool m_progressCompleted;
        private readonly object m_progressLock = new object();

        public void Close()
        {
            View.Close();
        }

        public void SetCurStep(string stepName)
        {
            try
            {
                ThreadPool.QueueUserWorkItem(c =>
                {
                    View.SetCurStep(stepName);
                }, null);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
        }

        public void ChangeShowType(ShowType showType)
        {
            try
            {
                ThreadPool.QueueUserWorkItem(c =>
                {
                    View.ChangeShowType(showType);
                }, null);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
        }

        public void SetExtractProgress(bool forceComplete = false)
        {
            string folder = View.GetExtractFolder();
            // The folder is read and measured on the calling thread, and only the view updates are
            // deferred to the pool.
            ulong total = FileOperationHelper.getSizeInCurrentDirectory(folder, null);

            // With 14,640,385,090 of 29,280,770,180 bytes extracted, this gives 50, and the float
            // below gives 0.5.
            int curProgress1 = (int)((double)total / InstallerConfig.Config.DataBytesSize * 100);
            float curProgress2 = (float)((float)total / (float)InstallerConfig.Config.DataBytesSize);

            try
            {
                ThreadPool.QueueUserWorkItem(c =>
                {
                    lock (m_progressLock)
                    {
                        if (m_progressCompleted)
                            return;
                        m_progressCompleted = forceComplete;
                        // Normal updates are capped at 99 and 0.99, so only a call with
                        // forceComplete reports 100 and 1.
                        View.SetExtractProgress(forceComplete ? 100 : Math.Min(99, curProgress1));
                        View.SetCurTotal(forceComplete ? 1f : Math.Min(0.99f, curProgress2));
                    }
                }, null);
            }
            catch (Exception e)
            {
                // This catch covers only the queuing call, and an exception thrown inside the work
                // item is not caught here.
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
        }

        public void Show()
        {
            View.Show();
        }
    }
}
