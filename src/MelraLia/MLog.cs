/*
 * Routes log output through a lazily created singleton. The static PrintMsg and LogException do
 * nothing until Inst has created the instance; after that they raise PrintEvent or
 * LogExceptionEvent on it. The payload is passed as the sender argument with null event args, so
 * subscribers must cast sender to MPrintItem or Exception. Disposal, by either branch, ends in
 * FreeEs.
 */
using System;

namespace MelraLia
{
    public partial class MLog : IDisposable
    {
        //保存事件类变量
        unsafe private LogEvents* _logEvents;

        #region 释放资源
        /// <summary>
        /// Runs only on the disposing path and delegates to FreeEs, the same cleanup the other path
        /// calls directly.
        /// </summary>
        private void Free()
        {
            FreeEs();//事件类清理
        }
        #endregion


        //单件实例状态
        static private MLog _mlog = null;

        #region MLog
        /// <summary>
        /// Creates the instance on the first call and returns that same one afterwards; the static
        /// logging methods stay silent until this has run.
        /// </summary>
        public static MLog Inst()
        {
            if (_mlog == null)
            {
                _mlog = new MLog();
            }
            return _mlog;
        }

        #endregion

        #region 静态函数

        /// <summary>
        /// 打印一条消息
        /// </summary>
        /// <param name="type">the print type of the message.</param>
        /// <param name="info">the major print msg.</param>
        public static void PrintMsg(M_PRINT_TYPE type, string info)
        {
            MPrintItem printItem = null;
            // LOGEXCEPTION messages are dropped here, so exceptions reach subscribers only through
            // LogException.
            if (_mlog != null && type != M_PRINT_TYPE.LOGEXCEPTION)
            {
                printItem = new MPrintItem();
                printItem.Type = type;
                printItem.Content = info;
                // The item travels as sender, with null event args, so handlers read its type and
                // content by casting sender.
                _mlog.raise_PrintEvent(printItem, null);
            }
        }

        public static void LogException(Exception e)
        {
            if (_mlog != null)
                _mlog.raise_LogExceptionEvent(e, null);
        }


        #endregion

        #region Event
        public event EventHandler PrintEvent;
        protected void raise_PrintEvent(object sender, EventArgs e)
        {
            // Copy to a temporary variable to be thread-safe.
            EventHandler threadSafeHandler = PrintEvent;
            // With no subscribers the event is null and nothing is called.
            if (threadSafeHandler != null)
                threadSafeHandler(sender, e);
        }
        public event EventHandler LogExceptionEvent;
        protected void raise_LogExceptionEvent(object sender, EventArgs e)
        {
            // Copy to a temporary variable to be thread-safe.
            EventHandler threadSafeHandler = LogExceptionEvent;
            if (threadSafeHandler != null)
                threadSafeHandler(sender, e);
        }
        #endregion

        #region event function

        private void OnPringEvent(MPrintItem item)
        {
            raise_PrintEvent(item, null);
        }
        #endregion

        #region IDisposable 成员
        //销毁对象资源
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both branches end in FreeEs, so event cleanup runs whether or not managed disposal
            // was requested.
            if (disposing)
                Free();
            else
                FreeEs();
        }

        /// <summary>
        /// 释放资源,
        /// release managed resources
        /// release unmanaged resources
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            //阻止调用终结器
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
