/*
 * Shows a month calendar that outlines in blue each day with an operation log file in the Log
 * folder under the current directory. Clicking a day, or the Today button, reloads the operation
 * log service from that day's file. GetLogFilesHelper holds the scanned file list in a static
 * field. Painting each day cell refreshes that list, and the click handlers only read what the
 * last paint found.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using Braneza.DralaRaLab.BLL.Framework;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class CalendarView : XtraUserControl
    {
        public CalendarView()
        {
            InitializeComponent();
            InitControl();
        }

        private void InitControl()
        {
            // Replaces the fixed date set in InitializeComponent, so the calendar opens on the
            // current date.
            calendarControl.DateTime = DateTime.Now;
            calendarControl.TodayDate = DateTime.Today;
            calendarControl.ContextButtons.Add(new ContextButton() { Alignment = ContextItemAlignment.TopFar, Visibility = ContextItemVisibility.Visible });
            calendarControl.SelectionBehavior = CalendarSelectionBehavior.Simple;
            calendarControl.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Vista;
            // Days from the neighbouring months are not drawn, so only this month's cells get the
            // blue mark.
            calendarControl.InactiveDaysVisibility = CalendarInactiveDaysVisibility.Hidden;
            calendarControl.SelectionMode = DevExpress.XtraEditors.Repository.CalendarSelectionMode.Single;
            calendarControl.CustomDrawDayNumberCell += calendarControl_CustomDrawDayNumberCell;

            calendarControl.Click += calendarControl_Click;
            calendarControl.TodayClick += calendarControl_TodayClick;
        }

        void calendarControl_Click(object sender, EventArgs e)
        {
            // HotDate is the day under the pointer. It is null when the click misses a day cell,
            // and then the log list is left untouched.
            if (calendarControl.HotDate != null)
            {
                //清除原来数据
                ServiceLocator.Instance().GetService<IOperationLogService>().ClearOperationLogDataList();
                //重新加载日志记录
                if (GetLogFilesHelper.HasLogFile(calendarControl.HotDate.Value))
                {
                    // For 2016-04-22 this gives <current dir>\Log\OperationLog20160422.log, the
                    // same name pattern that GetAllLogFiles scans for.
                    string logFilesPath = System.IO.Path.Combine(Environment.CurrentDirectory, "Log\\") + "OperationLog" + calendarControl.HotDate.Value.ToString("yyyyMMdd") + ".log";
                    //加载
                    ServiceLocator.Instance().GetService<IOperationLogService>().AddOperationLogFromFile(logFilesPath);
                }
            }
            
        }

        /// <summary>
        /// The log list is cleared first, so if today has no file the list stays empty.
        /// </summary>
        void calendarControl_TodayClick(object sender, EventArgs e)
        {
            //清除原来数据
            ServiceLocator.Instance().GetService<IOperationLogService>().ClearOperationLogDataList();
            //重新加载日志记录
            if (GetLogFilesHelper.HasLogFile(calendarControl.TodayDate))
            {
                string logFilesPath =  System.IO.Path.Combine(Environment.CurrentDirectory, "Log\\") + "OperationLog" + calendarControl.TodayDate.ToString("yyyyMMdd") + ".log";
                //加载
                ServiceLocator.Instance().GetService<IOperationLogService>().AddOperationLogFromFile(logFilesPath);
            }
        }

        void calendarControl_CustomDrawDayNumberCell(object sender, CustomDrawDayNumberCellEventArgs e)
        {
            try
            {
                // The folder is rescanned on every cell paint. When Log is missing, the exception
                // is swallowed and logFiles keeps its last value, which is null before any
                // successful scan, so no day is marked.
                GetLogFilesHelper.GetAllLogFiles();
            }
            catch (System.IO.DirectoryNotFoundException)
            {
            }

            if (GetLogFilesHelper.HasLogFile(e.Date))
            {
                Pen pen = e.Cache.GetPen(Color.Blue);

                Rectangle re = e.Bounds;
                // Shrinks the box by 2 pixels on the left and right only; a 30-pixel-wide cell
                // gets a 26-pixel outline.
                re.Inflate(-2, 0);
                re.Offset(0, 0);

                e.Cache.DrawRectangle(pen, re);
            }
        }
    }

    /// <summary>
    /// logFiles is null until GetAllLogFiles first succeeds, and HasLogFile treats null as "no
    /// files".
    /// </summary>
    public static class GetLogFilesHelper
    {
        /// <summary>
        /// 当前启动所有日志文件
        /// </summary>
        static System.IO.FileInfo[] logFiles;
        /// <summary>
        /// 获取默认日志目录中所有的日志文件；格式为 OperationLog20160422.log
        /// </summary>
        public static void GetAllLogFiles()
        {
            try
            {
                string rootpath = System.IO.Path.Combine(Environment.CurrentDirectory, "Log");
                System.IO.DirectoryInfo path = new System.IO.DirectoryInfo(rootpath);
                logFiles = path.GetFiles("OperationLog*.log");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Matches when any file name contains the date as yyyyMMdd. For example, 2016-04-22
        /// becomes "20160422" and matches OperationLog20160422.log. It returns false when logFiles
        /// is null or empty.
        /// </summary>
        public static bool HasLogFile(DateTime dt)
        {
            for (int i = 0; logFiles != null && i < logFiles.Count(); i++)
            {
                if (logFiles[i].Name.Contains(dt.ToString("yyyyMMdd")))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
