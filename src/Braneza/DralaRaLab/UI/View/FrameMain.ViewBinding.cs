/*
 * Connects the main window's ribbon, backstage and status-bar events to a MainViewPresenter, runs
 * the window's start-up work, and keeps the status bar in step with controller and user state.
 * DoDataBind subscribes each view event to a presenter handler, then builds the ribbon item list,
 * wraps each item in a ControlItemShowStrategy and refreshes them all against the presenter's
 * controller. FrameMain_Load closes the splash screen, resets the title and insert mode, may open
 * the updater, loads MAC lists into RobotParamCommonData, checks the install path length, raises
 * EasyRestartSignal and loads the child panels. Most status-bar setters pass their work to
 * SyncContext.Post, so the getters read whatever caption the item holds at that moment.
 * EasyRestartSignal only reaches FrameMain_EasyRestartSignal if DoDataBind has run before Load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using DralaRa.Business;
using MelraLia;
using Newtonsoft.Json;
using TelveRia;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Framework;
using System.Configuration;
using DevExpress.XtraBars;
using Braneza.DralaRaLab.BLL.Update;
using DralaRa.Model;


namespace Braneza.DralaRaLab.UI.View {
    /****************基础框架类*************/

    /// <summary>
    /// 消息提示
    /// </summary>
    public partial class FrameMain : IPopupMsgDlg, IService {
        #region IAppView方法
        /// <summary>
        /// Subscribes every view event to its presenter handler, then builds and refreshes the
        /// enable/visibility strategies. The presenter comes from the MVVM context and is stored in
        /// _presenter, which the status-bar setters later use to refresh the debug and repeat
        /// buttons.
        /// </summary>
        public void DoDataBind() {
            MainViewPresenter p = _mvvmContext.GetViewModel<MainViewPresenter>();
            _presenter = p;
            // Gives the presenter this form as its popup-message dialog. This is why the class
            // implements IPopupMsgDlg.
            _presenter.PopupInstance = this;

            RobotManualMoveClicked += p.OnOpenRobotManualMove;
            SimulatorButtonClicked += p.OnOpenSimulator;
            //Build编译操作
            BuildButtonClicked += p.OnBuildSolution;
            //Download编译操作
            DownloadButtonClicked += p.OnDownloadSolution;
            DebugButtonTasksBackToStartClicked += p.OnDebugTasksBackToStart;
            DebugStartButtonPressed += p.OnDebugStartButtonPressed_Mouse;
            DebugStartButtonReleased += p.OnDebugStartButtonReleased_Mouse;
            DebugStepIntoButtonPressed += p.OnDebugStepIntoButtonPressed_Mouse;
            DebugStepIntoButtonReleased += p.OnDebugStepIntoButtonReleased_Mouse;
            DebugStopButtonClicked += p.OnDebugStop;
            DebugExitDebuggingModeClick += p.OnDebugExit;
            RunStartButtonClicked += p.OnRunStart;
            RunStopButtonClicked += p.OnRunStop;

            DocumentPasteButtonClicked += p.OnDocumentPaste;
            DocumentCopyButtonClicked += p.OnDocumentCopy;
            DocumentCutButtonClicked += p.OnDocumentCut;
            DocumentFindButtonClicked += p.OnDocumentFind;
            DocumentUndoButtonClicked += p.OnDocumentUndo;
            DocumentRedoButtonClicked += p.OnDocumentRedo;
            DocumentReplaceButtonClicked += p.OnDocumentReplace;
            DocumentCommentButtonClicked += p.OnDocumentComment;
            DocumentUnCommentButtonClicked += p.OnDocumentUnComment;
            DocumentFormatButtonClicked += p.OnDocumentFormat;
            ApplicationClosing += p.OnClosingApplication;
            VersionInfoButtonClicked += p.OnOpenVersionInfo;
            ManualDocmentOpenClicked += p.OnOpenManualDocmentView;
            ModuleActivateButtonClicked += p.OnOpenModuleActivate;
            BarButtonPHMClicked += p.OnOpenPHMManager;

            LocalSettingOpenEvent += p.OnOpenLocalSetting;

            // ManualDocmentOpenClicked is subscribed once, above.
            FormClosedEvent += p.OnFormClosed;
            ShowUserLoginFrameClick += p.OnShowUserLoginFrameClick;
            ShowJointSettingFrameClick += p.OnShowJointSettingFrameClick;
            ShowControlAuthorityFrameClick += p.OnShowControlAuthorityFrameClick;
            ShowStartPageClick += p.OnShowStartPage;

            OpenSolutionEvent += p.OnOpenProject;
            NewSolutionEvent += p.OnNewProject;
            SolutionSaveAsEvent += p.OnProjectSaveAs;
            SaveSolutionEvent += p.OnSaveAllProjectFile;

            CloseSolutionEvent += p.OnCloseSolution;


            DeleteBreakPointsEvent += p.OnDeleteBreakPoints;
            DisableBreakPointsEvent += p.OnDisableBreakPoints;
            EnableBreakPointsEvent += p.OnEnabelBreakPoints;
            OpenProjectManageEvent += p.OnOpenProjectManage;
            OpenTaskManageEvent += p.OnOpenTaskManage;
            OpenCommManageEvent += p.OnOpenCommManage;
            OpenScopeEvent += p.OnOpenScope;
            OpenDataSampleEvent += p.OnOpenDataSample;
            OpenRealTimeMonitorEvent += p.OnOpenRealTimeMonitor;
            OpenServoBurnEvent += p.OnOpenServoBurn;
            OpenRobotParamEvent += p.OpenRobotParam;

            NewFileClicked += p.OnNewFile;
            OpenFileClicked += p.OnOpenFile;
            SaveFileClicked += p.OnSaveFile;
            SaveAllFileClicked += p.OnSaveAllProjectFile;
            UploadProjectFromControllerClicked += p.OnUploadProjectFromController;
            // These two are plain assignments, not +=, so they replace any earlier key handler
            // instead of adding to it.
            OnShortCuts_KeyDown = p.OnShortCuts_KeyDown;
            OnShortCuts_KeyUp = p.OnShortCuts_KeyUp;
            // A multicast event calls its handlers in the order they were added. Upload therefore
            // runs OnUploadProjectFromController before GetDebugButtonMode, and Download runs
            // OnDownloadSolution before GetDebugButtonMode.
            UploadProjectFromControllerClicked += p.GetDebugButtonMode;
            DownloadButtonClicked += p.GetDebugButtonMode;

            FileDragDrop += p.OnFileDragDrop;
            ClearCurPosSelfLearnData += p.OnClearCurPosSelfLearnData;
            // Handled by the form itself, not by the presenter. FrameMain_Load raises this event,
            // so it needs this subscription in place first.
            EasyRestartSignal += FrameMain_EasyRestartSignal;

            Load += p.OnViewLoad;             //窗体加载时的事件处理函数
            HandleDestroyed += p.OnViewDestroyed; //窗体Handle 销毁时的事件处理函数


            // The order matters. GetBarItem fills _listBarItem, GetControlList turns that list
            // into ListControlItem, and ViewShowRefresh can only refresh what ListControlItem
            // already holds.
            GetBarItem();
            GetControlList(p.Controller);
            ViewShowRefresh(p.Controller, 0);

            // A static delegate on RobotController. The controller layer calls it to switch the
            // hardware-only items on or off.
            RobotController.IsVirtualControllerDelegate += IsVirtualController;

            OpenPluginEvent += p.OnOpenPluginEvent;
            OpenPluginManagerEvent += p.OnOpenPluginManager;
            OpenPluginManualEvent += p.OnOpenPluginManual;

            // Registered under the key "MainView". DoAfterDisposed removes it with the same key
            // and the same handler, so the two must stay in step.
            PluginManager.GetInstance().AddBindingViewShow("MainView", OnPluginViwShow);
        }
        /// <summary>
        /// true hides the items that need real controller hardware (import, software update, robot
        /// parameters, scope, communication, activation, step-into, upload, project management and
        /// the PHM ribbon page and group); false shows them all again. The backstage button and the
        /// ribbon page and group use Visible, while the bar items use BarItemVisibility.
        /// </summary>
        private void IsVirtualController(bool val)
        {
            if (val)
            {
                backstageViewButtonItemImport.Visible = false;
                barBtnItemRobotSoftwareUpdate.Visibility = BarItemVisibility.Never;
                barBtnItemRobotParam.Visibility = BarItemVisibility.Never;
                barBtnItemScope.Visibility = BarItemVisibility.Never;
                barBtnItemCommManage.Visibility = BarItemVisibility.Never;
                barButtonActivate.Visibility = BarItemVisibility.Never;
                barButtonStepInto.Visibility = BarItemVisibility.Never;
                barBtnItemUpload.Visibility = BarItemVisibility.Never;
                barBtnItemProjectsManage.Visibility = BarItemVisibility.Never;
                ribbonPageGroupPHM.Visible = false;
                ribbonPagePHM.Visible = false;
            }
            else
            {
                backstageViewButtonItemImport.Visible = true;
                barBtnItemRobotSoftwareUpdate.Visibility = BarItemVisibility.Always;
                barBtnItemRobotParam.Visibility = BarItemVisibility.Always;
                barBtnItemScope.Visibility = BarItemVisibility.Always;
                barBtnItemCommManage.Visibility = BarItemVisibility.Always;
                barButtonActivate.Visibility = BarItemVisibility.Always;
                barButtonStepInto.Visibility = BarItemVisibility.Always;
                barBtnItemUpload.Visibility = BarItemVisibility.Always;
                barBtnItemProjectsManage.Visibility = BarItemVisibility.Always;
                ribbonPageGroupPHM.Visible = true;
                ribbonPagePHM.Visible = true;
            }
        }
        /// <summary>
        /// Asks each strategy in ListControlItem to recompute its state for the given controller,
        /// passing false each time. refreshType is not read here. An empty list does nothing.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType) {
            foreach (ControlItemShowStrategy ctrlItem in ListControlItem) {
                ctrlItem.RefreshShow(controller, false);
            }
        }

        /// <summary>
        /// 在整个对象Dispose后执行的内容，比如上层释放掉对象所引用的资源
        /// </summary>
        public void DoAfterDisposed() {
            //插件管理服务
            PluginManager.GetInstance().RemoveBindingAddBindingViewShow("MainView", OnPluginViwShow);
            Disposed += (sender, args) => {
                MController.GetInstance().GetConnection().ConnectionStatusChanged -= FrameMain_ConnectionStatusChanged;
            };
        }

        public void SetViewFocus() {
            // Converts the ribbon's Location into a screen point and sends a synthetic mouse event
            // there through mouse_event with the fixed flags shown.
            Point pt = ribbonControl.PointToScreen(ribbonControl.Location);
            mouse_event(0x8006, pt.X, pt.Y, 0, 0);
        }

        #endregion

        /// <summary>
        /// Builds one Enble-type strategy per ribbon item, sets its flags by which name array holds
        /// the item's name, and then adds the five backstage items. The else-if chain is checked in
        /// order, so a name found in several arrays takes only the first match.
        /// </summary>
        private void GetControlList(Controller controller) {
            //获取所有的控件
            foreach (BarItem item in _listBarItem) {
                ControlItemShowStrategy ctrlItem = new ControlItemShowStrategy(item, controller, ControlItemShowStrategy.Type.Enble);
                if (_ctrlYesItemNames.Contains(item.Name)) {
                    ctrlItem.CtrlAuthority = true;
                } else if (_noLimitsItemNames.Contains(item.Name)) {
                    // Items named in _noLimitsItemNames get no strategy at all, so ViewShowRefresh
                    // never touches them.
                    continue;
                } else if (_strArrayBarItemName2.Contains(item.Name)) {

                } else if (_strArrayBarItemName3.Contains(item.Name)) {
                    ctrlItem.CtrlAuthority = true;
                    ctrlItem.Debugging = false;
                    ctrlItem.RepeatMode = false;
                } else if (_strArrayBarItemName4.Contains(item.Name)) {
                    ctrlItem.CtrlAuthority = true;
                } else if (_strArrayBarItemName5.Contains(item.Name)) {
                    ctrlItem.CtrlAuthority = true;
                    ctrlItem.RepeatMode = false;
                } else if (_strArrayBarItemName6.Contains(item.Name)) {
                    ctrlItem.CtrlAuthority = true;
                    ctrlItem.RepeatMode = false;
                    ctrlItem.UserMode = M_EUSER_MODE.USER_MANAGE;
                } else if (_strArrayBarItemName7.Contains(item.Name)) {
                    ctrlItem.CtrlAuthority = true;
                    ctrlItem.RmtManualEnable = true;
                } else if (_strArrayBarItemName8.Contains(item.Name)) {
                    ctrlItem.RmtStopEnable = true;
                } else {
                    // Any name found in none of the arrays needs only control authority.
                    ctrlItem.CtrlAuthority = true;
                }


                ListControlItem.Add(ctrlItem);
            }
            //新建、导入等文件操作中注意不同的处理
            ListControlItem.Add(new ControlItemShowStrategy(backstageViewTabItemOpen, controller, ControlItemShowStrategy.Type.Enble) { CtrlAuthority = true, Debugging = false, RepeatMode = false });
            ListControlItem.Add(new ControlItemShowStrategy(backstageViewButtonItemNew, controller, ControlItemShowStrategy.Type.Enble) { CtrlAuthority = true, Debugging = false, RepeatMode = false });
            ListControlItem.Add(new ControlItemShowStrategy(backstageViewButtonItemImport, controller, ControlItemShowStrategy.Type.Enble) { CtrlAuthority = true, Debugging = false, RepeatMode = false });
            ListControlItem.Add(new ControlItemShowStrategy(backstageViewButtonItemSave, controller, ControlItemShowStrategy.Type.Enble) { CtrlAuthority = true, Debugging = false, RepeatMode = false });
            // Unlike the other backstage items, Save As keeps the default flags.
            ListControlItem.Add(new ControlItemShowStrategy(backstageViewButtonItemSaveAs, controller, ControlItemShowStrategy.Type.Enble));
        }

        /// <summary>
        /// Copies every item of ribbonControl.Items into _listBarItem. It appends without clearing,
        /// so a second call would add the items twice.
        /// </summary>
        private void GetBarItem() {
            //取出Bar对象集合中的所有的子项
            foreach (BarItem item in ribbonControl.Items) {
                _listBarItem.Add(item);
            }
        }
    }


    public partial class FrameMain {
        /// <summary>
        /// Fetches the view model from _mvvmContext on every read rather than returning the cached
        /// _presenter field.
        /// </summary>
        public IPresenter<IView> Presenter {
            get {
                return _mvvmContext.GetViewModel<MainViewPresenter>();
            }
        }

        /// <summary>
        /// FrameMain 加载完毕事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">事件参数</param>
        private void FrameMain_Load(object sender, EventArgs e) {
            Logger.LogMessage("FrameMain_Load Start");

            // 关闭启动页
            InoInterface.CloseSplashScreen();
            //更新解决方案的名称
            SolutionName = "";
            //将插入模式在此处初始化
            InsertKeyState = KeyboardState.InsertState;

            // Runs before the updater check below. updaterAutoRun may open a modal dialog, and
            // while that dialog is open the rest of this handler waits.
            CreateDefaultLayoutXml();

            updaterAutoRun();
            getMACList();
            //若当前路径超过191则提示
            checkCurrentDirLength();

            // Raised with null sender and args. FrameMain_EasyRestartSignal ignores both, and the
            // ?. makes this a no-op if nothing is subscribed.
            EasyRestartSignal?.Invoke(null, null);
            variateMonitorView.VariateMonitorView_Load(null, null);
            workstationPanel.WorkstationView_Load(null, null);
            robotControllerStatePanel.RobotControllerStateView_Load(null, null);
            operationLogView.OperationLogView_Load(null, null);
            warnLogView.WarnLogView_Load(null, null);
            Logger.LogMessage("FrameMain_Load End");
        }

        /// <summary>
        /// The async void handler returns to Load at its first await, so the PHM restart runs after
        /// loading finishes. PHMReStart selects the mode: 1 asks the user first, 2 restarts without
        /// asking, and any other value, including a missing key (Convert.ToInt32 of null gives 0),
        /// does nothing.
        /// </summary>
        async void FrameMain_EasyRestartSignal(object sender, EventArgs e)
        {
            await Task.Delay(1000); //待控制器连接后重启，避免出现重启时控制器变成仿真的情况
            int retval = -1;
            int PHMRe = Convert.ToInt32(ConfigurationManager.AppSettings["PHMReStart"]);
            string route = Convert.ToString(ConfigurationManager.AppSettings["PHMReStartPath"]);
            // Path.Combine puts a relative PHMReStartPath under the working directory, while an
            // absolute path is returned unchanged.
            route = Path.Combine(Environment.CurrentDirectory,route);
            if (PHMRe ==1)
            {
                DialogResult dr = XtraMessageBox.Show(UITools.GTR("是否按历史配置重启减速机故障诊断? 重启前请确认机台配置是否匹配"), UITools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (dr == DialogResult.Yes)
                {
                    var task = PHMEasyRestart.Inst().Restart(route);
                    // retval stays -1 when the user answers No.
                    retval = await task;
                }
            }
            else if (PHMRe == 2)
            {
                Logger.PrintMessage(UITools.GTR("尝试启动减速机故障诊断"));
                var task = PHMEasyRestart.Inst().Restart(route);
                retval = await task;
            }
        }

        /// <summary>
        /// Only the first command-line argument is checked, and the match is exact and
        /// case-sensitive. "update" opens MainForm modally, and the load sequence waits until that
        /// dialog closes.
        /// </summary>
        private void updaterAutoRun()
        {
            //启动updaterApp.exe文件
            if (this._args != null && this._args.Length > 0)
            {
                string command = this._args[0];
                if (command == "update")
                {
                    new MainForm(null).ShowDialog();
                }
            }
        }

        private void checkCurrentDirLength() {
            try {
                string currDir = Environment.CurrentDirectory;
                // The limit is strict: a path of exactly 191 characters passes, and 192 or more
                // raises the warning. The warning goes both to the printed log and to the error
                // log.
                if (currDir.Length > 191) {
                    string warnMsg = UITools.GTR("当前PC编程平台目录太深，请将本软件放置在较浅目录中再使用!");
                    Logger.PrintWarning(warnMsg);
                    Logger.LogError(warnMsg);
                }
            } catch (Exception ex) {
                Logger.LogError(ex.ToString());
            }

        }

        /// <summary>
        /// Combines the MAC entries from the file under the working directory's Config\RobotConfig
        /// and from C:\RobotLibmac. Union removes duplicates and keeps the local file's entries
        /// first. Any exception is logged, and MacConfigList keeps whatever value it had when the
        /// exception was thrown.
        /// </summary>
        private void getMACList() {
            try {
                // Reset first, so a failure in either read leaves an empty list rather than the
                // previous contents.
                RobotParamCommonData.MacConfigList = new List<string>();

                string robotLibMacPath = Path.Combine(Environment.CurrentDirectory, "Config\\RobotConfig\\RobotLibmac");
                List<string> localMacList = getMacList(robotLibMacPath);
                robotLibMacPath = @"C:\RobotLibmac";
                List<string> driveCMacList = getMacList(robotLibMacPath);
                //获取配置文件列表
                RobotParamCommonData.MacConfigList = localMacList.Union(driveCMacList).ToList();

                //根据主机IP获取其对应的Mac地址
                RobotParamCommonData.MacLocalList = MacAddressHelper.GetMacByIpList();
            } catch (Exception ex) {
                Logger.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Returns the file's non-blank lines, or an empty list when the file is missing or has
        /// only whitespace.
        /// </summary>
        private List<string> getMacList(string robotLibMacPath) {
            List<string> temp = new List<string>();

            if (!File.Exists(robotLibMacPath)) {
                return temp;
            }

            //获取MAC数据
            string fileString = JsonHelper.ReadDataFromFile(robotLibMacPath);
            if (!string.IsNullOrWhiteSpace(fileString)) {
                // Splitting on each newline character on its own makes "a\r\nb" give "a", "" and
                // "b". The loop below drops the empty pieces, but kept entries are not trimmed.
                string[] list = fileString.Split(Environment.NewLine.ToCharArray());
                foreach (string item in list) {
                    if (string.IsNullOrWhiteSpace(item)) {
                        continue;
                    }

                    temp.Add(item);
                }
            }

            return temp;
        }
    }





    //显示文件标签页对象
    public partial class FrameMain {
        /// <summary>
        /// 窗口Title 属性
        /// </summary>
        public string SolutionName {
            get {
                // Removes the " - SydaDex" suffix, then maps the placeholder name back to "". So a
                // title of "<EmptySolutionName> - SydaDex" reads as an empty name.
                var solutionName = Text.Replace(" - SydaDex", "");
                return solutionName == MainViewPresenter.EmptySolutionName ? "" : solutionName;
            }
            set {
                // A null or blank name becomes the placeholder. For example, "" gives
                // "<EmptySolutionName> - SydaDex".
                var solutionName = string.IsNullOrWhiteSpace(value) ? MainViewPresenter.EmptySolutionName : value;
                Text = solutionName + " - SydaDex";
            }
        }

        /// <summary>
        /// 设置菜单断点是否可点击
        /// </summary>
        public bool IsBreakPointsEnable {
            get {
                // Visible Disable means breakpoints are currently enabled.
                return barButtonDisableBreakPoints.Visibility == BarItemVisibility.Always;
            }

            set {
                // Only one of Enable and Disable is visible at a time. When breakpoints are
                // enabled, only Disable shows, so the getter reads the Disable button.
                barButtonEnableBreakPoints.Visibility = !value
                    ? BarItemVisibility.Always
                    : BarItemVisibility.Never;
                barButtonDisableBreakPoints.Visibility = value
                    ? BarItemVisibility.Always
                    : BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// 设置insert键的状态
        /// </summary>
        public bool InsertKeyState {
            get {
                // true means overwrite mode. The state lives only in the button caption, "OVR" or
                // "INS".
                return barBtnStatusInsert.Caption == "OVR";
            }

            set {
                barBtnStatusInsert.Caption = value ? "OVR" : "INS";
            }
        }

        //设置StEditor 中的光标位置 数组下标0:行;1:列
        public int[] EdittingPosInfo {
            set {
                // The array needs at least two elements. Either index below zero blanks the
                // caption, which ShowOrHideBarButtonItem then hides. For example, {3, 7} puts 3 in
                // place of {0} and 7 in place of {1} in the translated template.
                if (value[0] < 0 || value[1] < 0) {
                    barBtnStatusEdittingPos.Caption = "";
                } else {
                    barBtnStatusEdittingPos.Caption = UITools.GTR("行:{0}列:{1}").Replace("{0}", value[0].ToString()).Replace("{1}", value[1].ToString());
                }
                ShowOrHideBarButtonItem(barBtnStatusEdittingPos);
            }
        }

         /// <summary>
         /// Expects {bool debugLaunched, ETaskStatus status}. Any other shape is ignored without a
         /// message, and cast or lookup errors are logged instead of thrown.
         /// </summary>
         public object[] IdeWorkModeShow {
            set {
                SyncContext.Post((state) => {
                    try {
                        if (value == null || value.Length != 2)
                            return;
                        bool debugLaunched = (bool)value[0];
                        ETaskStatus debug = (ETaskStatus)value[1];
                        object[] show;
                        if (debugLaunched) {
                            // When a debug or run session has been launched, the repeat-mode table
                            // and buttons are used; otherwise the debug-mode table and buttons
                            // are.
                            show = TaskType.TaskStatusShowInRepeatDict[debug];
                            _presenter.RefreshRepeatOpBtnShow(debug);

                            var controller = ControllerManager.GetActiveController();
                            // If the active controller still needs a sync, the label shows the
                            // UnKnow entry instead. The presenter has already been given the real
                            // status by this point.
                            if (controller.NeedSync())
                                show = TaskType.TaskStatusShowInRepeatDict[ETaskStatus.UnKnow];
                        } else {
                            show = TaskType.TaskStatusShowInDebugDict[debug];
                            _presenter.RefreshDebugOpBtnShow(debug);
                        }
                        // Each table entry holds the caption at index 0 and the background colour
                        // at index 1.
                        barBtnStatusIdeWorkMode.Caption = show[0] as string;
                        ShowOrHideBarButtonItem(barBtnStatusIdeWorkMode);
                        SetBarButtonItemColor(barBtnStatusIdeWorkMode, (Color)show[1]);
                    } catch (Exception ex) {
                        Logger.LogException(ex);
                    }
                }, null);
            }
        }

        /// <summary>
        /// 获取IDE工作模式文本
        /// </summary>
        public string IdeWorkModeStr {
            get {
                return barBtnStatusIdeWorkMode.Caption;
            }
        }

        /// <summary>
        /// A blank caption leaves the colour unchanged, so hidden items keep their old background.
        /// </summary>
        private void SetBarButtonItemColor(BarButtonItem btn, Color color) {
            if (string.IsNullOrWhiteSpace(btn.Caption))
                return;
            btn.ItemAppearance.Normal.BackColor = color;
        }

        public bool IsShowBreakpointFlag {
            get {
                return !string.IsNullOrWhiteSpace(barBtnStatusBreakpointFlag.Caption);
            }

            set {
                SyncContext.Post((state) => {
                    barBtnStatusBreakpointFlag.Caption = value
                    ? UITools.GTR("[断点]")
                    : " ";
                    ShowOrHideBarButtonItem(barBtnStatusBreakpointFlag);
                    SetBarButtonItemColor(barBtnStatusBreakpointFlag, Color.DarkOrange);
                }, null);

            }
        }

        public string UserModeStr {
            get {
                return barBtnStatusUserMode.Caption;
            }
            set {
                // The caption and the user-mode image are posted as two separate updates. A blank
                // user becomes the translated "unknown" text, and any other name is wrapped as
                // "[user: name]".
                SyncContext.Post(SetBarBtnStatusUserMode,
                    string.IsNullOrWhiteSpace(value)
                        ? UITools.GTR("[用户: 未知]")
                        : "[" + UITools.GTR("用户:") + " " + value + "]");
                // Blank becomes " " instead of null, so SetModeImage receives a string key.
                SyncContext.Post(SetModeImage, string.IsNullOrWhiteSpace(value) ? " " : value);
            }
        }

        private void SetBarBtnStatusUserMode(object state) {
            barBtnStatusUserMode.Caption = state as string;
        }

        /// <summary>
        /// 安全门状态
        /// </summary>
        public string SafetyDoorStatus {
            get {
                return barBtnStatusSafetyDoor.Caption;
            }
            set {
                SyncContext.Post(SetSafetyDoorStatus, value);
            }
        }

        /// <summary>
        /// A blank door status hides the item and skips the colour change.
        /// </summary>
        private void SetSafetyDoorStatus(object state) {
            barBtnStatusSafetyDoor.Caption = state as string;
            ShowOrHideBarButtonItem(barBtnStatusSafetyDoor);
            SetBarButtonItemColor(barBtnStatusSafetyDoor, Color.DarkOrange);
        }

        /// <summary>
        /// The icon changes only when the name is a key of UserAuthority.UserDict, and otherwise
        /// the previous icon stays. The manage and factory modes get their own icons, and every
        /// other mode gets the edit-mode icon.
        /// </summary>
        private void SetModeImage(object value) {
            if (UserAuthority.UserDict.ContainsKey(value as string)) {
                M_EUSER_MODE userType = UserAuthority.UserDict[value as string];
                switch (userType) {
                    case M_EUSER_MODE.USER_MANAGE: //管理员模式
                        {
                            barBtnUserLogin.ImageOptions.Image = Properties.Resources.管理员模式;
                            break;

                        }
                    case M_EUSER_MODE.USER_FACTORY://厂家模式
                        {
                            barBtnUserLogin.ImageOptions.Image = Properties.Resources.厂家模式;
                            break;

                        }
                    default: //编辑模式
                        {
                            barBtnUserLogin.ImageOptions.Image = Properties.Resources.编辑模式;
                            break;

                        }
                }
            }
        }

        /// <summary>
        /// 获取操作权限
        /// </summary>
        public string CtrlAuthorityStr {
            get {
                return barBtnStatusCtrlAuthority.Caption;
            }
            set {
                SyncContext.Post((state) => {
                    barBtnStatusCtrlAuthority.Caption = string.IsNullOrWhiteSpace(value)
                        ? UITools.GTR("[控制权: 未知]")
                        : UITools.GTR("[控制权: {0}]").Replace("{0}", value);
                    // The null check comes before ContainsKey. A null or unknown value still sets
                    // the caption, but it leaves the control icon unchanged.
                    if (value != null && CtrlAuthority.CtrlAuthorityDict.ContainsKey(value)) {
                        M_CTL_AUTHORITY ansType = CtrlAuthority.CtrlAuthorityDict[value];
                        switch (ansType) {
                            // 有控制车权限
                            case M_CTL_AUTHORITY.AUTHORITY_TEACHPAD:

                                // Only the teach-pad authority type gets the permitted icon; every
                                // other known type gets the no-permission icon.
                                barBtnRobotControl.ImageOptions.Image = Properties.Resources.有权限;
                                break;
                            default:
                                barBtnRobotControl.ImageOptions.Image = Properties.Resources.无权限;
                                break;
                        }
                    }
                }, null);
            }
        }


        /// <summary>
        /// 隐藏或者显示对应的状态Item
        /// </summary>
        /// <param name="item"></param>
        private void ShowOrHideBarButtonItem(BarButtonItem item) {
            // Null, empty and whitespace-only captions all hide the item.
            item.Visibility = string.IsNullOrWhiteSpace(item.Caption)
                    ? BarItemVisibility.Never
                    : BarItemVisibility.Always;

        }

        /// <summary>
        /// Posted to SyncContext like the other status updates. For example, isWarming with speed
        /// 30 puts "30" in place of {0}, sets an orange background and shows the item. When warming
        /// stops, the caption is cleared, the background goes transparent and the item is hidden.
        /// </summary>
        public void UpdateWarmUpMachineInfo(bool isWarming, int speed) {
           SyncContext.Post((state) => {
            try {
                    if (isWarming) {
                        barBtnWarmUpMachineInfo.Caption = UITools.GTR("[热机中全局速度{0}]").Replace("{0}", speed.ToString());
                        barBtnWarmUpMachineInfo.ItemAppearance.Normal.BackColor = Color.DarkOrange;
                        barBtnWarmUpMachineInfo.Visibility = BarItemVisibility.Always;
                    } else {
                        barBtnWarmUpMachineInfo.Caption = "";
                        barBtnWarmUpMachineInfo.ItemAppearance.Normal.BackColor = Color.Transparent;
                        barBtnWarmUpMachineInfo.Visibility = BarItemVisibility.Never;
                    }
                } catch (Exception ex) {
                    Logger.LogException(ex);
                }
            }, null);

        
        }
    }
}
