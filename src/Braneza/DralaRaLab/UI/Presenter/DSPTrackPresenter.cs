/*
 * Loads trajectory data for the track view and opens 2D or 3D chart pages over it. RefreshData
 * passes the current file path and the controller's config string to the native DSPInvokeCon
 * analyser while a waiting form is shown. It stores the returned numeric rows in TrackData and the
 * label rows, each passed through DTOTools.GTR, in TrackLabel, and it empties both when the format
 * check rejects them. The add-chart handlers and the formula import wrap these lists, SampleTime
 * and the TrackManager visualization list into a ControllerTrackData for each page. Pages are
 * titled with the GTR'd TRACK信息 prefix, a slot number from 1 to 8 and a ":2D" or ":3D" suffix, and
 * isAllowAddChartForm and CloseAllTrackView find pages only by those titles.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Principal;
using System.Windows.Forms;
using TreeNode = System.Windows.Forms.TreeNode;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class DSPTrackPresenter : Presenter<IDSPTrackView>, IDisposable
    {
        public string CurrentFilePath { get; set; }

        /// <summary>
        /// Its TrackDataList supplies the visualization list that is handed to every chart page
        /// this presenter opens and that OnSaveAsFormula writes to an ini file.
        /// </summary>
        public TrackManager TrackManager = new TrackManager();

        /// <summary>
        /// Row i of TrackLabel describes row i of TrackData. The chart handlers refuse to open when
        /// TrackLabel is empty or the two counts differ, and the formula import reads entry [1] of
        /// every label row.
        /// </summary>
        public List<List<string>> TrackLabel { get; set; }
        public List<List<double>> TrackData { get; set; }
        public double SampleTime { get; set; }

        /// <summary>
        /// Filled by the formula import with one entry for each page to open, in list order.
        /// </summary>
        public List<TrackDataTableStruct> TrackDataTableList;

        private const string TWO_D = "2D";
        private const string THREE_D = "3D";
        /// <summary>
        /// When false, the next SettingsChangedEvent is swallowed without a prompt and the flag
        /// returns to true. It is cleared just before the combo text is restored after the user
        /// declines a file change.
        /// </summary>
        private bool _needHint = true;
        public DSPTrackPresenter(IDSPTrackView view) : base(view)
        {

        }

        /// <summary>
        /// Both lists must be non-null here. RefreshData calls this only when TrackData is set, and
        /// it calls it before allocating the replacement lists.
        /// </summary>
        public void Dispose()
        {
            TrackLabel.Clear();
            TrackData.Clear();
            TrackData = null;
            TrackLabel = null;
            GC.Collect();

        }

        public void OnViewLoad(object sender, System.EventArgs e)
        {
            RefreshData();
        }


        /// <summary>
        /// Fresh empty lists are assigned before any check. As a result, every early return leaves
        /// empty but non-null data, which is what the empty-data guards in the handlers test for.
        /// </summary>
        private void RefreshData()
        {
            if (TrackData != null) Dispose();
            TrackLabel = new List<List<string>>();
            TrackData = new List<List<double>>();

            if (View.ControllerTrackFileInfo == null)
            {
                CommFunClass.ShowError(DTOTools.GTR("数据初始化错误！"));
                return;
            }

            string filePath = this.CurrentFilePath;
            // The property is reset to 0 and is set again only after a successful analysis, so any
            // failed load leaves SampleTime at 0.
            this.SampleTime = 0.0;
            string Config = (string)View.ControllerTrackFileInfo.ConfigData;
            List<List<double>> d_res = new List<List<double>>();
            List<List<string>> s_res = new List<List<string>>();
            // This local hides the property. It starts at 1.0 and is passed by ref to the
            // analyser, and whatever value it holds afterwards is copied to the property further
            // down.
            double SampleTime = 1.0f;

            string strTitle = DTOTools.GTR("正在解析数据");
            string strText = DTOTools.GTR("加载中...");
            // The waiting form is closed on both exits from the try block: right after the
            // analyser call returns, and in the catch.
            FormsManage.CreateWaitingForm(strTitle, strText);

            {
                try
                {
                    int result = 0;
                    // The using block disposes the analyser as soon as the call returns, before
                    // its result code is examined.
                    using (var DSPAnalyseCon = new MelraLia.DSPInvokeCon())
                    {
                        result = DSPAnalyseCon.TrackInfoAnalyzeCLR(filePath, Config, ref s_res, ref d_res, ref SampleTime);
                    }
                    // The raw int is cast to DSPAnalyseCode. Any code other than DLL_SUCCESS is
                    // turned into a name by ErrorCode for the message, while the log records the
                    // raw number.
                    DSPAnalyseCode DSPAnalyseResult = (DSPAnalyseCode)result;
                    FormsManage.CloseWaitingForm();
                    if (DSPAnalyseResult != DSPAnalyseCode.DLL_SUCCESS)
                    {
                        //解析失败
                        string errorDspDescription = ErrorCode.GetErrorCodeName(DSPAnalyseResult);
                        string strExceptionMessageBoxText = DTOTools.GTR("与DSP动态库交互错误");
                        CommFunClass.ShowError($"{strExceptionMessageBoxText}:\r\n{errorDspDescription}");
                        Logger.LogError($"{strExceptionMessageBoxText} : {result}");
                        return;
                    }
                }
                catch (Exception exp)
                {
                    FormsManage.CloseWaitingForm();
                    Logger.LogException(exp);
                    CommFunClass.ShowError($"{DTOTools.GTR("与DSP动态库交互错误")}:\r\n{exp.Message}");
                    return;
                }
            }


            // Data rows are taken as returned. Labels are rebuilt entry by entry through
            // DTOTools.GTR, which keeps the nested shape of s_res so that label row i still lines
            // up with data row i.
            TrackData = d_res;

            for (int i = 0; i < s_res.Count; i++)
            {
                List<string> temp = new List<string>();
                for (int j = 0; j < s_res[i].Count; j++)
                {
                    temp.Add(DTOTools.GTR(s_res[i][j]));
                }
                TrackLabel.Add(temp);
            }

            this.SampleTime = SampleTime;

            //检查数据有效性
            if (!TrackDataFormat.TrackDataFormatCheck(TrackData, TrackLabel, this.SampleTime))
            {
                TrackDataFormatAlarm();
            }
        }

        private void TrackDataFormatAlarm()
        {
            TrackLabel.Clear();
            TrackData.Clear();

            string strMessageBoxText = DTOTools.GTR("解析所得轨迹数据格式错误！");
            // 弹框警告                 
            CommFunClass.ShowError(strMessageBoxText);
        }

        /// <summary>
        /// Checks for data, asks for an ini file, confirms, and closes every track page. It then
        /// matches the file against the label identifiers and opens one page per entry it reads.
        /// Cancelling either dialog returns before any page is closed.
        /// </summary>
        public void OnLoadFormula(object sender, System.EventArgs e)
        {
            string strMessageBoxText = DTOTools.GTR("轨迹数据为空！");
            if (!(TrackLabel.Count > 0 && TrackData.Count == TrackLabel.Count))
            {
                CommFunClass.ShowDialogWarning(strMessageBoxText, CommFunClass.StrWarning);
                return;
            }

            OpenFileDialog openFormulaFileDialog = new OpenFileDialog();
            openFormulaFileDialog.Filter = @"INI Files (*.ini)|*.ini";
            openFormulaFileDialog.Title = DTOTools.GTR("导入配方");
            openFormulaFileDialog.InitialDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            if (openFormulaFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string filePath = openFormulaFileDialog.FileName;

            strMessageBoxText = DTOTools.GTR("导入配方前需关闭已有的Track页面！\r\n是否继续？");
            DialogResult confirmCloseFormulaDialog = CommFunClass.ShowDialogYesNo(strMessageBoxText, CommFunClass.StrPrompt);
            if (confirmCloseFormulaDialog != DialogResult.Yes)
            {
                return;
            }
            // Pages are closed before the file is parsed, so a file that fails to parse still
            // leaves no track pages open.
            CloseAllTrackView();

            TrackDataTableList = new List<TrackDataTableStruct>();
            List<string> LabelList = new List<string>();
            for (int i = 0; i < TrackLabel.Count; i++)
            {
                // Only the second entry of each label row is used as the identifier the formula
                // file is matched against, so every label row needs at least two entries.
                LabelList.Add(TrackLabel[i][1]);
            }
            bool bRet = TrackManager.TrackDataList.ReadTrackVisualizationDataList(filePath, LabelList, ref TrackDataTableList);

            if (!bRet)
            {
                strMessageBoxText = DTOTools.GTR("配方文件格式错误，导入失败！");
                CommFunClass.ShowError(strMessageBoxText, CommFunClass.StrError);
            }
            else
            {
                // Slot numbers follow list order: entry 0 opens as TRACK信息1 with its type suffix,
                // entry 1 as TRACK信息2, and so on. An entry whose type is neither TWO_D nor THREE_D
                // opens nothing.
                for (int i = 0; i < TrackDataTableList.Count; i++)
                {
                    string strformTitle = DTOTools.GTR("TRACK信息");
                    var controllerTrackData = new ControllerTrackData
                    {
                        TrackLabel = TrackLabel,
                        TrackData = TrackData,
                        SampleTime = SampleTime,
                        TrackVisualizationDataList = TrackManager.TrackDataList.TrackVisualizationDataList,
                        TrackVisualizationData = TrackDataTableList[i].Table,
                        TrackChartType = TrackDataTableList[i].Type
                    };

                    switch (TrackDataTableList[i].Type)
                    {
                        case TrackChartType.TWO_D:
                            ControllerManager.GetActiveController()
                                .OpenOnlyOneDocumentTag("TrackVisualizationView", strformTitle + $"{i + 1}" + ":" + "2D", 0,
                                    0,
                                    false, controllerTrackData, true);
                            break;
                        case TrackChartType.THREE_D:
                            ControllerManager.GetActiveController()
                                .OpenOnlyOneDocumentTag("Track3DVisualizationView", strformTitle + $"{i + 1}" + ":" + "3D",
                                    0,
                                    0,
                                    false, controllerTrackData, true);
                            break;
                    }

                }
            }
        }

        /// <summary>
        /// Saves the shared visualization list to a user-chosen ini file. When that list is empty,
        /// it only shows a prompt.
        /// </summary>
        public void OnSaveAsFormula(object sender, System.EventArgs e)
        {
            var strMessageBoxText = DTOTools.GTR("当前配方内容为空！");
            if (TrackManager.TrackDataList.TrackVisualizationDataList.Count <= 0)
            {
                CommFunClass.ShowDialogOK(strMessageBoxText, CommFunClass.StrPrompt);
                return;
            }

            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            bool runIsAdmin = principal.IsInRole(WindowsBuiltInRole.Administrator);
            // Seeded with C:\ so the loop body runs at least once, and FirstTime keeps the notice
            // off the first pass.
            string filePath = @"C:\";
            string strFilePath = string.Empty;
            bool FirstTime = true;
            // A non-administrator is sent back to the dialog as long as the chosen file's
            // directory is exactly C:\. For example, C:\a.ini gives "C:\" and repeats the loop
            // with the notice, while D:\x\a.ini gives "D:\x" and ends it. An administrator leaves
            // after the first accepted choice, and a cancel returns without saving.
            while (@filePath == @"C:\")
            {
                if (FirstTime == false)
                {
                    CommFunClass.ShowDialogOK(DTOTools.GTR("C盘根路径无存储权限，请换一个位置或者以管理员身份重新运行软件"));
                }
                FirstTime = false;
                SaveFileDialog saveFormulaFileDialog = new SaveFileDialog();
                saveFormulaFileDialog.Filter = @"INI Files (*.ini)|*.ini";
                saveFormulaFileDialog.Title = DTOTools.GTR("另存配方");
                saveFormulaFileDialog.InitialDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                if (saveFormulaFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                filePath = Path.GetDirectoryName(saveFormulaFileDialog.FileName);
                strFilePath = saveFormulaFileDialog.FileName;
                if (runIsAdmin)
                {
                    break;
                }
            }
            // The outcome of the save is reported in a dialog either way, and nothing else changes
            // on failure.
            bool isSuccess = TrackManager.TrackDataList.SaveTrackVisualizationDataList(strFilePath, TrackManager.TrackDataList.TrackVisualizationDataList);

            if (!isSuccess)
            {
                strMessageBoxText = DTOTools.GTR("配方文件保存失败！");
                CommFunClass.ShowError(strMessageBoxText, CommFunClass.StrError);
            }
            else
            {
                strMessageBoxText = DTOTools.GTR("配方文件保存成功！");
                CommFunClass.ShowDialogOK(strMessageBoxText, CommFunClass.StrPrompt);
            }
        }

        /// <summary>
        /// Takes the lowest free slot title and opens a 1200×800 2D page under a waiting form. It
        /// refuses when 100 MB or less of memory is available. Any exception is only logged, after
        /// the waiting form is closed.
        /// </summary>
        public void OnAddPlane(object sender, System.EventArgs e)
        {
            if (!isAllowAddChartForm(out string viewTitle))
                return;

            viewTitle += ":2D";
            string strTitle = DTOTools.GTR("正在打开页面：");
            strTitle += viewTitle;
            string strText = DTOTools.GTR("加载中...");
            FormsManage.CreateWaitingForm(strTitle, strText);
            try
            {
                {
                    if (!checkMemory())
                    {
                        FormsManage.CloseWaitingForm();
                        var strShowError = DTOTools.GTR("绘图界面所需内存不足，无法打开！");
                        CommFunClass.ShowError(strShowError);
                        return;
                    }
                }
                var controllerTrackData = new ControllerTrackData
                {
                    TrackLabel = TrackLabel,
                    TrackData = TrackData,
                    SampleTime = SampleTime,
                    TrackVisualizationDataList = TrackManager.TrackDataList.TrackVisualizationDataList,
                    TrackVisualizationData = null,
                    TrackChartType = TrackChartType.TWO_D
                };
                ControllerManager.GetActiveController().OpenOnlyOneDocumentTag("TrackVisualizationView", viewTitle, 1200,
                    800, false, controllerTrackData);
                FormsManage.CloseWaitingForm();
            }
            catch (Exception ex)
            {
                FormsManage.CloseWaitingForm();
                Logger.LogException(ex);
            }

        }

        /// <summary>
        /// Same steps as OnAddPlane, but it opens the 3D view with the ":3D" suffix and a different
        /// low-memory message.
        /// </summary>
        public void OnAddSolid(object sender, System.EventArgs e)
        {
            if (!isAllowAddChartForm(out string viewTitle))
                return;

            viewTitle += ":3D";
            string strTitle = DTOTools.GTR("正在打开页面：");
            strTitle += viewTitle;
            string strText = DTOTools.GTR("加载中...");
            FormsManage.CreateWaitingForm(strTitle, strText);
            try
            {
                if (!checkMemory())
                {
                    FormsManage.CloseWaitingForm();
                    var strShowError = DTOTools.GTR("用于绘图的内存不足") + "," + Environment.NewLine + DTOTools.GTR("请尝试重启该页面并手动关闭其它占用内存较大的软件！");
                    CommFunClass.ShowError(strShowError);
                    return;
                }

                var controllerTrackData = new ControllerTrackData
                {
                    TrackLabel = TrackLabel,
                    TrackData = TrackData,
                    SampleTime = SampleTime,
                    TrackVisualizationDataList = TrackManager.TrackDataList.TrackVisualizationDataList,
                    TrackVisualizationData = null,
                    TrackChartType = TrackChartType.THREE_D
                };
                ControllerManager.GetActiveController().OpenOnlyOneDocumentTag("Track3DVisualizationView",
                    viewTitle, 1200, 800, false, controllerTrackData);
                FormsManage.CloseWaitingForm();
            }
            catch (Exception ex)
            {
                FormsManage.CloseWaitingForm();
                Logger.LogException(ex);
            }

        }


        /// <summary>
        /// Scans slots 1 to 8 and takes the first one whose title is used by neither a 2D nor a 3D
        /// page. For example, with pages 1:2D and 2:3D open, count stops at 3 and viewTitle becomes
        /// TRACK信息3 with no suffix. When all eight slots are taken, count ends at 9, viewTitle
        /// stays empty and false is returned.
        /// </summary>
        private bool isAllowAddChartForm(out string viewTitle)
        {
            viewTitle = string.Empty;
            string strMessageBoxText = DTOTools.GTR("轨迹数据为空！");
            if (!(TrackLabel.Count > 0 && TrackData.Count == TrackLabel.Count))
            {
                CommFunClass.ShowDialogWarning(strMessageBoxText);
                return false;
            }

            string strformTitle = DTOTools.GTR("TRACK信息");
            IMainViewPresenterService mainService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            int count = 1;
            while (count <= 8)
            {
                if (!mainService.HasForm(strformTitle + $"{count}" + ":2D", false) && !mainService.HasForm(strformTitle + $"{count}" + ":3D", false))
                {
                    break;
                }
                count++;
            }

            if (count > 8)
            {
                strMessageBoxText = DTOTools.GTR("轨迹信息查看页面已达到上限，\r\n请手动关闭几个轨迹信息查看页面！");

                CommFunClass.ShowDialogOK(strMessageBoxText);
                return false;
            }
            viewTitle = strformTitle + $"{count}";
            return true;
        }

        /// <summary>
        /// On confirmation, it adopts the view's new file path, closes every track page and reloads
        /// the data. On refusal, it sets the flag and puts the old file's name back in the combo.
        /// </summary>
        public void SettingsChangedEvent(object sender, System.EventArgs e)
        {
            if (!_needHint)
            {
                _needHint = true;
            }
            else
            {
                var strMessageBoxText = DTOTools.GTR("确认要更换解析文件吗？\r\n文件更换后，画布将清空！");
                var result = CommFunClass.ShowDialogYesNo(strMessageBoxText);
                if (result == DialogResult.Yes)
                {
                    this.CurrentFilePath = View.DSPTrackFilePath;
                    CloseAllTrackView();
                    RefreshData();
                }
                else
                {
                    _needHint = false;
                    View.ComboFilePathText = Path.GetFileName(CurrentFilePath);
                }
            }

        }

        /// <summary>
        /// Answering Yes closes every track page and lets the form close. Answering No sets the
        /// view's dialog result to No and cancels the closing.
        /// </summary>
        public void FormClosing(object sender, FormClosingEventArgs e)
        {
            var closeFormConfirm = DTOTools.GTR("确认要关闭Track界面吗？");
            var msgResult = CommFunClass.ShowDialogYesNo(closeFormConfirm);
            if (msgResult == DialogResult.Yes)
            {
                View.SetDialogResult(DialogResult.Yes);
                CloseAllTrackView();
            }
            else
            {
                View.SetDialogResult(DialogResult.No);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Reads the raw "Memory/Available Bytes" counter value and divides it by 1048576 to get
        /// whole MB, rounding down. For example, 104857600 bytes gives 100 and returns false, and
        /// 105906176 gives 101 and returns true.
        /// </summary>
        private bool checkMemory()
        {
            long avi;
            using (PerformanceCounter counter = new PerformanceCounter("Memory", "Available Bytes"))
            {
                avi = counter.RawValue;
            }
            long aviSize = avi / 1048576;
            if (aviSize > 100)
                return true;
            else
                return false;
        }

        /// <summary>
        /// For each slot from 1 to 8, it closes the 3D page if one is open and otherwise the 2D
        /// page, so at most one page per slot is closed on each call.
        /// </summary>
        private void CloseAllTrackView()
        {
            string strformTitle = DTOTools.GTR("TRACK信息");
            IMainViewPresenterService mainService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            for (int i = 1; i <= 8; i++)
            {
                if (mainService.HasForm(strformTitle + $"{i}" + ":3D", false))
                {
                    mainService.CloseForm(strformTitle + $"{i}" + ":3D", false);
                }
                else if (mainService.HasForm(strformTitle + $"{i}" + ":2D", false))
                {
                    mainService.CloseForm(strformTitle + $"{i}" + ":2D", false);
                }
            }
        }

    }
}
