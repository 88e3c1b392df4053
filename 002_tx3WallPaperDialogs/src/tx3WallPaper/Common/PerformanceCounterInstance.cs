/*
 * Watches total CPU load while the energy-saving option is on. A dispatcher timer reads the
 * counter every 5 seconds. The first busy reading shows the corner tip once, and later busy
 * readings stay silent until ReSetOptimizaNotify clears the flag.
 */
using System;
using System.Diagnostics;
using System.Windows.Threading;
using tx3WallPaper.Dialogs;

namespace tx3WallPaper.Common
{
    /// <summary>
    /// 节能选项：开启后检测CPU占用，CPU繁忙时在右下角提示一次，直到ReSetOptimizaNotify
    /// </summary>
    public class PerformanceCounterInstance
    {
        private const float BUSY_CPU_PERCENT = 80f;

        private static PerformanceCounterInstance _instance;

        private readonly PerformanceCounter m_cpuCounter = new PerformanceCounter("Processor", "% Processor Time", "_Total");
        private readonly DispatcherTimer m_timer = new DispatcherTimer() { Interval = TimeSpan.FromSeconds(5) };
        /// <summary>
        /// Set after the tip is shown; only ReSetOptimizaNotify clears it.
        /// </summary>
        private bool m_notified;

        public static PerformanceCounterInstance Instance()
        {
            if (_instance == null)
            {
                _instance = new PerformanceCounterInstance();
            }
            return _instance;
        }

        private PerformanceCounterInstance()
        {
            m_timer.Tick += CheckCpu;
        }

        public void SetOptimizeOption(bool optimize)
        {
            // Starting and stopping the timer is the only way the check turns on or off.
            m_timer.IsEnabled = optimize;
        }

        public void ReSetOptimizaNotify()
        {
            m_notified = false;
        }

        private void CheckCpu(object sender, EventArgs e)
        {
            // NextValue runs first on every tick, so the counter keeps sampling even after the tip
            // was shown. For example, readings of 85 then 90 show the tip only on the 85 tick.
            if (m_cpuCounter.NextValue() > BUSY_CPU_PERCENT && !m_notified && Config.Instance().GetOptimizeNotify())
            {
                m_notified = true;
                RightBottomTipsDialog.Instance().showAnimation();
            }
        }
    }
}
