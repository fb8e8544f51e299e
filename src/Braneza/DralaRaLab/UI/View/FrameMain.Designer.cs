using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.UI.View.Properties;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using DevExpress.LookAndFeel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors;

namespace Braneza.DralaRaLab.UI.View
{
    partial class FrameMain
    {
        /// <summary>
        /// UI外接初始化
        /// </summary>
        private void UiExteralInit()
        {
            this.customHeaderButtonImageOptionsRefresh = new DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions();
            this.serializableAppearanceObjectRefresh = new DevExpress.Utils.SerializableAppearanceObject();
            this.customHeaderButtonImageOptionsClear = new DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions();
            this.serializableAppearanceObjectClear = new DevExpress.Utils.SerializableAppearanceObject();
            this.warnLogCustomHeaderButtonRefresh = new DevExpress.XtraBars.Docking.CustomHeaderButton("", true, this.customHeaderButtonImageOptionsRefresh, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, UITools.GTR("刷新历史报警"), -1, true, null, true, false, true, this.serializableAppearanceObjectRefresh, null, -1);
            this.warnLogCustomHeaderButtonClear = new DevExpress.XtraBars.Docking.CustomHeaderButton("", true, this.customHeaderButtonImageOptionsClear, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, UITools.GTR("清除历史报警"), -1, true, null, true, false, true, this.serializableAppearanceObjectClear, null, -1);
            this.customHeaderButtonImageOptionsRefresh.Image = Resources.刷新;
            this.serializableAppearanceObjectRefresh.Image = Resources.刷新;
            this.serializableAppearanceObjectRefresh.Options.UseImage = true;
            this.customHeaderButtonImageOptionsClear.Image = Resources.清除;
            this.serializableAppearanceObjectClear.Image = Resources.清除;
            this.serializableAppearanceObjectClear.Options.UseImage = true;
            this.dockPanelWarnLog.CustomHeaderButtons.Add(this.warnLogCustomHeaderButtonRefresh);
            this.dockPanelWarnLog.CustomHeaderButtons.Add(this.warnLogCustomHeaderButtonClear);

            dockPanelWarnLog.CustomButtonClick += dockPanelWarnLog_CustomButtonClick;

            this.panelContainerBottom.Click += (sender, args) =>
            {
                int a = 0;
                int b = a;
                int c = b;
            };


            this.customHeaderButtonImageOptionsSelect = new DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions();
            this.serializableAppearanceObjectSelect = new DevExpress.Utils.SerializableAppearanceObject();
            this.operationLogCustomHeaderButtonSelect = new DevExpress.XtraBars.Docking.CustomHeaderButton("", true, this.customHeaderButtonImageOptionsSelect, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, UITools.GTR("选择历史操作日志"), -1, true, null, true, false, true, this.serializableAppearanceObjectSelect, null, -1);


            this.customHeaderButtonImageOptionsSelect.Image = Resources.选择;
            this.serializableAppearanceObjectSelect.Image = Resources.选择;
            this.serializableAppearanceObjectSelect.Options.UseImage = true;
            this.dockPanelOperationLog.CustomHeaderButtons.Add(this.operationLogCustomHeaderButtonSelect);

            dockPanelOperationLog.CustomButtonClick += dockPanelOperationLog_CustomButtonClick;

            this.ribbonControl.ContextMenu = new ContextMenu();

            backstageViewControl.Shown += BackstageViewControlShown;
            this.dockManager.ActivePanelChanged += dockManager_ActivePanelChanged;

            dockPanelWarnLog.ParentChanged += (sender, args) =>
            {
                System.Console.WriteLine("");
            };

            this.barBtnItemClearSelfLearningData.Visibility = BarItemVisibility.Never;
            this.ribbonPageDebugOther.Visible = false;
            this.barMainSpeedTrack.Edit.AllowFocused = false;
        }

        private void dockManager_ActivePanelChanged(object sender, ActivePanelChangedEventArgs e)
        {
            try
            {
                if (dockManager.ActivePanel == null)
                    return;
                if (dockManager.ActivePanel.Text == dockPanelWarnLog.Text)
                {
                    RefreshWarmLog = true;
                }
            }
            catch (Exception)
            {
            }
        }

        private void toolOrUserCombo_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                //判断是否在监控,如果监控的话，提示是否确定跳转
                bool retCode = ControllerManager.GetActiveController().ConfirmCanChangeToolOrUser(true);

                if (!retCode)
                    e.Cancel = true;

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 布局保存
        /// </summary>
        private void LayoutSave()
        {
            try
            {
                BLL.Log.Logger.LogTranslatedOperation("布局保存");

                MelraLia.MLanguageInfo lang = MelraLia.MController.GetInstance().GetLanguage()
                    .GetLanguage();

                string fileName = System.IO.Path.Combine(System.Environment.CurrentDirectory, LayoutFolderName,
                    lang.Current.Code + "_LayoutUser.xml");

                dockManager.SaveLayoutToXml(fileName);
            }
            catch (Exception ex)
            {
                BLL.Log.Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 布局恢复
        /// </summary>
        private void LayoutRestore(bool needLog = false)
        {
            try
            {
                if (needLog)
                    BLL.Log.Logger.LogTranslatedOperation("布局恢复");

                MelraLia.MLanguageInfo lang = MelraLia.MController.GetInstance().GetLanguage()
                    .GetLanguage();

                string fileName = System.IO.Path.Combine(System.Environment.CurrentDirectory, LayoutFolderName,
                    lang.Current.Code + "_LayoutUser.xml");

                if (!System.IO.File.Exists(fileName))
                {
                    return;
                }
                dockManager.RestoreLayoutFromXml(fileName);
            }
            catch (Exception ex)
            {
                BLL.Log.Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 布局重置
        /// </summary>
        private void LayoutReset()
        {
            try
            {
                BLL.Log.Logger.LogTranslatedOperation("布局重置为默认");

                MelraLia.MLanguageInfo lang = MelraLia.MController.GetInstance().GetLanguage()
                    .GetLanguage();

                string fileName = System.IO.Path.Combine(System.Environment.CurrentDirectory, LayoutFolderName,
                    lang.Current.Code + "_LayoutDefault.xml");

                if (!System.IO.File.Exists(fileName))
                {
                    dockManager.SaveLayoutToXml(fileName);
                    return;
                }
                dockManager.RestoreLayoutFromXml(fileName);
            }
            catch (Exception ex)
            {
                BLL.Log.Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 创建默认布局xml
        /// </summary>
        private void CreateDefaultLayoutXml()
        {
            MelraLia.MLanguageInfo lang = MelraLia.MController.GetInstance().GetLanguage()
                .GetLanguage();

            string curPath = System.IO.Path.Combine(System.Environment.CurrentDirectory, LayoutFolderName);
            if (!System.IO.Directory.Exists(curPath))
            {
                System.IO.Directory.CreateDirectory(curPath);
            }

            string fileNameDefault = System.IO.Path.Combine(System.Environment.CurrentDirectory, LayoutFolderName,
                lang.Current.Code + "_LayoutDefault.xml");

            string fileNameUser = System.IO.Path.Combine(System.Environment.CurrentDirectory, LayoutFolderName,
                lang.Current.Code + "_LayoutUser.xml");

            if (!System.IO.File.Exists(fileNameDefault))
            {
                dockManager.SaveLayoutToXml(fileNameDefault);

                dockManager.SaveLayoutToXml(fileNameUser);
            }
        }

        /// <summary>
        /// 修改默认布局Xml的属性标签内容
        /// </summary>
        private void modifyLayoutDefault(string path)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path);
            System.Xml.XmlNodeList nodeList = doc.SelectNodes("//property[@name='Text']");
            foreach (System.Xml.XmlNode node in nodeList)
            {
                if (node.Attributes["name"].Value == "Text")
                {
                    node.InnerText = UITools.GTR(node.InnerText);
                }
            }
            doc.Save(path);
        }

        #region 右下角输出区域
        /// <summary>
        /// 右下角区域切换回输出相关信息
        /// </summary>
        private void ResetPanelContainerBottom()
        {
            this.panelContainerBottom.ResumeLayout();
            this.panelContainerBottom.ActiveChild = dockPanelOutput;
            this.panelContainerBottom.ActiveChild.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
        }

        #endregion

        protected override CreateParams CreateParams
        {
            get
            {
                var p = base.CreateParams;
                p.ExStyle |= 0x02000000; //Turn on WS_EX_COMPOSITED
                return p;
            }
        }

        private RibbonMenuController MenuController { get; set; }
        public System.Threading.SynchronizationContext SyncContext { get; private set; }
        public Dictionary<string, BLL.PluginManager.PluginParamsItem> CurrentPluginCount { get; set; }
        #region 事件

        private event EventHandler ApplicationClosing;

        private event EventHandler RobotManualMoveClicked;

        private event EventHandler SimulatorButtonClicked;

        private event EventHandler BuildButtonClicked;

        private event EventHandler DownloadButtonClicked;

        private event EventHandler DebugButtonTasksBackToStartClicked;

        private event EventHandler DebugStartButtonPressed;

        private event EventHandler DebugStartButtonReleased;

        private event EventHandler DebugStopButtonClicked;

        private event EventHandler DebugStepIntoButtonPressed;

        private event EventHandler DebugStepIntoButtonReleased;

        private event EventHandler DebugExitDebuggingModeClick;

        private event EventHandler RunStartButtonClicked;

        private event EventHandler RunStopButtonClicked;

        private event EventHandler DocumentPasteButtonClicked;

        private event EventHandler DocumentCopyButtonClicked;

        private event EventHandler DocumentCutButtonClicked;

        private event EventHandler DocumentFindButtonClicked;

        private event EventHandler DocumentUndoButtonClicked;

        private event EventHandler DocumentRedoButtonClicked;

        private event EventHandler DocumentReplaceButtonClicked;

        private event EventHandler DocumentCommentButtonClicked;

        private event EventHandler DocumentUnCommentButtonClicked;

        private event EventHandler DocumentFormatButtonClicked;

        private event EventHandler ManualDocmentOpenClicked;

        private event EventHandler VersionInfoButtonClicked;

        private event EventHandler ModuleActivateButtonClicked;

        private event EventHandler LocalSettingOpenEvent;

        private event EventHandler BarButtonPHMClicked;

        private event EventHandler FormClosedEvent;

        private event EventHandler ShowUserLoginFrameClick;

        private event EventHandler ShowJointSettingFrameClick;

        private event EventHandler ShowControlAuthorityFrameClick;

        private event EventHandler ShowStartPageClick;

        private event EventHandler OpenSolutionEvent;

        private event EventHandler NewSolutionEvent;

        private event EventHandler SolutionSaveAsEvent;

        private event EventHandler SaveSolutionEvent;

        private event EventHandler CloseSolutionEvent;

        private event EventHandler DeleteBreakPointsEvent;

        private event EventHandler DisableBreakPointsEvent;

        private event EventHandler EnableBreakPointsEvent;

        private event EventHandler OpenProjectManageEvent;

        private event EventHandler OpenTaskManageEvent;

        private event EventHandler OpenCommManageEvent;

        private event EventHandler OpenScopeEvent;

        private event EventHandler OpenDataSampleEvent;

        private event EventHandler OpenRealTimeMonitorEvent;

        private event EventHandler OpenServoBurnEvent;

        private event EventHandler OpenRobotParamEvent;

        private event EventHandler NewFileClicked;

        private event EventHandler OpenFileClicked;


        private event EventHandler SaveFileClicked;


        private event EventHandler SaveAllFileClicked;


        private event EventHandler UploadProjectFromControllerClicked;


        private event EventHandler<DragEventArgs> FileDragDrop;


        private event EventHandler ClearCurPosSelfLearnData;

        private event EventHandler OpenPluginEvent;

        private event EventHandler OpenPluginManagerEvent;

        private event EventHandler OpenPluginManualEvent;

        private event EventHandler EasyRestartSignal;


        #endregion

        /// <summary>
        /// 用于跟踪是否按上ctrl键
        /// </summary>
        private bool ctrlStatus = false;

        private System.Diagnostics.Process _manualDocProcess = null;
        private System.Diagnostics.Process _manualRemoteIOProcess = null;
        private System.Diagnostics.Process _manualRemoteEtherProcess = null;

        #region 不想设计器被编辑不知道用什么方式修饰所以写这了

        private readonly string[] _ctrlYesItemNames = new string[]
        {

        };

        private readonly string[] _noLimitsItemNames = new[]
{
    #region 用户手册，
    "barBtnItemUpload",
    "barBtnOpenUserManual", 
    "barBtnOpenProgramManual", 
    "barBtnOpenRemoteControlManual", 
    "barBtnOpenRemoteEthernetManual",
    #endregion

    #region 状态
    "barBtnStatusEdittingPos",
    "barBtnStatusInsert",
    "barBtnStatusIdeWorkMode",
    "barBtnStatusBreakpointFlag",
    "barBtnStatusCtrlAuthority",
    "barBtnStatusUserMode",
    "barBtnStatusSafetyDoor",
    "barBtnCurRobPointFileName",
    "barBtnStatusCoordInfo",
    "barBtnWarmUpMachineInfo",
    "barBtnStatusMechLock",
    #endregion

    #region 执行
    "barButtonStart",
    "barButtonRunStart",
    "barButtonRunPause",
    "barButtonTasksBackToStart",

    "barButtonRunContinue",
    "barButtonExit",

    "barButtonPause",
    "barButtonContinue",

    "barButtonStepInto",
    #endregion

    #region 仿真&手动行走
    "barButtonShowSimulator",
    "barButtonRobotManualMove",
    "barBtnItemProjectsManage",
    #endregion

    #region
    "barBtnItemTaskManage",
    "barBtnItemCommManage",
    "barBtnItemScope",
    "barBtnItemRobotParam",
    "barBtnItemRobotSoftwareUpdate",
    #endregion

    #region 设置
    "barButtonLocalSetting",
    #endregion

    #region PHM
    "barButtonPHM",
    #endregion
    
     "barBtnItemDataSample",
     "barBtnItemRealTimeMonitor"
};

        //视图分组1,但必须创建服务后才能获取
        private readonly string[] _strArrayBarItemName2 = new string[]
        {
            "barButtonCheck",               //编程检查
            "barButtonVersion",             //版本
            "barBtnRobotJointSetting",      //设定

            "barBtnUserLogin",              //用户登录
            "barButtonShowWorkStation",     //工作站
            "barButtonControlPanel",        //控制面板
            "barButtonShowOutput",          //输出
            "barButtonShowCheckResult",     //查看结果
            "barBtnShowVarMonitor",         //变量监控
            "barBtnShowWarnLog",            //查看历史报警
            "barBtnShowOperationLog",       //查看操作日志
            "barBtnRobotControl",            //RobotLab控制

            "barBtnStartPage","barButtonLayoutReset"
        };

        //视图分组2
        private readonly string[] _strArrayBarItemName3 = new[]
       {
    //下载&构建
    "barButtonDownload",
    "barButtonBuild",

    //文档菜单
    "barButtonItemNewFile",
    "barButtonItemOpenFile",
    "barButtonItemSaveFile",
    "barBtnSaveAll",

    "barButtonPaste",
    "barButtonCut",
    "barButtonCopy",

    //编辑菜单
    "barButtonUndo",
    "barButtonRedo",
    "barButtonUnComment",
    "barButtonComment",
    "barButtonFormat",
    "barButtonReplace"
};

        //视图分组3,显示soon  
        private readonly string[] _strArrayBarItemName4 = new string[]
        {
        };

        //视图分组4：断点
        private readonly string[] _strArrayBarItemName5 = new string[]
        {
            "barButtonDeleteAllBreakPoint",
            "barButtonDisableBreakPoints",
            "barButtonEnableBreakPoints"
        };

        //视图分组5：机器人动力学自学习
        private readonly string[] _strArrayBarItemName6 = new string[]
        {
            "barBtnItemClearSelfLearningData",
        };

        //速度调节
        private readonly string[] _strArrayBarItemName7 = new string[]
{
    "barMainSpeed",
    "barMainSpeedTrack"
};

        //视图分组8
        private readonly string[] _strArrayBarItemName8 = new[]
        {
            "barButtonRunStop",
            "barButtonStop"
        };

        #endregion

        public List<ControlItemShowStrategy> ListControlItem = new List<ControlItemShowStrategy>();

        private List<BarItem> _listBarItem = new List<BarItem>();

        //机器人收拢的颜色
        private Color colorRobotCooperate = Color.FromArgb(78, 149, 54);
        //机座项目人使能的颜色
        private Color colorMechUnitActive = Color.FromArgb(0, 114, 198);


        private bool isSpeedEditing = false;
        private ushort speedEditValueBeforeSubmit = 0;
        private string activeMechUnitName = "";

        private DevExpress.XtraBars.Ribbon.RibbonPageGroup defaultPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();

        private bool exitAuthorityAsk = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 构造函数
        public FrameMain(string[] args)
        {
            variateMonitorView = new VariateMonitorView();
            workstationPanel = new WorkstationView();
            robotControllerStatePanel = new RobotControllerStateView();
            operationLogView = new OperationLogView();

            InitializeComponent();
            LayoutRestore(false);

            this.SuspendLayout();

            backstageViewControl.Visible = false;
            this.tabbedView1.Parent = this; //split container center 

            this.workstationPanel.Margin = new Padding(0);
            dockPanelWorkStation_Container.Margin = new Padding(0);

            #region 调整窗口大小
            this.Size = new Size(SystemInformation.WorkingArea.Width, System.Windows.Forms.SystemInformation.WorkingArea.Height);
            dockPanelWorkStation.OriginalSize = new Size(this.workstationPanel.Width, dockPanelWorkStation.OriginalSize.Height);
            this.dockPanelWorkStation.Width = this.workstationPanel.Width;
            this.workstationPanel.treeList.SizeChanged += BindSize;
            #endregion

            #region 控件面板上方视图
            this.dockPanelOperationLog_Container.Controls.Add(this.operationLogView);
            this.operationLogView.Dock = DockStyle.Fill;


            this.dockPanelWorkStation_Container.Controls.Add(this.workstationPanel);
            this.workstationPanel.Dock = DockStyle.Fill;

            this.dockPanelRobotController_Container.Controls.Add(this.robotControllerStatePanel);
            this.robotControllerStatePanel.Dock = DockStyle.Fill;

            this.dockPanelVarMonitor_Container.Controls.Add(this.variateMonitorView);
            this.variateMonitorView.Dock = DockStyle.Fill;
            #endregion

            #region 组织控件组名为var

            this.operationLogView.Name = "operationLogView";
            this.workstationPanel.Name = "workstationPanel";
            this.robotControllerStatePanel.Name = "robotControllerStatePanel";
            this.variateMonitorView.Name = "variateMonitorView";

            this.robotControllerStatePanel.TabIndex = 0;
            this.variateMonitorView.TabIndex = 2;

            #endregion

            this.SyncContext = System.Threading.SynchronizationContext.Current;
            UiExteralInit();
            InitUiController();
            InitControls();
            InitMvvmContext();
            DoDataBind();
            InitRibbonTips();

            this.SetPopupService();
            _args = args;

            _msgServerResp = new MsgServerRespForMainView(this);
           BLL.Core.DralaRaLabBllCore.MsgServerRecvied += OnMsgServerRecvied;
            MelraLia.MController.GetInstance().GetFollowCraft().FollowCraftPromptMsg += OnFollowCraftPromptMsg;

            this.HandleDestroyed += (argss, eventArgs) =>
            {

                BLL.Core.DralaRaLabBllCore.MsgServerRecvied -= OnMsgServerRecvied;

                MelraLia.MController.GetInstance().GetFollowCraft().FollowCraftPromptMsg -= OnFollowCraftPromptMsg;

                MelraLia.MController.GetInstance().GetConnection().ConnectionStatusChanged -=
                    FrameMain_ConnectionStatusChanged;
            };

            MelraLia.MController.GetInstance().GetConnection().ConnectionStatusChanged +=
                FrameMain_ConnectionStatusChanged;
            this.ResumeLayout(true);

            this.PerformLayout();

            this.Shown += CreateStartPageView;

            CurrentPluginCount = new Dictionary<string, BLL.PluginManager.PluginParamsItem>();
            BLL.Framework.ServiceLocator.Instance().AddService<BLL.PluginManager.IPluginService>(this);

            BLL.PluginManager.PluginRegister.RegisterPlugin();
            InitExitWidgets();
            ExitStrategyConfig();

            FileMonitor.Inst();
            RealTimeMonitor.Inst();
        }

        private void CreateStartPageView(object sender, EventArgs e)
        {
            //--------------------------------------------------------------
            //下方输出视图
            this.dockPanelOutput.Text = UITools.GTR("输出");
            this.dockPanelWarnLog.Text = UITools.GTR("历史报警");
            this.dockPanelVarMonitor.Text = UITools.GTR("变量监控");
            this.dockPanelOperationLog.Text = UITools.GTR("操作日志");
            this.dockPanelCheckResult.Text = UITools.GTR("查找结果");
            this.dockPanelRobotController.Text = UITools.GTR("控制面板");
            this.dockPanelWorkStation.Text = UITools.GTR("工作站");
            var serviceManager = BLL.Framework.ServiceLocator.Instance().GetService<BLL.Framework.IWorkstationViewPresenterService>();

            var workstaionNodeData = serviceManager.GetActivedRcOrSubNodeData(0x10000000u);

            var pageView = new StartPageView(new DTO.Core.DocumentInfo
            {
                Name = "StartPageView",
                Text = UITools.GTR("起始页"),
                Tag = ControllerManager.GetController(workstaionNodeData.PathCode)
            }); //起始页
            tabbedView1.AddDocument(pageView, false, true);
            //---------------------------------------------------------------

            dockPanelOutput.Text = UITools.GTR("输出");

            MelraLia.M_LanguageInitState initState = new MelraLia.M_LanguageInitState();
            MelraLia.MController.GetInstance().GetLanguage().RequireLanguageInitState(ref initState);

            if (initState.Init_Success && initState.Sign_Vaild_Failed)
            {
                BLL.Log.Logger.PrintWarning("Language pack validation failed, but the import will continue, which may cause the page to display incorrectly. Continuing to use unverified language packs is extremely risky. Please go to official website to download the language packs as soon as possible.");
            }
            if (initState.Init_Success && !initState.Sign_Vaild_Failed)
            {
                BLL.Log.Logger.PrintMessage("Language initialization success");
            }
            if (!initState.Init_Success)
            {
                BLL.Log.Logger.PrintWarning("Language initialization failed");
            }
        }

        public void OnFollowCraftPromptMsg(object sender, EventArgs e)
        {
            MelraLia.M_PromptMsg promptMsg = sender as MelraLia.M_PromptMsg;

            XtraMessageBox.Show(promptMsg.TextMessage, promptMsg.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void FrameMain_ConnectionStatusChanged(object sender, EventArgs e)
        {
            switch ((MelraLia.MControllerConnectionStatus)(sender))
            {
                case MelraLia.MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTING:
                    notifyIcon.Text = string.Format("DralaRaLab \nController IP: {1}", Application.StartupPath, MelraLia.MController.GetInstance().GetConnection().GetIp());
                    break;
                case MelraLia.MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CLOSED:
                    notifyIcon.Text = "DralaRaLab";
                    break;
                default:
                    break;
            }
        }

        private void OnMsgServerRecvied(object sender, EventArgs e)
        {
            _msgServerResp.DoResp(sender as Tuple<string, object>);
        }

        /// <summary>
        /// 设置 左边树形列表的宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BindSize(object sender, EventArgs e)
        {
            if (workstationPanel.treeList.Width - dockPanelWorkStation.Width > 10)
            {
                dockPanelWorkStation.Width = workstationPanel.treeList.Width + 1;
            }
        }

        /// <summary>
        /// 用户控制界面初始化
        /// </summary>
        private void InitUiController()
        {
            MenuController = new RibbonMenuController(ribbonControl);

            IsBreakPointsEnable = true;

            barMainSpeed.Caption = UITools.GTR("速度值");
        }


        /// <summary>
        /// mvvmContext:UI内容绑定到数据对象
        /// </summary>
        public void InitMvvmContext()
        {
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(MainViewPresenter),
            };
        }

        #endregion
    }
}
