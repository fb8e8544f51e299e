/*
 * Gives plugin code one place to write to the shared Logger. Every text message is first passed
 * through PluginLanguage.PluginGTR, so callers pass untranslated keys. Instance methods are
 * reached through GetInstance, and the static Translated methods make the same calls without
 * needing an instance. LogException is the one method that does no translation.
 */
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.PluginManager.Framework;
using System;

namespace Braneza.DralaRaLab.BLL.PluginManager
{
    public class LogHelper
    {
        /// <summary>
        /// Created when the type initializes and shared by every caller.
        /// </summary>
        private static readonly LogHelper Sigletion = new LogHelper();
        public static LogHelper GetInstance
        {
            get
            {
                return Sigletion;
            }
        }

        /// <summary>
        /// 打印信息 和 日志
        /// </summary>
        /// <param name="msg"></param>
        public void PrintMessage(string msg)
        {
            Logger.PrintMessage(PluginLanguage.GetInstance().PluginGTR(msg));
        }

        /// <summary>
        /// 打印警告
        /// </summary>
        /// <param name="msg"></param>
        public void PrintWarning(string msg)
        {
            Logger.PrintWarning(PluginLanguage.GetInstance().PluginGTR(msg));
        }

        /// <summary>
        /// 打印错误
        /// </summary>
        /// <param name="msg"></param>
        public void PrintError(string msg)
        {
            Logger.PrintError(PluginLanguage.GetInstance().PluginGTR(msg));
        }

        /// <summary>
        /// Makes the same call as LogTranslatedOperation below.
        /// </summary>
        public void LogOperation(string msg)
        {
            Logger.LogOperation(PluginLanguage.GetInstance().PluginGTR(msg));
        }

        public void LogMessage(string msg)
        {
            Logger.LogMessage(PluginLanguage.GetInstance().PluginGTR(msg));
        }

        public void LogException(Exception exception)
        {
            // The exception is passed through as it is; its message is not translated.
            Logger.LogException(exception);
        }

        /// <summary>
        /// 操作日志
        /// </summary>
        /// <param name="msg"></param>
        public void LogTranslatedOperation(string msg)
        {
            Logger.LogOperation(PluginLanguage.GetInstance().PluginGTR(msg));
        }

        /// <summary>
        /// 错误日志
        /// </summary>
        /// <param name="msg"></param>
        public static void LogTranslatedError(string msg)
        {
            // The only method here that writes through Logger.LogError.
            Logger.LogError(PluginLanguage.GetInstance().PluginGTR(msg));
        }

        /// <summary>
        /// 消息日志
        /// </summary>
        /// <param name="msg"></param>
        public static void LogTranslatedMessage(string msg)
        {
            Logger.LogMessage(PluginLanguage.GetInstance().PluginGTR(msg));
        }

        /// <summary>
        /// 错误消息输出
        /// </summary>
        /// <param name="msg"></param>
        public static void PrintTranslatedError(string msg)
        {
            Logger.PrintError(PluginLanguage.GetInstance().PluginGTR(msg));
        }

        /// <summary>
        /// 警告消息输出
        /// </summary>
        /// <param name="msg"></param>
        public static void PrintTranslatedWarning(string msg)
        {
            Logger.PrintWarning(PluginLanguage.GetInstance().PluginGTR(msg));
        }

        /// <summary>
        /// 正常消息输出
        /// </summary>
        /// <param name="msg"></param>
        public static void PrintTranslatedMessage(string msg)
        {
            Logger.PrintMessage(PluginLanguage.GetInstance().PluginGTR(msg));
        }
    }
}
