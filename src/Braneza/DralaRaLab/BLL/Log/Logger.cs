/*
 * Static facade that routes text to the output pane, the real-time monitor, the ILogService file
 * log, the operation log and message boxes, looking each service up in the ServiceLocator. Most
 * entry points fetch the service on every call and swallow the NullReferenceException raised when
 * it is absent, so the output is dropped instead of failing. PrintMessage, PrintWarning,
 * PrintError and the RealTimeMonitor methods share LastMessage to drop a repeat of the last shown
 * text, and a timer clears it every second. RegCallBackInBllCore hands OnLoggerCallback to the BLL
 * core, whose reports are then routed by PrintMsgType to these methods.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Braneza.DralaRaLab.BLL.Log
{
    public class Logger
    {

        #region Attribute定义

        /// <summary>
        /// Shared by every deduplicating method of both the output pane and the real-time monitor.
        /// The same text sent to one and then the other before the next clear is therefore shown
        /// only once.
        /// </summary>
        private static string _lastMessage;
        /// <summary>
        /// Fires after one second and then every second, resetting LastMessage. A repeated text is
        /// suppressed only until the next tick, which can come anywhere from 0 to 1000 ms later.
        /// </summary>
        private static Timer _timer = new Timer(ClearLastMessage, null, 1000, 1000);
        private static bool _haveRegDelegateInBllCore = false;
        //计数功能
        private static int count = 0;
        /// <summary>
        /// Together with count, tracks repeats of the matched Msg text in
        /// OnLoggerByVirtualController. It is cleared after one reconnect attempt and set back to
        /// true by any other Msg.
        /// </summary>
        private static bool IsFirstOutput = true;
        private static readonly object _messageLock = new object();
        #endregion

        private Logger() { }

        #region Private Method

        private static void ClearLastMessage(object state)
        {
            LastMessage = "";
        }

        /// <summary>
        /// Get DAL Output service.
        /// </summary>
        private static void GetOutputService()
        {
            
                // Re-resolved on every call, so a service registered or replaced after start-up is
                // picked up. A null result makes the caller's next line throw
                // NullReferenceException, which the caller swallows.
                OutputService = (ServiceLocator.Instance().GetService<IOutputViewPresenterService>());

           
        }

        /// <summary>
        /// Get DAL Log service.
        /// </summary>
        private static void GetLogService()
        {
          
                LogService = (ServiceLocator.Instance().GetService<ILogService>());

           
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
            // Unlike the other getters, this one caches: once found, the service is not looked up
            // again. A false return makes LogOperation do nothing.
            if (OperationLogService != null) return true;
            OperationLogService = ServiceLocator.Instance().GetService<IOperationLogService>();
            return OperationLogService != null;
        }
        #endregion


        #region public method

        /// <summary>
        /// output log callback
        /// </summary>
        /// <param name="type">print type</param>
        /// <param name="msg">message</param>
        private static void OnLoggerCallback(PrintMsgType type, object msg)
        {
            // Core callbacks are routed here with the real-controller rules.
            OnLoggerByRealController(type, msg);
        }

        /// <summary>
        /// 当使用真实控制器时，输出日志内容
        /// </summary>
        /// <param name="type"></param>
        /// <param name="msg"></param>
        private static void OnLoggerByRealController(PrintMsgType type, object msg)
        {
            // Null when msg is not a string; the print and log methods that receive it then
            // discard it through their empty-text checks.
            string info = msg as string;
            switch (type)
            {
                case PrintMsgType.Msg:
                    // This init-failure text is dropped; every other Msg goes to the
                    // output pane.
                    if (info == "获取初始化数据失败")
                    {
                        
                    }
                    else
                    {
                        PrintMessage(info);
                        return;
                    }
                    break;
                case PrintMsgType.Err:
                    // These three Err texts are discarded; any other error is shown through
                    // PrintError, subject to deduplication.
                    if (string.Equals(info, "读初始化数据失败")
                        || string.Equals(info, "FTP登录失败")
                        || string.Equals(info, "读取控制器的启动状态信息发生错误"))
                    {

                    }
                    else
                    {
                        PrintError(msg as string);
                        return;
                    }
                    break;
                case PrintMsgType.Warning:
                    PrintWarning(msg as string); return;
                // LogMsg, LogErr and LogException go only to the log file, never to a window.
                case PrintMsgType.LogMsg:
                    LogMessage(msg as string); return;
                case PrintMsgType.LogErr:
                    LogError(msg as string); return;
                case PrintMsgType.LogException:
                    // A payload that is not an Exception becomes null, and LogService.LogException
                    // returns at once for null.
                    LogException(msg as Exception); return;
                case PrintMsgType.LogA:
                case PrintMsgType.LogB:
                case PrintMsgType.LogC:
                case PrintMsgType.LogD:
                case PrintMsgType.LogE:
                case PrintMsgType.LogF:
                    // The six debug types map to indices 1..6 by their offset from
                    // LogA. For example, LogA gives 0+1 = 1, so it is
                    // logged only when LocalDebugLogIndex is 1. This relies on the enum members
                    // being consecutive in this order.
                    if ((int)type - (int)PrintMsgType.LogA + 1 == DralaRaLabBllCore.LocalDebugLogIndex)
                    {
                        LogMessage(msg as string); return;
                    }
                    break;
                default:
                    // Any PrintMsgType not listed above is shown as a plain message.
                    PrintMessage(msg as string); break;
            }
        }

        /// <summary>
        /// Same routing as OnLoggerByRealController except for the Msg and Err special cases. Here
        /// those cases feed the operation log and drive reconnects of the virtual controller.
        /// </summary>
        private static void OnLoggerByVirtualController(PrintMsgType type, object msg)
        {
            string info = msg as string;
            switch (type)
            {
                case PrintMsgType.Msg:

                    if (info == "获取初始化数据失败")
                    {
                        // count is checked before it is incremented. Starting from 0, the tenth
                        // occurrence sees 9 and may trigger a reconnect, and the sixteenth sees
                        // 15, writes one operation-log entry and resets. count then rises to 1, so
                        // afterwards one entry is written on every fifteenth occurrence. Other
                        // messages do not reset count.
                        if (count >= 15)
                        {
                            LogOperation(info);
                            count = 0;
                        }
                        // Allows at most one reconnect until a different Msg arrives, because
                        // IsFirstOutput is cleared here and restored only in the else branch.
                        // After that, the next time count passes 9 another attempt can occur.
                        if (count == 9 && IsFirstOutput
                            && RobotController.IsActionFinishFlag)
                        {
                            // Blocks the calling thread for one second before the reconnect
                            // delegate is invoked.
                            Task.Delay(1000).Wait();
                            // Passes true here, whereas the last special Err branch below passes
                            // false.
                            RobotController.VirtualControllerReConnectDelegate?.Invoke(RobotController.CurrentVirtualController, true);
                            IsFirstOutput = false;
                        }
                        count++;
                    }
                    else
                    {
                        IsFirstOutput = true;
                        PrintMessage(info);
                        return;
                    }
                    break;
                case PrintMsgType.Err:
                    if (string.Equals(info, "读初始化数据失败")
                        || string.Equals(info, "FTP登录失败")
                        || string.Equals(info, "读取控制器的启动状态信息发生错误"))
                    {
                        // These texts are only recorded in the operation log, not shown.
                        LogOperation(info);
                    }
                    else if (info == "FTP路径分配失败")
                    {
                        LogOperation(info);
                        // Shows a fixed notice in place of the error text and then requests a
                        // reconnect with false.
                        PrintMessage("虚拟控制器系统正在初始化中，服务未能响应，请稍后尝试连接");
                        RobotController.VirtualControllerReConnectDelegate?.Invoke(RobotController.CurrentVirtualController, false);
                    }
                    else
                    {
                        PrintError(msg as string);
                        return;
                    }
                    break;
                case PrintMsgType.Warning:
                    PrintWarning(msg as string); return;
                case PrintMsgType.LogMsg:
                    LogMessage(msg as string); return;
                case PrintMsgType.LogErr:
                    LogError(msg as string); return;
                case PrintMsgType.LogException:
                    LogException(msg as Exception); return;
                case PrintMsgType.LogA:
                case PrintMsgType.LogB:
                case PrintMsgType.LogC:
                case PrintMsgType.LogD:
                case PrintMsgType.LogE:
                case PrintMsgType.LogF:
                    if ((int)type - (int)PrintMsgType.LogA + 1 == DralaRaLabBllCore.LocalDebugLogIndex)
                    {
                        LogMessage(msg as string); return;
                    }
                    break;
                default:
                    PrintMessage(msg as string); break;
            }
        }

        /// <summary>
        /// is need to Show message
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private static bool NeedShow(string msg)
        {
            // Returns false for null, empty or whitespace text and for a repeat of LastMessage.
            // For example, PrintError("A") twice within one timer tick shows "A" once.
            if (string.IsNullOrWhiteSpace(msg)) return false;
            if (string.Equals(msg, LastMessage)) return false;
            return true;
        }

        #endregion

       

        #region property
        private static IOutputViewPresenterService OutputService { get; set; }
        private static ILogService LogService { get; set; }
        private static IMessageBoxService MessageBoxService { get; set; }
        private static IRealTimeMonitorRecord RealTimeMonitorService { get; set; }

        private static IOperationLogService OperationLogService { get; set; }

        private static string LastMessage
        {
            get { return _lastMessage; }
            // Writes are serialized by _messageLock, since the timer thread and callers can set
            // the value at the same time.
            set
            {
                lock (_messageLock)
                {
                    _lastMessage = value;
                }
            }
        }

        #endregion
        #region 注册日志打印message回调函数
        public static void RegCallBackInBllCore()
        {
            // The flag stops a second call from registering the callback again;
            // UnregCallBackInBllCore clears it so a later call can register once more.
            if (_haveRegDelegateInBllCore) return;
            DralaRaLabBllCore.RegDelegateLogger(OnLoggerCallback);
            _haveRegDelegateInBllCore = true;
        }
        public static void UnregCallBackInBllCore()
        {
            if (!_haveRegDelegateInBllCore) return;
            DralaRaLabBllCore.UnregDelegateLogger();
            _haveRegDelegateInBllCore = false;
        }


        #endregion
        #region Output  Windows
        #region Normal

        /// <summary>
        /// Write simple message to output window realtime.
        /// Message format is "time message".
        /// </summary>
        /// <param name="msg">string.The message you want to write.</param>
        public static void PrintMessage(string msg)
        {
            try
            {

                if (!NeedShow(msg)) return;
                // Recorded before the service lookup, so a text dropped because the output service
                // is absent still blocks the same text until the next timer tick.
                LastMessage = msg;
                GetOutputService();
                OutputService.PrintText(InoLogLevel.Message, msg);
            }
            catch (NullReferenceException ex)
            { }
        }

        public static void PrintTranslatedMessage(string msg)
        {
            PrintMessage(DTOTools.GTR(msg));
        }
        /// <summary>
        /// Write simple message to output window realtime.
        /// Message format is "time [RcPrint] message".
        /// </summary>
        /// <param name="msg">string.The message you want to write.</param>
        public static void PrintRcPrint(string msg)
        {
            try
            {

                // Skips NeedShow and leaves LastMessage alone, so repeats are always passed on.
                // PrintDebugInfo and the level-taking overloads behave the same way.
                GetOutputService();
                OutputService.PrintText(InoLogLevel.Normal, msg);
            }
            catch (NullReferenceException ex)
            { }
        }
        public static void PrintTranslatedRcPrint(string msg)
        {
            PrintRcPrint(DTOTools.GTR(msg));
        }

        public static void PrintMessages(InoLogLevel level, IList<string> msgs)
        {
            try
            {

                GetOutputService();
                OutputService.PrintTexts(level, msgs);
            }
            catch (NullReferenceException ex)
            { }
        }
        public static void PrintTranslatedMessages(InoLogLevel level, IList<string> msgs)
        {
            // Builds a new list, so the caller's list is left as is. A null list throws at
            // msgs.Count because this method has no try.
            List<string> inputMsgs = new List<string>();
            for (int i = 0; i < msgs.Count; i++)
            {
                inputMsgs.Add(DTOTools.GTR(msgs[i]));
            }
            PrintMessages(level, inputMsgs);
        }

        public static void PrintMessage(InoLogLevel level, string msg)
        {
            try
            {

                GetOutputService();
                OutputService.PrintText(level, msg);
            }
            catch (NullReferenceException ex)
            { }
        }
        public static void PrintTranslatedMessage(InoLogLevel level, string msg)
        {
            PrintMessage(level, DTOTools.GTR(msg));
        }
        /// <summary>
        /// Write debug message to output window realtime.
        /// Message format is "time [debug info] message".
        /// </summary>
        /// <param name="msg">string.The message you want to write.</param>
        public static void PrintDebugInfo(string msg)
        {
            try
            {

                GetOutputService();
                OutputService.PrintText(InoLogLevel.Normal, msg);
            }
            catch (NullReferenceException ex)
            { }
        }
        public static void PrintTranslatedDebugInfo(string msg)
        {
            PrintDebugInfo(DTOTools.GTR(msg));
        }

        /// <summary>
        /// Write warning message to output window realtime.
        /// Message format is "time [message type] message".
        /// </summary>
        /// <param name="msg">string.The message you want to write.</param>
        public static void PrintWarning(string msg)
        {
            try
            {
                if (!NeedShow(msg)) return;
                LastMessage = msg;
                GetOutputService();
                OutputService.PrintText(InoLogLevel.Warning, msg);
            }
            catch (NullReferenceException ex)
            { }
        }
        public static void PrintTranslatedWarning(string msg)
        {
            PrintWarning(DTOTools.GTR(msg));
        }
        /// <summary>
        /// Write error message to output window realtime.
        /// Message format is "time [message type] message".
        /// </summary>
        /// <param name="msg">string.The message you want to write.</param>
        public static void PrintError(string msg)
        {
            try
            {
                if (!NeedShow(msg)) return;
                LastMessage = msg;
                GetOutputService();
                OutputService.PrintText(InoLogLevel.Error, msg);
            }
            catch (NullReferenceException ex)
            { }
        }
        public static void PrintTranslatedError(string msg)
        {
            PrintError(DTOTools.GTR(msg));
        }

        #endregion

        #region  realtime monitor window
        public static void RealTimeMonitorMsg(string msg)
        {
            try
            {
                if (!NeedShow(msg)) return;
                LastMessage = msg;
                GetRealTimeMonitorService();
                // Shares LastMessage with the output-pane methods, so deduplication spans both
                // windows.
                RealTimeMonitorService.PrintText(InoLogLevel.Message, msg);
            }
            catch (NullReferenceException ex)
            { }
        }
        public static void RealTimeMonitorWar(string msg)
        {
            try
            {
                if (!NeedShow(msg)) return;
                LastMessage = msg;
                GetRealTimeMonitorService();
                RealTimeMonitorService.PrintText(InoLogLevel.Warning, msg);
            }
            catch (NullReferenceException ex)
            { }
        }
        public static void RealTimeMonitorErr(string msg)
        {
            try
            {
                if (!NeedShow(msg)) return;
                LastMessage = msg;
                GetRealTimeMonitorService();
                RealTimeMonitorService.PrintText(InoLogLevel.Error, msg);
            }
            catch (NullReferenceException ex)
            { }
        }
        #endregion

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
                // Only queues the line; the file is written by the service's periodic flush or by
                // LogWrite.
                LogService.LogMessage(msg);
            }
            catch (NullReferenceException ex)
            { }
        }
        public static void LogTranslatedMessage(string msg)
        {
            LogMessage(DTOTools.GTR(msg));
        }
        /// <summary>
        /// Write exception to log file.
        /// </summary>
        /// <param name="exception">Exception.The exception you want to log.</param>
        public static void LogException(Exception exception)
        {
            try
            {

                GetLogService();
                LogService.LogException(exception);
            }
            catch (NullReferenceException ex)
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
            catch (NullReferenceException ex)
            { }
        }

        public static void LogTranslatedError(string msg)
        {
            LogError(DTOTools.GTR(msg));
        }
        public static void LogOperation(string data)
        {
            if (GetOperationLogService())
            {
                // The entry is timestamped here with DateTime.Now, not by the service.
                OperationLogService.AddOperationLog(DateTime.Now, data);
            }
        }
        public static void LogTranslatedOperation(string msg)
        {
            LogOperation(DTOTools.GTR(msg));
        }
        public static void LogWrite()
        {
            try
            {
                // Uses the field without calling GetLogService, so it is null until an earlier log
                // call resolved the service; the NullReferenceException is then swallowed and
                // nothing is written. Otherwise it flushes the queue on the calling thread instead
                // of waiting for the once-a-second loop.
                LogService.LogWrite();
            }
            catch (NullReferenceException ex)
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
            catch (NullReferenceException ex)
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
                return MessageBoxService.ShowYesNoModal(info, title);
            }
            catch (NullReferenceException ex)
            { }
            // An absent message-box service is treated as a No answer.
            return false;
        }
        #endregion
    }
}
