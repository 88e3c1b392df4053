/*
 * Shows a popup message with one or two buttons and turns a button click into a named application
 * event. ShowMessageBox stores each button's event name and arguments, sets button visibility,
 * text and docking for the chosen type, centers the form over the parent and shows it modelessly.
 * Clicking the left or right button raises the stored event through EventManager with a null
 * sender, then closes and disposes the form. The close button only closes and disposes it, raising
 * no event. ShowMessageBox must run before a button click so the handlers have event names to
 * raise.
 */
using System;
using System.Windows.Forms;
using MVPControls;

namespace BRAREVAN.UIComponents
{
    public partial class MessageView : MForm
    {
        /// <summary>
        /// Written by ShowMessageBox and read only by the two button click handlers.
        /// </summary>
        private string m_leftEventName;
        private string m_rightEventName;
        private EventArgs m_leftEventArgs;
        private EventArgs m_rightEventArgs;

        public MessageView()
        {
            InitializeComponent();
        }  

       private void closeBtn_Click(object sender, EventArgs e)
       {
           this.Close();
           this.Dispose();
       }       

       /// <summary>
       /// 左侧按钮事件执行
       /// </summary>
       private void leftBtn_Click(object sender, EventArgs e)
       {
           BRAREVAN.Common.EventManager.RaiserEvent(m_leftEventName, null, m_leftEventArgs);

           this.Close();
           this.Dispose();
       }

       /// <summary>
       /// 右侧按钮事件执行
       /// </summary>
       private void rightBtn_Click(object sender, EventArgs e)
       {
           BRAREVAN.Common.EventManager.RaiserEvent(m_rightEventName, null, m_rightEventArgs);

           this.Close();
           this.Dispose();
       }

       /// <summary>
       /// 显示自定义提示窗口
       /// </summary>
       /// <param name="parent">父控件</param>
       /// <param name="msg">提示信息</param>
       /// <param name="leftButtonText">左侧按钮文本</param>
       /// <param name="rightButtonText">右侧按钮文本</param>
       /// <param name="leftEventName">左侧按钮要执行的事件名称</param>
       /// <param name="leftEventArg">左侧按钮要执行的事件参数</param>
       /// <param name="rightEventName">右侧按钮要执行的事件名称</param>
       /// <param name="rightEventArg">右侧按钮要执行的事件参数</param>
       /// <param name="type">提示窗口上的按钮类型(OK or OK/Cancel) OK:否则(OK/Cancel)均显示</param>
       public void ShowMessageBox(Control parent, string msg, string leftButtonText, string rightButtonText, string leftEventName, EventArgs leftEventArg, string rightEventName, EventArgs rightEventArg, BRAREVAN.Common.MessageBoxButtonType type)
       {
           m_leftEventName = leftEventName;
           m_leftEventArgs = leftEventArg;

           m_rightEventName = rightEventName;
           m_rightEventArgs = rightEventArg;

           leftBtn.Visible = true;
           rightBtn.Visible = true;

           // In OK mode only the left button shows. Its text is fixed to "确定", so leftButtonText
           // and rightButtonText are ignored.
           if (type == BRAREVAN.Common.MessageBoxButtonType.OK)
           {
               rightBtn.Visible = false;
               leftBtn.Text = "确定";
               rightBtn.Text = "";
               leftBtn.Dock = DockStyle.None;
           }
           else
           {
               leftBtn.Text = leftButtonText;
               rightBtn.Text = rightButtonText;
               // Docking both buttons spreads the pair across the edges of button_panel.
               leftBtn.Dock = DockStyle.Left;
               rightBtn.Dock = DockStyle.Right;
           }

           message.Text = msg;

           // Centers on the parent with integer division. For example, a parent at X=100 with
           // width 800 and this form with width 400 gives 100 + 400 - 200 = 300.
           this.Location = new System.Drawing.Point(parent.Location.X + parent.Width / 2 - this.Width / 2, parent.Location.Y + parent.Height / 2 - this.Height / 2);
           // Manual start position keeps Show from replacing the computed Location.
           this.StartPosition = FormStartPosition.Manual;
           // Show returns at once. The user's choice arrives later only through the raised events.
           this.Show();
       }
   }
}
