using System;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.Framework
{
    /// <summary>
    /// 日志服务
    /// </summary>
    public interface IRTMLogService : IService
    {
        /// <summary>
        /// 写错误日志
        /// </summary>
        /// <param name="error"></param>
        void LogError(string error);

        /// <summary>
        /// 写异常日志
        /// </summary>
        /// <param name="exception">异常</param>
        void LogException(Exception  exception);

        /// <summary>
        /// 写消息日志
        /// </summary>
        /// <param name="msg"></param>
        void LogMessage(string  msg);

        /// <summary>
        /// 把内容写入文件
        /// </summary>
        /// <param name="content"></param>
        /// <param name="filePath"></param>
        void LogContent2File(string content, string filePath);

        /// <summary>
        /// 把变量写入文件
        /// </summary>
        /// <param name="content"></param>
        /// <param name="filePath"></param>
        void LogContent2File(List<string> content, string filePath);
    }
}
