/*
 * Declares the string names used as keys for EventManager events, with the message-box names
 * sharing one prefix.
 */
using System.Windows.Forms;

using CSharpLib;

namespace BRAREVAN.Common
{
    /// <summary>
    /// 事件定义
    /// </summary>
    public class EventDef
    {
        public const string test_event = "test_event";

        //messagebox
        private const string MSG_PREFIX = "MessageBox_";

        /// <summary>
        /// Joining constants happens at compile time, so each value, such as
        /// "MessageBox_Agree_User_Protoco", is itself a constant usable in switch cases.
        /// </summary>
        public const string MSG_AGREE_USER_PROTOCOL = MSG_PREFIX + "Agree_User_Protoco";
        public const string MSG_ENSURE_INTERRUPT_DOWNLOAD = MSG_PREFIX + "Ensure_Interrupt_Download";
        public const string MSG_CANCEL_INTERRUPT_DOWNLOAD = MSG_PREFIX + "Cancel_Interrupt_Download";
        public const string MSG_CHECK_INSTALL_FILE_EXIST = MSG_PREFIX + "Check_Install_File_Exist";
        public const string MSG_GOTO_WEB_DOWNLOAD = MSG_PREFIX + "Go_To_Web_Downlaod";
        public const string MSG_INSTALL_DONET = MSG_PREFIX + "Install_do_net";
    }
}
