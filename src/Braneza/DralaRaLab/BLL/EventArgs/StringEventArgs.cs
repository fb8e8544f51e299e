using System;

namespace Braneza.DralaRaLab.BLL.EventArgs
{
    /// <summary>
    /// Carries one text message, read-only to handlers.
    /// </summary>
    public class StringEventArgs : System.EventArgs
    {
        /// <summary>
        /// 消息
        /// </summary>
        public string StringArg { get; private set; }
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="strMsg">消息</param>
        public StringEventArgs(string strMsg)
        {
            // Null is accepted unchecked.
            StringArg = strMsg;
        }
    }
}
