using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRAREVAN.Common.InstallTask
{
    /// <summary>
    /// 安装任务
    /// </summary>
    public abstract class InstallTaskBase
    {
        /// <summary>
        /// Runs the step. A failure throws, its message told to the user.
        /// </summary>
        public abstract void Execute();
    }

    /// <summary>
    /// 安装任务链：按添加顺序在调用线程上执行，遇到第一个失败的任务即停止
    /// </summary>
    public class InstallTaskChain
    {
        private readonly List<InstallTaskBase> m_tasks = new List<InstallTaskBase>();

        /// <summary>
        /// True from the start of the chain until the install completes, a task fails or the user
        /// interrupts the install.
        /// </summary>
        public bool IsStart { get; set; }

        public void Add(InstallTaskBase task)
        {
            m_tasks.Add(task);
        }

        public T Get<T>() where T : InstallTaskBase
        {
            return m_tasks.OfType<T>().FirstOrDefault();
        }

        public void BeginTaskChain()
        {
            IsStart = true;
            foreach (InstallTaskBase task in m_tasks)
            {
                try
                {
                    task.Execute();
                }
                catch (Exception ex)
                {
                    // 用户中断安装后（IsStart已为false），被终止的任务不再提示
                    if (IsStart)
                    {
                        IsStart = false;
                        MessageBox.Show(ex.Message);
                    }
                    return;
                }
            }
        }
    }
}
