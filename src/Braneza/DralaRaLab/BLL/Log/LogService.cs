/*
 * Buffers timestamped log lines in memory and appends them in batches to a per-day text file under
 * a Log folder in the current directory. The single instance is built by a static initializer. It
 * prunes old log files, registers itself with the ServiceLocator as ILogService and starts a
 * background thread that flushes the buffer once a second. LogError, LogMessage and LogException
 * only enqueue. LogWrite takes the buffer under MsgsLock and writes it under StreamLock, so
 * callers do not wait on file I/O.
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
    public class LogService : ILogService
    {
        private const string LogPath = @"Log\";
        private const string LogName = "Log";
        private const string LogExtension = ".txt";
        /// <summary>
        /// CleanLog keeps at most this many of the log files that exist at start-up; the current
        /// day's file may be created afterwards on top of them.
        /// </summary>
        private const int MaxLogFileCount = 3;
       
        private object StreamLock { get; set; }
        private FileStream LogStream { get; set; }


        private string Error { get; set; }

        private Exception Exception { get; set; }

        private string Message { get; set; }

        private List<string> MsgsList { get; set; }

        private object MsgsLock { get; set; }       

        /// <summary>
        /// Set once in the constructor in yyyyMMdd form, so every batch of a run goes to the same
        /// file, even after the day changes.
        /// </summary>
        private string StartUpDate { get; set; }
        public static ILogService Instance()
        {
            return Singleton;
        }
        public void StartUp()
        {
        }

        public void TearDown()
        {
        }

        public void LogError(string error)
        {
            if (string.IsNullOrWhiteSpace(error)) return;
            // Produces lines of the form "date time:ms [Error] text"; the milliseconds follow a
            // colon, not a dot.
            var log = DateTime.Now.ToString(@"yyyy-MM-dd HH:mm:ss:fff") +  @" [Error] " + error;
            Log(log);
        }

        private string PreProcessString(string source)
        {
            if (string.IsNullOrWhiteSpace(source)) return (string.Empty);
            var result = Regex.Replace(source, @"[\r\n]", "\r\n");
            if (result.EndsWith("\r\n")) result = result.Substring(0, result.Length - 2);
            return result;
        }
        public void LogException(Exception exception)
        {
            if (exception == null) return;
            var log = DateTime.Now.ToString(@"yyyy-MM-dd HH:mm:ss:fff") + @" [Exception] " + exception.ToString();
            Log(log);
        }

        public void LogMessage(string msg)
        {
            if (string.IsNullOrWhiteSpace(msg)) return;
            var log = DateTime.Now.ToString(@"yyyy-MM-dd HH:mm:ss:fff") + @" [Message] " + msg;
            Log(log);
        }

        /// <summary>
        /// Only appends to the buffer; nothing reaches disk until the next LogWrite.
        /// </summary>
        private void Log(string log)
        {
            lock (MsgsLock)
            {
                MsgsList.Add(log);
            }
        }

        public static void LogWriteProcess()
        {
            while (true)
            {
                // LogWrite takes StreamLock again; Monitor locks are reentrant, so the nested lock
                // on the same thread does not block.
                lock (Singleton.StreamLock)
                {
                       Singleton.LogWrite();
                }
                Thread.Sleep(1000);
            }
        }

        public void LogWrite()
        {
            List<string> countList;
            lock (MsgsLock)
            {
                // Copying and then clearing under MsgsLock hands the whole batch to this call, and
                // Log keeps adding to the emptied list while the file is written.
                countList = new List<string>(Singleton.MsgsList);
                Singleton.MsgsList.Clear();
            }
            try
            {
                // Any exception from opening or writing the file is swallowed below; the batch has
                // already been removed from MsgsList, so it is not written on a later pass.
                if (countList.Count == 0) return;
                lock (StreamLock)
                {
                    CheckLogPathExist();
                    var fullPath = Path.Combine(Environment.CurrentDirectory, LogPath, LogName + StartUpDate + LogExtension);
                    // The file is reopened in Append mode for each batch and closed afterwards, so
                    // it is not held open between flushes.
                    LogStream = File.Open(fullPath, FileMode.Append);
                    try
                    {
                        StreamWriter logWriter = new StreamWriter(LogStream);
                        foreach (string s in countList)
                        {
                            logWriter.WriteLine(s);
                        }
                        logWriter.Close();
                    }
                    finally
                    {
                        LogStream.Close();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #region Log

        /// <summary>
        /// Check log path exist or not.If not exist create it.
        /// </summary>
        private static void CheckLogPathExist()
        {
            var tmpString = Environment.CurrentDirectory;
            tmpString = Path.Combine(tmpString, LogPath);
            if (Directory.Exists(tmpString)) return;
            Directory.CreateDirectory(tmpString);
        }
        #endregion



        private LogService()
        {
            StreamLock = new object();
            MsgsLock = new object();
            MsgsList = new List<string>();
            StartUpDate = DateTime.Now.ToString(@"yyyyMMdd");
            CleanLog();

            // This runs inside the static initializer of Singleton, so registration and the flush
            // thread start on first use of the LogService type.
            ServiceLocator.Instance().AddService<ILogService>(this);
            new Thread(LogWriteProcess) { IsBackground = true }.Start();
        }
        /// <summary>
        /// 清除超出的日志文件
        /// </summary>
        private static void CleanLog()
        {
            try
            {
                IList<string> timestlist = new List<string>();
                var path = Path.Combine(Environment.CurrentDirectory, LogPath);
                // If the Log folder does not exist yet, GetFiles throws and the catch below ends
                // cleanup with nothing deleted.
                foreach (var file in Directory.GetFiles(path))
                {
                    var temp = Path.GetFileNameWithoutExtension(file);
                    if (string.IsNullOrWhiteSpace(temp) ||
                        !temp.StartsWith(LogName)) continue;
                    // Leaves only the stamp part of the name; Replace removes every occurrence of
                    // LogName, not just the prefix.
                    temp = temp.Replace(LogName, "");
                    timestlist.Add(temp);
                }

                if (timestlist.Count > MaxLogFileCount)
                {
                    // Eight-digit yyyyMMdd stamps sort as text in date order. With five stamps and
                    // a limit of three, the two smallest (oldest) files are deleted.
                    var orderlist = timestlist.OrderBy(i => i).ToList();
                    while (orderlist.Count > MaxLogFileCount)
                    {
                        File.Delete(Path.Combine(Environment.CurrentDirectory, LogPath, LogName + orderlist[0] + LogExtension));
                        orderlist.RemoveAt(0);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private static readonly LogService Singleton = new LogService();


    }
}
