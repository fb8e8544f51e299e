/*
 * Shows the controller's alarm history in a grid. A refresh request sends a read command to the
 * active controller, and a view refresh posts two steps to the view's context: first clear the
 * bound list, then reload it from the local ErrorRecord.txt. Each record line becomes a
 * WarnLogData: its error code is split into a task number and a base code, using a scheme picked
 * by the controller version, and the description, reason and remedy are looked up through
 * ErrCodeInfoHelper. Decoded entries collect in a staging list and are then sorted newest first,
 * renumbered and appended to the bound list. Clearing either empties only the local list or first
 * asks the controller to erase its history.
 */
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class WarnLogPresenter : Presenter<IWarnLogView>, IWarnLogService
    {
        /// <summary>
        /// Held while an entry is added to the staging list and while the displayed list is
        /// cleared.
        /// </summary>
        private object objectLock;
        private object fileLock;//用于读错误文件时，文件操作锁

        /// <summary>
        /// Bound to the grid; entries reach it only after a reload has sorted and renumbered them.
        /// </summary>
        private BindingList<WarnLogData> warnLogDataList;
        /// <summary>
        /// Staging list filled by the decode methods during a reload, replaced with a fresh list at
        /// the start of each reload.
        /// </summary>
        private BindingList<WarnLogData> warnLogDataListCenter;

        public BindingList<WarnLogData> WarnLogDataList
        {
            get { return warnLogDataList; }
        }

        /// <summary>
        /// Resolved against the process's current directory once, when the presenter is
        /// constructed.
        /// </summary>
        private readonly string ErrorRecordFilePath = Path.Combine(Environment.CurrentDirectory, @"RobotInfo\ErrorRecord.txt");

        public WarnLogPresenter(IWarnLogView view)
            : base(view)
        {
            ServiceLocator.Instance().AddService<IWarnLogService>(this);
            objectLock = new object();
            fileLock = new object();

            warnLogDataList = new BindingList<WarnLogData>();
            warnLogDataListCenter = new BindingList<WarnLogData>();
        }

        /// <summary>
        /// Relies on the sender being a GridView with at least six columns in the order index,
        /// code, description, time, reason, remedy.
        /// </summary>
        public void DataSourceChanged(object sender, EventArgs e)
        {
            (sender as GridView).Columns[0].Caption = DTOTools.GTR("序号");
            (sender as GridView).Columns[1].Caption = DTOTools.GTR("错误码");
            (sender as GridView).Columns[2].Caption = DTOTools.GTR("描述");
            (sender as GridView).Columns[3].Caption = DTOTools.GTR("时间");

            (sender as GridView).Columns[4].Caption = DTOTools.GTR("故障原因");
            (sender as GridView).Columns[5].Caption = DTOTools.GTR("处理方法");
        }

        public void AddNewWarnLogData(WarnLogData warnLogData)
        {
            lock (objectLock)
            {
                warnLogDataListCenter.Add(warnLogData);
            }
        }

        public void AddNewWarnLogData(string id, string time)
        {
            try
            {
                WarnLogData warnLogData = new WarnLogData();
                // Provisional index; a reload overwrites it once all entries are sorted.
                warnLogData.Index = warnLogDataList.Count + 1;
                warnLogData.ID = id;

                // Base-16 parsing accepts an optional 0x prefix; text that is not hex throws, the
                // catch logs it, and the entry is skipped.
                int numri = Convert.ToInt32(id, 16);
                string txt = "";
                if (numri < 0x1000)
                {
                    int num = numri & 0x0F00;   //取任务
                    int tasknum = -1;
                    if (num != 0)
                    {
                        // Example: id "0x0A12" gives nibble 0xA, so the task is 10 / 2 = 5 and the
                        // base code is 0x0012.
                        if (((numri & 0xF000) >> 12) == 0)
                            tasknum = ((numri & 0x0F00) >> 8) / 2;
                        else
                            tasknum = 0;

                        // Drops the task nibble so the lookup table is keyed by the base code
                        // alone.
                        string numri2 = string.Format("0x{0:x4}", numri - (numri & 0x0F00));

                        txt = string.Format("任务{0}", tasknum) + ErrCodeInfoHelper.GetDescription(numri2);

                        // Reason and remedy below are looked up with the stripped code, not the
                        // raw one.
                        id = numri2;
                    }
                }

                // Codes outside the task-encoded range keep their full id and get a plain
                // description.
                warnLogData.Description = string.IsNullOrWhiteSpace(txt) ? ErrCodeInfoHelper.GetDescription(id) : txt;
                warnLogData.Time = time;

                warnLogData.Reason = ErrCodeInfoHelper.GetReason(id);
                warnLogData.Resolvent = ErrCodeInfoHelper.GetResolvent(id);


                AddNewWarnLogData(warnLogData);

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public void AddNewWarnLogDataPlus(string id, string time)
        {
            try
            {
                WarnLogData warnLogData = new WarnLogData();
                warnLogData.Index = warnLogDataList.Count + 1;
                warnLogData.ID = id;

                int numri = Convert.ToInt32(id, 16);
                string txt = "";
                // Example: 0xA305 has high byte 0xA3, so the task is 0xA3 - 0xA0 = 3 and the base
                // code is the low byte 0x0005.
                if (numri >= 0xA000 && numri <= 0xDFFF)
                {
                    int tasknum = -1;
                    tasknum = ((numri & 0xFF00) >> 8) - 0xA0;

                    string numri2 = string.Format("0x{0:x4}", numri & 0xFF);

                    // The translated template's {0} is replaced by hand rather than passed through
                    // string.Format.
                    txt = DTOTools.GTR("任务{0}，").Replace("{0}", tasknum.ToString()) + ErrCodeInfoHelper.GetDescription(numri2);

                    id = numri2;
                }

                warnLogData.Description = string.IsNullOrWhiteSpace(txt) ? ErrCodeInfoHelper.GetDescription(id) : txt;
                warnLogData.Time = time;

                warnLogData.Reason = ErrCodeInfoHelper.GetReason(id);
                warnLogData.Resolvent = ErrCodeInfoHelper.GetResolvent(id);


                AddNewWarnLogData(warnLogData);

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Takes object so it can be posted as a SyncContext callback with the file path as its
        /// state.
        /// </summary>
        public void AddNewWarnLogDataFromErrorRecord(object errorRecordFilePath)
        {
            try
            {
                // Unbinds the grid so it does not redraw while the lists are rebuilt.
                base.View.BindListData(null);
                if (File.Exists(errorRecordFilePath as string))
                {
                    warnLogDataListCenter = new BindingList<WarnLogData>();
                    string[] lines = File.ReadAllLines(errorRecordFilePath as string, System.Text.Encoding.UTF8);

                    // Distinct drops identical lines, so the same code logged at the same
                    // millisecond is shown once.
                    IEnumerable<string> timeList = lines.Distinct();

                    // Reloads the code table; if that fails, the current list is rebound unchanged
                    // and no line is decoded.
                    ErrCodeInfoHelper.Reset();
                    if (!ErrCodeInfoHelper.MakesureHaveReadFile())
                    {
                        Logger.LogTranslatedError("报警码文件解析出错");
                        Logger.PrintTranslatedError("报警码文件解析出错");
                        base.View.BindListData(warnLogDataList);
                        return;
                    }

                    foreach (string v in timeList)
                    {
                        // A valid line is 17 timestamp digits (yyyyMMddHHmmssfff) followed by 4
                        // hex digits of code; other lengths and unparsable timestamps are skipped.
                        if (v.Length == 21)
                        {
                            string id = "0x" + v.Substring(17);
                            string d = v.Substring(0, 17);
                            DateTime dt;
                            if (!DateTime.TryParseExact(d, "yyyyMMddHHmmssfff", null, System.Globalization.DateTimeStyles.None, out dt)) continue;
                            // The controller version decides the decoding: at least 4024/2 uses
                            // the A000–DFFF task scheme, older versions use the nibble scheme.
                            string ctrlVersoion = FileHelper.GetControllerVersion("");
                            ctrlVersoion = FileHelper.GetVRCVersion(ctrlVersoion, true);
                            if (FileHelper.CheckVRCVersion(ctrlVersoion, 4024, 2))
                            {
                                AddNewWarnLogDataPlus(id, dt.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                            }
                            else
                            {
                                AddNewWarnLogData(id, dt.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                            }

                        }
                    }

                    int number = warnLogDataListCenter.Count;
                    // Sorting the time strings works chronologically because the yyyy-MM-dd
                    // HH:mm:ss.fff format is fixed width; the newest entry gets the highest index.
                    foreach (var s in warnLogDataListCenter.OrderByDescending(t => t.Time))
                    {
                        s.Index = number;
                        // Appends without clearing, so the clear posted before this call is what
                        // keeps entries from doubling.
                        warnLogDataList.Add(s);
                        number--;
                    }
                }

                base.View.BindListData(warnLogDataList);
            }
            catch (Exception ex)
            {
                // Rebinding here keeps the grid attached even when reading or decoding throws.
                base.View.BindListData(warnLogDataList);
                Logger.LogException(ex);
            }
        }


        //清理消息线程
        private void ClearWarnLogDatasPost(object obj = null)
        {
            try
            {
                lock (objectLock)
                {
                    // false clears only the local view; null (from ClearLog) or true also erases
                    // the controller's history.
                    if (obj != null && !(bool)obj)
                    {
                        //清空数据 跟清除历史记录区分开
                        if (warnLogDataList.Any()) warnLogDataList.Clear();
                        return;
                    }

                    //下发消除历史报警指令
                    int ret = Command.SendCommand(
                        ControllerManager.GetActiveController().PathCode, 12300u,
                        null, 0u);
                    // The local list is kept when the controller rejects the clear, so the grid
                    // still matches the controller.
                    if (ret != 0)
                    {
                        //日志提示用户
                        Logger.PrintMessage(DTOTools.GTR("调用清除历史报警指令失败,返回值={0}").Replace("{0}", ret.ToString()));
                    }
                    else
                    {
                        if (warnLogDataList.Any()) warnLogDataList.Clear();
                    }

                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                // Rethrown after logging, so ClearLog callers see the failure.
                throw;
            }
        }

        public void StartUp()
        {

        }

        public void TearDown()
        {

        }

        /// <summary>
        /// Returns the controller's command result, or -1 if the directory could not be created or
        /// the send threw.
        /// </summary>
        public int ReadErrorRecordFile()
        {
            int ret = -1;
            try
            {
                string parent = Path.GetDirectoryName(ErrorRecordFilePath);
                if (!Directory.Exists(parent))
                    Directory.CreateDirectory(parent);


                ret = Command.SendCommand(ControllerManager.GetActiveController().PathCode, (uint)CommandType.READ_ERROR_RECORD_FILE, null, 0u);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                ret = -1;
            }
            return ret;
        }

        /// <summary>
        /// 【被外部调用，清除历史报警】
        /// </summary>
        public void ClearLog()
        {
            ClearWarnLogDatasPost();
        }

        public void ViewShowRefresh()
        {
            // Both steps are posted to the same context in this order, so the clear runs before
            // the reload appends.
            base.View.SyncContext.Post(ClearWarnLogDatasPost, false);
            base.View.SyncContext.Post(AddNewWarnLogDataFromErrorRecord, ErrorRecordFilePath);
        }

        public void OnRefreshDataShow(object sender, EventArgs e)
        {
            // The command result is discarded here; the grid updates only when ViewShowRefresh is
            // later invoked.
            ReadErrorRecordFile();
        }
    }
}
