/*
 * Loads alarm history for the view. RefreshData resets both lists, and
 * AddNewWarnLogDataFromErrorRecord reads the record file and decodes each distinct line into a
 * WarnLogData in HistoricalAlarmDataListTemp. It then copies the decoded entries newest first into
 * HistoricalAlarmDataList, and InitDT turns that list into rows of HistoricalAlarmDt. Which
 * decoder runs depends on the system version in ControllerStatusVars; entries that fail to decode
 * are logged and left out.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class HistoricalAlarmPresenter : Presenter<IHistoricalAlarmView>
    {
        public Controller Controller { get; set; }

        /// <summary>
        /// Created on the first InitDT call and only cleared and refilled afterwards.
        /// </summary>
        public DataTable HistoricalAlarmDt;
        public List<WarnLogData> HistoricalAlarmDataList = new List<WarnLogData>();
        /// <summary>
        /// Unsorted decode results; HistoricalAlarmDataList holds the same entries sorted by time.
        /// </summary>
        public List<WarnLogData> HistoricalAlarmDataListTemp = new List<WarnLogData>();

        public HistoricalAlarmPresenter(IHistoricalAlarmView view) : base(view) { }

        public void OnViewLoad(object sender, EventArgs e)
        {
            RefreshData();
            View.InitControls();
        }
        public void RefreshData()
        {
            // Fresh lists on every refresh keep repeated loads from adding duplicates.
            HistoricalAlarmDataList = new List<WarnLogData>();
            HistoricalAlarmDataListTemp = new List<WarnLogData>();

            AddNewWarnLogDataFromErrorRecord(View.HistoricalAlarmFilePath);

            InitDT();
        }
        public void SettingsChangedEvent(object sender, EventArgs e)
        {
            // A settings change repeats the whole load, including InitControls.
            OnViewLoad(sender, e);
        }
        public void InitDT()
        {
            if (HistoricalAlarmDt == null)
            {
                HistoricalAlarmDt = new DataTable();
                HistoricalAlarmDt.Columns.Add(HistoricalAlarmDataStr.IndexFieldName, typeof(string));
                HistoricalAlarmDt.Columns.Add(HistoricalAlarmDataStr.ErrorCodeFieldName, typeof(string));
                HistoricalAlarmDt.Columns.Add(HistoricalAlarmDataStr.DescribeFieldName, typeof(string));
                HistoricalAlarmDt.Columns.Add(HistoricalAlarmDataStr.TimeFieldName, typeof(string));
                HistoricalAlarmDt.Columns.Add(HistoricalAlarmDataStr.ReasonFieldName, typeof(string));
                HistoricalAlarmDt.Columns.Add(HistoricalAlarmDataStr.ResolventFieldName, typeof(string));
            }
            HistoricalAlarmDt.Clear();
            // Row numbers count down from the total, so the first (newest) row gets the highest
            // number, e.g. three entries are numbered 3, 2, 1.
            int i = HistoricalAlarmDataList.Count;
            foreach (WarnLogData warnLogData in HistoricalAlarmDataList)
            {
                HistoricalAlarmDt.Rows.Add(Convert.ToString(i--), warnLogData.ID, warnLogData.Description,
                    warnLogData.Time, warnLogData.Reason, warnLogData.Resolvent);
            }
        }
        /// <summary>
        /// 添加新报警信息到HistoricalAlarmDataList
        /// </summary>
        /// <param name="id">报警ID</param>
        /// <param name="time">报警时间</param>
        /// <returns></returns>
        public void AddNewWarnLogData(string id, string time)
        {
            try
            {
                WarnLogData warnLogData = new WarnLogData();
                warnLogData.ID = id;
                // Convert.ToInt32 with base 16 accepts the 0x prefix added by the caller; text
                // that is not hex throws and the catch below skips the entry.
                int ivalue = Convert.ToInt32(id, 16);//16进制
                string description = "";

                // 任务故障：复合码：  任务ID（高两位字节）+ 错误码（低两位字节）
                if (ivalue < 0x1000)
                {
                    // 如果是任务错误
                    int iTaskErrorFlag = ivalue & 0x0F00; // 取出最高一位作为任务错误判定位
                    // Only codes below 0x1000 with a nonzero third hex digit carry a task: e.g.
                    // 0x0305 gives flag 0x300, task 3 / 2 = 1 and error code 0x0005, described as
                    // task 1 plus that code's text, while codes below 0x100 keep their raw ID.
                    int taskID = -1; // 1 or 0
                    if (iTaskErrorFlag != 0)
                    {
                        // 从任务服务器找到对应错误码, 判断是哪个任务
                        if ((ivalue & 0xF000) >> 12 == 0) // 取出任务服务器号, 0x00 - 主任务, 0x10 - 任务1
                            taskID = ((ivalue & 0x0F00) >> 8) / 2; // 16进制数, 中间第二位 奇数偶数, 判断对应的任务（机器人）
                        else
                            taskID = 0; // high byte 1 -- task server 1 - leftt
                        // 去掉任务ID
                        string errCode = string.Format("0x{0:x4}", ivalue - (ivalue & 0x0F00));

                        description = DTOTools.GTR("任务") + taskID.ToString() + "," + ErrCodeInfoHelper.GetDescription(errCode);
                        id = errCode;
                    }
                }

                // Without a task description the raw ID is looked up; Reason and Resolvent use the
                // ID after any task part was removed.
                warnLogData.Description = string.IsNullOrWhiteSpace(description) ? ErrCodeInfoHelper.GetDescription(id) : description;
                warnLogData.Time = time;
                warnLogData.Reason = ErrCodeInfoHelper.GetReason(id);
                warnLogData.Resolvent = ErrCodeInfoHelper.GetResolvent(id);
                HistoricalAlarmDataListTemp.Add(warnLogData);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
        /// <summary>
        /// 添加新报警信息到HistoricalAlarmDataList
        /// </summary>
        /// <param name="id">报警ID</param>
        /// <param name="time">报警时间</param>
        /// <returns></returns>
        public void AddNewWarnLogDataPlus(string id, string time)
        {
            try
            {
                WarnLogData warnLogData = new WarnLogData();
                warnLogData.ID = id;
                int ivalue = Convert.ToInt32(id, 16);//16进制
                string description = "";

                // 任务故障：复合码：  任务机器人-160（低1字节）+ 错误码（低2字节）
                if (ivalue >= 0xA000 && ivalue <= 0xDFFF)
                {
                    // Codes 0xA000 to 0xDFFF hold the task number plus 160 (0xA0) in the high byte
                    // and the error code in the low byte: 0xA312 gives task 0xA3 - 160 = 3 and
                    // code 0x0012, and 0xDFFF gives task 63; codes outside that range are looked
                    // up unchanged.
                    int taskID = -1; // 1 or 0
                    // 从任务服务器找到对应错误码, 判断是哪个任务
                    taskID = ((ivalue & 0xFF00) >> 8) - 160;
                    // 去掉任务ID
                    string errCode = string.Format("0x{0:x4}", ivalue & 0xFF);

                    description = DTOTools.GTR("任务") + taskID.ToString() + "," + ErrCodeInfoHelper.GetDescription(errCode);
                    id = errCode;
                }

                warnLogData.Description = string.IsNullOrWhiteSpace(description) ? ErrCodeInfoHelper.GetDescription(id) : description;
                warnLogData.Time = time;
                warnLogData.Reason = ErrCodeInfoHelper.GetReason(id);
                warnLogData.Resolvent = ErrCodeInfoHelper.GetResolvent(id);
                HistoricalAlarmDataListTemp.Add(warnLogData);
            }
            catch (Exception E)
            {
                Logger.LogException(E);
            }
        }
        /// <summary>
        /// 从报警记录文件添加报警信息到HistoricalAlarmDataList
        /// </summary>
        /// <param name="errorRecordFilePath">报警记录文件路径</param>
        public void AddNewWarnLogDataFromErrorRecord(object errorRecordFilePath)
        {
            try
            {
                // Anything that is not a string, including null, returns without a message,
                // whereas a missing file shows an error.
                if(errorRecordFilePath as string == null) return;
                if (File.Exists(errorRecordFilePath as string))
                {
                    // 打开ErrorRecord文件
                    string[] alarmCodeArray = File.ReadAllLines(errorRecordFilePath as string, Encoding.UTF8);
                    // Identical lines are decoded once.
                    IEnumerable<string> codeList = alarmCodeArray.Distinct();

                    // 解析ErrCodeInfo报警信息
                    ErrCodeInfoHelper.Reset();
                    // The error-code information is reset and must load again before decoding; if
                    // it does not, nothing is added.
                    if (!ErrCodeInfoHelper.MakesureHaveReadFile())
                    {
                        string msg = DTOTools.GTR("报警码文件解析出错");
                        Logger.LogError(msg);
                        Logger.PrintError(msg);
                        return;
                    }
                    //加一个判断说明软件版本是 4024 C2之后的
                    bool isVRCVersionBetterthen4024C2 = true;
                    string sysVer = ControllerStatusVars.SysVersion;
                    sysVer = FileHelper.GetVRCVersion(sysVer, true);
                    // Versions that pass CheckVRCVersion with 4024 and 2 use
                    // AddNewWarnLogDataPlus, older ones AddNewWarnLogData.
                    if (!FileHelper.CheckVRCVersion(sysVer, 4024, 2)) isVRCVersionBetterthen4024C2 = false;

                    foreach (string item in codeList)
                    {
                        // Valid lines are 21 characters: a 17-character yyyyMMddHHmmssfff
                        // timestamp followed by 4 hex digits, e.g. a line ending in A312 yields ID
                        // 0xA312; other lengths and unparsable timestamps are skipped.
                        if (item.Length == 21)
                        {
                            string id = "0x" + item.Substring(17);
                            string timeStr = item.Substring(0, 17);
                            DateTime dt;
                            if(DateTime.TryParseExact(timeStr, "yyyyMMddHHmmssfff", null, System.Globalization.DateTimeStyles.None, out dt))
                            {
                                if(isVRCVersionBetterthen4024C2)
                                    AddNewWarnLogDataPlus(id, dt.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                                else
                                    AddNewWarnLogData(id, dt.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                            }
                        }
                    }

                    //按时间排列
                    int taskIndex = HistoricalAlarmDataListTemp.Count;
                    // Time is formatted yyyy-MM-dd HH:mm:ss.fff, so descending string order is
                    // newest first; Index counts down from Count to 1.
                    foreach (var item in HistoricalAlarmDataListTemp.OrderByDescending(t=>t.Time))
                    {
                        item.Index = taskIndex;
                        HistoricalAlarmDataList.Add(item);
                        taskIndex--;
                    }
                }
                else
                {
                    string ss = DTOTools.GTR("文件不存在");
                    ss = DTOTools.GTR("历史报警")+ss;
                    CommFunClass.ShowError(ss);
                    return;
                }
            }
            catch (Exception E)
            {
                // Entries added before an exception stay in the lists.
                Logger.LogException(E);
            }
        }
    }
}
