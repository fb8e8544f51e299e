/*
 * StringBuilder extensions that prefix a message with "[Error]：" or "[Message]：" and the local
 * time. They return the same builder so calls can be chained.
 */
using System;
using System.Text;

namespace Braneza.DralaRaLab.BLL.Helper
{
    /// <summary>
    /// 扩展方法
    /// </summary>
    public static class ExtensionMethod
    {
        /// <summary>
        /// 附加带时间的消息并换行
        /// </summary>
        /// <param name="sBuilder">StringBuilder类</param>
        /// <param name="msg">消息</param>
        /// <param name="isError">是否错误信息</param>
        /// <returns>StringBuilder类</returns>
        public static StringBuilder AppendLineCustom(this StringBuilder sBuilder, string msg, bool isError = false)
        {
            // The time is local 24-hour clock text, so the message "done" at 14:05:09 becomes
            // "[Message]：14:05:09 done" followed by a line break. No date is included.
            if (isError)
                return sBuilder.AppendLine("[Error]：" + DateTime.Now.ToString("HH:mm:ss") + " " + msg);
            else
                return sBuilder.AppendLine("[Message]：" + DateTime.Now.ToString("HH:mm:ss") + " " + msg);
        }

        /// <summary>
        /// 附加带时间的消息
        /// </summary>
        /// <param name="sBuilder">StringBuilder类</param>
        /// <param name="msg">消息</param>
        /// <param name="isError">是否错误信息</param>
        /// <returns>StringBuilder类</returns>
        public static StringBuilder AppendCustom(this StringBuilder sBuilder, string msg, bool isError = false)
        {
            // Same format as AppendLineCustom but without the trailing line break, so repeated
            // calls run together on one line.
            if (isError)
                return sBuilder.Append("[Error]：" + DateTime.Now.ToString("HH:mm:ss") + " " + msg);
            else
                return sBuilder.Append("[Message]：" + DateTime.Now.ToString("HH:mm:ss") + " " + msg);
        }
    }
}
