/*
 * Presents the IDE main window: menu, ribbon, shortcut and drag-and-drop actions become calls on
 * the active controller, its default project and its debugger, and controller events are routed
 * back to the view. Work from other threads reaches the window through the view's
 * SynchronizationContext, posted for menu strategies and refresh fan-out and sent for command
 * message boxes. Handlers share a caption-keyed Forms registry, a refresh subscriber list, the
 * cached button-strategy name, and mouse and keyboard press flags that pair debug button presses
 * with their releases. The constructor registers the instance with ServiceLocator and subscribes
 * to interpreter and controller events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using MelraLia;
using Braneza.DralaRaLab.BLL.Core;
using System.Diagnostics;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.UI;
using System.Threading.Tasks;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.BLL.Config;
using System.Diagnostics.Contracts;
using Braneza.DralaRaLab.BLL.Framework;
using DevExpress.XtraBars;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Helper;
using Encoding = System.Text.Encoding;
using Braneza.DralaRaLab.UI.ShowingStrategy;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Serves as the main window's presenter and as the IMainViewPresenterService that other code
    /// resolves through ServiceLocator. OnViewLoad also adds it to its own refresh subscriber list.
    /// </summary>
    public class MainViewPresenter : AbsMainViewPresenter ,IMainViewPresenterService, IViewShowRefresh
    {
        #region 成员变量

        /// <summary>
        /// Optional popup host set through PopupInstance; while it is null, ShowWaitingForm and
        /// CloseWaitingForm do nothing.
        /// </summary>
        private IPopupMsgDlg _popupInstance;
        public static readonly string EmptySolutionName = "空工程".GTR();
        public static readonly string UserManualName = "用户手册.chm".GTR();
        /// <summary>
        /// OnOpenManualDocmentView compares this value with the requested file name, and SetHelper
        /// combines it with the language folder, so it must equal the manual's file name on disk.
        /// </summary>
        public static readonly string ProgramManualName = "指令手册.chm".GTR();

        /// <summary>
        /// 远程IO手册
        /// </summary>
        public static readonly string RemoteIOManualName = "远程IO手册.chm".GTR();
        /// <summary>
        /// 远程eternet手册
        /// </summary>
        public static readonly string RemoteEthernetManualName = "远程以太网手册.chm".GTR();
        /// <summary>
        /// Shared by every instance and updated from the controller by GetDebugButtonMode. In HOLD
        /// mode, releasing the start or step button (mouse or key) stops the action; in CLICK mode
        /// a release does nothing.
        /// </summary>
        public static DebugButtonMode CurDebugButtonMode = DebugButtonMode.CLICK;

        /// <summary>
        /// Filled lazily by GetTabViewService and GetNodeService; while the cache is null, the
        /// locator is asked again on the next call.
        /// </summary>
        private ITabbedControlViewPresenterService _tabViewService;
        private IWorkstationViewPresenterService _nodeService;

        //保存需要刷新的子模块
        private readonly IList<IViewShowRefresh> _changeViews = new List<IViewShowRefresh>();
        /// <summary>
        /// Last safety door text and state pushed to the view; RefreshSafetyDoorStatus compares
        /// against them to skip redundant view updates.
        /// </summary>
        private string _safetyStateStr;
        private bool _safetyState;
        /// <summary>
        /// Name of the last button strategy applied by RefreshDebugOpBtnShow or
        /// RefreshRepeatOpBtnShow. Setting it to empty forces the next call to apply its strategy
        /// even when the name is unchanged.
        /// </summary>
        private string _lastOpStrategyName;
        #endregion

        #region 属性
        /// <summary>
        /// Read from the view on each access. UpdateUiShowingStrategy casts it to
        /// IControlsController, so the view's menu controller must implement that interface or the
        /// posted call throws InvalidCastException.
        /// </summary>
        public override IMenuController MenuController
        {
            get
            {
                return View.GetMenuController();
            }
        }
        /// <summary>
        /// Controller of the active workstation node, captured in the constructor. GetPathCode,
        /// RefreshSafetyDoorStatus, OnAuthorityChanged and the tab opener use this instance; most
        /// handlers instead ask ControllerManager.GetActiveController() at call time.
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// Registry of non-modal forms keyed by caption, holding the control passed to ShowForm.
        /// HasForm prunes entries whose control no longer sits inside a form.
        /// </summary>
        private IDictionary<string, object> Forms { get; set; }
        /// <summary>
        /// Set on F5/F11 key down and cleared on key up. While it is true, repeated key-down events
        /// are ignored and a mouse release on the matching button does not trigger the release
        /// action.
        /// </summary>
        private bool IsKeyboardKeyDown { get; set; }
        /// <summary>
        /// Set between a mouse press and release on the start or step buttons. While it is true, a
        /// key release does not trigger the release action, so the mouse release stays in charge.
        /// </summary>
        private bool IsMousePressedDown { get; set; }
        /// <summary>
        /// 查找或者替换
        /// </summary>
        public bool IsReplace { get; set; }

        #endregion

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="view"></param>
        public MainViewPresenter(IMainView view) : base(view)
        {
            // Configuration is refreshed first because later lines read
            // IdeConfig.Data.MsgServerActive.
            IdeConfig.Refresh();
            // Registered early so that later lookups of IMainViewPresenterService resolve to this
            // instance, including those in OpenOnlyOneDocumentFloat, OnViewLoad and
            // OnViewDestroyed.
            ServiceLocator.Instance().AddService<IMainViewPresenterService>(this);
            //IDE所有打开的子窗口列表：机器人窗口，画布窗口，脚本编辑窗口
            Forms = new Dictionary<string, object>();
            // The workstation service must already be registered; a null service or node makes the
            // constructor throw NullReferenceException.
            var dataSerivce = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            WorkstationNodeData rcDataNode = dataSerivce.GetActivedRcOrSubNodeData(0x10000000u);
            // The node's PathCode selects the controller kept in Controller for the presenter's
            // lifetime.
            Controller = BLL.ControllerManager.ControllerManager.GetController(rcDataNode.PathCode);

            //监听解决方案修改事件
            IdeConfig.SolutionChanged += OnSolutionChanged;

            // Build diagnostics and clear-marks requests from the interpreter reach the open
            // program documents through OnSyntaxMsgOutput and OnClearProgramErrMarks.
            RcInterpreter.Inst().OutputErrorsEvent += OnSyntaxMsgOutput;
            // 绑定清除编辑区红叉的事件
            RcInterpreter.Inst().ClearErrMarks += OnClearProgramErrMarks;

            //刷新参数范围
            ParameterRangeHelper.GetInstance().RefreshFromFile(this.Controller, false);

            // Copies the message server flag into the core layer. The same flag later decides
            // whether the login and configuration dialogs open modally.
            DralaRaLabBllCore.MsgServerAcitve = IdeConfig.Data.MsgServerActive;

            // Controller-side subscriptions. OnAuthorityChanged and the message box handler
            // marshal their dialogs through SyncContext, while the warm-up and point file handlers
            // call the view directly.
            MController.GetInstance().GetRobotControllerEvents().WarmUpMachineInfoChanged += OnUpdateWarmUpMachineInfo;
            MController.GetInstance().GetRobPointFile().CurRobPointFileRefreshed += OnUpdateCurRobPointFile;
            MController.GetInstance().GetCmdMessageBox().CmdMessageBoxStatusChanged += OnCmdMessageBoxStatusChanged;
            MController.GetInstance().GetRobotControllerEvents().AuthorityChanged += OnAuthorityChanged;
        }

        /// <summary>
        /// The write-only pass-throughs that follow only forward to the view; IsShowBreakpointFlag
        /// is the one that keeps its own state.
        /// </summary>
        public int[] EdittingPosInfo
        {
            set { View.EdittingPosInfo = value; }
        }

        public bool InsertKeyState
        {
            get { return View.InsertKeyState; }
            set { View.InsertKeyState = value; }
        }

        public object[] IdeWorkModeShow
        {
            set { View.IdeWorkModeShow = value; }
        }

        private bool _isShowBreakpointFlag = true;
        /// <summary>
        /// Forwards only on change. The field starts at true, so the first assignment of false in
        /// OnViewLoad reaches the view.
        /// </summary>
        public bool IsShowBreakpointFlag
        {
            set
            {
                if (_isShowBreakpointFlag == value)
                    return;
                _isShowBreakpointFlag = value;
                View.IsShowBreakpointFlag = value;
            }
        }

        public string ShowUserModeStr
        {
            set { View.UserModeStr = value; }
        }
        public string ShowCtrlAuthorityStr
        {
            set { View.CtrlAuthorityStr = value; }
        }

        /// <summary>
        /// The view's context, used to marshal work onto the UI thread; OnAuthorityChanged posts
        /// its reconnect dialog through it.
        /// </summary>
        public SynchronizationContext SyncContext
        {
            get { return View.SyncContext; }
        }

        public bool RefreshWarmLog
        {
            set { View.RefreshWarmLog = value; }
        }
        public string ShowSafetyDoorStatus
        {
            set { View.SafetyDoorStatus = value; }
        }

        /// <summary>
        /// Toggle state for Alt+F9, written by the enable and disable handlers. It starts false
        /// whatever the real breakpoint state is, so the first Alt+F9 enables breakpoints.
        /// </summary>
        private bool _isBreakPoints = false;

        public IPopupMsgDlg PopupInstance
        {
            set { _popupInstance = value; }
        }

        /// <summary>
        /// 视图刷新
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="changeType"></param>
        public void ViewShowRefresh(Object controller, uint changeType)
        {
            // changeType carries a ViewShowRefreshType.Types value. Connect and disconnect get
            // extra work here, and then every type is forwarded to the subscribers.
            ViewShowRefreshType.Types type = (ViewShowRefreshType.Types)changeType;
            switch (type)
            {
                //状态变为上下电状态显示连接--需要把相关state值上报给主界面
                case ViewShowRefreshType.Types.RcConnect:     //状态变为上下电状态
                    //把状态同步给UI层面以刷新显示
                    RefreshShowWhenChangeToConnect();

                    //刷新安全门等状态信息
                    View.SyncContext.Post(state => ReFreshStateInfos(0),
                        null);
                    break;
                //状态变为未连接状态显示连接
                case ViewShowRefreshType.Types.RcDisconnect://状态变为未连接状态
                    // On disconnect the menu returns to the teach strategy, the offline factory
                    // flag is cleared and the robot library button is hidden. The button call runs
                    // on the caller's thread, unlike the posted work.
                    RefreshShowWhenChangeToDisconnect();
                    RobotParamCommonData.IsOffineFactoryOn = false;
                    View.SetRobotLibButtonVisible(false);
                    break;
                // These types need no presenter-side work and go straight to the subscriber
                // broadcast below.
                case ViewShowRefreshType.Types.DebuggingStatus: //修改调试模式
                case ViewShowRefreshType.Types.ControlAuthority: // 控制权
                case ViewShowRefreshType.Types.UserAuthority: // 用户权限
                    break;
                default:
                    break;
            }
            // Runs for every change type, after the branch work above, and reaches the subscribers
            // on the UI thread in ViewShowRefreshSync.
            View.SyncContext.Post(ViewShowRefreshSync, new object[] { controller, changeType });
        }

        /// <summary>
        /// Picks one of four menu strategies from two facts: whether the teach pendant holds
        /// control authority, and whether the controller is in reappear mode. Example: authority
        /// held elsewhere in reappear mode gives RunUnCtrlAuthorityMenuStrategy; teach pendant
        /// authority in any other mode gives DebugChangeToHaveCtrlAuthorityMenuStrategy.
        /// </summary>
        private void RefreshShowWhenChangeToConnect()
        {
            Controller controller = BLL.ControllerManager.ControllerManager.GetActiveController();
            int mode = controller.RunMode();

            if (controller.CtrlAuthority.GetAuthority() != M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
            {
                UpdateUiShowingStrategy(mode == (int)M_RunMode.RUN_MODE_REAPPEAR
                    ? "RunUnCtrlAuthorityMenuStrategy"
                    : "DebugUnCtrlAuthorityMenuStrategy");
            }
            else
            {
                UpdateUiShowingStrategy(mode == (int)M_RunMode.RUN_MODE_REAPPEAR
                    ? "RunChangeToHaveCtrlAuthorityMenuStrategy"
                    : "DebugChangeToHaveCtrlAuthorityMenuStrategy");
            }
            // Clearing the cache makes the next button-strategy refresh apply again on top of the
            // new menu strategy, even when its name matches the last one.
            _lastOpStrategyName = "";
        }

        /// <summary>
        /// 断开连接时刷新界面显示
        /// </summary>
        private void RefreshShowWhenChangeToDisconnect()
        {
            UpdateUiShowingStrategy("TeachModeMenuStrategy");
            // Resets the work mode display to a false flag and Inactived status; RefreshMenu and
            // OnViewLoad use the same pair.
            IdeWorkModeShow = new object[] { false, ETaskStatus.Inactived };
        }

        /// <summary>
        /// Runs on the UI thread with the [controller, changeType] array built in ViewShowRefresh;
        /// any other parameter is ignored.
        /// </summary>
        private void ViewShowRefreshSync(object param)
        {
            object[] objs = param as object[];
            if (objs == null)
                return;

            // Subscribers that throw are collected and removed only after the loop, because
            // removing from _changeViews during the foreach would break its enumerator. A failing
            // view then receives no further refreshes until it is added again.
            var errorViews = new List<IViewShowRefresh>();
            foreach (var view in _changeViews)
            {
                try
                {
                    // objs[1] holds a boxed uint, so the unboxing cast must name uint exactly.
                    view.OnViewShowRefresh(objs[0], (uint)objs[1]);
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                    errorViews.Add(view);
                }
            }
            while (errorViews.Count > 0)
            {
                if (_changeViews.Contains(errorViews[0]))
                    _changeViews.Remove(errorViews[0]);
                errorViews.RemoveAt(0);
            }
        }

        /// <summary>
        /// Duplicates are ignored, so a view receives each refresh once no matter how often it
        /// registers.
        /// </summary>
        public void AddViewShowRefresh(IViewShowRefresh view)
        {
            if (!_changeViews.Contains(view))
                _changeViews.Add(view);
        }

        public void RemoveViewShowRefresh(IViewShowRefresh view)
        {
            if (_changeViews.Contains(view))
                _changeViews.Remove(view);
        }
        /// <summary>
        /// Hooks RefreshMenu for every controller that exists now, then subscribes so controllers
        /// added later are hooked as well.
        /// </summary>
        public void StartUp()
        {
            foreach (KeyValuePair<string, Controller> robotcontroller in BLL.ControllerManager.ControllerManager.RobotControllers)
            {
                ControllerAdded(robotcontroller.Value);
            }
            // 监测控制器连接事件
            BLL.ControllerManager.ControllerManager.ControllerAdded += ControllerAdded;
            BLL.ControllerManager.ControllerManager.ControllerDeleted -= ControllerDeleted;
        }

        /// <summary>
        /// Detaches the controller manager handlers used by StartUp.
        /// </summary>
        public void TearDown()
        {
            BLL.ControllerManager.ControllerManager.ControllerAdded -= ControllerAdded;
            BLL.ControllerManager.ControllerManager.ControllerDeleted -= ControllerDeleted;
        }

        public IntPtr GetViewHandle()
        {
            return View.GetViewHandle();
        }

        public void ShowFindResults()
        {
            View.ShowFindResults();
        }

        public Object GetMainForm()
        {
            return View.GetMainForm();
        }

        /// <summary>
        /// 更新界面策略
        /// </summary>
        /// <param name="strategy"></param>
        public void UpdateUiShowingStrategy(string strategy)
        {
            // The strategy object is built on the calling thread and applied only on the UI
            // thread. Posts are queued, so successive calls take effect in the order they were
            // made.
            IUIShowingStrategy uiStrategy = UIShowingStrategyFactory.CreateUIShowingStrategy(strategy);
            View.SyncContext.Post(state => ((IControlsController)MenuController).UpdateUIShowingStrategy(uiStrategy), null);
        }

        /// <summary>
        /// As async void, it gives the caller no task and returns at once. After a 20 ms sleep on a
        /// pool thread the strategy is posted, so it lands behind UI work queued during that pause.
        /// </summary>
        public async void DelayUpdateUiShowingStrategy(string strategy)
        {
            await Task.Run(() =>
            {
                Thread.Sleep(20);
                UpdateUiShowingStrategy(strategy);
            });
        }

        public void ShowForm(Object form, String caption, int width = 0, int height = 0, bool isModal = false, bool isTop = false)
        {
            // A caption that is already open is not shown again; HasForm also restores or redraws
            // the existing window.
            if (HasForm(caption))
                return;
            View.ShowForm(form, caption, width, height, isModal, isTop);
            // Modal forms are not registered, so HasForm never finds them and a second ShowForm
            // with the same caption is not blocked.
            if (!isModal)
                Forms[caption] = form; //用于查询目标窗口是否存在,进而决定将窗口显示在最前端
        }

        /// <summary>
        /// 关闭选定的父窗口 -- 实际是关掉MDI的文档窗口
        /// </summary>
        /// <param name="caption"></param>
        public void CloseForm(string caption)
        {
            // Uses HasForm with flag true, so the window is restored and redrawn once just before
            // it closes; the overload below can pass false to skip that.
            if (!HasForm(caption))
                return;
            System.Windows.Forms.Control obj = (System.Windows.Forms.Control)Forms[caption];
            // The registry holds the hosted control, so the close targets the form that contains
            // it.
            Form parentForm = obj.FindForm();
            if (parentForm != null)
            {
                // The order matters: the control is disposed only after its form has closed, and
                // the caption is removed last, so the registry never points at a control that is
                // still in use.
                parentForm.Hide();
                parentForm.Opacity = 0;
                parentForm.Visible = false;
                // 按理窗体必须从MAIN FORM中删除
                parentForm.Close();
                obj.Dispose();
                Forms.Remove(caption);
            }
        }

        /// <summary>
        /// 关闭选定的父窗口 -- 实际是关掉MDI的文档窗口
        /// </summary>
        /// <param name="caption"></param>
        public void CloseForm(string caption, bool flag)
        {
            // Same steps as CloseForm(string). flag is passed to HasForm, so false closes the form
            // without first toggling its window state.
            if (!HasForm(caption, flag))
                return;
            System.Windows.Forms.Control obj = (System.Windows.Forms.Control)Forms[caption];
            Form parentForm = obj.FindForm();
            if (parentForm != null)
            {
                parentForm.Hide();
                parentForm.Opacity = 0;
                parentForm.Visible = false;
                // 按理窗体必须从MAIN FORM中删除
                parentForm.Close();
                obj.Dispose();
                Forms.Remove(caption);
            }
        }

        /// <summary>
        /// Asks the form to close and accepts the close only if the form's DialogResult is Yes
        /// afterwards; the control is then disposed and unregistered. An untracked caption counts
        /// as already closed and returns true. A form left with any other result stays registered,
        /// and the method returns false.
        /// </summary>
        public bool IsCloseForm(string caption)
        {
            if (!HasForm(caption))
                return true;
            System.Windows.Forms.Control obj = (System.Windows.Forms.Control)Forms[caption];
            Form parentForm = obj.FindForm();
            if (parentForm != null)
            {
                parentForm.Close();
                if (parentForm.DialogResult == System.Windows.Forms.DialogResult.Yes)
                {
                    obj.Dispose();
                    Forms.Remove(caption);
                    return true;
                }
            }
            return false;
        }

        public void ShowWaitingForm(string caption)
        {
            ShowWaitingForm(caption, "");
        }

        public void ShowWaitingForm(string caption, string description)
        {
            if (_popupInstance != null)
            {
                _popupInstance.ShowFrameWaiting(caption, description);
            }
        }

        public void CloseWaitingForm()
        {
            if (_popupInstance != null)
            {
                _popupInstance.CloseFrameWaiting();
            }
        }

        /// <summary>
        /// Returns whether caption maps to a live form. A stale entry, whose control is no longer
        /// inside a form, is disposed, removed and reported as absent. With flag true a live form
        /// goes to the normal state: one already normal is minimized and restored to force a
        /// repaint above covering windows, and a minimized or maximized one is set to normal.
        /// </summary>
        public bool HasForm(string caption, bool flag = true)
        {
            if (Forms.ContainsKey(caption))
            {
                System.Windows.Forms.Control obj = (System.Windows.Forms.Control)Forms[caption];
                if (obj.FindForm() == null) //说明该窗口已经被关闭
                {
                    obj.Dispose();
                    obj = null;
                    Forms.Remove(caption);
                    return false;
                }
                if (flag)
                {
                    if (obj.FindForm().WindowState == FormWindowState.Normal)
                    {
                        //重绘以处理被其他窗口遮挡的总是
                        obj.FindForm().WindowState = FormWindowState.Minimized;
                        obj.FindForm().WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        obj.FindForm().WindowState = FormWindowState.Normal;
                    }
                }
            }
            return Forms.ContainsKey(caption);
        }

        public bool CheckClosingPermission()
        {
            // Both checks must pass, in this order: temporary-project save-as handling first, then
            // handling of unsaved changes. Either one returning false cancels closing.
            RcProject rcPrj = BLL.ControllerManager.ControllerManager.GetActiveController().GetDefaultRcProject();

            if (!rcPrj.IsTempPrjSaveasHandled())
                return false;
            if (!rcPrj.DoesSaveModifiedPrjHandled())
                return false;
            return true;
        }
        /// <summary>
        /// 自动清理关闭应用程序前的事件:
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnClosingApplication(object sender, EventArgs e)
        {
            try
            {
                // Closing is flagged before the shutdown hooks run, so code they trigger can see
                // that the application is closing. Exceptions are only logged, so this handler
                // never blocks the close.
                EnvironmentInitializer.Closing = true;
                InoApplication.BeforeApplicationClose();
                Logger.LogOperation("关闭应用程序".GTR());
                Logger.UnregCallBackInBllCore();
            }
            catch (System.Exception de)
            {
                Logger.LogException(de);
            }
            finally
            {
            }
        }
        public void OnOpenRobotManualMove(object sender, EventArgs e)
        {
            try
            {
                // Opens the axis panel as a single tab view on the active controller; failures are
                // printed to the output and logged.
                BLL.ControllerManager.ControllerManager.GetActiveController().OpenOnlyOneDocumentInTabView("AxisControlViewV22", "轴控制面板".GTR(), false);
            }
            catch (System.Exception ex)
            {
                Logger.PrintError("打开轴操作面板失败".GTR());
                Logger.LogException(ex);
            }
        }
        
        public void OnOpenVersionInfo(object sender, EventArgs e)
        {
            // Floats the view at a fixed 640x380 size. The title doubles as the Forms key, so a
            // second request only brings the open window forward.
            OpenOnlyOneDocumentFloat("VersionInfoView", "版本信息".GTR(),640,380);
        }

        public void OnOpenModuleActivate(object sender, EventArgs e)
        {
            // The encryption chip is checked only while connected; offline, the activation view
            // opens without the check. A missing chip shows the warning in both the output and a
            // message box, and the view stays closed.
            if (BLL.ControllerManager.ControllerManager.GetActiveController().IsConnected())
            {
                string warning = string.Empty;
                if (!ModuleActivate.IsEncryptChipExisting(ref warning))
                {
                    Logger.PrintMessage(warning);
                    XtraMessageBox.Show(warning);
                    return;
                }
            }
            OpenOnlyOneDocumentFloat("ModuleActivateView", "功能激活".GTR(),655,420);
        }

        public void OnOpenLocalSetting(object sender, EventArgs e)
        {
            BLL.ControllerManager.ControllerManager.GetActiveController().OpenOnlyOneDocumentInTabView("LocalSettingView", "设置".GTR(), false);
        }

        public void OnOpenSimulator(object sender, EventArgs e)
        {
            try
            {
                BLL.ControllerManager.WorkstationManager.OpenSimulator();
            }
            catch (System.Exception ex)
            {
                Logger.PrintTranslatedError("打开仿真器失败");
                Logger.LogException(ex);
            }
        }

        public void SetInsertKeyState(bool flag)
        {
            InsertKeyState = flag;
        }

        #region 编译下载、调试
        public void OnBuildSolution(object sender, EventArgs e)
        {
            try
            {
                // The numeric argument is an operation code handed to the core layer's reentry
                // guard.
                if (!DralaRaLabBllCore.OperationEnter(0x64) )  // 重入，直接退出
                    return;
                Controller controller = BLL.ControllerManager.ControllerManager.GetActiveController();
                if (!controller.ConfirmIsRunning(false, true))  // 正在运行
                    return;
                if (!controller.ConfirmDebugging(false, true)) // 正在调试
                    return;

                // AutoUpdateProjectName runs before Build, so Build sees the name it sets.
                RcProject prj = controller.GetDefaultRcProject();
                prj.AutoUpdateProjectName();

                prj.Build();
                DralaRaLabBllCore.OperationExit();
            }
            catch (System.Exception ex)
            {
                Logger.PrintTranslatedError("编译失败");
                Logger.LogException(ex);
            }
            finally
            {
                
            }
        }
        public void OnDownloadSolution(object sender, EventArgs e)
        {
            try
            {
                Controller controller = BLL.ControllerManager.ControllerManager.GetActiveController();
                // Download opens the sync-to-controller view rather than sending files here;
                // failures are printed and logged.
                controller.GetDefaultRcProject().OpenSyncToRcView();
            }
            catch (System.Exception ex)
            {
                Logger.PrintTranslatedError("项目下载失败");
                Logger.LogException(ex);
            }
            finally
            {
            }

        }
        public void OnDebugTasksBackToStart(object sender, EventArgs e)
        {
            try
            {
                BLL.ControllerManager.ControllerManager.GetActiveController().Debugger.TaskBackToStart(-1);
            }
            catch (System.Exception ex)
            {
                Logger.PrintTranslatedError("所有任务返回起始行失败");
                Logger.LogException(ex);
            }
            finally
            {
            }
        }

        /// <summary>
        /// The mouse flag is set before starting, so a key release during the press cannot trigger
        /// the release action (see OnShortCuts_KeyUp).
        /// </summary>
        public void OnDebugStartButtonPressed_Mouse(object sender, EventArgs e)
        {
            IsMousePressedDown = true;
            OnDebugStartButtonPressed(sender, e);
        }
        private void OnDebugStartButtonPressed(object sender, EventArgs e)
        {
            OnDebugStart(sender, e);
        }

        /// <summary>
        /// The release action runs only when no F5/F11 key is held, so a held key keeps control.
        /// Example in HOLD mode: press and release with the mouse and no key down, and OnDebugStop
        /// runs.
        /// </summary>
        public void OnDebugStartButtonReleased_Mouse(object sender, EventArgs e)
        {
            IsMousePressedDown = false;
            if (!IsKeyboardKeyDown)
                OnDebugStartButtonReleased(sender, e);
        }

        /// <summary>
        /// In CLICK mode a release does nothing and the started debug run continues; only HOLD mode
        /// stops on release.
        /// </summary>
        private void OnDebugStartButtonReleased(object sender, EventArgs e)
        {
            if (CurDebugButtonMode == DebugButtonMode.HOLD)
            {
                OnDebugStop(sender, e);
            }
        }
        public void OnDebugStart(object sender, EventArgs e)
        {
            try
            {
                // When the debugger does not start, focus goes back to the main view; no further
                // message is shown here.
                if(!BLL.ControllerManager.ControllerManager.GetActiveController().Debugger.DebugStartV2())
                {
                    View.SetViewFocus();
                }
            }
            catch (System.Exception ex)
            {
                Logger.PrintTranslatedError("启动调试失败");
                Logger.LogException(ex);
            }
            finally
            {
            }
        }

        public void OnDebugStop(object sender, EventArgs e)
        {
            try
            {
                BLL.ControllerManager.ControllerManager.GetActiveController().Debugger.DebugStopV2();
            }
            catch (System.Exception ex)
            {
                Logger.PrintTranslatedError("停止命令执行失败");
                Logger.LogException(ex);
            }
            finally
            {
            }
        }

        public void OnDebugStepIntoButtonPressed_Mouse(object sender, EventArgs e)
        {
            IsMousePressedDown = true;
            OnDebugStepIntoButtonPressed(sender, e);
        }

        private void OnDebugStepIntoButtonPressed(object sender, EventArgs e)
        {
            OnDebugStepInto(sender, e);
        }

        /// <summary>
        /// Builds the plugin manual path from the clicked item's PluginParamsItem tag: current
        /// directory plus Plugins, the plugin Id, then the package name joined directly to the
        /// manual folder with the language code, and finally the plugin name plus .chm. Example: Id
        /// A, package P, Manual M, code en and Name X give &lt;cwd&gt;\Plugins\A\PM\en\X.chm. A tag
        /// of another type makes the ?. parts null, Path.Combine then throws, and the exception is
        /// caught and logged.
        /// </summary>
        public void OnOpenPluginManual(object sender, EventArgs e)
        {
            PluginParamsItem pluginInfo = null;
            try
            {
                ItemClickEventArgs args = e as ItemClickEventArgs;
                if (args != null && args.Item.Tag != null)
                {
                    pluginInfo = args.Item.Tag as PluginParamsItem;
                    MLanguageInfo mLanguageInfo = MController.GetInstance().GetLanguage().GetLanguage();
                    string helper = Path.Combine(Environment.CurrentDirectory + "\\Plugins"
                    , pluginInfo?.Id,
                    PluginManager.GetInstance().PackageName + pluginInfo?.Manual + "\\" + mLanguageInfo.Current.Code, pluginInfo?.Name + ".chm");
                    // Process.Start opens the .chm with its associated viewer; a missing file is
                    // only reported.
                    if (File.Exists(helper))
                    {
                        Process.Start(helper);
                    }
                    else
                    {
                        Logger.PrintError("打开" + pluginInfo?.Name + "插件手册失败" + ",未找到相关手册资源，请检查");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.PrintError("打开" + pluginInfo?.Name + "插件手册失败");
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// A release during path recovery does not stop stepping. The recovery flag is cleared on
        /// every release, so only that one release is swallowed.
        /// </summary>
        public void OnDebugStepIntoButtonReleased_Mouse(object sender, EventArgs e)
        {
            IsMousePressedDown = false;
            if (!IsKeyboardKeyDown && !BLL.ControllerManager.ControllerManager.GetActiveController().Debugger._isInRecovery)
            {
                OnDebugStepIntoButtonReleased(sender, e);
            }
            BLL.ControllerManager.ControllerManager.GetActiveController().Debugger._isInRecovery = false;
        }

        private void OnDebugStepIntoButtonReleased(object sender, EventArgs e)
        {
            if (CurDebugButtonMode == DebugButtonMode.HOLD)
            {
                OnDebugStepIntoStop(sender, e);
            }
        }

        /// <summary>
        /// Mirrors OnDebugStart for single stepping: a refused step returns focus to the main view,
        /// and exceptions are printed and logged.
        /// </summary>
        private void OnDebugStepInto(object sender, EventArgs e)
        {
            try
            {
                if (!BLL.ControllerManager.ControllerManager.GetActiveController().Debugger.DebugStepAheadV2())
                {                  
                    View.SetViewFocus();
                }
            }
            catch (System.Exception ex)
            {
                Logger.PrintTranslatedError("逐语句命令执行失败");
                Logger.LogException(ex);
            }
            finally
            {
            }
        }

        private void OnDebugStepIntoStop(object sender, EventArgs e)
        {
            try
            {
                BLL.ControllerManager.ControllerManager.GetActiveController().Debugger.DebugStepAheadStop();
            }
            catch (System.Exception ex)
            {
                Logger.PrintTranslatedError("逐语句命令停止执行失败");
                Logger.LogException(ex);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Escape is bound to this handler; DebugExit is called with true.
        /// </summary>
        public void OnDebugExit(object sender, EventArgs e)
        {
            try
            {
                BLL.ControllerManager.ControllerManager.GetActiveController().Debugger.DebugExit(true);
            }
            catch (System.Exception ex)
            {
                Logger.PrintTranslatedError("调试退出失败，发生错误");
                Logger.LogException(ex);
            }
            finally
            {
            }
        }
        /// <summary>
        /// Run-mode counterparts of the debug handlers; the F5 shortcut chooses between them by the
        /// controller's run mode.
        /// </summary>
        public void OnRunStart(object sender, EventArgs e)
        {
            try
            {
                BLL.ControllerManager.ControllerManager.GetActiveController().Debugger.RunStartV2();
            }
            catch (System.Exception ex)
            {
                Logger.PrintTranslatedError("运行模式启动失败");
                Logger.LogException(ex);
            }
            finally
            {
            }
        }

        public void OnRunStop(object sender, EventArgs e)
        {
            try
            {
                BLL.ControllerManager.ControllerManager.GetActiveController().Debugger.RunStopV2();
            }
            catch (System.Exception ex)
            {
                Logger.PrintTranslatedError("停止命令执行失败");
                Logger.LogException(ex);
            }
            finally
            {
            }
        }
        #endregion
        #region 文档编辑类操作
        /// <summary>
        /// Edit commands go to DocumentManager with an empty argument. Failures are only logged,
        /// never shown to the user.
        /// </summary>
        public void OnDocumentCopy(object sender, EventArgs e)
        {
            try
            {
                DocumentManager.DocumentCopy("");
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
            }

        }
        public void OnDocumentPaste(object sender, EventArgs e)
        {
            try
            {
                DocumentManager.DocumentPaste("");
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
            }

        }
        public void OnDocumentCut(object sender, EventArgs e)
        {
            try
            {
                DocumentManager.DocumentCut("");
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
            }

        }
        /// <summary>
        /// IsReplace is set before the window opens so the find view can read it. If the window is
        /// already open, OpenOnlyOneDocumentFloat only brings it forward, and TabActive(false)
        /// still switches it to the find tab.
        /// </summary>
        public void OnDocumentFind(object sender, EventArgs e)
        {
            IsReplace = false;
            OpenOnlyOneDocumentFloat("FindAndReplaceView", "查找与替换".GTR(), 516, 391);
            var service = ServiceLocator.Instance().GetService<IFindAndReplaceService>();
            if (service != null)
                service.TabActive(false);
        }
        public void OnDocumentForward(object sender, EventArgs e)
        {
            try
            {
                DocumentManager.DocumentForward("");
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
            }
        }
        public void OnDocumentBackward(object sender, EventArgs e)
        {
            try
            {
                DocumentManager.DocumentBackward("");
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
            }
        }
        public void OnDocumentUndo(object sender, EventArgs e)
        {
            try
            {
                DocumentManager.DocumentUndo("");
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
            }

        }
        public void OnDocumentRedo(object sender, EventArgs e)
        {
            try
            {
                DocumentManager.DocumentRedo("");
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Same flow as OnDocumentFind, but TabActive(true) selects the replace tab.
        /// </summary>
        public void OnDocumentReplace(object sender, EventArgs e)
        {
            IsReplace = true;

            OpenOnlyOneDocumentFloat("FindAndReplaceView", "查找与替换".GTR(), 516, 391);
            var service = ServiceLocator.Instance().GetService<IFindAndReplaceService>();
            if (service != null)
                service.TabActive(true);
        }

        public void OnDocumentComment(object sender, EventArgs e)
        {
            try
            {
                DocumentManager.DocumentComment("");
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
            }

        }
        public void OnDocumentUnComment(object sender, EventArgs e)
        {
            try
            {
                DocumentManager.DocumentUnComment("");
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
            }
        }

        public void OnDocumentSave(object sender, EventArgs e)
        {
            try
            {
                DocumentManager.DocumentSave("");
            }
            catch (System.Exception ex)
            {
                Logger.PrintTranslatedError("保存命令执行失败");
                Logger.LogException(ex);
            }
            finally
            {
            }
        }

        public void OnDocumentFormat(object sender, EventArgs e)
        {
            try
            {
                DocumentManager.DocumentFormat("");
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
            }

        }
        #endregion
        public void OnOpenManualDocmentView(object sender, EventArgs e)
        {
            try
            {
                // The manual's file name arrives as the sender; any sender that is not a string is
                // ignored.
                string fileName = sender as string;
                if (fileName == null)
                    return;
                MLanguageInfo mLanguageInfo = MController.GetInstance().GetLanguage().GetLanguage();

                // Manuals live under <current directory>\Manuals\<language code>; for example,
                // code en gives Manuals\en\<fileName>.
                string path = Path.Combine(Environment.CurrentDirectory, "Manuals", mLanguageInfo.Current.Code);
                string absolutePath = Path.Combine(path, fileName);

                // A false result from the view stops here, so no key is simulated for a help file
                // that could not be set.
                if (!View.SetHelpProvider(absolutePath, null))
                    return;
                // For the program, remote IO and remote Ethernet manuals, a synthetic F1 key-down
                // is sent so the help provider opens the file. IsVirtualEvent is set first so
                // OnShortCuts_KeyDown recognises that F1, clears the flag and skips SetHelper.
                // Other manuals, such as the user manual, get no key event.
                if (Path.GetFileName(fileName) == ProgramManualName)
                {
                    WinApi.IsVirtualEvent = true;
                    WinApi.keybd_event((Byte)WinApi.VK_F1, 0, 0, 0);
                }
                else if (Path.GetFileName(fileName) == RemoteIOManualName)
                {
                    WinApi.IsVirtualEvent = true;
                    WinApi.keybd_event((Byte)WinApi.VK_F1, 0, 0, 0);
                }
                else if (Path.GetFileName(fileName) == RemoteEthernetManualName)
                {
                    WinApi.IsVirtualEvent = true;
                    WinApi.keybd_event((Byte)WinApi.VK_F1, 0, 0, 0);
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
            }
        }

        #region 中间视图区和子视图区操作
        /// <summary>
        /// The closed form's caption arrives as the sender. Its control is disposed and
        /// unregistered, so HasForm and ShowForm treat the caption as free again.
        /// </summary>
        public void OnFormClosed(object sender, EventArgs e)
        {
            var caption = sender as string;
            if (caption == null)
                return;
            if (Forms.ContainsKey(caption))
            {
                var obj = (System.Windows.Forms.Control)Forms[caption];
                obj.Dispose();
                Forms.Remove(caption);
            }
        }
        #endregion

        /// <summary>
        /// Callback registered per controller path in ControllerAdded; the sender is the robot path
        /// used as the RobotControllers key. Strategies are applied in order and later ones
        /// override earlier ones. Reappear mode: the reappear strategy, then the no-authority run
        /// strategy when the teach pendant lacks authority. Teach mode: the teach strategy unless
        /// debugging, then the no-authority debug strategy when it applies. Any other mode only
        /// clears the cached button strategy.
        /// </summary>
        public void RefreshMenu(object sender, ObjectEventArgs param)
        {
            var robotpath = sender as string;
            var controller = BLL.ControllerManager.ControllerManager.RobotControllers[robotpath];
            int mode = controller.RunMode();
            if (mode == (int)M_RunMode.RUN_MODE_REAPPEAR)
            {
                UpdateUiShowingStrategy("ReappearModeMenuStrategy");
                if (controller.CtrlAuthority.Authority != M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
                {
                    UpdateUiShowingStrategy("RunUnCtrlAuthorityMenuStrategy");
                }
            }
            if (mode == (int)M_RunMode.RUN_MODE_TEACH)
            {
                if (!controller.IsDebugging)
                {
                    UpdateUiShowingStrategy("TeachModeMenuStrategy");
                }
                if (controller.CtrlAuthority.Authority != M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
                {
                    UpdateUiShowingStrategy("DebugUnCtrlAuthorityMenuStrategy");
                }
                // Teach mode always resets the work mode display to inactive.
                IdeWorkModeShow = new Object[] { false, ETaskStatus.Inactived };
            }
            _lastOpStrategyName = "";
        }

        /// <summary>
        /// Registers RefreshMenu on the controller's path with a fixed flag value;
        /// ControllerDeleted registers the same handler with a different flag.
        /// </summary>
        private void ControllerAdded(Controller controller)
        {
            Command.RegisterItemCallback(controller.PathCode,
                                           0x00000008u,
                                           RefreshMenu);
        }

        private void ControllerDeleted(Controller controller)
        {
            Command.RegisterItemCallback(controller.PathCode,
                                          0x80000008u,
                                          RefreshMenu);
        }

        /// <summary>
        /// 监听“帐号与权限”按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnShowUserLoginFrameClick(object sender, EventArgs e)
        {
            // Without an active controller the button does nothing.
            Controller controller = BLL.ControllerManager.ControllerManager.GetActiveController();
            if (controller == null)
                return;

            // With the message server inactive, the dialog opens modal and on top; with it active,
            // it is neither.
            bool isModal = !IdeConfig.Data.MsgServerActive;
            controller.OpenOnlyOneDocumentFloat("UserLoginView", "用户登录".GTR(), 400, 220, isModal, isModal);
        }

        /// <summary>
        /// 监听“默认轴数配置”按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnShowJointSettingFrameClick(object sender, EventArgs e)
        {
            Controller controller = BLL.ControllerManager.ControllerManager.GetActiveController();
            if (controller == null)
                return;
            // Axis count settings can only be changed offline; while connected, a message is
            // printed and nothing opens.
            if (controller.IsConnected())
            {
                Logger.PrintTranslatedMessage("已连接状态下，不允许进行该操作");
                return;
            }
            bool isModal = !IdeConfig.Data.MsgServerActive;
            controller.OpenOnlyOneDocumentFloat("RobotJointSettingView", "默认轴数配置".GTR(), 0, 0, isModal, isModal);
        }

        public void OnShowControlAuthorityFrameClick(object sender, EventArgs e)
        {
            // For the virtual controller only a message is printed. Otherwise the dialog is modal
            // when the message server is inactive, and it is never forced on top.
            if (!RobotController.IsVritualController)
            {
                bool isModal = !IdeConfig.Data.MsgServerActive;
                BLL.ControllerManager.ControllerManager.GetActiveController().
                    OpenOnlyOneDocumentFloat("ControlAuthoritySubView", "控制权配置".GTR(), 390, 370, isModal, false);
            }
            else
            {
                Logger.PrintMessage("当前版本虚拟控制器暂不支持此功能！".GTR());
            }
        }

        public void OnShowStartPage(object sender, EventArgs e)
        {
            OpenOnlyOneDocumentInTabView("StartPageView", "起始页".GTR());
        }

        /// <summary>
        /// Requires teach pendant control authority. The view name is the tab key, so an open tab
        /// is activated instead of creating a second one. New documents carry this presenter's
        /// Controller as their tag.
        /// </summary>
        public void OpenOnlyOneDocumentInTabView(string viewName, string viewTitle)
        {
            if (!Controller.ConfirmCtrlAuthority(MelraLia.M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, true))
                    return;

            IDocumentService documentService = ServiceLocator.Instance().GetService<IDocumentService>();
            var caption = viewName;
            if (GetTabViewService().HasName(caption))
            {
                GetTabViewService().SetDocumentActivate(caption);
            }
            else
            {
                DocumentInfo documentInfo = new DocumentInfo() { Name = caption, Text = viewTitle, Tag = Controller };
                object form = documentService.CreateDocumentBy(viewName, documentInfo);
                GetTabViewService().AddDocument(form);
            }
        }

        /// <summary>
        /// Unlike the tab version, the title is the key, so two views with the same title share one
        /// window slot. The presenter itself is the tag, and the form is always shown non-modal, so
        /// it gets registered in Forms.
        /// </summary>
        public void OpenOnlyOneDocumentFloat(string viewName, string viewTitle, int width, int height)
        {
            string caption = viewTitle;
            // Resolved through the locator, which the constructor pointed at this instance.
            IMainViewPresenterService ex = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            if (ex.HasForm(caption))
                return;
            IDocumentService documentService = ServiceLocator.Instance().GetService<IDocumentService>();
            DocumentInfo documentInfo = new DocumentInfo() { Name = viewName, Text = caption, Tag = this };
            object form = documentService.CreateDocumentBy(viewName, documentInfo);
            ex.ShowForm(form, caption, width, height, false);
        }
   
        private void OnSolutionChanged(Object sender, EventArgs e)
        {
            // The sender is the new solution name; a non-string sender makes the cast throw.
            View.SolutionName = (string)sender;
        }


        #region 工程操作
        public void OnOpenProject(object sender, EventArgs e)
        {
            try
            {
                // Project commands go to the active controller's default project; exceptions are
                // only logged.
                BLL.ControllerManager.ControllerManager.GetActiveController().GetDefaultRcProject().Open();
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
            }
        }

        public void OnNewProject(object sender, EventArgs e)
        {
            try
            {
                BLL.ControllerManager.ControllerManager.GetActiveController().GetDefaultRcProject().New();
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
            }
        }

        public void OnProjectSaveAs(object sender, EventArgs e)
        {
            try
            {
                BLL.ControllerManager.ControllerManager.GetActiveController().GetDefaultRcProject().SaveAs();
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
            }
        }

        public void OnSaveAllProjectFile(object sender, EventArgs e)
        {
            try
            {
                // Every open document that implements IDocument is saved first, and the project is
                // saved after its files.
                object[] objs = GetTabViewService().GetAllDocumentPresenters();
                foreach (var obj in objs)
                {
                    var document = obj as IDocument;
                    if (document != null)
                        document.Save();
                }
                BLL.ControllerManager.ControllerManager.GetActiveController().GetDefaultRcProject().Save();
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
            }
        }

        public void OnCloseSolution(object sender, EventArgs e)
        {
            try
            {
                BLL.ControllerManager.ControllerManager.GetActiveController().GetDefaultRcProject().Close();
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
            }
        }
        #endregion

        #region 断点操作
        public void OnDeleteBreakPoints(object sender, EventArgs e)
        {
            try
            {
                var controller = BLL.ControllerManager.ControllerManager.GetActiveController();
                // The debugger can refuse the change and is given the operation name for its
                // message; breakpoints are cleared only when it allows the change.
                if (!controller.Debugger.CheckCanChangeBreakPoints("删除所有断点".GTR()))
                    return;
                controller.BreakPoints.ClearBreaks();
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
            }
        }

        public void OnDisableBreakPoints(object sender, EventArgs e)
        {
            try
            {
                var controller = BLL.ControllerManager.ControllerManager.GetActiveController();
                if (!controller.Debugger.CheckCanChangeBreakPoints("禁用所有断点".GTR()))
                    return;
                // The field feeds the Alt+F9 toggle; the property updates both the view and the
                // controller's breakpoint set.
                _isBreakPoints = false;
                IsBreakPointsEnable = false;
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
            }
        }
        public void OnEnabelBreakPoints(object sender, EventArgs e)
        {
            try
            {
                var controller = BLL.ControllerManager.ControllerManager.GetActiveController();
                if (!controller.Debugger.CheckCanChangeBreakPoints("启用所有断点".GTR()))
                    return;
                _isBreakPoints = true;
                IsBreakPointsEnable = true;
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
            }
        }

        /// <summary>
        /// The getter reads the view, not the controller. The setter writes the view first and then
        /// the active controller, logging any exception, so after a failure the two can disagree.
        /// </summary>
        public bool IsBreakPointsEnable
        {
            get { return View.IsBreakPointsEnable; }
            set
            {
                try
                {
                    View.IsBreakPointsEnable = value;
                    BLL.ControllerManager.ControllerManager.GetActiveController().BreakPoints.IsBreakPointsEnable = value;
                }
                catch (System.Exception ex)
                {
                    Logger.LogException(ex);
                }
                finally
                {
                }
            }
        }
        #endregion

        public void SwitchBottomDockView(string viewName)
        {
            View.SwitchBottomDockView(viewName);
        }

        public void OnOpenProjectManage(object sender, EventArgs e)
        {
            try
            {
                Controller controller = BLL.ControllerManager.ControllerManager.GetActiveController();
                controller.OpenOnlyOneDocumentFloat("ProjectsManagerView", "工程管理".GTR(), 0, 0, false);
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
            }
        }
        public void OnOpenTaskManage(object sender, EventArgs e)
        {
            BLL.ControllerManager.ControllerManager.GetActiveController().OpenTaskMgrView();
        }
        public void OnOpenCommManage(object sender, EventArgs e)
        {
            BLL.ControllerManager.ControllerManager.GetActiveController().OpenOnlyOneDocumentInTabView("CommunicationManagerView", "通讯服务管理".GTR(), false);
        }

        public void OnOpenScope(object sender, EventArgs e)
        {
            // Starts the oscilloscope directly instead of opening a document view.
            BLL.ControllerManager.ControllerManager.GetActiveController().Oscilloscope.Start();
        }

        public void OnOpenDataSample(object sender, EventArgs e)
        {
            BLL.ControllerManager.ControllerManager.GetActiveController().OpenOnlyOneDocumentInTabView("FileMonitorView", "数据采集".GTR(), false);
        }
        public void OnOpenRealTimeMonitor(object sender, EventArgs e)
        {
            BLL.ControllerManager.ControllerManager.GetActiveController().OpenOnlyOneDocumentInTabView("RealTimeMonitorView", "故障诊断".GTR(), false);
        }
        public void OnOpenPHMManager(object sender, EventArgs e)
        {
            BLL.ControllerManager.ControllerManager.GetActiveController().OpenOnlyOneDocumentInTabView("PHMManager", "PHM管理".GTR(), false);
        }
        public void OnOpenServoBurn(object sender, EventArgs e)
        {
            BLL.ControllerManager.ControllerManager.GetActiveController().OpenOnlyOneDocumentInTabView("ServoBurnView", "伺服烧录".GTR(), false);
        }

        /// <summary>
        /// 机器人参数管理界面
        /// </summary>
        public void OpenRobotParam(object sender, EventArgs e)
        {
            BLL.ControllerManager.ControllerManager.GetActiveController().OpenOnlyOneDocumentInTabView("RobotParamView", "机型数据管理".GTR(), false);
        }

        #region 编译语法错误

        private void OnSyntaxMsgOutput(object sender, EventArgs e)
        {
            var output = (DTO.Core.InterpreterSyntax.BuildErrorInfo)sender;
            switch (output.InfoKind)
            {
                case 0:
                    // 其他消息输出到消息框:
                    string message = String.Format("{0}", output.Info);
                    Logger.PrintMessage(message);
                    break;
                case 1:
                    // 语法检测结果消息输出到消息框:
                    if (string.IsNullOrWhiteSpace(output.FileName))
                    {
                        Logger.PrintError(string.Format("编译结果信息，{0}".GTR(), output.Info));
                        break;
                    }
                    else if (output.LineNum < 1)
                    {
                        string information = "程序文件<".GTR() + output.FullFileName + ">编译结果信息".GTR() + "," + output.Info;
                        Logger.PrintError(information);
                        break;
                    }   
                    else
                    {
                        string information = "程序文件<".GTR() + output.FullFileName + ">编译结果信息".GTR() + "," + "行(".GTR() + output.LineNum + ")," + output.Info;
                        Logger.PrintError(information);
                    }
                    //检测到错误将就将该关联到程序文件，检测到错误的行标记为红色叉叉
                    if (!GetTabViewService().HasName(output.FullFileName))
                        return;
                    // Marking needs the file open as a tab whose presenter is an IProgramDocument;
                    // otherwise the printed message stands alone.
                    var programDocument = GetTabViewService().GetPresenterOf(output.FullFileName) as IProgramDocument;
                    if (programDocument == null)
                        return;
                    programDocument.ErrMark(output.LineNum);
                    break;
                case 2:
                    //根据语法检测信息，程序文件已经逐步完成，直接定位到该文件相应的错误行;
                    if (!GetTabViewService().HasName(output.FullFileName))
                        return;
                    var programDoc = GetTabViewService().GetPresenterOf(output.FullFileName) as IProgramDocument;
                    if (programDoc == null)
                        return;
                    programDoc.ErrMark(output.LineNum);
                    break;
            }
        }

        /// <summary>
        /// The sender is the full file name; marks are cleared only for a file already open as a
        /// program document tab.
        /// </summary>
        private void OnClearProgramErrMarks(object sender, EventArgs e)
        {
            string fullFilename = (string)sender;
            //该文件打开过，清除该文件错误标记
            if (!GetTabViewService().HasName(fullFilename))
                return;
            var programDocument = GetTabViewService().GetPresenterOf(fullFilename) as IProgramDocument;
            if (programDocument == null)
                return;
            programDocument.ClearErrMarks();
        }
        #endregion

        public void OnNewFile(object sender, EventArgs e)
        {
            RcProject prj = BLL.ControllerManager.ControllerManager.GetActiveController().GetDefaultRcProject();
            // New program files need an open, non-empty project; otherwise only a warning is
            // printed.
            if (prj.IsProjectEmpty())
            {
                Logger.PrintTranslatedWarning("需要先打开或者新建一个工程，才能新建程序文件");
                return;
            }
            prj.NewProgramFile();
        }

        public void OnOpenFile(object sender, EventArgs e)
        {
            try
            {
                // 获取打开的工程
                RcProject prj = BLL.ControllerManager.ControllerManager.GetActiveController().GetDefaultRcProject();
                if (prj == null)
                    return;
                if (prj.IsProjectEmpty())
                {
                    Logger.PrintTranslatedWarning("需要先打开或者新建一个工程，才能打开程序文件");
                    return;
                }
                // The dialog filters on .pro; an empty or cancelled selection ends the method
                // here.
                List<string> fileNames = RcProject.GetOpenFileFullNameListWithDlg("打开本地文件".GTR(), "打开".GTR(), ".pro");
                if (fileNames == null || fileNames.Count <= 0)
                    return;

                // The first selected file becomes the default path, and the config is saved only
                // when that path changes.
                if (IdeConfig.Data.DefaultFilePath != fileNames.FirstOrDefault())
                {
                    IdeConfig.Data.DefaultFilePath = fileNames.FirstOrDefault();
                    IdeConfig.Save();
                }

                foreach (string fileName in fileNames)
                {
                    string filen = Path.GetFileName(fileName);
                    // Files already in the project open from their node. Any other file is refused
                    // when a file of the same name already exists in the project. Otherwise it is
                    // added through AddLocalProgramFilesByList, the nodes are refreshed, and the
                    // file under the project directory is opened.
                    if (prj != null && prj.IsProgramFileInProject(fileName))
                    {
                        var node = prj.GetProgramFileNode(filen);
                        DocumentOperator.OpenProgramFile(fileName, node);
                    }
                    else
                    {
                        if (prj.IsProgramFileExistInProject(fileName))
                        {
                            Logger.PrintWarning(string.Format("工程{0}中存在程序文件{1}".GTR(), prj.ProjectName, Path.GetFileName(fileName)));
                            continue;
                        }
                        prj.AddLocalProgramFilesByList(new List<string>() { fileName });
                        prj.RefreshProramFileNodes();
                        var node = prj.GetProgramFileNode(filen);
                        // A missing node after adding ends the whole method, so the remaining
                        // selected files stay unopened.
                        if (node == null)
                            return;
                        var file = prj.Dir + @"\" + filen;
                        DocumentOperator.OpenProgramFile(file, node);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.PrintError(ex.Message);
            }
            finally
            {
            }
        }

        public void OnSaveFile(object sender, EventArgs e)
        {
            try
            {
                // Saves only the active tab's document; nothing happens when no document is
                // active.
                IDocument view = GetTabViewService().CurrentDocument;
                if (view != null)
                {
                    view.Save();
                }
            }
            catch (System.Exception ex)
            {
                Logger.PrintError(ex.Message);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Returns the SYS_CONFIG item path under the presenter's controller, or null when there is
        /// no controller.
        /// </summary>
        private String GetPathCode()
        {
            if (Controller == null)
            {
                return null;
            }
            else
                return Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
        }

        /// <summary>
        /// Skipped while offline. The mode is read as one byte from the system config item, and a
        /// non-zero return leaves CurDebugButtonMode unchanged. packMessage must come back as a
        /// boxed Byte, or the unboxing cast throws.
        /// </summary>
        public void GetDebugButtonMode(Object sender, EventArgs e)
        {
            if (Controller == null || !Controller.IsConnected())
            {
                return;
            }

            Object packMessage = new Object();
            int nRet = Command.GetData(GetPathCode(), (uint)SystemConfigParaType.DEBUG_BYN_MODE, ref packMessage, null);
            if (nRet != 0)
                return;

            DebugButtonMode controlMode = (DebugButtonMode)Enum.ToObject(typeof(DebugButtonMode), (Byte)packMessage);
            // UNKOWN is shown as CLICK. Every other mode is stored unchanged.
            CurDebugButtonMode = controlMode == DebugButtonMode.UNKOWN ? DebugButtonMode.CLICK : controlMode;
        }

        /// <summary>
        /// 从控制器上传工程信息文件，工程未打开则会新建工程加载上传的工程文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnUploadProjectFromController(object sender, EventArgs e)
        {
            try
            {
                // Loads the project in use from the controller; any exception is swallowed without
                // logging.
                BLL.ControllerManager.ControllerManager.GetActiveController().GetDefaultRcProject().LoadTheUsingProjFromRc();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Lazy lookup: a found service is cached, but a null result is not, so the locator is
        /// queried again next time.
        /// </summary>
        private ITabbedControlViewPresenterService GetTabViewService()
        {
            if (_tabViewService != null)
                return _tabViewService;
            _tabViewService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            return _tabViewService;
        }

        private IWorkstationViewPresenterService GetNodeService()
        {
            if (_nodeService != null)
                return _nodeService;
            _nodeService = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            return _nodeService;
        }

        #region 快捷键

        /// <summary>
        /// Dispatches keyboard shortcuts for the main window, and branch order matters: plain F5 is
        /// matched before Shift+F5, and Ctrl+Shift+F9 before Alt+F9. F5 and F11 presses are ignored
        /// while IsKeyboardKeyDown is set, so key auto-repeat does not restart the action on every
        /// repeat.
        /// </summary>
        public void OnShortCuts_KeyDown(object key)
        {
            var controller = BLL.ControllerManager.ControllerManager.GetActiveController();
            int mode = controller.RunMode();
            KeyEventArgs args = key as KeyEventArgs;
            if (args != null)
            {
                if (args.KeyCode == Keys.F1)
                {
                    // A synthetic F1 sent by OnOpenManualDocmentView only clears the flag; a real
                    // F1 opens help for the current selection.
                    if (!WinApi.IsVirtualEvent)
                    {
                        Logger.LogTranslatedOperation("快捷键 F1打开帮助文档");
                        SetHelper();
                    }
                    else
                    {
                        WinApi.IsVirtualEvent = false;
                    }
                }
                else if (args.KeyCode == Keys.F2)
                {
                    Logger.LogTranslatedOperation("快捷键 F2返回起始行");
                    OnDebugTasksBackToStart(null, null);
                }
                else if (!args.Shift && args.KeyCode == Keys.F5 && !IsKeyboardKeyDown)
                {
                    IsKeyboardKeyDown = true;
                    Logger.LogTranslatedOperation("快捷键 F5启动调试");
                    // In reappear mode F5 starts running; in any other mode it acts as a press of
                    // the debug start button, so in HOLD mode the matching key-up stops it.
                    if (mode == (int)M_RunMode.RUN_MODE_REAPPEAR)
                        OnRunStart(null, null);
                    else
                        OnDebugStartButtonPressed(null, null);
                }
                else if (args.Shift && args.KeyCode == Keys.F5)
                {
                    Logger.LogTranslatedOperation("快捷键 Shift+F5停止调试");
                    if (mode == (int)M_RunMode.RUN_MODE_REAPPEAR)
                        OnRunStop(null, null);
                    else
                        OnDebugStop(null, null);
                }
                else if (args.KeyCode == Keys.F11 && !IsKeyboardKeyDown)
                {
                    IsKeyboardKeyDown = true;
                    Logger.LogTranslatedOperation("快捷键 F11单步调试、逐语句");
                    OnDebugStepIntoButtonPressed(null, null);
                }
                else if (args.KeyCode == Keys.Escape)
                {
                    Logger.LogTranslatedOperation("快捷键 ESC退出调试");
                    OnDebugExit(null, null);
                }
                else if (args.Control && args.Shift && args.KeyCode == Keys.F9)
                {
                    Logger.LogTranslatedOperation("快捷键 Ctrl+Shift+F9删除所有断点");
                    OnDeleteBreakPoints(null, null);
                }
                else if (args.Alt && args.KeyCode == Keys.F9)
                {
                    Logger.LogTranslatedOperation("快捷键 Alt+F9禁用所有断点");
                    // Alt+F9 toggles from the tracked field: false enables and returns, true
                    // disables. Example: the first press after load enables, because the field
                    // starts false.
                    if (!_isBreakPoints)
                    {
                        OnEnabelBreakPoints(null, null);
                        return;
                    }
                    OnDisableBreakPoints(null, null);
                }
                else if (args.Alt && args.KeyCode == Keys.S)
                {
                    Logger.LogTranslatedOperation("快捷键 Alt+S全部保存");
                    OnSaveAllProjectFile(null, null);
                }
                else if (args.KeyCode == Keys.F6)
                {
                    Logger.LogTranslatedOperation("快捷键 F6编译");
                    OnBuildSolution(null, null);
                }
                else if (args.Control && args.KeyCode == Keys.N)
                {
                    Logger.LogTranslatedOperation("快捷键 Ctrl+N新建文件");
                    // OnKeyDownTip returns true when the controller refuses editing, and then no
                    // file is created or opened.
                    if (OnKeyDownTip())
                        return;
                    OnNewFile(null, null);
                }
                else if (args.Control && args.KeyCode == Keys.O)
                {
                    Logger.LogTranslatedOperation("快捷键 Ctrl+O打开文件");
                    if (OnKeyDownTip())
                        return;
                    OnOpenFile(null, null);
                }
                else if (args.Control && args.KeyCode == Keys.F)
                {
                    // Same steps as the find and replace menu handlers.
                    Logger.LogTranslatedOperation("快捷键 Ctrl+F打开查找对话框");
                    IsReplace = false;
                    OpenOnlyOneDocumentFloat("FindAndReplaceView", "查找与替换".GTR(), 516, 391);
                    var service = ServiceLocator.Instance().GetService<IFindAndReplaceService>();
                    if (service != null)
                        service.TabActive(false);
                }
                else if (args.Control && args.KeyCode == Keys.R)
                {
                    Logger.LogTranslatedOperation("快捷键 Ctrl+R打开替换对话框");
                    IsReplace = true;

                    OpenOnlyOneDocumentFloat("FindAndReplaceView", "查找与替换".GTR(), 516, 391);
                    var service = ServiceLocator.Instance().GetService<IFindAndReplaceService>();
                    if (service != null)
                        service.TabActive(true);
                }
            }
            // Reset on any other key down, and when a path recovery prompt took the key's release; the repeats of
            // a held F5 or F11 keep the guard above until its key up.
            if (args == null || (args.KeyCode != Keys.F5 && args.KeyCode != Keys.F11) || controller.Debugger._isInRecovery)
                IsKeyboardKeyDown = false;
        }

        /// <summary>
        /// The key guard is cleared first so the next F5/F11 press is handled. A key release
        /// triggers the release action only when no mouse press is active. In reappear mode an F5
        /// release does nothing, so a run started by F5 keeps running.
        /// </summary>
        public void OnShortCuts_KeyUp(object key)
        {
            IsKeyboardKeyDown = false;
            var controller = BLL.ControllerManager.ControllerManager.GetActiveController();
            int mode = controller.RunMode();
            KeyEventArgs args = key as KeyEventArgs;
            if (args != null)
            {
                if (!args.Shift && args.KeyCode == Keys.F5 && !IsMousePressedDown)
                {
                    Logger.LogTranslatedOperation("快捷键 F5启动调试");
                    if (mode == (int)M_RunMode.RUN_MODE_REAPPEAR)
                    { }
                    else
                        OnDebugStartButtonReleased(null, null);
                }
                else if (args.KeyCode == Keys.F11 && !IsMousePressedDown)
                {
                    Logger.LogTranslatedOperation("快捷键 F11单步调试、逐语句");
                    OnDebugStepIntoButtonReleased(null, null);
                }
            }
        }
        /// <summary>
        /// Opens the program manual at a keyword. Selected text in the current program document
        /// takes priority; without it, inputStr is used, and an empty inputStr opens nothing. The
        /// literal NULL becomes an empty keyword in both paths. Example: with no program document
        /// and inputStr "Foo", the manual opens at Foo.
        /// </summary>
        public void SetHelper(String inputStr = "")
        {
            MLanguageInfo mLanguageInfo = MController.GetInstance().GetLanguage().GetLanguage();
            string helpPath = Path.Combine(Environment.CurrentDirectory, "Manuals", mLanguageInfo.Current.Code);
            var sevice = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            if (sevice != null)
            {
                object o = sevice.GetCurrentDocument();
                var programDocument = o as IProgramDocument;
                if (programDocument != null)
                {
                    // A null selection falls through to inputStr, but an empty non-null selection
                    // still opens the manual.
                    String inputCode = programDocument.GetSelectedStr();
                    if (inputCode != null)
                    {
                        if ("NULL".Equals(inputCode))
                            inputCode = "";
                        View.SetHelpProvider(Path.Combine(helpPath, ProgramManualName), inputCode);
                        return;
                    }
                }
            }
            if (inputStr != "")
            {
                if ("NULL".Equals(inputStr))
                    inputStr = "";
                View.SetHelpProvider(Path.Combine(helpPath, ProgramManualName), inputStr);
            }
        }

        /// <summary>
        /// Returns true when the edit check fails, which tells the caller to stop.
        /// </summary>
        protected bool OnKeyDownTip()
        {
            Controller controller = BLL.ControllerManager.ControllerManager.GetActiveController();
            if (!controller.ConfirmEditable(true))
                return true;
            return false;
        }


        #endregion

        #region 文件拖放打开

        /// <summary>
        /// 拖入文件类型文件,目前仅添加支持的文件类型
        ///     .prj:工程文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnFileDragDrop(object sender, DragEventArgs e)
        {
            // Each dropped item is counted three ways: all entries, existing files (folders fail
            // File.Exists), and files with a supported extension. The user is asked whether to
            // continue when non-files or unsupported files turn up, and declining cancels the
            // whole drop. Example: a.prj, b.pro and a folder give 3 entries, 2 files and 2
            // supported files, so one prompt appears.
            StringBuilder strFile = new StringBuilder();
            var fullNameList = new List<string> ();
            var details = new List<string>();
            var supportDetails = new List<string>();
            
            // The drop list is read twice: once for the log line and once for classification.
            foreach (object item in (Array)e.Data.GetData(DataFormats.FileDrop))
            {
                string fullname = item.ToString();
                strFile.Append(fullname + ";");
            }
            Logger.LogOperation(string.Format("拖拽导入文件,文件列表:{0}"
               .GTR(), strFile.ToString()));

            foreach (object item in (Array)e.Data.GetData(DataFormats.FileDrop))
            {
                string fullname = item.ToString();
                
                fullNameList.Add(fullname);
                if (File.Exists(fullname))
                {
                    details.Add(fullname);
                    if (CheckFileTypeSupported(fullname))
                    {
                        supportDetails.Add(fullname);
                    }
                }
            }
            if (fullNameList.Count != details.Count)
            {
                DialogResult errTip = MessageBox.Show("发现尚未支持的非文件拖放对象(如文件夹)，是否继续添加其他文件？".GTR(), "是否继续".GTR(), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (errTip != DialogResult.Yes)
                {
                    return;
                }
            }
            if (details.Count != supportDetails.Count)
            {
                DialogResult supportTip = MessageBox.Show("发现尚未支持格式的文件，是否继续添加其他文件？".GTR(), "是否继续".GTR(), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (supportTip != DialogResult.Yes)
                {
                    return;
                }
            }
            if (supportDetails.Count <= 0)
            {
                return;
            }
            #region 工程文件
            // Projects are handled before program and point files, so files dropped together with
            // a project are added to the newly opened project.
            var prjFiles = supportDetails.Where(prjFile => Path.GetExtension(prjFile).Equals(".prj"));
            if (prjFiles.Any())
            {
                // Only one project can be dropped at a time; two or more cancel the whole drop,
                // including any program and point files.
                if (prjFiles.Count() > 1)
                {
                    MessageBox.Show("暂未支持同时打开多个工程".GTR(), "错误".GTR(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                string error = string.Empty;
                bool nameRslt=StringHelper.IsValidProjectName(prjFiles.FirstOrDefault(),ref error);
                if (!nameRslt)
                {
                    Logger.PrintError(error);
                    return;
                }
                // An open project is closed first, after confirmation; declining cancels the rest
                // of the drop.
                if (!BLL.ControllerManager.ControllerManager.GetActiveController().GetDefaultRcProject().IsProjectEmpty())
                {
                    DialogResult DelPrjTip = MessageBox.Show("是否关闭当前已打开的工程再打开新工程？".GTR(), "是否继续".GTR(), MessageBoxButtons.YesNo);
                    if (DelPrjTip != DialogResult.Yes)
                    {
                        return;
                    }
                    else
                    {
                        BLL.ControllerManager.ControllerManager.GetActiveController().GetDefaultRcProject().Close();
                    }
                }
                BLL.ControllerManager.ControllerManager.GetActiveController().GetDefaultRcProject().Open(prjFiles.FirstOrDefault());
                #endregion
            }
            #region 程序文件
            // Names that fail validation are printed and left out. Without an open project, each
            // valid file opens on its own with no project node; with a project, the files are
            // added to it.
            var proFiles = supportDetails.Where(proFile => Path.GetExtension(proFile).Equals(".pro"));
            if (proFiles.Any())
            {
                List<string> paths = new List<string>();
                string error = string.Empty;
                foreach(var path in proFiles)
                {
                    bool nameRslt = StringHelper.IsValidProgramFileName(path, ref error);
                    if (nameRslt)
                    {
                        paths.Add(path);
                    }
                    else
                    {
                        Logger.PrintError(error);
                    }
                }
                if (BLL.ControllerManager.ControllerManager.GetActiveController().GetDefaultRcProject().IsProjectEmpty())
                {
                    foreach(var proFile in paths)
                    {
                        DocumentOperator.OpenProgramFile(proFile, null);
                    }
                }
                else
                {
                    BLL.ControllerManager.ControllerManager.GetActiveController().GetDefaultRcProject().AddLocalProgramFilesByList(paths);
                }
                //添加程序文件的逻辑如下：
                //1. 检查打开或不存在工程，执行打开程序文件的方式执行
                //2. 打开工程情况下，执行添加已经存在的程序文件
                #endregion
            }
            #region 点位文件
            // Point files pass the same name check with the .pts extension and are loaded into the
            // project; invalid names are only printed as messages.
            var ptFiles = supportDetails.Where(ptFile => Path.GetExtension(ptFile).Equals(".pts"));
            if (ptFiles.Any())
            {
                List<string> paths = new List<string>();
                string error = string.Empty;
                foreach (var path in ptFiles)
                {
                    bool nameRslt = StringHelper.IsValidPtFileName(path, ref error,".pts");
                    if (nameRslt)
                    {
                        paths.Add(path);
                    }
                    else
                    {
                        Logger.PrintMessage(error);
                    }
                }
                BLL.ControllerManager.ControllerManager.GetActiveController().GetDefaultRcProject().LoadRobPointFiles(paths);   
            }
            #endregion
        }
        /// <summary>
        /// 支持的文件类型
        /// 工程、工程下的程序文件、点位文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool CheckFileTypeSupported(string fileName)
        {
            // Compares the extension exactly and case-sensitively with .prj, .pro and .pts, so
            // a.PRJ is unsupported; a name with no extension returns false.
            bool fileTypeSupported = false;
            string strExt = Path.GetExtension(fileName);
            if (string.IsNullOrEmpty(strExt))
            {
                return fileTypeSupported;
            }
            List<string> fileExtList = new List<string>();
            fileExtList.Add(".prj"); 
            fileExtList.Add(".pro");
            fileExtList.Add(".pts");
            var supportfileType = fileExtList.Where(fileExtModel => fileExtModel.Equals(strExt));
            if (supportfileType.Any())
            {
                fileTypeSupported = true;
            }
            
            return fileTypeSupported;

        }
        #endregion

        /// <summary>
        /// Adds this presenter as a refresh subscriber through the service registered in the
        /// constructor. The authority names come from dictionary lookups, so an authority value
        /// missing from either dictionary throws here.
        /// </summary>
        public void OnViewLoad(object sender, EventArgs e)
        {
            IMainViewPresenterService service = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            service.AddViewShowRefresh(this);
            ShowUserModeStr = UserAuthority.UserNameDict[BLL.ControllerManager.ControllerManager.GetActiveController().UserAuthority.Authority];
            ShowCtrlAuthorityStr = CtrlAuthority.CtrlAuthorityNameDict[BLL.ControllerManager.ControllerManager.GetActiveController().CtrlAuthority.Authority];
            IdeWorkModeShow = new object[] { false, ETaskStatus.Inactived };
            IsShowBreakpointFlag = false;
            AppVersionInfo.Refresh();
            PluginManager.GetInstance().OnViewLoad(sender, e);
        }

        /// <summary>
        /// Refreshes the safety door on every fifth cycle. The call from ViewShowRefresh passes 0,
        /// and 0 % 5 == 0, so that call always refreshes.
        /// </summary>
        private void ReFreshStateInfos(int cycCount)
        {
            M_Position robotPos = new M_Position();
            if (cycCount % 5 == 0)
            {
                RefreshSafetyDoorStatus();
            }

        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            IMainViewPresenterService service = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            service.RemoveViewShowRefresh(this);
        }
        /// <summary>
        /// The view is written only when the door state changes or the cached text is empty. A
        /// false state yields an empty string, so every call made while it is false writes the view
        /// again; while it is true, the view is written only on change. Offline, the text is
        /// cleared on every call.
        /// </summary>
        private void RefreshSafetyDoorStatus()
        {
            if (Controller.IsConnected())
            {
                bool safetystate = Controller.SafeDoorState;
                if (_safetyState != safetystate || string.IsNullOrWhiteSpace(_safetyStateStr))
                {
                    _safetyStateStr = safetystate ? "[安全门]".GTR() : "";
                    ShowSafetyDoorStatus = _safetyStateStr;
                }
                _safetyState = safetystate;
            }
            else
            {
                _safetyStateStr = "";
                ShowSafetyDoorStatus = _safetyStateStr;
            }
        }

        public void ShowRibbonPage(string pageName)
        {
            View.ShowRibbonPage(pageName);
        }
        public IInputCheckDlg CreateInputCheckDlg()
        {
            return View.CreateInputCheckDlg();
        }
        public IInoFileDlg CreateSaveFileDlg()
        {
            return View.CreateSaveFileDlg();
        }
        
        public IInoFileDlg CreateOpenFileDlg()
        {
            return View.CreateOpenFileDlg();
        }

        /// <summary>
        ///  显示消息框的视图接口(类似MessageBox.Show)
        /// </summary>
        /// <returns></returns>
        public DialogResult InoMessageBox(string caption, string info, MessageBoxButtons btnType = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.Information)
        { return View.InoMessageBox(caption, info, btnType, icon); }

        public DialogResult InoMessageBox(string caption, string info, string[] btNames)
        { return View.InoMessageBox(caption, info, btNames); }


        public void ShowRibbonItem(string itemName, int type, bool flage)
        {
            View.ShowRibbonItem(itemName, type, flage );
        }

        public void InvWithdrawalPermissionDialog(string title, Object obj, bool isModal)
        {
            View.InvWithdrawalPermissionDialog(title, obj, isModal );
        }

        public bool RibbonItemVisible(string itemName, int type)
        {
           return View.RibbonItemVisible(itemName, type);
        }

        //刷新调试的操作按钮的显示状态
        public void RefreshDebugOpBtnShow(ETaskStatus status)
        {
            try
            {
                // Maps the task status to a debug button strategy: inactive, stop, running or
                // step, and finished; any other status keeps the default strategy. The strategy is
                // applied only when its name differs from the last one applied, and errors are
                // swallowed.
                string opStrategyName = "DebugOpBtnShowDefaultStrategy";
                if (status == ETaskStatus.Inactived || status == ETaskStatus.Inactived)
                {
                    opStrategyName = "DebugOpBtnShowInactivedStrategy";
                }
                else if (status == ETaskStatus.Stop)
                {
                    opStrategyName = "DebugOpBtnShowStopStrategy";
                }
                else if (status == ETaskStatus.Running || status == ETaskStatus.Step)
                {
                    opStrategyName = "DebugOpBtnShowRunStrategy";
                }
                else if (status == ETaskStatus.Finished || status == ETaskStatus.Finished)
                {
                    opStrategyName = "DebugOpBtnShowFinishStrategy";
                }

                if (_lastOpStrategyName != opStrategyName)
                {
                    _lastOpStrategyName = opStrategyName;
                    UpdateUiShowingStrategy(opStrategyName);
                }
            }
            catch (Exception)
            {
            }
        }

        //刷新运行的操作按钮的显示状态
        public void RefreshRepeatOpBtnShow(ETaskStatus status)
        {
            try
            {
                // Missing teach pendant authority overrides every status. Otherwise inactive,
                // stop, running or step, finished and UnKnow (not yet uploaded) each choose their
                // own strategy, and the cache check below skips reposting an unchanged name.
                // Example: authority held and status Stop give RunOpBtnShowStopStrategy.
                string opStrategyName = "RunOpBtnShowDefaultStrategy";
                var controller = BLL.ControllerManager.ControllerManager.GetActiveController();
                if (controller.CtrlAuthority.Authority != M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
                {
                    opStrategyName = "RunOpBtnShowNoneCtrlAuthorityStrategy";
                }
                else if (status == ETaskStatus.Inactived || status == ETaskStatus.Inactived)
                {
                    opStrategyName = "RunOpBtnShowInactivedStrategy";
                }
                else if (status == ETaskStatus.Stop)
                {
                    opStrategyName = "RunOpBtnShowStopStrategy";
                }
                else if (status == ETaskStatus.Running || status == ETaskStatus.Step)
                {
                    opStrategyName = "RunOpBtnShowRunStrategy";
                }
                else if (status == ETaskStatus.Finished)
                {
                    opStrategyName = "RunOpBtnShowFinishStrategy";
                }
                //未上传状态
                else if (status == ETaskStatus.UnKnow)
                {
                    opStrategyName = "RunOpBtnShowUnsyncStrategy";
                }
                if (_lastOpStrategyName != opStrategyName)
                {
                    _lastOpStrategyName = opStrategyName;
                    UpdateUiShowingStrategy(opStrategyName);
                }
            }
            catch (Exception)
            {
            }
        }

        #region D学习
        public void OnClearCurPosSelfLearnData(object sender, EventArgs e)
        {
            try
            {
                Controller controller = BLL.ControllerManager.ControllerManager.GetActiveController();
                // A new SelfLearningVibrationControl is created around the active controller on
                // each click.
                var selfLearning = new SelfLearningVibrationControl(controller);
                selfLearning.ClearCurPos();
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        #endregion
        public void OnOpenPluginManager(object sender, EventArgs e)
        {
            try
            {
                BLL.ControllerManager.ControllerManager.GetActiveController().OpenOnlyOneDocumentInTabView("PluginManagerView", "插件管理".GTR(), false);
            }
            catch (System.Exception ex)
            {
                Logger.PrintTranslatedError("打开插件管理失败");
                Logger.LogException(ex);
            }
        }

        public void OnOpenPluginEvent(object sender, EventArgs e)
        {
            PluginParamsItem pluginInfo = null;
            try
            {
                ItemClickEventArgs args = e as ItemClickEventArgs;
                if (args != null && args.Item.Tag != null)
                {
                    pluginInfo = args.Item.Tag as PluginParamsItem;
                    // A tag that is not a PluginParamsItem leaves pluginInfo null, so this call
                    // throws; the exception is caught and logged with an empty plugin name.
                    PluginDocumentView.GetInstance().OpenPluginDocumentInTabView(pluginInfo.Id,pluginInfo.Name);
                }
            }
            catch (Exception ex)
            {
                Logger.PrintError("打开" + pluginInfo?.Name + "插件失败");
                Logger.LogException(ex);
            }
        }
        public void SetUserModeImg(string mode)
        {
            View.SetUserModeImg(mode);
        }

        /// <summary>
        /// 接收控制器反馈的预热机信息
        /// </summary>
        /// <param name="speed"></param>
        /// <param name="e"></param>
        public void OnUpdateWarmUpMachineInfo(object speed, EventArgs e)
        {
            // Payloads of any other type are ignored. state 1 becomes true, and the speed is
            // truncated to int; the view is called on the raising thread.
            M_WarmUpMachineInfo info = speed as M_WarmUpMachineInfo;
            if(info != null)
                View.UpdateWarmUpMachineInfo(info.state == 1 ,(int)info.curSpeed);
        }

        /// <summary>
        /// 接收控制器反馈的 最近一条使用的点位文件
        /// </summary>
        /// <param name="name"></param>
        /// <param name="e"></param>
        public void OnUpdateCurRobPointFile(object name, EventArgs e)
        {
            string n = name as string;
            if (n != null)
                View.UpdateCurRobPointFile(n);
        }

        /// <summary>
        /// An unboxing cast turns value into the authority; any other type throws and is logged. A
        /// change made from this UI consumes the manual flag and is otherwise ignored, and a value
        /// equal to the current authority is ignored too. Only an external change posts a dialog to
        /// the UI thread, which reconnects the controller on OK.
        /// </summary>
        public void OnAuthorityChanged(object value, EventArgs e)
        {
            try
            {
                M_CTL_AUTHORITY auth = (M_CTL_AUTHORITY)value;

                Logger.LogMessage("EVENT_AUTHRITY_CHANGE controller return=" + auth.ToString());

                //兼容未授权用户，转入外部模式
                if (auth == M_CTL_AUTHORITY.AUTHORITY_CTL_NULL)
                {
                    // A null authority is treated as remote IO only when the sub mode is read
                    // successfully and equals external control; otherwise it stays null.
                    MRmtIoSubMode subMode = MRmtIoSubMode.AUTO_AND_MANUAL;
                    int ret=  MController.GetInstance().GetControlAuthorityObject().MReadRmtIoSubMode(ref subMode);
                    if(ret==0 && subMode==MRmtIoSubMode.RMTIO_CFG_EXT_CTRL)
                    {
                        auth = M_CTL_AUTHORITY.AUTHORITY_RMT_IO;
                    }
                    Logger.LogMessage("EVENT_AUTHRITY_CHANGE controller return real=" + auth.ToString()+ " ,for subMode="+ subMode);
                }

                // This check comes before the comparison, so one manual change is skipped even if
                // the reported value differs.
                if (Controller.CtrlAuthority.IsManualSetAuthority)
                {
                    Controller.CtrlAuthority.IsManualSetAuthority = false;
                    return;
                }

                M_CTL_AUTHORITY lastAuth = Controller.CtrlAuthority.GetAuthority();
                Logger.LogMessage("intiData GetAuthority= " +lastAuth.ToString());

                //界面手动设置的和上次过程对比 
                if (auth == lastAuth)
                    return;

                SyncContext.Post((state) =>
                {
                    DialogResult re = CommFunClass.ShowDialogOKCancel("控制权被外部设备变更，即将重连控制器以刷新状态".GTR(), MessageBoxIcon.Information);
                    if (re == DialogResult.OK)
                    {
                        // The disconnect, the one-second pause and the reconnect all run on the UI
                        // thread inside the posted callback, so the window does not respond during
                        // the pause. The address comes from the network config, while the port is
                        // fixed in the call.
                        Controller.Disconnect();
                        Thread.Sleep(1000);
                        String ip = String.Empty;
                        UInt16 port = 0;
                        DataSerManage.Inst().MReadNetworkConfig(ref ip, ref port);
                        Controller.Connect(new ConnectParameters { Port = 3333, Ip = ip },
                          true, true);
                    }
                }, null);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Receives a bit mask of message box states, one bit per task, with bit 0 for task 0. The
        /// mask is written as a binary string, and its last four digits are scanned from the right.
        /// A 1 shows that task's box and writes the user's choice back to the controller; a 0
        /// closes any box still open for that task.
        /// </summary>
        public void OnCmdMessageBoxStatusChanged(object sender, EventArgs e)
        {
            #region mb
            try
            {
                if (sender == null) return;

                int value = (int)sender;


                // After PadLeft the string has at least 32 characters.
                string log = Convert.ToString(value, 2).PadLeft(32, '0');
                logTxt("事件机制获取的弹窗状态：{0}".GTR().Replace("{0}", log.ToString()));

                int length = 4;
                if (log.Length < length) return;

                int taskId = 0;
                string substr = log.Substring(log.Length - length);
                // i runs from 3 down to 0, and taskId = 4 - i - 1. Example: value 5 gives ...0101,
                // so i=3 '1' shows task 0, i=2 '0' closes task 1, i=1 '1' shows task 2 and i=0 '0'
                // closes task 3. Only tasks 0 to 3 are covered.
                for (int i = substr.Length - 1; i >= 0; i--)
                {
                    taskId = length - i - 1;
                    if (substr[i] == '1')
                    {
                        M_MessageBoxInfo msgboxinfo = new M_MessageBoxInfo();

                        logTxt(string.Format("taskId={0}", taskId));

                        int result = MController.GetInstance().GetCmdMessageBox().ReadMessageBoxInfo(taskId, ref msgboxinfo);
                        if (result != ErrorNumber.MLIB_RESULT_OK)
                        {
                            logTxt("MessageBox弹窗：获取任务{0}的弹窗信息失败{1}".GTR().Replace("{0}", taskId.ToString()).Replace("{1}", result.ToString()));
                            continue;
                        }
                        if (msgboxinfo == null) continue;

                        // From here on, the id from the read info replaces the bit position for
                        // the key, the dialog caption and the write-back; the next iteration
                        // recomputes taskId from i.
                        taskId = msgboxinfo.taskid;

                        string key = "Task_" + taskId + ":" + msgboxinfo.caption;

                        logTxt("MessageBox弹窗：读取的数据为{0}".GTR().Replace("{0}", Newtonsoft.Json.JsonConvert.SerializeObject(msgboxinfo)));

                        // The key also serves as the dialog's window title (see showCmdMsgBox). It
                        // blocks a second dialog for the same task and caption, and it lets
                        // closeCmdMsgBox find the window.
                        if (CommFunClass.CmdMsgBoxTitleNames.Contains(key))
                        {
                            logTxt("MessageBox弹窗：标题为{0}的窗体已经弹出，不需要重复弹！".GTR().Replace("{0}", key.ToString()));
                            continue;
                        }
                        CommFunClass.CmdMsgBoxTitleNames.Add(key);


                        logTxt("MessageBox弹窗：任务{0}需要打开弹窗".GTR().Replace("{0}", taskId.ToString()));

                        // Blocks until the user answers, because showCmdMsgBox runs the dialog
                        // through SyncContext.Send.
                        DialogResult btnResult = showCmdMsgBox(msgboxinfo);

                        //程序控制在单步调试模式，弹窗弹出后，还没来得及点击选择，可能接着执行才发生以下情况：弹窗选择按钮虽然选择了任意按钮，但是弹窗没有关闭
                        if (CurDebugButtonMode == DebugButtonMode.HOLD && Controller.IsDebugging)
                        {
                            OnDebugStop(null, null);
                        }

                        // The key is removed once the dialog returns, whatever the answer.
                        CommFunClass.CmdMsgBoxTitleNames.Remove(key);

                        logTxt("MessageBox弹窗：用户选择弹窗按钮结果{0}".GTR().Replace("{0}", btnResult.ToString()));

                        // An answer with no entry in DialogResultDic is written back as 0.
                        int writeVal = 0;
                        if (!CommFunClass.DialogResultDic.ContainsKey(btnResult))
                        {
                            logTxt("MessageBox弹窗：用户选择的按钮结果{0}，此结果未定义".GTR().Replace("{0}", btnResult.ToString()));
                        }
                        else
                        {
                            writeVal = (int)CommFunClass.DialogResultDic[btnResult];
                        }

                        logTxt("MessageBox弹窗：上位机发送选择结果：任务{0}，按钮{1}".GTR().Replace("{0}", taskId.ToString()).Replace("{1}", writeVal.ToString()));

                        result = MController.GetInstance().GetCmdMessageBox().WriteMessageBoxRet(taskId, writeVal);

                        if (result != ErrorNumber.MLIB_RESULT_OK)
                        {
                            logTxt("MessageBox弹窗：设置任务{0}的弹窗用户选择结果失败{1}".GTR().Replace("{0}", taskId.ToString()).Replace("{1}", result.ToString()));
                        }
                    }
                    else
                    {
                        closeCmdMsgBox(taskId);
                    }
                }
            }
            catch (Exception ex)
            {
                logTxt(ex.ToString());
            }

            #endregion

        }
        /// <summary>
        /// Chooses a dialog function from CommFunClass.MsgBoxHandlers by the info's button type; an
        /// unknown type is logged and returns None, and so does a null SyncContext. Send runs the
        /// function synchronously on the UI thread, so btnResult is set before the method returns;
        /// the state 1 only satisfies the null check.
        /// </summary>
        private DialogResult showCmdMsgBox(M_MessageBoxInfo messageBoxInfo)
        {
            if (messageBoxInfo == null) return DialogResult.None;

            CmdMsgBoxBtnTypes btnType = (CmdMsgBoxBtnTypes)messageBoxInfo.btnType;

            DialogResult btnResult = DialogResult.None;
            Func<string, string, MessageBoxIcon, DialogResult> func;

            if (CommFunClass.MsgBoxHandlers.TryGetValue(btnType, out func))
            {
                if (View.SyncContext == null) return btnResult;

                View.SyncContext.Send(state =>
                {
                    if (state == null || func == null || messageBoxInfo == null) return;

                    btnResult = func(messageBoxInfo.content, "Task_" + messageBoxInfo.taskid + ":" + messageBoxInfo.caption, MessageBoxIcon.Information);
                }, 1);
            }
            else
            {
                logTxt("没有定义{0}的弹窗处理函数".GTR().Replace("{0}", btnType.ToString()));
            }
            return btnResult;
        }

        /// <summary>
        /// Finds the first tracked key that starts with Task_&lt;id&gt;, ignoring case, and closes
        /// the window with that title. With no tracked key it returns quietly; if the window is
        /// gone, the key stays in the list.
        /// </summary>
        private void closeCmdMsgBox(int taskId)
        {
            try
            {
                string caption = "Task_" + taskId;
                string key = CommFunClass.CmdMsgBoxTitleNames.FirstOrDefault(p => p.StartsWith(caption, true, null));
                if (string.IsNullOrWhiteSpace(key))
                {
                    var arr = string.Join(",", CommFunClass.CmdMsgBoxTitleNames);
                    return;
                }

                logTxt("MessageBox弹窗：任务{0}的弹窗需要关闭，标题{1}".GTR().Replace("{0}", taskId.ToString()).Replace("{1}", key.ToString()));
                if (WinApi.HasWindow(key))
                {
                    WinApi.CloseWindow(key);

                    CommFunClass.CmdMsgBoxTitleNames.Remove(key);
                }
                else
                {
                    logTxt("MessageBox弹窗：任务{0}的弹窗没有找到".GTR().Replace("{0}", taskId.ToString()));
                }

            }
            catch (Exception ex)
            {
                logTxt(ex.ToString());
            }
        }
        /// <summary>
        /// Prefixes the managed thread id so log lines from different threads can be told apart.
        /// </summary>
        private void logTxt(string msg)
        {
            Logger.LogMessage("线程ID：{0}, {1}".GTR()
                .Replace("{0}", Thread.CurrentThread.ManagedThreadId.ToString() ?? "")
                .Replace("{1}", msg));
        }
    }
}
