/*
 * Runs a controller's system diagnosis from the UI and handles its results. It sends start/stop
 * commands, exports results to the controller's USB or to a PC folder, and opens a viewer on an
 * exported folder. The start and export handlers read the target selection from the view and
 * refuse to run while the controller reports a diagnosis or export in progress. They send a config
 * struct and then enable a 300 ms WinForms timer, which polls the matching progress status until
 * it reaches a terminal value. For a PC export, the export timer then pulls the result tree over
 * FTP into the folder chosen earlier, and may add local PC log files. The timer handlers read the
 * fields set when a run starts (_exportDst, _pcExportPath, _isSelectLogicalData), so starting a
 * new export overwrites what a running poll relies on.
 */
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using DralaRa.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using MelraLia;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.UI.View;
using System.Threading;
using System.Runtime.Remoting.Contexts;
using Braneza.DralaRaLab.BLL.PluginManager;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public partial class SystemDiagnosePresenter : SimpleParamPresenter<ISystemDiagnoseView>,IViewShowRefresh
    {
        /// <summary>
        /// Kept alongside the base class's View. View calls in this class go through this field,
        /// while GetConfigPathcode reads the controller path code through View.Controller.
        /// </summary>
        private ISystemDiagnoseView _view;

        /// <summary>
        /// The last command sent, DIAGNOSE_START or DIAGNOSE_END. It is copied into
        /// M_DiagnoseConfig.nEnable.
        /// </summary>
        private int _diagEnable = 0;
        /// <summary>
        /// Highest diagnosis percent shown so far. It is reset to 0 on start, only ever raised
        /// while polling so the bar never moves backwards, and forced to 100 on success.
        /// </summary>
        private int _diagProgress = 0;

        // 选择的目标/范围/导出目的地
        // 配置文件路径在 pathcode 301989888 下面
        private int[] _targetArray;
        /// <summary>
        /// The export scope read from the view when an export starts. It is sent to the controller
        /// as exportOpt.
        /// </summary>
        private int _exportScope = 0;
        /// <summary>
        /// Read again by GetExportProgress on success to decide whether to pull files to the PC, so
        /// it must keep the value set by OnExportReport until that export ends.
        /// </summary>
        private int _exportDst = 0;
        /// <summary>
        /// Same monotonic rule as _diagProgress, applied to export progress.
        /// </summary>
        private int _exportProgress = 0;

        /// <summary>
        /// WinForms timers raise Tick on the UI thread, so the handlers can touch the view
        /// directly. Enabled also serves as the "polling active" flag that OnStartDiagnose reads.
        /// </summary>
        System.Windows.Forms.Timer _timerDiagProgress;
        System.Windows.Forms.Timer _timerExportProgress;


        // FTP上传相关的默认账号密码
        public const string FtpUser = "robot";
        public const string FtpPwd = "<ftp-password>";

        // PC本地路径
        private string _pcExportPath;
        // 最近一次导出系统诊断的结果文件夹
        private string _pcExportSuccessPath = string.Empty;

        /// <summary>
        /// Set to true on every early return of OnExportReport and when export polling reaches a
        /// terminal status. IsFinishExport exposes it for both reading and writing.
        /// </summary>
        private bool _isFinishExport = true;
        public bool IsFinishExport
        {
            get { return _isFinishExport; }
            set { _isFinishExport = value; }
        }

        /// <summary>
        /// Captured when an export starts. For USB exports it triggers pushing PC logs to the
        /// controller first. For PC exports it triggers copying PC logs into the downloaded result
        /// folder after a successful transfer.
        /// </summary>
        private bool _isSelectLogicalData = false;
        /// <summary>
        /// OnStartDiagnose and the diagnosis timer dereference _controller.Oscilloscope, and the
        /// FTP helpers call _controller.Ip(), so this must be assigned before any of them run.
        /// </summary>
        private Controller _controller;
        public Controller Controller {
            get { return _controller; }
            set { _controller = value; }
        }

        /// <summary>
        /// A public field rather than a property because OnWatchReport passes it by ref to
        /// AnalyseCfgFile, and C# cannot pass a property by ref. The parsed config is then handed
        /// to the viewer.
        /// </summary>
        public SystemDiagnoseFileFolder SystemDiagnoseCfg = new SystemDiagnoseFileFolder();
        /// <summary>
        /// Both timers are created disabled. They are enabled only after a start or export command
        /// is accepted, and each disables itself on a terminal status.
        /// </summary>
        public SystemDiagnosePresenter(ISystemDiagnoseView view) : base(view)
        {
            _view = view;

            // 初始化系统诊断超时定时器
            _timerDiagProgress = new System.Windows.Forms.Timer();
            _timerDiagProgress.Enabled = false;
            _timerDiagProgress.Interval = 300;  // 每300ms刷新一次诊断进度
            _timerDiagProgress.Tick += GetDiagnoseProgress;

            // 初始化导出诊断信息超时定时器
            _timerExportProgress = new System.Windows.Forms.Timer();
            _timerExportProgress.Enabled = false;
            _timerExportProgress.Interval = 300;  // 每300ms刷新一次导出进度
            _timerExportProgress.Tick += GetExportProgress;

            // Stays empty until GetExportPath succeeds. GetExportProgress creates this folder and
            // downloads into it.
            _pcExportPath = "";
        }

        // 获取配置文件的pathcode
        private string GetConfigPathcode()
        {
            // Path code of the SYS_CONFIG node under the view's controller. Every GetData and
            // SendCommand call in this class targets it, and it is recomputed on each call.
            return Command.GetItemPathCode(this.View.Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
        }

        /// <summary>
        /// The returned array is indexed by eDiagnoseObject. Callers treat a null result as failure
        /// and sum the entries to decide whether anything is selected.
        /// </summary>
        public int[] OnDiagnoseTargetSelected()
        {
            return _view.GetDiagnoseTarget();
        }

        /// <summary>
        /// Sets the oscilloscope's IsSystemDiagnoseRunning first and clears it on each early
        /// return. The flag stays set after a start command has been sent; the progress timer
        /// clears it when the run ends. The early return for a run already in progress leaves it
        /// set only while this presenter's progress timer is polling.
        /// </summary>
        public async void OnStartDiagnose()
        {
            _controller.Oscilloscope.IsSystemDiagnoseRunning = true;
            if (!Controller.IsConnected())
            {
                Logger.PrintTranslatedMessage("控制器尚未连接，此次操作无效");
                _controller.Oscilloscope.IsSystemDiagnoseRunning = false;
                return;
            }

            // 判断是否系统诊断是否已经启动
            object outputData1 = new Object();
            // Both the diagnosis status and the export status are read. Either one reporting "in
            // progress" blocks a new start, because the controller runs these one at a time here.
            Command.GetData(GetConfigPathcode(), (int)PathCodeMappingWithMethod.GET_DIAGNOSE_PROGRESS, ref outputData1);
            M_DiagnoseProgress t = (M_DiagnoseProgress)outputData1;
            object outputData2 = new object();
            Command.GetData(GetConfigPathcode(), (int)PathCodeMappingWithMethod.GET_DIAGNOSEEXPORT_PROGRESS, ref outputData2);
            M_DiagnoseExportProgress t2 = (M_DiagnoseExportProgress)outputData2;
            if (t.nRet == (int)eDiagnoseSts.DIAGNOSE_ING ||
                t2.nRet == (int)eExportSts.EXPORT_ING)
            {
                Logger.PrintTranslatedWarning("正在进行上一次系统诊断过程，重新启动请先点击停止");
                _controller.Oscilloscope.IsSystemDiagnoseRunning = _timerDiagProgress.Enabled;
                return;
            }

            // 获得诊断对象
            _targetArray = OnDiagnoseTargetSelected();
            if (_targetArray == null)
            {
                Logger.PrintTranslatedWarning("获取诊断对象失败");
                _controller.Oscilloscope.IsSystemDiagnoseRunning = false;
                return;
            }
            // Selection check by sum. For example, [0,1,0] gives 1 and proceeds; all zeros gives 0
            // and is rejected.
            int totalNum = 0;
            foreach (var item in _targetArray)
            {
                totalNum = totalNum + item;
            }
            if (totalNum <= 0)
            {
                Logger.PrintTranslatedWarning("未选择诊断对象");
                _controller.Oscilloscope.IsSystemDiagnoseRunning = false;
                return;
            }

            // 启动系统诊断
            _diagEnable = (int)eDiagnoseCmd.DIAGNOSE_START;
            M_DiagnoseConfig outputData = new M_DiagnoseConfig();
            // The slot layout is fixed here as 0 = IO, 1 = logical data, 2 = system run status,
            // whatever order eDiagnoseObject uses in _targetArray. Stop and export build the same
            // layout.
            outputData.uChannelSelc[0] = _targetArray[(int)eDiagnoseObject.DIAGNOSE_IO];
            outputData.uChannelSelc[1] = _targetArray[(int)eDiagnoseObject.DIAGNOSE_LOGICALDATA];
            outputData.uChannelSelc[2] = _targetArray[(int)eDiagnoseObject.DIAGNOSE_SYSRUNSTATUS];
            outputData.nEnable = _diagEnable;

            // A negative return means the controller rejected the command. The timer is not
            // started and the running flag is cleared.
            int result = Command.SendCommand(GetConfigPathcode(), (int)PathCodeMappingWithMethod.INIT_M_DIAGNOSECONFIG, outputData);
            if (result < 0)
            {
                Logger.PrintTranslatedError("启动系统诊断报错");
                _controller.Oscilloscope.IsSystemDiagnoseRunning = false;
                return;
            }

            // Reset before the timer is enabled, so the first tick's max comparison starts from 0
            // and does not keep the previous run's 100.
            _diagProgress = 0;
            _view.RefreshDiagnosePercent(_diagProgress);
            _timerDiagProgress.Enabled = true;
            Logger.PrintTranslatedMessage("正在启动系统诊断");
        }

        /// <summary>
        /// Checks only the diagnosis status, not the export status. It leaves
        /// IsSystemDiagnoseRunning alone; the diagnosis timer clears it when it sees the stopped
        /// status.
        /// </summary>
        public void OnStopDiagnose()
        {
            if (!Controller.IsConnected())
            {
                Logger.PrintTranslatedMessage("控制器尚未连接，此次操作无效");
                return;
            }

            // 判断系统诊断是否已经启动
            object outputData1 = new Object();
            Command.GetData(GetConfigPathcode(), (int)PathCodeMappingWithMethod.GET_DIAGNOSE_PROGRESS, ref outputData1);
            M_DiagnoseProgress t = (M_DiagnoseProgress)outputData1;
            if (t.nRet != (int)eDiagnoseSts.DIAGNOSE_ING)
            {
                Logger.PrintTranslatedMessage("系统诊断尚未启动，此次操作无效");
                return;
            }

            // 确定是否停止系统诊断
            DialogResult dr = MessageBox.Show(DTOTools.GTR("确定要停止系统诊断？"), DTOTools.GTR("系统诊断"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (dr != DialogResult.Yes)
            {
                return;
            }

            // 停止系统诊断
            _targetArray = OnDiagnoseTargetSelected();
            if (_targetArray == null)
            {
                Logger.PrintTranslatedWarning("未获得有效的诊断对象");
                return;
            }
            int totalNum = 0;
            foreach (var item in _targetArray)
            {
                totalNum = totalNum + item;
            }
            if (totalNum <= 0)
            {
                Logger.PrintTranslatedWarning("未选择诊断对象");
                return;
            }

            // Stop reuses the start config struct with DIAGNOSE_END, rebuilt from the view's
            // current selection. If the user has cleared every target, the stop is refused by the
            // check above.
            _diagEnable = (int)eDiagnoseCmd.DIAGNOSE_END;
            M_DiagnoseConfig outputData = new M_DiagnoseConfig();
            outputData.uChannelSelc[0] = _targetArray[(int)eDiagnoseObject.DIAGNOSE_IO];
            outputData.uChannelSelc[1] = _targetArray[(int)eDiagnoseObject.DIAGNOSE_LOGICALDATA];
            outputData.uChannelSelc[2] = _targetArray[(int)eDiagnoseObject.DIAGNOSE_SYSRUNSTATUS];
            outputData.nEnable = _diagEnable;

            int result = Command.SendCommand(GetConfigPathcode(), (int)PathCodeMappingWithMethod.INIT_M_DIAGNOSECONFIG, outputData);
            if (result < 0)
            {
                Logger.PrintTranslatedError("停止系统诊断报错");
                return;
            }
            // Only reports that the request was sent. The outcome shows up later when the timer
            // sees DIAGNOSE_STOP.
            Logger.PrintTranslatedMessage("正在停止系统诊断");
        }

        public void OnExportReport()
        {
            if (!Controller.IsConnected())
            {
                _isFinishExport = true;
                Logger.PrintTranslatedMessage("控制器尚未连接，此次操作无效");
                return;
            }

            // 判断是否系统诊断是否已经启动
            object outputData1 = new Object();
            Command.GetData(GetConfigPathcode(), (int)PathCodeMappingWithMethod.GET_DIAGNOSE_PROGRESS, ref outputData1);
            M_DiagnoseProgress t1 = (M_DiagnoseProgress)outputData1;
            object outputData2 = new object();
            Command.GetData(GetConfigPathcode(), (int)PathCodeMappingWithMethod.GET_DIAGNOSEEXPORT_PROGRESS, ref outputData2);
            M_DiagnoseExportProgress t2 = (M_DiagnoseExportProgress)outputData2;

            // As in OnStartDiagnose, any diagnosis or export still running blocks a new export.
            if (t1.nRet == (int)eDiagnoseSts.DIAGNOSE_ING ||
                t2.nRet == (int)eExportSts.EXPORT_ING)
            {
                _isFinishExport = true;
                Logger.PrintTranslatedWarning("正在进行上一次系统诊断过程，重新启动请先点击停止");
                return;
            }

            // 导出的目的地必须是控制器USB或PC本地路径USB
            _exportDst = _view.GetExportDestination();
            switch (_exportDst)
            {
                case (int)eExportDest.EXPORT_USB:
                    var moduleArr = MController.GetInstance().GetModuleCommState();
                    // Entry 2 of the module communication-state array must be CommOK before a USB
                    // export is allowed.
                    if (moduleArr[2] != (ushort)EtherC.CommStateEnum.CommOK)
                    {
                        _isFinishExport = true;
                        Logger.PrintTranslatedWarning("控制器USB尚未就绪，此次操作无效");
                        return;
                    }
                    break;

                case (int)eExportDest.EXPORT_FILE:
                    // Opens the save-folder dialog and, on success, stores the result in
                    // _pcExportPath. This happens before the target selection is validated below.
                    bool getResult = GetExportPath();
                    if (!getResult)
                    {
                        _isFinishExport = true;
                        Logger.PrintTranslatedWarning("未获得有效的诊断结果导出路径");
                        return;
                    }
                    break;

                default:
                    _isFinishExport = true;
                    Logger.PrintTranslatedWarning("系统诊断获取到的导出目的地不合法");
                    return;
            }

            _targetArray = OnDiagnoseTargetSelected();
            if (_targetArray == null)
            {
                _isFinishExport = true;
                Logger.PrintTranslatedError("未获得有效的诊断对象");
                return;
            }

            int totalNum = 0;
            foreach (var item in _targetArray)
            {
                totalNum = totalNum + item;
            }
            if (totalNum <= 0)
            {
                _isFinishExport = true;
                Logger.PrintTranslatedWarning("未选择诊断对象");
                return;
            }

            // 获得导出的数据范围
            _exportScope = _view.GetExportScope();

            M_DiagnoseExportConfig outputData = new M_DiagnoseExportConfig();
            outputData.uChannelSelc[0] = _targetArray[(int)eDiagnoseObject.DIAGNOSE_IO];
            outputData.uChannelSelc[1] = _targetArray[(int)eDiagnoseObject.DIAGNOSE_LOGICALDATA];
            outputData.uChannelSelc[2] = _targetArray[(int)eDiagnoseObject.DIAGNOSE_SYSRUNSTATUS];
            outputData.exportOpt = _exportScope;
            outputData.exportDst = _exportDst;

            // Compared against BoolCondition.TRUE, so only that exact value in the logical-data
            // slot counts as selected.
            _isSelectLogicalData = (_targetArray[(int)eDiagnoseObject.DIAGNOSE_LOGICALDATA] == (int)BoolCondition.TRUE);

            // Runs synchronously on the UI thread before the export command is sent, including up
            // to four FTP attempts with 200 ms sleeps. A failure there is logged but does not stop
            // the export.
            if (_isSelectLogicalData && _exportDst == (int)eExportDest.EXPORT_USB)
            {
                // 先把PC的操作日志导出到控制器U盘，然后开始正式导出
                TryLoadLogFromPc();
            }
            // A negative result aborts the export. The waiting dialog and timer are never started,
            // so nothing else needs to be undone.
            int result = Command.SendCommand(GetConfigPathcode(), (int)PathCodeMappingWithMethod.INIT_M_DIAGNOSEEXPORTCONFIG, outputData);
            if (result < 0)
            {
                _isFinishExport = true;
                Logger.PrintTranslatedError("启动导出系统诊断结果报错");
                return;
            }

            _exportProgress = 0;
            _view.RefreshExportPercent(_exportProgress);
            _timerExportProgress.Enabled = true;
            Logger.PrintTranslatedMessage("正在导出系统诊断结果");
            // Posted through the view's synchronization context. GetExportProgress closes the
            // dialog when the export reaches a terminal status.
            _view.SyncContext.Post(o => _view.ShowWaiting(DTOTools.GTR("正在导出系统诊断结果")), null);

            return;
        }

        /// <summary>
        /// Loops until the user picks a usable new folder or gives up. Each continue reopens the
        /// dialog with a freshly timestamped default name. It returns false on cancel, on a missing
        /// service, on any exception, or when the disk-space prompt is declined.
        /// </summary>
        private bool GetExportPath()
        {
            string pathName = "";
            IMainViewPresenterService rate = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            if (rate == null)
            {
                return false;
            }
            try
            {
                while (true)
                {
                    using (IInoFileDlg saveFileDlg = rate.CreateSaveFileDlg())
                    {
                        saveFileDlg.Caption = DTOTools.GTR("保存路径");
                        saveFileDlg.FolderOnly = true;
                        saveFileDlg.ButtonOpenText = DTOTools.GTR("确定");
                        saveFileDlg.EditBoxLabelName = DTOTools.GTR("默认名称");

                        DateTime d = DateTime.Now;
                        // Default name pattern is year.month.day_hour.minute.second_ followed by
                        // DefaultLocalFolderName. The numbers are not zero-padded, so single-digit
                        // fields take one character.
                        saveFileDlg.FileName = string.Format("{0}.{1}.{2}_{3}.{4}.{5}_{6}",
                            d.Year, d.Month, d.Day, d.Hour, d.Minute, d.Second, SysDigDefine.DefaultLocalFolderName);
                        if (saveFileDlg.ShowDialog() != DialogResult.OK)
                        {
                            return false;
                        }
                        //File name校验：不允许为空
                        if (saveFileDlg.FileName.Length <= 0)
                        {
                            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(DTOTools.GTR("{0}不得为空,是否重新指定保存路径").Replace("{0}", saveFileDlg.EditBoxLabelName), "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (dialogResult == DialogResult.Yes)
                            {
                                continue;
                            }
                            return false;
                        }
                        //File name校验：不允许非法字符
                        string fileName = saveFileDlg.FileName;
                        // Strips characters that Path.GetInvalidPathChars reports rather than
                        // rejecting the name, then trims surrounding whitespace.
                        foreach (char invalidPathChar in System.IO.Path.GetInvalidPathChars())
                        {
                            fileName = fileName.Replace(invalidPathChar.ToString(), string.Empty);
                        }
                        saveFileDlg.FileName = fileName.Trim();
                        //组合成路径
                        string curDiertory = saveFileDlg.CurDiertory.TrimEnd(new char[0]);
                        pathName = System.IO.Path.Combine(curDiertory, saveFileDlg.FileName);
                        // An existing folder is refused, so each export lands in a folder this
                        // code creates. Directory.CreateDirectory is called only after the
                        // controller reports success.
                        if (Directory.Exists(pathName))
                        {
                            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(DTOTools.GTR("{0}已存在,是否重新指定保存名称").Replace("{0}", pathName), "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (dialogResult == DialogResult.Yes)
                            {
                                continue;
                            }
                            return false;
                        }
                        if (!CheckHardDiskSize(pathName)) return false;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(DTOTools.GTR("文件名含有非法字符，请重新输入"), DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                return false;
            }

            _pcExportPath = pathName;
            return true;
        }

        /// <summary>
        /// Registers this presenter for show-refresh notifications. OnViewDestroyed removes it, so
        /// the two must stay paired.
        /// </summary>
        public void OnViewLoad(object sender, EventArgs e)
        {
            AddShowRefresh(this);
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            RemoveShowRefresh(this);
        }

        public override void SaveData(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A refresh only rebinds the view's diagnosis items. No controller data is read here.
        /// </summary>
        public override void RefreshData(object sender, EventArgs e)
        {
            _view.BindSystemDiagnosisItem();
        }

        /// <summary>
        /// Tick handler for the diagnosis timer. It reads the controller status once per 300 ms
        /// tick.
        /// </summary>
        private void GetDiagnoseProgress(object sender, EventArgs e)
        {
            object outputData1 = new Object();
            Command.GetData(GetConfigPathcode(), (int)PathCodeMappingWithMethod.GET_DIAGNOSE_PROGRESS, ref outputData1);
            M_DiagnoseProgress t = (M_DiagnoseProgress)outputData1;

            if (t.nRet == (int)eDiagnoseSts.DIAGNOSE_ING)
            {
                // Keeps the bar monotonic. For example, readings of 40 and then 35 leave the bar
                // at 40.
                if (_diagProgress < t.nPercent)
                {
                    _diagProgress = t.nPercent;
                }
                _view.RefreshDiagnosePercent(_diagProgress);
            }
            else if (t.nRet == (int)eDiagnoseSts.DIAGNOSE_NULL)
            {
            }
            else
            {
                // Every status other than in-progress and null is terminal. Polling stops here,
                // before the individual statuses are logged.
                _timerDiagProgress.Enabled = false;

                if (t.nRet == (int)eDiagnoseSts.DIAGNOSE_FAIL)
                {
                    _timerDiagProgress.Enabled = false;
                    Logger.PrintTranslatedError("获取系统诊断进度失败");
                }
                if (t.nRet == (int)eDiagnoseSts.DIAGNOSE_SUCCESS)
                {
                    _diagProgress = 100;
                    _view.RefreshDiagnosePercent(_diagProgress);
                    Logger.PrintTranslatedMessage("系统诊断成功完成");
                }
                if (t.nRet == (int)eDiagnoseSts.DIAGNOSE_STOP)
                {
                    Logger.PrintTranslatedMessage("系统诊断已被终止");
                }
                if (t.nRet == (int)eDiagnoseSts.DIAGNOSE_OFFLINE)
                {
                    Logger.PrintTranslatedMessage("系统诊断断线错误");
                }
                // Cleared for every terminal status, including values not matched by the checks
                // above.
                _controller.Oscilloscope.IsSystemDiagnoseRunning = false;
            }
        }

        /// <summary>
        /// Tick handler for the export timer. It is async so the FTP download can run off the UI
        /// thread. The timer is disabled before the await, so no further ticks fire during the
        /// transfer.
        /// </summary>
        private async void GetExportProgress(object sender, EventArgs e)
        {
            object outputData = new Object();
            Command.GetData(GetConfigPathcode(), (int)PathCodeMappingWithMethod.GET_DIAGNOSEEXPORT_PROGRESS, ref outputData);
            M_DiagnoseExportProgress t = (M_DiagnoseExportProgress)outputData;

            if (t.nRet == (int)eExportSts.EXPORT_ING)
            {
                if (_exportProgress < t.nPercent)
                {
                    _exportProgress = t.nPercent;
                }
                _view.RefreshExportPercent(_exportProgress);
                // The lambda reads _exportProgress when the posted call runs, not when it is
                // queued.
                _view.SyncContext.Post(o => _view.UpdateWaiting(DTOTools.GTR("正在写入文件，{0}%\n请勿拔插控制器外设，如U盘、扩展卡等").Replace("{0}", _exportProgress.ToString())), null);
            }
            else if (t.nRet == (int)eExportSts.EXPORT_NULL)
            {
            }
            else
            {
                _timerExportProgress.Enabled = false;

                if (t.nRet == (int)eExportSts.EXPORT_FAIL)
                {
                    Logger.PrintTranslatedError("系统诊断结果导出失败");
                }
                if (t.nRet == (int)eExportSts.EXPORT_SUCCESS)
                {
                    _exportProgress = 100;
                    _view.RefreshExportPercent(_exportProgress);

                    // USB exports end here on success. Only PC exports need the results copied
                    // down from the controller.
                    if (_exportDst == (int)eExportDest.EXPORT_FILE)
                    {
                        _view.SyncContext.Post(o => _view.UpdateWaiting(DTOTools.GTR("正在传输文件，请耐心等待\n请勿拔插控制器外设，如U盘、扩展卡等")), null);

                        Directory.CreateDirectory(_pcExportPath);
                        // Runs on a worker thread with up to three attempts, sleeping 200 ms after
                        // each failure. It returns the last attempt's code, with 0 treated as
                        // success. The continuation after await resumes on the WinForms UI
                        // context, so view calls below are direct.
                        int result = await Task.Run(() =>
                        {
                            int tmp = 0;
                            for (int i = 0; i < 3; i++)
                            {
                                tmp = LoadLogFromRc(_pcExportPath);
                                if (tmp == 0)
                                {
                                    break;
                                }
                                Thread.Sleep(200);
                            }
                            return tmp;
                        });

                        if (result != 0)
                        {
                            Logger.PrintError(DTOTools.GTR("从控制器上传系统诊断结果至PC出现错误,返回值={0}").Replace("{0}", result.ToString()));
                        }
                        else
                        {
                            // Recorded only after a fully successful download.
                            // CopyOperationLogToPC writes into it, and OnWatchReport opens it
                            // without asking.
                            _pcExportSuccessPath = _pcExportPath;
                            if (_isSelectLogicalData)
                            {
                                // Local PC logs are added only for a real controller and only when
                                // logical data was selected.
                                if (!RobotController.IsVritualController) CopyOperationLogToPC();
                            }
                            Logger.PrintTranslatedMessage("从控制器上传系统诊断结果至PC完成");
                        }
                    }
                }
                if (t.nRet == (int)eExportSts.EXPORT_OFFLINE)
                {
                    Logger.PrintTranslatedError("系统诊断结果导出断线错误");
                }

                // Reached for every terminal status, including failure, offline and unlisted
                // values. The export is marked finished and the waiting dialog closed in all of
                // these cases.
                _isFinishExport = true;
                _view.CloseWaiting();

                return;
            }
        }

        //检查硬盘空间大小毕竟大于1G
        private bool CheckHardDiskSize(string pathName)
        {
            // A null disk name fails the check at once without any prompt.
            string diskName = FileHelper.GetHardDiskName(pathName);
            if (diskName == null)
            {
                Logger.LogError(DTOTools.GTR("路径所对应的磁盘名不合法({0})").Replace("{0}", diskName));
                return false;
            }

            // The threshold is 1073741824 bytes, which is 1 GiB. Less free space only triggers a
            // warning, and the user may continue.
            long diskSize = FileHelper.GetHardDiskSize(diskName);
            // 1024 * 1024 * 1024
            if (diskSize < 1073741824)
            {
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(DTOTools.GTR("路径对应的磁盘空间过小，可能导致导出失败，是否继续?"), DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dialogResult != DialogResult.Yes) return false;
            }

            return true;
        }

        //从Rc ftp serve下载日志到本地
        private int LoadLogFromRc(string localFullName)
        {
            // 控制器IP端口，角色和权限都是已知的
            string ip = _controller.Ip();
            int port = IdeConfig.Data.RemoteFtpPort;
            int port1 = IdeConfig.Data.RemoteFtpPort1;

            MelraLia.MFtpClient localFtp = new MelraLia.MFtpClient();
            if (!localFtp.LogOn(ip, port1, FtpUser, FtpPwd))
            {
                if (!localFtp.LogOn(ip, port, FtpUser, FtpPwd))
                {
                    localFtp.LogOff();
                    return (int)FTPResponseType.LOGIN_FAILED;
                }
            }

            //切换到远程Ftp目录
            if (!localFtp.Cd(SysDigDefine.RemoteFolderName))
            {
                localFtp.LogOff();
                return (int)FTPResponseType.CD_FAILED;
            }

            // 将远程Ftp目录下的诊断结果复制到本地
            int result = CopyFileToLocal(localFtp, localFullName);

            //退出Ftp连接
            localFtp.LogOff();
            return result;
        }

        /// <summary>
        /// Adds the PC's own log files to a successfully downloaded result. It restages them
        /// through the temp folder and copies them into the subfolder named by the result's config,
        /// then deletes the temp folder.
        /// </summary>
        private void CopyOperationLogToPC()
        {
            if (string.IsNullOrEmpty(_pcExportSuccessPath)) return;

            // 获取当前系统诊断存放操作日志的路径
            string relativeLogPath = GetOperationLogPath();
            if (string.IsNullOrEmpty(relativeLogPath)) return;

            // 归档经过转换的文件名的日志
            relativeLogPath = relativeLogPath.Replace("/", "\\");
            // Restages the temp folder from the current Log directories. Anything left there from
            // an earlier staging is discarded first.
            ChangeLogFileName();

            // 拼接出实际待复制日志文件的绝对地址和复制到的绝对地址
            string destLogPath = System.IO.Path.Combine(_pcExportSuccessPath, relativeLogPath);
            string srcLogPath = System.IO.Path.Combine(Environment.CurrentDirectory, OperationLogDefine.LocalLogTempPath);

            if (!Directory.Exists(destLogPath)) Directory.CreateDirectory(destLogPath);
            DirectoryInfo dirInfo = new DirectoryInfo(srcLogPath);
            // Includes ResultLog*.log, which ChangeLogFileName copies in from Log\UpdateLog. Both
            // sets sit flat in the temp folder.
            System.IO.FileInfo[] fileInfos = dirInfo.GetFiles("OperationLog*.log").
                Concat(dirInfo.GetFiles("Log*.txt")).
                Concat(dirInfo.GetFiles("AppException.log")).
                Concat(dirInfo.GetFiles("ResultLog*.log")).ToArray();
            int count = fileInfos.Length;
            for (int i = count - 1; i >= 0; i--)
            {
                // Files removed after the listing are skipped. Existing files at the destination
                // are overwritten.
                if (File.Exists(System.IO.Path.Combine(srcLogPath, fileInfos[i].Name)))
                {
                    fileInfos[i].CopyTo(System.IO.Path.Combine(destLogPath, fileInfos[i].Name), true);
                }
            }

            // 清除日志备份文件夹
            DeleteTempDir();
        }

        /// <summary>
        /// Reads SystemDiagnoseCfg.jsn inside the last successful export folder and returns the
        /// FolderPath of the first NodeFolderMap entry named "PCUserOperationLog". It returns an
        /// empty string when the file is missing, fails to parse, or has no such entry, and callers
        /// then skip the copy.
        /// </summary>
        private string GetOperationLogPath()
        {
            string folderPath = string.Empty;

            // 在成功上传至PC端的诊断结果文件夹下解析配置文件
            string cfgPath = System.IO.Path.Combine(_pcExportSuccessPath, "SystemDiagnoseCfg.jsn");
            if (!File.Exists(cfgPath))
            {
                Logger.PrintTranslatedWarning("系统诊断配置文件不存在");
                return folderPath;
            }
            SystemDiagnoseFileFolder systemDiagnoseFileFolder = new SystemDiagnoseFileFolder();
            string error = string.Empty;
            if (!ControllerStatusVars.AnalyseCfgFile(cfgPath, ref systemDiagnoseFileFolder, ref error))
            {
                Logger.PrintTranslatedWarning("解析系统诊断配置文件失败");
                return folderPath;
            }

            // 解析出用户操作日志依相对路径
            IEnumerable<SystemDiagnoseFileFolderObj> nodeFolderMapInfoQurey = systemDiagnoseFileFolder.NodeFolderMap.Where(tempObj =>
                {
                    return tempObj.NodeName.Equals("PCUserOperationLog");
                });
            folderPath = nodeFolderMapInfoQurey.FirstOrDefault()?.FolderPath ?? string.Empty;
            return folderPath;
        }

        /// <summary>
        /// Does not rename files. It rebuilds the temp folder with copies of the Log folder's
        /// operation, text and exception logs, plus ResultLog files from Log\UpdateLog when that
        /// folder exists.
        /// </summary>
        private void ChangeLogFileName()
        {
            string srcLogPath = System.IO.Path.Combine(Environment.CurrentDirectory, "Log");
            string srcUpdateLogPath = System.IO.Path.Combine(Environment.CurrentDirectory, "Log\\UpdateLog");
            string newTempPath = System.IO.Path.Combine(Environment.CurrentDirectory, OperationLogDefine.LocalLogTempPath);
            if (Directory.Exists(newTempPath)) DeleteTempDir();
            Directory.CreateDirectory(newTempPath);

            DirectoryInfo dirInfo = new DirectoryInfo(srcLogPath);
            System.IO.FileInfo[] fileInfos = dirInfo.GetFiles("OperationLog*.log").
                Concat(dirInfo.GetFiles("Log*.txt")).
                Concat(dirInfo.GetFiles("AppException.log")).ToArray();
            int count = fileInfos.Length;
            //只保留列表中最后的30个文件
            int reserveNum = 30;
            // Keeps the last 30 entries of the concatenated list, walking from the end. For
            // example, 45 files gives retainIndex 15, so indexes 44 down to 15 (30 files) are
            // considered. With 10 files, all are kept.
            int retainIndex = count > reserveNum ? (count - reserveNum) : 0;
            //控制器接受单个文件最大10M
            long maxFileMB = (long)10 * 1024 * 1024;
            for (int i = count - 1; i >= retainIndex; i--)
            {
                if (File.Exists(System.IO.Path.Combine(srcLogPath, fileInfos[i].Name)))
                {
                    if (fileInfos[i].Length > maxFileMB)
                    {
                        Logger.PrintWarning(fileInfos[i].Name + " " + DTOTools.GTR("大小超出限制值10M，诊断结果将不包含此文件"));
                    }
                    else
                    {
                        string tempName = fileInfos[i].Name;
                        fileInfos[i].CopyTo(System.IO.Path.Combine(newTempPath, tempName), true);
                    }
                }
            }

            // 再组装更新日志文件
            if (Directory.Exists(srcUpdateLogPath))
            {
                DirectoryInfo updateDirInfo = new DirectoryInfo(srcUpdateLogPath);
                System.IO.FileInfo[] updateLogFileInfo = updateDirInfo.GetFiles("ResultLog*.log");
                count = updateLogFileInfo.Length;
                //只保留列表中最后的5个日志文件
                reserveNum = 5;
                // Same rule with a limit of 5. For example, 8 ResultLog files give retainIndex 3,
                // so indexes 7 down to 3 are considered.
                retainIndex = count > reserveNum ? (count - reserveNum) : 0;
                //控制器接受单个文件最大10M
                maxFileMB = (long)10 * 1024 * 1024;
                for (int i = count - 1; i >= retainIndex; i--)
                {
                    if (File.Exists(System.IO.Path.Combine(srcUpdateLogPath, updateLogFileInfo[i].Name)))
                    {
                        if (updateLogFileInfo[i].Length > maxFileMB)
                        {
                            Logger.PrintWarning(updateLogFileInfo[i].Name + " " + DTOTools.GTR("大小超出限制值10M，诊断结果将不包含此文件"));
                        }
                        else
                        {
                            string tempName = updateLogFileInfo[i].Name;
                            updateLogFileInfo[i].CopyTo(System.IO.Path.Combine(newTempPath, tempName), true);
                        }
                    }
                }
            }
        }

        //清理临时文件夹
        private void DeleteTempDir()
        {
            // Deletes only top-level files and then the folder, without recursion. This works
            // because the staging code here places only files in it.
            string localTempPath = System.IO.Path.Combine(Environment.CurrentDirectory, OperationLogDefine.LocalLogTempPath);
            if (!Directory.Exists(localTempPath)) return;
            string[] fileNames = Directory.GetFiles(localTempPath);
            foreach (var item in fileNames)
            {
                if (File.Exists(item))
                {
                    File.Delete(item);
                }
            }
            Directory.Delete(localTempPath);
        }

        /// <summary>
        /// Stages the logs, pushes them to the controller's USB folder over FTP with up to four
        /// attempts 200 ms apart, and then deletes the temp folder. Failures and exceptions are
        /// only logged, so the export that follows still runs.
        /// </summary>
        private void TryLoadLogFromPc()
        {
            ChangeLogFileName();
            try
            {
                FTPResponseType result = FTPResponseType.LOGIN_FAILED;
                for (int i = 0; i < 4; i++)
                {
                    result = LoadOperationLogFromPc();
                    if (result == FTPResponseType.OK)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(200);
                }

                if (result != FTPResponseType.OK)
                {
                    // string.Format renders the FTPResponseType value by its enum name.
                    string msg = string.Format(DTOTools.GTR("操作日志文件导出至控制器U盘出现错误,返回值={0},请重新导出系统诊断结果"), result);
                    Logger.PrintTranslatedError(msg);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            DeleteTempDir();
        }

        /// <summary>
        /// Uses the same port order and logon as LoadLogFromRc, but uploads instead. Each staged
        /// file is put flat into the USB log folder, and the first failed upload ends the attempt
        /// with PUT_FAILED.
        /// </summary>
        private FTPResponseType LoadOperationLogFromPc()
        {
            string localIp = _controller.Ip();
            int remotePort = IdeConfig.Data.RemoteFtpPort;
            int remotePort1 = IdeConfig.Data.RemoteFtpPort1;

            MelraLia.MFtpClient localFtp = new MelraLia.MFtpClient();
            if (!localFtp.LogOn(localIp, remotePort1, FtpUser, FtpPwd))
            {
                if (!localFtp.LogOn(localIp, remotePort, FtpUser, FtpPwd))
                {
                    localFtp.LogOff();
                    return FTPResponseType.LOGIN_FAILED;
                }
            }

            // U盘用以临时存储操作日志的文件夹
            if (!localFtp.Cd(OperationLogDefine.LogDiagnoseUSBPath))
            {
                localFtp.LogOff();
                return FTPResponseType.GET_FAILED;
            }

            // 获取操作日志的文件名
            // 在PC本地拼接出日志文件的绝对地址
            string curLocalProPath = System.IO.Path.Combine(Environment.CurrentDirectory, OperationLogDefine.LocalLogTempPath);
            DirectoryInfo dirInfo = new DirectoryInfo(curLocalProPath);
            System.IO.FileInfo[] fileInfos = dirInfo.GetFiles("OperationLog*.log").
                Concat(dirInfo.GetFiles("Log*.txt")).
                Concat(dirInfo.GetFiles("AppException.log")).
                Concat(dirInfo.GetFiles("ResultLog*.log")).ToArray();
            int count = fileInfos.Length;
            for (int i = count - 1; i >= 0; i--)
            {
                if (File.Exists(System.IO.Path.Combine(curLocalProPath, fileInfos[i].Name)))
                {
                    if (!localFtp.PutFile(fileInfos[i].Name, System.IO.Path.Combine(curLocalProPath, fileInfos[i].Name)))
                    {
                        localFtp.LogOff();
                        return FTPResponseType.PUT_FAILED;
                    }
                }
            }

            localFtp.LogOff();
            return FTPResponseType.OK;
        }

        // 递归下载当前远端FTP目录下的文件和文件夹到本地curDir
        private int CopyFileToLocal(MelraLia.MFtpClient ftpClient, string curDir)
        {
            int result = (int)FTPResponseType.OK;
            string[] sublist = new string[0];
            bool isListSuccess = ftpClient.List(ref sublist);
            if (!isListSuccess)
            {
                result = (int)FTPResponseType.LIST_FAILED;
                return result;
            }

            foreach (var item in sublist)
            {
                // 远端条目必须落在当前本地目录之内
                if (!IsInsideFolder(curDir, item))
                {
                    Logger.LogError(string.Format("curDir:{0}, skip remote entry {1}", curDir, item));
                    continue;
                }

                //查看是否是文件或者文件夹
                bool isChangeDirSuccess = ftpClient.Cd(item);
                if (!isChangeDirSuccess)
                {
                    // Files are saved under their remote name. An existing local file of that name
                    // is handled by GetFile.
                    string fullDstPath = System.IO.Path.Combine(curDir, item);
                    if (!ftpClient.GetFile(item, fullDstPath))
                    {
                        result = (int)FTPResponseType.GET_FAILED;
                        int err = ftpClient.GetErr();
                        string errorMsg = string.Format("curDir:{0}, ftpClient.GetFile({1}, {2}) failed! err is {3}", curDir, item, fullDstPath, err);
                        Logger.LogError(errorMsg);
                        return result;
                    }
                }
                else
                {
                    string curSubDir = System.IO.Path.Combine(curDir, item);
                    //如果是文件夹，拼接新的目录地址，首先判断文件夹是否存在
                    if (!Directory.Exists(curSubDir)) Directory.CreateDirectory(curSubDir);
                    result = CopyFileToLocal(ftpClient, curSubDir);
                    // Steps back to the parent before checking the result, so the remote position
                    // matches curDir again whether the subtree succeeded or not.
                    ftpClient.Cd("..");
                    if (result != (int)FTPResponseType.OK)
                    {
                        return result;
                    }
                }
            }

            return result;
        }

        // 判断条目名与目录拼接后是否仍位于该目录之下
        private static bool IsInsideFolder(string baseDir, string entryName)
        {
            if (string.IsNullOrEmpty(entryName)) return false;
            try
            {
                string basePath = System.IO.Path.GetFullPath(baseDir).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
                string fullPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(baseDir, entryName));
                // The length test rejects an entry that resolves to the base folder itself. The
                // case-insensitive comparison matches Windows path rules.
                return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) && fullPath.Length > basePath.Length;
            }
            catch (Exception)
            {
                // Paths that GetFullPath cannot resolve, such as names with invalid characters,
                // count as outside.
                return false;
            }
        }

        /// <summary>
        /// Opens the controller status viewer for a diagnosis folder. It does nothing if the viewer
        /// form is already open. It uses the last successful export folder when that still exists,
        /// and asks for a folder otherwise.
        /// </summary>
        public void OnWatchReport()
        {
            string formName = DTOTools.GTR("控制器状态查看器");
            if (ServiceLocator.Instance().GetService<IMainViewPresenterService>().HasForm(formName, true))
            {
                return;
            }

            // 在线或者离线获取用户点选的已存在的系统诊断文件夹位置
            string pathName = string.Empty;
            if (!string.IsNullOrEmpty(_pcExportSuccessPath) && Directory.Exists(_pcExportSuccessPath))
            {
                pathName = _pcExportSuccessPath;
            }
            else
            {
                using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
                {
                    folderBrowserDialog.Description = DTOTools.GTR("请选择系统诊断文件夹");
                    if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    pathName = folderBrowserDialog.SelectedPath;
                }
            }

            // 在用户选择的系统诊断文件夹中读取系统诊断配置文件信息
            string filePath = System.IO.Path.Combine(pathName, "SystemDiagnoseCfg.jsn");
            if (!File.Exists(filePath))
            {
                Logger.PrintMessage(DTOTools.GTR("该系统诊断文件夹不存在配置文件，读取默认配置文件"));
                // Falls back to the default config shipped under the working directory's Config
                // folder when the chosen folder has none.
                filePath = System.IO.Path.Combine(Environment.CurrentDirectory, "Config/SystemDiagnoseConfig", "SystemDiagnoseCfg.jsn");
                if (!File.Exists(filePath))
                {
                    CommFunClass.ShowError(DTOTools.GTR("默认系统诊断配置文件不存在"));
                    return;
                }
            }
            string errText = string.Empty;
            // Parses into the SystemDiagnoseCfg field by ref, so that field holds the config of
            // the folder last opened, even if the viewer fails to open afterwards.
            if (ControllerStatusVars.AnalyseCfgFile(filePath, ref SystemDiagnoseCfg, ref errText))
            {
                DirectoryInfo folderInfo = new DirectoryInfo(pathName);
                var systemInfo = new ControllerStatusDirInfo()
                {
                    DirPath = pathName,
                    FileUpdateTime = folderInfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"),
                    SystemDiagnoseFileFolder = SystemDiagnoseCfg,
                };
                string formAlias = DTOTools.GTR("控制器状态查看器");
                // The viewer receives the folder path, the folder's last write time formatted as
                // "yyyy-MM-dd HH:mm:ss", and the parsed config.
                ControllerManager.GetActiveController().OpenOnlyOneDocumentTag("ControllerStatusView", formAlias, 0, 0, false, systemInfo, false);
                Logger.PrintMessage(DTOTools.GTR("打开") + formAlias);
            }
            else
            {
                CommFunClass.ShowError(filePath + Environment.NewLine + errText);
            }
        }
    }
}
