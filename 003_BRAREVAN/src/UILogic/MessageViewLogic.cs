/*
 * Adapts the message form to IMessageView; each method forwards to the form, and messages appear
 * only through ShowMessageBox because Show does nothing.
 */
namespace BRAREVAN.UILogic
{
    using MVPFramework;
    using BRAREVAN.UIComponents;
    using BRAREVAN.Views;
    using System.Windows.Forms;
    using BRAREVAN.Common;
    using System;

    /// <summary>
    /// 消息界面的逻辑类
    /// </summary>
    public class MessageViewLogic : ViewLogic<MessageView,IMessageView>,IMessageView
    {
        public void Activate()
        {
            target.Activate();
        }
        /// <summary>
        /// 关闭消息界面
        /// </summary>
        public void Close()
        {
            target.Close();
        }

        /// <summary>
        /// The body is empty, so a call compiles with an obsolete warning and never displays the
        /// form.
        /// </summary>
        [Obsolete("接口过时。请使用ShowMessageBox(string)")]
        public void Show()
        {
            //不要直接调用该方法
        }

        /// <summary>
        /// 使用公告信息界面提示必要的信息，如弹出错误信息对话框
        /// </summary>
        public void ShowMessageBox(System.Windows.Forms.Control parent,string msg,string leftButtonText, string rightButtonText, string leftEventName, EventArgs leftEventArg, string rightEventName, EventArgs rightEventArg,MessageBoxButtonType type = MessageBoxButtonType.OKCancel)
        {
            // Button texts, event names and event args pass through unchanged as left and right
            // pairs; type defaults to OKCancel.
            target.ShowMessageBox(parent, msg, leftButtonText, rightButtonText, leftEventName, leftEventArg, rightEventName, rightEventArg,type);
        }
    }
}
