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

        /// <summary>
        /// 读任务taskId当前弹出的消息框(标题、内容、按钮类型)；该任务没有弹出消息框时返回-2
        /// </summary>
        public int ReadMessageBoxInfo(int taskId, ref M_MessageBoxInfo info)
        {
            string key = DataSerManage.Key("CmdMessageBox", taskId);
            string caption = null;
            string content = null;
            int btnType = 0;
            int nErr = DataSerManage.Load(key, 0, ref caption);
            if (nErr != 0)
                return nErr;
            if (caption == null)
                return -2;
            DataSerManage.Load(key, 1, ref content);
            DataSerManage.Load(key, 2, ref btnType);
            info = new M_MessageBoxInfo { taskid = taskId, caption = caption, content = content ?? "", btnType = btnType };
            return 0;
        }

        /// <summary>
        /// 写用户在任务taskId的消息框上的选择，该消息框随之关闭
        /// </summary>
        public int WriteMessageBoxRet(int taskId, int ret)
        {
            string key = DataSerManage.Key("CmdMessageBox", taskId);
            string caption = null;
            int nErr = DataSerManage.Load(key, 0, ref caption);
            if (nErr != 0)
                return nErr;
            if (caption == null)
                return -2;
            nErr = DataSerManage.Store(DataSerManage.Key("CmdMessageBoxRet", taskId), ret);
            if (nErr == 0)
                nErr = DataSerManage.Store(key, null, null, 0);
            return nErr;
        }
    }
}
