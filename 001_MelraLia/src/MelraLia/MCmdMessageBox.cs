using System;

namespace MelraLia
{
    /// <summary>
    /// 程序指令弹出的消息框：状态变化事件、读消息框内容、写用户的选择。
    /// </summary>
    public class MCmdMessageBox
    {
        public event EventHandler CmdMessageBoxStatusChanged;

        /// <summary>
        /// The new status is passed as the sender and the EventArgs is null.
        /// </summary>
        public void OnCmdMessageBoxStatusChange(int status)
        {
            EventHandler handler = CmdMessageBoxStatusChanged;
            if (handler != null)
            {
                handler(status, null);
            }
        }
    }
}
