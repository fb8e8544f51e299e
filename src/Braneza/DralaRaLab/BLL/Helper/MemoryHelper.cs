/*
 * Reports the current process's memory and GUI resource usage, and ends the process when its user
 * or GDI object count gets too high. The memory method builds a text report in megabytes and
 * returns it through its ref parameter. The handle-count method queries User32 and, above its
 * limit, appends an entry to Log/AppException.log before exiting.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Braneza.DralaRaLab.BLL.Helper
{
    /// <summary>
    /// 内存处理
    /// </summary>
    public class MemoryHelper
    {
        #region 获取内存
        /// <summary>
        /// 获取当前进程内存
        /// </summary>
        /// <param name="debugLog">内存日志</param>
        public static long GetProcessAvailableMemory(ref string debugLog)
        {
            try
            {
                // 使用性能计数器
                float available;
                // "Available MBytes" is the system-wide free physical memory in megabytes, not a
                // figure for this process.
                using (PerformanceCounter pc = new PerformanceCounter("Memory", "Available MBytes"))
                    available = pc.NextValue();
                StringBuilder sb = new StringBuilder();
                Process p = Process.GetCurrentProcess();

                sb.Append(System.Environment.NewLine);
                sb.AppendLine("系统可用内存:" + available.ToString());

                // Each size is divided by 1024 * 1024 with integer division, so values are whole
                // megabytes rounded down; for example, 1,572,864 bytes gives 1.
                long size = p.PrivateMemorySize64 / (1024 * 1024);
                sb.AppendLine("PrivateMemorySize64进程专用的内存大小(提交内存大小):" + size);

                long memEvy = p.WorkingSet64 / (1024 * 1024);
                sb.AppendLine("WorkingSet64分配给进程的物理内存大小:" + memEvy);

                long virtualEvy = p.VirtualMemorySize64 / (1024 * 1024);
                sb.AppendLine("VirtualMemorySize64进程的虚拟内存大小:" + virtualEvy);

                long peakworkEvy = p.PeakWorkingSet64 / (1024 * 1024);
                sb.AppendLine("PeakWorkingSet64进程的工作集的峰值大小，即进程所使用物理内存的峰值:" + peakworkEvy);

                long peakvirtualEvy = p.PeakVirtualMemorySize64 / (1024 * 1024);
                sb.AppendLine("PeakVirtualMemorySize64进程的虚拟内存的峰值大小:" + peakvirtualEvy);

                long pageEvy = p.PagedMemorySize64 / (1024 * 1024);
                p.Dispose();
                sb.AppendLine("PagedMemorySize64进程分页文件的大小:" + pageEvy);

                debugLog = sb.ToString();
                // Returns the working set minus private bytes in MB, so 300 and 250 give 50; the
                // result can be negative. On any exception it returns 0 and leaves debugLog
                // unchanged.
                return memEvy - size;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        #endregion

        #region 获取用户资源计数
        /// <summary>
        /// 通过User32.dll文件获得获得所占资源数量
        /// </summary>
        /// <param name="hProcess"></param>
        /// <param name="iFlag"></param>
        /// <returns></returns>
        [DllImport("User32.dll")]
        private static extern int GetGuiResources(IntPtr hProcess, int iFlag);

        /// <summary>
        /// 获取当前进程的用户资源计数
        /// </summary>
        public static string GetHandleCount()
        {
            Process myProcess = Process.GetCurrentProcess();
            IntPtr hwnd = myProcess.Handle;
            // GetGuiResources takes flag 1 for user objects and 0 for GDI objects, which matches
            // the variable names.
            int resultUser = GetGuiResources(hwnd, 1);
            int resultGUI = GetGuiResources(hwnd, 0);

            // If either count reaches 9000, the counts are logged and the process exits with code
            // 0. The return after Environment.Exit is never reached.
            if (resultUser >= 9000 || resultGUI >= 9000)
            {
                writeLogBeforeExit(resultUser, resultGUI);

                Environment.Exit(0);
                return string.Empty;
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(System.Environment.NewLine);
                sb.AppendLine("当前的用户对象:" + resultUser.ToString());
                sb.AppendLine("当前的GDI对象:" + resultGUI.ToString());

                return sb.ToString();
            }
        }

        /// <summary>
        /// 退出前记录日志
        /// </summary>
        /// <param name="userObjectCount"></param>
        /// <param name="gdiObjectCount"></param>
        public static void writeLogBeforeExit(int userObjectCount, int gdiObjectCount)
        {
            StringBuilder sbResult = new StringBuilder();
            sbResult.Append(System.Environment.NewLine);
            sbResult.AppendLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "程序即将自动退出");
            sbResult.AppendLine("当前的用户对象:" + userObjectCount.ToString());
            sbResult.AppendLine("当前的GDI对象:" + gdiObjectCount.ToString());
            SaveLog(sbResult.ToString());
        }

        /// <summary>
        /// 保存异常日志
        /// </summary>
        /// <param name="msg">错误信息</param>
        private static void SaveLog(string msg)
        {
            // The log folder sits under Environment.CurrentDirectory, the working directory, which
            // need not be the executable's folder. FileMode.Append creates the file if it is
            // missing and writes at its end.
            string strLogDir = Path.Combine(Environment.CurrentDirectory, "Log");
            var strLog = Path.Combine(strLogDir, "AppException.log");
            if (!Directory.Exists(strLogDir))
                Directory.CreateDirectory(strLogDir);
            using (FileStream fs = new FileStream(strLog, FileMode.Append))
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
                {
                    sw.WriteLine(msg);
                }
            }
        }
        #endregion
    }
}
