/*
 * Static pass-through to the shared Logger, so code in this namespace logs messages, exceptions,
 * errors and their translated forms through one class, with no processing of its own.
 */
using Braneza.DralaRaLab.BLL.Log;
using System;

namespace SyvaTia.Business
{
    public class LogHelper
    {
        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="message"></param>
        public static void LogMessage(string message)
        {
            Logger.LogMessage(message);
        }

        /// <summary>
        /// 日志记录异常
        /// </summary>
        /// <param name="ex"></param>
        public static void LogException(Exception ex)
        {
            Logger.LogException(ex);
        }

        /// <summary>
        /// 日志记录错误信息
        /// </summary>
        /// <param name="message"></param>
        public static void LogError(string message)
        {
            Logger.LogError(message);
        }

        public static void LogTranslatedMessage(string message)
        {
            Logger.LogTranslatedMessage(message);
        }

        public static void LogTranslatedError(Exception ex)
        {
            // The exception is passed as ex.ToString(), which includes its type, message and stack
            // trace; a null ex throws here.
            Logger.LogTranslatedError(ex.ToString());
        }

        public static void LogTranslatedError(string message)
        {
            Logger.LogTranslatedError(message);
        }
    }
}
