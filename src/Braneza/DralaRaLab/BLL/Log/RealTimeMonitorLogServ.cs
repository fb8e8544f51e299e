/*
 * Buffers timestamped log entries and caller-supplied content in memory, then writes them to disk
 * from one background thread every five seconds. The public methods only add to an in-memory list
 * (Error, Exception and Message entries) or to a per-path dictionary (LogContent2File), each
 * guarded by its own lock, so callers never wait on file I/O. Each pass, the writer thread copies
 * and clears those buffers under their locks. It then appends the general entries to a
 * per-startup-date file in the Log folder, and each content batch to its own path. The single
 * instance is built on first use of the type, which also trims old log files, registers the
 * service and starts the writer thread.
 */
using Braneza.DralaRaLab.BLL.Framework;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace Braneza.DralaRaLab.BLL.Log
{
    /// <summary>
    /// 示教实时监控日志服务
    /// </summary>
    public class RealTimeMonitorLogServ : IRTMLogService
    {

        #region 定义字段
        /// <summary>
        /// Combined with Environment.CurrentDirectory, so the log location follows the process
        /// working directory, not the executable's folder.
        /// </summary>
        private const string LogPath = @"Log\";
        private const string LogName = "RTMLog";
        private const string LogExtension = ".log";
        /// <summary>
        /// CleanLog trims to this many RTMLog files at startup; the current run's file is created
        /// later if it did not already exist, so the count can go one above this.
        /// </summary>
        private const int MaxLogFileCount = 10;
        #endregion

        #region 构造函数/单例
        /// <summary>
        /// The constructor, and with it cleanup, service registration and thread start, runs once
        /// when the type is first used.
        /// </summary>
        private static readonly RealTimeMonitorLogServ Singleton = new RealTimeMonitorLogServ();

        private RealTimeMonitorLogServ()
        {
            this.StreamLock = new object();
            this.MsgsLock = new object();
            this.MsgsList = new List<string>();
            this.contentLock = new object();
            this.contentList = new Dictionary<string, List<string>>();
            // Captured once, so a run that passes midnight keeps writing to the file named after
            // the day it started.
            this.StartUpDate = DateTime.Now.ToString("yyyyMMdd");
            CleanLog();
            ServiceLocator.Instance().AddService<IRTMLogService>(this);
            Thread mThread = new Thread(LogWriteProcess);
            // Background, so the loop does not keep the process alive; entries still buffered when
            // the process exits are not written.
            mThread.IsBackground = true;
            mThread.Start();
        }
        #endregion

        #region 属性
        /// <summary>
        /// Serializes file writes; LogWriteProcess holds it across a whole pass, and LogWrite and
        /// LogWrite2File take it again, which works because Monitor locks are reentrant on the same
        /// thread.
        /// </summary>
        private object StreamLock
        {
            get;
            set;
        }

        private FileStream LogStream
        {
            get;
            set;
        }

        /// <summary>
        /// Pending general entries, filled by Log(string) and emptied by LogWrite; only touched
        /// under MsgsLock.
        /// </summary>
        private List<string> MsgsList
        {
            get;
            set;
        }

        private object MsgsLock
        {
            get;
            set;
        }

        /// <summary>
        /// Pending content keyed by the exact path string, so two spellings of the same file become
        /// separate entries; guarded by contentLock.
        /// </summary>
        private Dictionary<string,List<string>> contentList
        {
            get;
            set;
        }

        private object contentLock
        {
            get;
            set;
        }

        private string StartUpDate
        {
            get;
            set;
        }
        #endregion

        #region 单例方法
        public static IRTMLogService Instance()
        {
            return RealTimeMonitorLogServ.Singleton;
        }
        #endregion

        #region 公开方法
        public void StartUp()
        {
            
        }

        public void TearDown()
        {
            
        }

        /// <summary>
        /// 处理字符串
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private string PreProcessString(string source)
        {
            if (string.IsNullOrWhiteSpace(source))
            {
                return string.Empty;
            }

            string tmp = Regex.Replace(source, "[\\r\\n]", "\r\n");

            if (tmp.EndsWith("\r\n"))
            {
                tmp = tmp.Substring(0, tmp.Length - 2);
            }

            return tmp;
        }

        /// <summary>
        /// 输入错误信息
        /// </summary>
        /// <param name="error"></param>
        public void LogError(string error)
        {
            if (string.IsNullOrWhiteSpace(error))
            {
                return;
            }

            // The format puts a colon, not a dot, before milliseconds, giving a time part such as
            // 14:03:07:512; the entry reads "<time> [Error] <text>".
            string msg = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff") + " [Error] " + error;
            Log(msg);
            
        }

        /// <summary>
        /// 输入异常信息
        /// </summary>
        /// <param name="exception"></param>
        public void LogException(Exception exception)
        {
            if(exception == null)
            {
                return;
            }

            // The exception is concatenated through its ToString, so type, message and stack trace
            // all go into one entry, possibly spanning several lines.
            string msg = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff") + " [Exception] " + exception;
            Log(msg);

        }

        /// <summary>
        /// 输入消息
        /// </summary>
        /// <param name="msg"></param>
        public void LogMessage(string msg)
        {
            if (string.IsNullOrWhiteSpace(msg))
            {
                return;
            }

            string logMsg = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff") + " [Message] " + msg;
            Log(logMsg);

        }

        /// <summary>
        /// Only queues the entry; it reaches disk on the next writer pass, up to about five seconds
        /// later.
        /// </summary>
        private void Log(string log)
        {
            lock(this.MsgsLock)
            {
                this.MsgsList.Add(log);
            }
        }

        /// <summary>
        /// 写入日志文件
        /// </summary>
        private void LogWrite()
        {

            List<string> tempMsgs;

            lock(this.MsgsLock)
            {
                // Copy and clear inside the lock, so producers wait only for a list copy and never
                // for disk I/O; entries added afterwards go to the next pass.
                tempMsgs = new List<string>(RealTimeMonitorLogServ.Singleton.MsgsList);
                RealTimeMonitorLogServ.Singleton.MsgsList.Clear();
            }

            try
            {
                // With nothing queued, no file is opened or created.
                if(tempMsgs.Count == 0)
                {
                    return;
                }

                lock(this.StreamLock)
                {
                    // Called each pass so the folder is recreated if it was removed while running.
                    CheckLogPathExist();
                    string logPath = Path.Combine(Environment.CurrentDirectory, LogPath, LogName + StartUpDate + LogExtension);             

                    // Append mode creates the file if missing; the file is closed again at the end
                    // of the pass, so no handle stays open between passes.
                    LogStream = System.IO.File.Open(logPath, System.IO.FileMode.Append);
                    StreamWriter stream = new StreamWriter(LogStream);
                    foreach(var str in tempMsgs)
                    {
                        stream.WriteLine(str);
                    }
                    stream.Close();
                    LogStream.Close();                 
                }
                

            }
            catch(Exception)
            {
                // Any failure, such as a locked file or missing permission, is swallowed; the
                // buffer was already cleared, so that batch is lost.
                ;
            }
        }

        public void LogContent2File(string content,string filePath)
        {
            // Only null or empty text is ignored; unlike the message methods, whitespace-only
            // content is still queued.
            if(string.IsNullOrEmpty(content))
            {
                return;
            }
            Log(content, filePath);
        }

        public void LogContent2File(List<string> content, string filePath)
        {
            if(content == null)
            {
                return;
            }
            if(content.Count == 0)
            {
                return;
            }
            Log(content, filePath);
        }

        /// <summary>
        /// Drops the line silently if the target directory does not exist at call time;
        /// Path.GetDirectoryName returns an empty string for a bare file name, and Directory.Exists
        /// is false for that, so the path needs a directory part.
        /// </summary>
        private void Log(string content,string filePath)
        {
            lock (this.contentLock)
            {
                if (!System.IO.Directory.Exists(Path.GetDirectoryName(filePath)))
                {
                    return;
                }

                if(string.IsNullOrEmpty(content))
                {
                    return;
                }

                if(this.contentList == null)
                {
                    this.contentList = new Dictionary<string,List<string>>();
                }

                // Appending to the existing list keeps lines for one path in call order across
                // callers.
                if(this.contentList.ContainsKey(filePath))
                {                   
                    List<string> list = this.contentList[filePath];
                    if(list == null)
                    {
                        return;
                    }
                    list.Add(content);
                }
                else
                {
                    this.contentList.Add(filePath, new List<string>() { content });
                }
              
            }
        }

        /// <summary>
        /// Same directory rule as the single-line overload; the items are copied into the buffer,
        /// so later changes to the caller's list do not affect what is written.
        /// </summary>
        private void Log(List<string> content,string filePath)
        {
            lock (this.contentLock)
            {
                if (!System.IO.Directory.Exists(Path.GetDirectoryName(filePath)))
                {
                    return;
                }

                if (this.contentList == null)
                {
                    this.contentList = new Dictionary<string, List<string>>();
                }

                if (this.contentList.ContainsKey(filePath))
                {
                    foreach(var str in content)
                    {
                        this.contentList[filePath]?.Add(str);
                    }
                }
                else
                {
                    this.contentList.Add(filePath, new List<string>(content));
                }
               
            }
        }


        private void LogWrite2File()
        {
            Dictionary<string, List<string>> tempDictionary;
            lock(this.contentLock)
            {             
                // Each list is copied before the dictionary is cleared, so the write loop below
                // works on data no producer can change.
                tempDictionary = new Dictionary<string, List<string>>();
                foreach (KeyValuePair<string, List<string>> dic in this.contentList)
                {
                    List<string> strList = new List<string>(dic.Value);
                    tempDictionary.Add(dic.Key, strList);
                }
                RealTimeMonitorLogServ.Singleton.contentList.Clear();
            }

            try
            {
                if(tempDictionary.Count ==0 )
                {
                    return;
                }

                // Each path gets its own open, append and close cycle under StreamLock.
                foreach(KeyValuePair<string,List<string>> dic in tempDictionary)
                {
                    lock (this.StreamLock)
                    {
                        string logPath = dic.Key;
                        // Checked again because the directory may have been removed after the
                        // content was queued.
                        if (!System.IO.Directory.Exists(Path.GetDirectoryName(logPath)))
                        {
                            return;
                        }
                        LogStream = System.IO.File.Open(logPath, System.IO.FileMode.Append);
                        StreamWriter stream = new StreamWriter(LogStream);
                        foreach (var str in dic.Value)
                        {
                            stream.WriteLine(str);
                        }
                        stream.Close();
                        LogStream.Close();
                    }
                }               

            }
            catch (Exception)
            {
                // Failures are swallowed as in LogWrite; content already taken from the buffer is
                // not requeued.
                ;
            }

        }
        
        /// <summary>
        /// Runs both writes in turn under StreamLock, so each pass appends the general entries
        /// before the content files.
        /// </summary>
        public static void LogWriteProcess()
        {

            while (true)
            {
                lock(RealTimeMonitorLogServ.Singleton.StreamLock)
                {                  
                    RealTimeMonitorLogServ.Singleton.LogWrite();
                    RealTimeMonitorLogServ.Singleton.LogWrite2File();
                }
                // Sleeps outside the lock so StreamLock is free between passes; the interval
                // bounds how long a logged line waits in memory.
                Thread.Sleep(5000);
            }
        }
        #endregion


        #region 静态方法
        private static void CheckLogPathExist()
        {
            string logPath = System.Environment.CurrentDirectory;
            logPath = Path.Combine(logPath, LogPath);
            if (System.IO.Directory.Exists(logPath))
            {
                return;
            }
            // The Exists check only skips this call; CreateDirectory also succeeds on an existing
            // folder.
            System.IO.Directory.CreateDirectory(logPath);
        }

        /// <summary>
        /// Sorts the text after RTMLog (the yyyyMMdd date) ascending, so the oldest come first, and
        /// deletes from the front until ten remain; with 12 dated files, the two earliest are
        /// removed. A missing Log folder makes GetFiles throw, which the catch swallows, so nothing
        /// is deleted then.
        /// </summary>
        private static void CleanLog()
        {
            try
            {
                IList<string> logNames = new List<string>();
                foreach (var item in Directory.GetFiles(Path.Combine(System.Environment.CurrentDirectory, LogPath)))
                {
                    string logName = Path.GetFileNameWithoutExtension(item);
                    if (!string.IsNullOrWhiteSpace(logName) && logName.StartsWith(LogName))
                    {
                        logName = logName.Replace(LogName, "");
                        logNames.Add(logName);
                    }
                }

                if (logNames.Count > MaxLogFileCount)
                {
                    List<string> logNameList = logNames.OrderBy(i => i).ToList();
                    while (logNameList.Count > MaxLogFileCount)
                    {
                        // The name is rebuilt with the .log extension, so only files with that
                        // extension are deleted.
                        File.Delete(Path.Combine(System.Environment.CurrentDirectory, LogPath, LogName + logNameList[0] + LogExtension));
                        logNameList.RemoveAt(0);
                    }
                }
            }
            catch (Exception)
            {
                ;
            }

        }
        #endregion        
    }
}
