/*
 * Static hub between the UI layer and the data service: it hands out one shared WorkStation root,
 * relays the log's print and exception events to one registered DelegateLogger, and bridges a
 * message server both ways. Incoming text is parsed and raised as MsgServerRecvied; outgoing text
 * is encoded and sent only while MsgServerAcitve is true, so that flag must be set first. A
 * timestamp gate lets callers refuse operations that arrive too close together.
 */
using System;
using Braneza.DralaRaLab.BLL.Helper;

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// 机器人后台核心
    /// 启动机器人数据服务
    /// 机器人数据源
    /// 机器人数据服务->机器人数据源
    /// 机器人数据源->机器人数据服务
    /// </summary>
    public class DralaRaLabBllCore
    {
        /// <summary>
        /// Controller的Get Set用此静态类型，BLLCore实际执行了get set
        /// </summary>
        private static WorkStation _instance = new WorkStation("0000", "0000");

        /// <summary>
        /// While this is null, print and exception events from the log are dropped.
        /// </summary>
        private static DelegateLogger _delegateLogger;
        private static MelraLia.MLog _log;
        private static bool _msgServerAcitve = false;

        private DralaRaLabBllCore()
        {
        }

        /// <summary>
        /// The null check recreates the root with the same "0000" codes if the field was ever
        /// cleared.
        /// </summary>
        public static WorkStation GetInstance()
        {
            if (_instance == null)
            {
                _instance = new WorkStation("0000", "0000");
            }
            return _instance;
        }

        /// <summary>
        /// 界面正在关闭标记
        /// </summary>
        public static bool Closing { get; set; }

        static DateTime _lastOpTime = DateTime.Now;

        /// <summary>
        /// 进入避免误操作
        /// </summary>
        /// <param name="offsetMilliseconds"></param>
        /// <returns></returns>
        public static bool OperationEnter(int offsetMilliseconds = 100)
        {
            var diffs = TimeDiff.ByMilliseconds(_lastOpTime, DateTime.Now);
            // A refused call moves _lastOpTime to now, so requests that keep coming inside the
            // window stay refused; an accepted call leaves the stamp alone until OperationExit.
            if (diffs < offsetMilliseconds)
            {
                _lastOpTime = DateTime.Now;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 退出避免误操作时间戳重置
        /// </summary>
        public static void OperationExit()
        {
            _lastOpTime = DateTime.Now;
        }

        public static int LocalDebugLogIndex { get; set; }

        /// <summary>
        /// 开发者模式
        /// </summary>
        public static bool DeveloperMode { get;set; }
        /// <summary>
        /// Each call subscribes both handlers again, so registering twice delivers every message
        /// twice to the latest delegate.
        /// </summary>
        public static void RegDelegateLogger(DelegateLogger func)
        {
            _delegateLogger = func;
            _log = MelraLia.MLog.Inst();
            _log.PrintEvent += OnPrintMsg;
            _log.LogExceptionEvent += OnLogExcepiton;
        }

        static void OnLogExcepiton(object sender, System.EventArgs e)
        {
            if (_delegateLogger != null) _delegateLogger.Invoke(PrintMsgType.LogException, sender);
        }

        static void OnPrintMsg(object sender, System.EventArgs e)
        {
            var msgItem = sender as MelraLia.MPrintItem;
            if (msgItem == null) return;
            // The value goes from int to char to PrintMsgType, so the enum gets the char's UTF-16
            // code; an int above 0xFFFF loses its upper bits in the char step.
            var type = (char)(int)msgItem.Type;
            if (_delegateLogger != null) _delegateLogger.Invoke((PrintMsgType)type, msgItem.Content);
        }

        public static void UnregDelegateLogger()
        {

        }

        public static event EventHandler MsgServerRecvied;

        public static bool MsgServerAcitve
        {
            get { return _msgServerAcitve; }
            // Every assignment, even of an unchanged value, forwards the flag and registers
            // OnMsgServerRecv again as the receive callback.
            set
            {
                _msgServerAcitve = value;
                MelraLia.DataSerManage.Inst().MMsgServerActive(value);
                MelraLia.DataSerManage.Inst().MRegMsgServerRecvCallBack(OnMsgServerRecv);
            }
        }

        private static void OnMsgServerRecv(string content)
        {
            if (MsgServerRecvied != null)
            {
                try
                {
                    var cmdContent = StringHelper.ParserMsgServerCmd(content);
                    // Text that the parser maps to null raises no event; otherwise subscribers get
                    // the parsed command as sender and null args.
                    if (cmdContent == null) return;

                    MsgServerRecvied(cmdContent, null);
                }
                catch (Exception ex)
                {
                    // Parser and subscriber exceptions stop here and do not propagate into the
                    // data service callback.
                    MelraLia.MLog.LogException(ex);
                }
            }
        }
        
        public static int MsgServerOutput(string msg)
        {
            try
            {
                // Returns 0 without sending for blank text or an inactive server, else the
                // service's result, and -1 after a logged exception.
                if (string.IsNullOrWhiteSpace(msg))
                {
                    return 0;
                }
                if (!_msgServerAcitve)
                {
                    return 0;
                }
                // Encoding.Default is the platform default, so the bytes for non-ASCII text depend
                // on the runtime.
                var ut8Data=System.Text.Encoding.Default.GetBytes(msg);
                return MelraLia.DataSerManage.Inst().MMsgServerOutput(ut8Data);
            }
            catch (Exception e)
            {
                MelraLia.MLog.LogException(e);
            }
            return -1;
        }

        public static int MsgServerCmdResp(string msg)
        {
            try
            {                
                if (string.IsNullOrWhiteSpace(msg))
                {
                    return 0;
                }
                if (!_msgServerAcitve)
                {
                    return 0;
                }
                var ut8Data = System.Text.Encoding.Default.GetBytes(msg);
                return MelraLia.DataSerManage.Inst().MMsgServerCmdResp(ut8Data);
            }
            catch (Exception e)
            {
                MelraLia.MLog.LogException(e);
            }
            return -1;
        }
        
        public static int MsgServerEvent(string eventName, string arg)
        {
            // Example: "Home" and "done" at 14:03:05 send "<Event.Home> 14:03:05 done" plus CR LF,
            // through MsgServerCmdResp and so only while the server is active.
            return MsgServerCmdResp(string.Format("<Event.{0}> {1:HH:mm:ss} {2}\r\n", eventName,DateTime.Now,arg));
        }
    }
}
