/*
 * The message window. ShowMessageBox gives each of two buttons a text, an event name and an
 * argument; the button type defaults to OKCancel.
 */
using System;
using System.Windows.Forms;
using BRAREVAN.Common;

namespace BRAREVAN.Views
{
    /// <summary>
    /// 消息界面
    /// </summary>
    public interface IMessageView
    {
        void Show();
        void Close();
        void Activate();
        void ShowMessageBox(Control parent, string msg, string leftButtonText, string rightButtonText, string leftEventName, EventArgs leftEventArg, string rightEventName, EventArgs rightEventArg, MessageBoxButtonType type = MessageBoxButtonType.OKCancel);
    }
}
