using System;

namespace Braneza.DralaRaLab.BLL.Framework
{
    /// <summary>
    /// 日志服务
    /// </summary>
    public interface ILogService : IService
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
        /// 写日志
        /// </summary>
        void LogWrite();
    }
}
