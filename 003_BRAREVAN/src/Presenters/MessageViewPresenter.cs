/*
 * Hands message-box requests to its bound view unchanged and can also close that view.
 */
using MVPFramework;
using System;
using CSharpLib;
using System.Windows.Forms;
using BRAREVAN.Views;
using BRAREVAN.Common;

namespace BRAREVAN.Presenters
{
    [ViewLogicBinding(typeof(BRAREVAN.UILogic.MessageViewLogic))]
    public class MessageViewPresenter : Presenter<IMessageView>
    {
        public void Close()
        {
            View.Close();
        }

        public void ShowMessageBox(Control parent,
            string msg,
            string leftButtonText,
            string rightButtonText,
            string leftEventName,
            EventArgs leftEventArg,
            string rightEventName,
            EventArgs rightEventArg,
            MessageBoxButtonType type = MessageBoxButtonType.OKCancel)
        {
            // Each button text travels with its own event name and argument, and the button layout
            // is OKCancel when the caller gives no type.
            View.ShowMessageBox(parent,
                msg,
                leftButtonText,
                rightButtonText,
                leftEventName,
                leftEventArg,
                rightEventName,
                rightEventArg,
                type);
        }
    }
}
