/*
 * Appends timestamped update log lines to a per-day file named ResultLog_ plus the date plus .log,
 * under Log\UpdateLog next to the running executable. The static Info, Err and Exception calls
 * create the single instance on first use. Its constructor makes the folder, removes log files ten
 * or more days old and creates today's file, while Write serializes appends under a lock.
 */
using System;
using System.IO;
using System.Text;

namespace Braneza.DralaRaLab.BLL.Update
{
    public class LogFile
    {
        #region 成员属性和构造函数
        private readonly static object _instLock = new object();

        private static LogFile _logFile = null;

        private readonly object _writeLock = new object();

        private string _dirName = null;

        private string _fullFileName = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        private LogFile()
        {
            // The name is fixed here, so every later entry from this process goes to this file,
            // even after midnight.
            _fullFileName = Path.Combine(Dir, string.Format(FileName, DateTime.Now.ToString("yyyyMMdd")));

            if (!Directory.Exists(Dir))
                Directory.CreateDirectory(Dir);

            DirectoryInfo folder = new DirectoryInfo(Dir);

            FileInfo[] allFiles = folder.GetFiles();

            foreach (FileInfo fileInfo in allFiles)
            {
                string fileDate = fileInfo.Name;

                if (!fileDate.StartsWith(PrefixFileName))
                {
                    continue;
                }

                // Stripping the prefix and then the extension leaves the eight-digit date text; a
                // name with extra characters fails ParseExact and is skipped by the catch.
                fileDate = fileDate.Substring(PrefixFileName.Length);

                if (!fileDate.EndsWith(ExtensionName))
                {
                    continue;
                }

                fileDate = fileDate.Substring(0, fileDate.Length - ExtensionName.Length);

                try
                {
                    // The parsed date is midnight. A file dated ten or more days before today
                    // therefore gives a time at or before now and is deleted, while a file dated
                    // nine days back gives tomorrow's midnight and stays.
                    if (DateTime.ParseExact(fileDate, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture).AddDays(10).Ticks > DateTime.Now.Ticks)
                    {
                        continue;
                    }

                    string filefullname = Path.Combine(Dir, fileInfo.Name);
                    if (File.Exists(filefullname))
                    {
                        File.Delete(filefullname);
                    }
                }
                catch (Exception)
                {
                    continue;
                }
            }

            if (!File.Exists(_fullFileName))
            {
                FileStream fs = File.Create(_fullFileName);
                fs.Close();
            }
        }
        #endregion

        #region 成员方法
        /// <summary>
        /// 获取单例
        /// </summary>
        private static LogFile Inst()
        {
            // Errors in the constructor, such as being unable to create the folder, are not
            // caught; they reach the caller of Info, Err or Exception, unlike errors in Write.
            if (_logFile == null)
            {
                lock (_instLock)
                {
                    if (_logFile == null)
                        _logFile = new LogFile();
                }
            }

            return _logFile;
        }

        private string Dir
        {
            get
            {
                if (_dirName != null)
                    return _dirName;
                else
                {
                    string moduleNamePath = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
                    string fileName = Path.GetDirectoryName(moduleNamePath);

                    return Path.Combine(fileName, "Log", "UpdateLog");
                }
            }
        }

        private const string FileName = "ResultLog_{0}.log";
        private const string PrefixFileName = "ResultLog_";
        private const string ExtensionName = ".log";

        private void Write(string msg)
        {
            try
            {
                lock (_writeLock)
                {
                    File.AppendAllText(_fullFileName, DateTime.Now.ToString("[yyyyMMdd HH:mm:ss:fff]") + msg, Encoding.UTF8);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 静态公共方法
        public static void Info(string msg)
        {
            // The level tags are padded to the width of [Exception], so messages line up after the
            // timestamp.
            Inst().Write(string.Format("[Info     ] {0}\r\n", msg));
        }

        public static void Err(string msg)
        {
            Inst().Write(string.Format("[Err      ] {0}\r\n", msg));
        }

        public static void Exception(Exception ex)
        {
            Inst().Write(string.Format("[Exception] {0}\r\n{1}\r\n", ex.Message, ex.StackTrace));
        }
        #endregion
    }
}
