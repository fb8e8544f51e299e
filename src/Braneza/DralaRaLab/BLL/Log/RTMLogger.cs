using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Braneza.DralaRaLab.BLL.Log
{
    /// <summary>
    /// DralaRaLab RealTime Monitor Logger
    /// </summary>
    public class RTMLogger
    {
        #region Attribute definition

        /// <summary>
        /// Same repeat filter as Logger but with its own LastMessage, so the two classes do not
        /// suppress each other's text.
        /// </summary>
        private static string _lastMessage;
        /// <summary>
        /// Clears LastMessage every 1000 ms, so an identical message can reappear after about a
        /// second.
        /// </summary>
        private static Timer _timer = new Timer(ClearLastMessage, null, 1000, 1000);
        /// <summary>
        /// Declared but never set in this class.
        /// </summary>
        private static bool _haveRegDelegateInBllCore = false;
        private static readonly object _messageLock = new object();

        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="RTMLogger" /> class.
        /// </summary>
        private RTMLogger() { }
        #region Private Method

        private static void ClearLastMessage(object state)
        {
            LastMessage = "";
        }

        /// <summary>
        /// Get DAL Log service.
        /// </summary>
        private static void GetLogService()
        {

            // Resolves IRTMLogService, not ILogService, so these log calls go to a separate
            // service from Logger's.
            LogService = (ServiceLocator.Instance().GetService<IRTMLogService>());


        }

        /// <summary>
        /// Get message box service.
        /// </summary>
        private static void GetMessageBoxService()
        {

            MessageBoxService = (ServiceLocator.Instance().GetService<IMessageBoxService>());


        }


        private static void GetRealTimeMonitorService()
        {
            RealTimeMonitorService = (ServiceLocator.Instance().GetService<IRealTimeMonitorRecord>());
        }

        private static bool GetOperationLogService()
        {
            // Cached after the first successful lookup, as in Logger.
            if (OperationLogService != null) return true;
            OperationLogService = ServiceLocator.Instance().GetService<IOperationLogService>();
            return OperationLogService != null;
        }
        /// <summary>
        /// is need to Show message
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private static bool NeedShow(string msg)
        {
            // Null, empty or whitespace text is never shown; nor is text equal to the last one
            // shown.
            if (string.IsNullOrWhiteSpace(msg)) return false;
            if (string.Equals(msg, LastMessage)) return false;
            return true;
        }

        #endregion


        #region property
        /// <summary>
        /// <see cref="IRTMLogService" />
        /// </summary>
        private static IRTMLogService LogService { get; set; }
        /// <summary>
        /// Gets or sets the message box service.
        /// </summary>
        /// <value>
        /// The message box service.
        /// </value>
        private static IMessageBoxService MessageBoxService { get; set; }
        /// <summary>
        /// Gets or sets the real time monitor service.
        /// </summary>
        /// <value>
        /// The real time monitor service.
        /// </value>
        private static IRealTimeMonitorRecord RealTimeMonitorService { get; set; }
        /// <summary>
        /// Gets or sets the operation log service.
        /// </summary>
        /// <value>
        /// The operation log service.
        /// </value>
        private static IOperationLogService OperationLogService { get; set; }
        /// <summary>
        /// Gets or sets the last message.
        /// </summary>
        /// <value>
        /// The last message.
        /// </value>
        private static string LastMessage
        {
            // Read without the lock; only writes are serialized.
            get { return _lastMessage; }
            set
            {
                lock (_messageLock)
                {
                    _lastMessage = value;
                }
            }
        }

        #endregion

        #region  realtime monitor window
        /// <summary>
        /// Print real-time monitor message.
        /// </summary>
        /// <param name="msg">The message.</param>
        public static void PrintMessage(string msg)
        {
            try
            {
                // Marks the text as shown before the service is found, so if no monitor is
                // registered the text is still suppressed for up to a second.
                if (!NeedShow(msg)) return;
                LastMessage = msg;
                GetRealTimeMonitorService();
                RealTimeMonitorService.PrintText(InoLogLevel.Message, msg);
            }
            catch (NullReferenceException)
            { }
        }
        /// <summary>
        /// Print real-time monitor warning.
        /// </summary>
        /// <param name="msg">The message.</param>
        public static void PrintWarning(string msg)
        {
            try
            {
                if (!NeedShow(msg)) return;
                LastMessage = msg;
                GetRealTimeMonitorService();
                RealTimeMonitorService.PrintText(InoLogLevel.Warning, msg);
            }
            catch (NullReferenceException)
            { }
        }
        /// <summary>
        /// Print real-time monitor error.
        /// </summary>
        /// <param name="msg">The message.</param>
        public static void PrintError(string msg)
        {
            try
            {
                if (!NeedShow(msg)) return;
                LastMessage = msg;
                GetRealTimeMonitorService();
                RealTimeMonitorService.PrintText(InoLogLevel.Error, msg);
            }
            catch (NullReferenceException)
            { }
        }
        #endregion



        #region Log file

        /// <summary>
        /// Write message to log file.
        /// </summary>
        /// <param name="msg">string.The message you want to log.</param>
        public static void LogMessage(string msg)
        {
            try
            {
                GetLogService();
                // Unlike the print methods, log calls are not filtered for repeats or blanks here.
                LogService.LogMessage(msg);
            }
            catch (NullReferenceException)
            { }
        }
        /// <summary>
        /// Write exception to log file.
        /// </summary>
        /// <param name="exception">The log service exception.</param>
        public static void LogException(Exception exception)
        {
            try
            {

                GetLogService();
                LogService.LogException(exception);
            }
            catch (NullReferenceException)
            { }
        }

        /// <summary>
        /// Write error to log file.
        /// </summary>
        /// <param name="msg">string.The error you want to log.</param>
        public static void LogError(string msg)
        {
            try
            {
                GetLogService();
                LogService.LogError(msg);
            }
            catch (NullReferenceException)
            { }
        }

        /// <summary>
        /// Logs content to file.
        /// </summary>
        /// <param name="content">The content.</param>
        /// <param name="filePath">The file path.</param>
        public static void LogContent2File(string content, string filePath)
        {
            try
            {
                GetLogService();
                // The path is passed through as given; how it is resolved is up to the registered
                // service.
                LogService.LogContent2File(content, filePath);
            }
            catch (NullReferenceException)
            { }
        }
        /// <summary>
        /// Logs the content to file.
        /// </summary>
        /// <param name="contents">The contents.</param>
        /// <param name="filePath">The file path.</param>
        public static void LogContent2File(List<string> contents, string filePath)
        {
            try
            {
                GetLogService();
                LogService.LogContent2File(contents, filePath);
            }
            catch (NullReferenceException)
            { }
        }
        #endregion

        #region MessageBox

        /// <summary>
        /// Show modal message box.
        /// </summary>
        /// <param name="msg"></param>
        public static void ShowModal(string msg)
        {
            try
            {

                GetMessageBoxService();
                MessageBoxService.ShowModal(msg);
            }
            catch (NullReferenceException)
            { }
        }

        /// <summary>
        /// Show yes-no message box.
        /// </summary>
        /// <param name="info">string.The info to show in messagebox.</param>
        /// <param name="title">string.The title of the messagebox.</param>
        /// <returns></returns>
        public static bool ShowYesNoModal(string info, string title)
        {
            try
            {

                GetMessageBoxService();
                // Returns false if no message box service is registered.
                return MessageBoxService.ShowYesNoModal(info, title);
            }
            catch (NullReferenceException)
            { }
            return false;
        }
        #endregion
    }
}
