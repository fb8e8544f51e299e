/*
 * Shows a month calendar that frames each day having a log file in blue and, when a day or the
 * Today button is clicked, loads that day's log through the presenter. The day check relies on the
 * static name list in SystemGetLogFilesHelper. The cell-drawing handler refills that list from
 * this view's file paths each time a day cell is painted, so the marks and the click checks both
 * use the list set by the last paint. The owning view must set _presenterCalendar before the user
 * clicks, since both click handlers call it directly.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public class CalendarSystemView : XtraUserControl
    {
        /// <summary>
        /// Holds the file path list (FileList) that both drawing and clicking match against; set
        /// once from the constructor argument.
        /// </summary>
        public SystemDiagnoseFileInfo SystempDiagnoseCalendarFile { get; set; }
        /// <summary>
        /// Presenter that receives the loaded log; the creator assigns it in an object initializer
        /// after construction, so it is still null inside the constructor.
        /// </summary>
        public OperationLogSystemPresenter _presenterCalendar;
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="obj"></param>
        public CalendarSystemView(object obj)
        {
            // The cast throws InvalidCastException if obj is another type; a null obj passes here,
            // but later reads of FileList would then throw.
            SystempDiagnoseCalendarFile = (SystemDiagnoseFileInfo)obj;
            // InitializeComponent must run first so calendarControl exists before InitControl
            // configures it.
            InitializeComponent();
            InitControl();
        }
        #endregion
        #region 初始化日历
        /// <summary>
        /// 初始化CalendarControl
        /// </summary>
        private void InitControl()
        {
            // Replaces the fixed date set by the designer with the current moment, so the calendar
            // opens on the current month.
            calendarControl.DateTime = DateTime.Now;
            calendarControl.TodayDate = DateTime.Today;
            ContextButton contextYear = new ContextButton()
            {
                Alignment = ContextItemAlignment.TopFar,
                Visibility = ContextItemVisibility.Visible
            };
            // A visible context button is placed at the top-far corner of the calendar.
            calendarControl.ContextButtons.Add(contextYear);
            calendarControl.SelectionBehavior = CalendarSelectionBehavior.Simple;
            calendarControl.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Vista;
            calendarControl.InactiveDaysVisibility = CalendarInactiveDaysVisibility.Visible;
            calendarControl.SelectionMode = CalendarSelectionMode.Single;
            // The draw handler also refreshes the helper's static file list, which both click
            // handlers then read.
            calendarControl.CustomDrawDayNumberCell += calendarControl_CustomDrawDayNumberCell;
            calendarControl.Click += calendarControl_Click;
            calendarControl.TodayClick += calendarControl_TodayClick;
        }

        private void calendarControl_Click(object sender, EventArgs e)
        {
            // HotDate is the date under the pointer; a click on a header or blank space leaves it
            // empty and nothing changes.
            if (calendarControl.HotDate.HasValue)
            {
                // The grid list is cleared before the log check, so picking a day without a log
                // leaves the grid empty.
                _presenterCalendar.ClearOperationLogDataList();
                if (SystemGetLogFilesHelper.HasLogFile(calendarControl.HotDate.Value))
                {
                    List<string> pair = SystempDiagnoseCalendarFile.FileList;
                    List<string> fileList = new List<string>();
                    // With no file list the method returns after clearing, so the grid stays
                    // empty.
                    if (pair == null) return;
                    foreach (string filePath in pair)
                    {
                        string fileName = System.IO.Path.GetFileName(filePath);
                        fileList.Add(fileName);
                    }
                    // Dates are compared as eight digits (year, month, day), so any file name
                    // containing that run of digits matches the chosen day.
                    string TimeString = calendarControl.HotDate.Value.ToString("yyyyMMdd");
                    for (int i = 0; i < pair.Count; i++)
                    {
                        // Only the first path whose name contains the date is loaded; the break
                        // stops there even when several files match.
                        if (fileList[i].Contains(TimeString))
                        {
                            _presenterCalendar.AddOperationLogFromFile(pair[i]);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as the click handler, but for TodayDate, which InitControl set to today at
        /// creation, instead of the date under the pointer.
        /// </summary>
        private void calendarControl_TodayClick(object sender, EventArgs e)
        {
            _presenterCalendar.ClearOperationLogDataList();
            if (SystemGetLogFilesHelper.HasLogFile(calendarControl.TodayDate))
            {
                List<string> pair = SystempDiagnoseCalendarFile.FileList;
                List<string> fileList = new List<string>();
                if (pair == null) return;
                foreach (string filePath in pair)
                {
                    string fileName = System.IO.Path.GetFileName(filePath);
                    fileList.Add(fileName);
                }
                string TimeString = calendarControl.TodayDate.ToString("yyyyMMdd");
                for (int i = 0; i < pair.Count; i++)
                {
                    if (fileList[i].Contains(TimeString))
                    {
                        _presenterCalendar.AddOperationLogFromFile(pair[i]);
                        break;
                    }

                }
            }
        }

        private void calendarControl_CustomDrawDayNumberCell(object sender, CustomDrawDayNumberCellEventArgs e)
        {
            // Runs for every painted cell and rebuilds the helper's static name list from this
            // view's paths, so the check below uses the current file info.
            SystemGetLogFilesHelper.GetAllLogFiles(SystempDiagnoseCalendarFile.FileList);
            if (SystemGetLogFilesHelper.HasLogFile(e.Date))
            {
                Pen pen = e.Cache.GetPen(Color.Blue);
                Rectangle rectangle = e.Bounds;
                // Shrinks the frame by 2 pixels on the left and on the right and keeps the full
                // height, so a 40-pixel-wide cell gets a 36-pixel frame.
                rectangle.Inflate(-2, 0);
                rectangle.Offset(0, 0);
                e.Cache.DrawRectangle(pen, rectangle);
            }
        }
        #endregion

        #region 自动生成代码，勿动
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.calendarControl = new DevExpress.XtraEditors.Controls.CalendarControl();
            ((System.ComponentModel.ISupportInitialize)(this.calendarControl.CalendarTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // calendarControl
            // 
            this.calendarControl.CalendarTimeProperties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OK));
            this.calendarControl.DateTime = new System.DateTime(2020, 2, 14, 0, 0, 0, 0);
            this.calendarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calendarControl.EditValue = new System.DateTime(2020, 2, 14, 0, 0, 0, 0);
            this.calendarControl.Location = new System.Drawing.Point(0, 0);
            this.calendarControl.Name = "calendarControl";
            this.calendarControl.Size = new System.Drawing.Size(341, 259);
            this.calendarControl.TabIndex = 0;
            // 
            // CalendarSystemView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.calendarControl);
            this.Name = "CalendarSystemView";
            this.Size = new System.Drawing.Size(341, 259);
            ((System.ComponentModel.ISupportInitialize)(this.calendarControl.CalendarTimeProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private DevExpress.XtraEditors.Controls.CalendarControl calendarControl;
      #endregion

    }
}
