/*
 * Keeps an in-memory list of user operation log entries, newest first, for display in a grid, and
 * writes each new entry to a log4net logger. When constructed, the presenter registers itself with
 * the service locator as IOperationLogService, so other code can add entries through it.
 * InitialLoad fills the list from today's log file. AddOperationLog posts each later entry to the
 * view's synchronization context, caps the list size and renumbers it. One lock object guards the
 * list across loading, adding and clearing, and OperationLogData rows raise PropertyChanged so
 * bound rows refresh when a value such as Index changes.
 */
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using log4net;
using System.Linq;
using System.Reflection;
using Braneza.DralaRaLab.BLL.Helper;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    ///     操作日志列表
    /// </summary>
    public class OperationLogPresenter : Presenter<IOperationLogView>, IOperationLogService, IService
    {
        /// <summary>
        /// Guards _operationLogDataList and is taken by the file load, by each posted add and by
        /// the clear.
        /// </summary>
        private object objectLock;
        private BindingList<OperationLogData> _operationLogDataList;
        private ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public BindingList<OperationLogData> OperationLogDataList
        {
            get { return _operationLogDataList; }
        }

        private const int MaxLogItemCount = 10000;
        private const int ReduceLogItemCount = 5000;

        public OperationLogPresenter(IOperationLogView view)
            : base(view)
        {
            // Registering here makes this instance the one that other code reaches through the
            // locator as IOperationLogService.
            ServiceLocator.Instance().AddService<IOperationLogService>(this);
            objectLock = new object();
            _operationLogDataList = new BindingList<OperationLogData>();
            _operationLogDataList.ListChanged += ReplaceCaption;
        }

        public void ReplaceCaption(object sender, ListChangedEventArgs e)
        {
        }

        /// <summary>
        /// 添加事件，文件日志按远到近的顺序信息。
        /// </summary>
        /// <param name="fileName"></param>
        public void AddOperationLogFromFile(string fileName)
        {
            try
            {
                // Without a view or its synchronization context, or when the file is missing, the
                // call does nothing and the list stays as it was.
                if (View != null && View.SyncContext != null)
                {
                    if (File.Exists(fileName))
                    {
                        lock (objectLock)
                        {
                            // Unlike AddOperationLog, this read and the list changes run on the
                            // calling thread, not through the synchronization context.
                            var fileTxts = File.ReadAllLines(fileName, Encoding.UTF8);
                            // The grid is detached while rows are inserted one by one and is
                            // reattached once the list is filled.
                            View.BindDataList(null);
                            for (var i = 0; i < fileTxts.Count(); i++)
                            {
                                // Each line is split at a fixed width: the first 23 characters
                                // hold the timestamp in yyyy-MM-dd HH:mm:ss.fff format, and after
                                // one separator comes the text. Shorter lines are kept whole as
                                // text with no timestamp.
                                var line = fileTxts[i];
                                _operationLogDataList.Insert(0, line.Length >= 24
                                    ? new OperationLogData(i + 1, line.Substring(0, 23), line.Substring(24))
                                    : new OperationLogData(i + 1, string.Empty, line));
                            }
                            View.BindDataList(_operationLogDataList);
                            View.SetSelectRow(0);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any read error is logged and swallowed, and rows inserted before the error stay
                // in the list.
                Logger.LogException(ex);
            }
        }

        public void AddOperationLog(DateTime dt, string data)
        {

            // Entries are dropped silently when there is no view or synchronization context.
            if (View != null && View.SyncContext != null)
            {
                // The update is posted to the UI thread because the BindingList is bound to the
                // grid.
                View.SyncContext.Post(state =>
                {
                    lock (objectLock)
                    {
                        // The new row's Index is one more than the current count, so the top row
                        // carries the highest number; with 5 rows, the new one gets 6.
                        var time = dt.ToString("yyyy-MM-dd HH:mm:ss.fff");
                        // The translated template is filled by plain text replacement, so each
                        // "{0}" in it becomes the data and no other braces are interpreted.
                        var des = DTOTools.GTR("用户操作：{0}").Replace("{0}", $"{data}");

                        // 显示列表第一个
                        _operationLogDataList.Insert(0, new OperationLogData(_operationLogDataList.Count + 1, time, des));
                        View.SetSelectRow(0);

                        if (ConstantData.IsAutoTest)
                        {
                            var availableMemory = string.Empty;
                            MemoryHelper.GetProcessAvailableMemory(ref availableMemory);
                            // In auto-test mode, memory and handle figures are appended to the
                            // file log only, not to the list.
                            des += $"{MemoryHelper.GetHandleCount()}{availableMemory}";
                        }

                        // The debug message starts with the same 23-character timestamp and one
                        // space that AddOperationLogFromFile splits on when it reads lines back.
                        _log.Debug($"{dt.ToString("yyyy-MM-dd HH:mm:ss.fff")} {des}");

                        // 大于10000行，将删除5000行
                        if (_operationLogDataList.Count > MaxLogItemCount)
                        {
                            View.BindDataList(null);
                            // Rows are removed from the bottom, where the oldest entries are,
                            // until 5001 remain; reaching 10001 rows therefore removes 5000 of
                            // them.
                            while (_operationLogDataList.Count > (ReduceLogItemCount + 1))
                            {
                                _operationLogDataList.Remove(_operationLogDataList[_operationLogDataList.Count - 1]);
                            }
                            // Renumbering gives the top row the count and the bottom row 1, so
                            // with 5001 rows the indexes run from 5001 down to 1.
                            var i = _operationLogDataList.Count;
                            for (var index = 0; index < i; index++)
                            {
                                _operationLogDataList[index].Index = i - index;
                            }
                            View.BindDataList(_operationLogDataList);
                            View.SetSelectRow(0);

                        }
                    }
                }, null);

            }
        }

        /// <summary>
        /// Sets the width and the translated caption of the first three grid columns; the sender
        /// must be a GridView with at least three columns, or the casts and indexing throw.
        /// </summary>
        public void DataSourceChanged(object sender, EventArgs e)
        {
            (sender as GridView).Columns[0].Width = 5;
            (sender as GridView).Columns[1].Width = 30;
            (sender as GridView).Columns[2].Width = 150;
            (sender as GridView).Columns[0].Caption = DTOTools.GTR("序号");
            (sender as GridView).Columns[1].Caption = DTOTools.GTR("时间");
            (sender as GridView).Columns[2].Caption = DTOTools.GTR("描述");
        }

        /// <summary>
        /// Load operation log data from file
        /// </summary>
        public void InitialLoad()
        {
            // The log file is per day, for example Log\OperationLog20240101.log under the working
            // directory.
            var pathFile = Path.Combine(Environment.CurrentDirectory, @"Log\") + "OperationLog" + DateTime.Now.ToString("yyyyMMdd") + ".log";
            // AddOperationLogFromFile handles a missing file and catches read errors itself, so
            // this call does not throw for them.
            AddOperationLogFromFile(pathFile);
        }

        public void StartUp()
        {
        }

        public void TearDown()
        {
        }

        /// <summary>
        /// 清除LIST
        /// </summary>
        public void ClearOperationLogDataList()
        {
            // The clear takes the same lock but runs on the calling thread rather than being
            // posted to the synchronization context.
            lock (objectLock)
            {
                _operationLogDataList.Clear();
            }
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        public void OnViewLoad(object sender, EventArgs e)
        {
            // The view binds this same list instance, so later inserts and removals reach the grid
            // through the BindingList's change events.
            View.BindDataList(_operationLogDataList);
        }

        /// <summary>
        /// 显示日历视图
        /// </summary>
        public void ShowCalendarView(object sender)
        {
            View.ShowCalendarView(sender);
        }
    }

    /// <summary>
    /// 操作日志数据集合
    /// </summary>
    public class OperationLogData : INotifyPropertyChanged
    {
        private int index;

        private string time;

        private string description;

        /// <summary>
        /// 属性改变
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string propertyName)
        {
            // Copying the handler to a local stops another thread's removal of the last handler,
            // between the null check and the call, from causing a null reference.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The values are stored directly in the fields, so no PropertyChanged is raised for the
        /// initial values.
        /// </summary>
        public OperationLogData(int index, string dateTime, string description)
        {
            try
            {
                this.index = index;
                this.time = dateTime;
                this.description = description;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 序号
        /// </summary>
        public int Index
        {
            get { return index; }
            set
            {
                // Setting an unchanged value raises no event; the renumbering after a trim goes
                // through this setter so that bound rows are notified.
                if (index != value)
                {
                    index = value;
                    RaisePropertyChanged("Index");
                }
            }
        }

        /// <summary>
        /// 时间
        /// </summary>
        public string Time
        {
            get { return time; }
            set
            {
                // The same change check applies here: the event fires only when the new string
                // differs by ordinal comparison.
                if (time != value)
                {
                    time = value;
                    RaisePropertyChanged("Time");
                }
            }
        }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description
        {
            get { return description; }
            set
            {
                if (description != value)
                {
                    description = value;
                    RaisePropertyChanged("Description");
                }
            }
        }
    }
}
