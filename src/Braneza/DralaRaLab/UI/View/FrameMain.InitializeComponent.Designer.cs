namespace Braneza.DralaRaLab.UI.View
{
    partial class FrameMain
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameMain));
            this.dockPanelOutput = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelOutput_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.outputPanel = new OutputViewV2();
            this.warnLogView = new WarnLogView();
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.backstageViewControl = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
            this.backstageViewClientControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.recentItemControlOpen = new DevExpress.XtraBars.Ribbon.RecentItemControl();
            this.recentControlItemControlContainer2 = new DevExpress.XtraBars.Ribbon.RecentControlItemControlContainer();
            this.recentSolutionsView1 = new RecentSolutionsView();
            this.recentStackPanel2 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.recentStackPanel1 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.recentTabItemRecentProjects = new DevExpress.XtraBars.Ribbon.RecentTabItem();
            this.recentStackPanel3 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.recentControlContainerItem2 = new DevExpress.XtraBars.Ribbon.RecentControlContainerItem();
            this.recentPinItemOpen = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.backstageViewClientControl2 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.recentItemControlAbout = new DevExpress.XtraBars.Ribbon.RecentItemControl();
            this.recentControlItemControlContainer = new DevExpress.XtraBars.Ribbon.RecentControlItemControlContainer();
            this.versionInfoView = new VersionInfoView();
            this.recentStackPanel5 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.recentControlContainerItem1 = new DevExpress.XtraBars.Ribbon.RecentControlContainerItem();
            this.recentStackPanel4 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.recentPinItemUserManual = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.recentPinItemProgramManual = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.recentPinItemRemoteControlManual = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.recentPinItemRemoteEtherNetManual = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.backstageViewTabItemOpen = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewButtonItemNew = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.backstageViewButtonItemImport = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.backstageViewButtonItemSave = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.backstageViewButtonItemSaveAs = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.backstageViewItemSeparator1 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
            this.backstageViewTabItemAbout = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewItemSeparator2 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
            this.backstageViewButtonItemReturn = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.barMURobot = new DevExpress.XtraBars.BarStaticItem();
            this.barMUEx1 = new DevExpress.XtraBars.BarStaticItem();
            this.barMUEx2 = new DevExpress.XtraBars.BarStaticItem();
            this.barMUEx3 = new DevExpress.XtraBars.BarStaticItem();
            this.barMUEx4 = new DevExpress.XtraBars.BarStaticItem();
            this.barMainCoord = new DevExpress.XtraBars.BarStaticItem();
            this.barBtnStartPage = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnUserLogin = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSaveAll = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnItemUpload = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnRobotJointSetting = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnStatusInsert = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnStatusCtrlAuthority = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnCurRobPointFileName = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnStatusCoordInfo = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnWarmUpMachineInfo = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnStatusIdeWorkMode = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnStatusBreakpointFlag = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnStatusUserMode = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnStatusSafetyDoor = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnStatusEdittingPos = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnRobotControl = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonLayoutReset = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barBtnStatusMechLock = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnItemClearSelfLearningData = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonActivate = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnItemRobotParam = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnItemRobotSoftwareUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.barMainSpeedTrack = new DevExpress.XtraBars.BarEditItem();
            this.barMainSpeedTrackRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemTrackBar();
            this.barMainSpeed = new DevExpress.XtraBars.BarEditItem();
            this.barMainSpeedRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barBtnOpenRemoteEthernetManual = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonLanguage = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonLocalSetting = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageStart = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupFileOp = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItemNewFile = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOpenFile = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSaveFile = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupProjectOp = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonBuild = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupClipboard = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonPaste = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonCut = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonCopy = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupEdit = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonUndo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonRedo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonComment = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonUnComment = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonFormat = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupBrower = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonCheck = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonReplace = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageView = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageLayout = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupShow = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonShowWorkStation = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonControlPanel = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonShowOutput = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonShowCheckResult = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnShowVarMonitor = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnShowWarnLog = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnShowOperationLog = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupSkin = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.skinRibbonGalleryBar = new DevExpress.XtraBars.SkinRibbonGalleryBarItem();
            this.ribbonPageDebug = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupBuild = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonDownload = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupDebug = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonTasksBackToStart = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonStart = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonStop = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonStepInto = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonExit = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageBreakPoints = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonDeleteAllBreakPoint = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonDisableBreakPoints = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonEnableBreakPoints = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageDebugOther = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageRun = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupRun = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonRunStart = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonRunStop = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageTool = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupSimulator = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonShowSimulator = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupTool = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonRobotManualMove = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnItemProjectsManage = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnItemTaskManage = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnItemCommManage = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnItemScope = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnItemDataSample = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnItemRealTimeMonitor = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPagePHM = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupPHM = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonPHM = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageAbout = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPagePlugin = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageInfo = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonVersion = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageManualDoc = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barBtnOpenUserManual = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnOpenProgramManual = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnOpenRemoteControlManual = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonModuleActivate = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.barBtnItemServoBurn = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnStatusPositionInfo = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemHypertextLabel1 = new DevExpress.XtraEditors.Repository.RepositoryItemHypertextLabel();
            this.barButtonTest = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnItemInoRobLab = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnItemInoTeachPad = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNewProject = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOpenProject = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSaveAsProject = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSaveProject = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonGroup1 = new DevExpress.XtraBars.BarButtonGroup();
            this.backstageView = new BackstageView();
            this.defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.documentManager = new DevExpress.XtraBars.Docking2010.DocumentManager(this.components);
            this.tabbedView1 = new TabbedControlView(this.components);
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanelRobotController = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelRobotController_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panelContainerBottom = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelCheckResult = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelCheckResult_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.findResultsPanel = new FindResultsView();
            this.dockPanelVarMonitor = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelVarMonitor_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPanelWarnLog = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelWarnLog_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPanelOperationLog = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelOperationLog_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPanelWorkStation = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelWorkStation_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.ribbonPageWindow = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.mainSplashScreenManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(FrameWaiting), true, true);
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            ((System.Windows.Forms.Control)this.dockPanelOutput).SuspendLayout();
            ((System.Windows.Forms.Control)this.dockPanelOutput_Container).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backstageViewControl)).BeginInit();
            ((System.Windows.Forms.Control)this.backstageViewControl).SuspendLayout();
            ((System.Windows.Forms.Control)this.backstageViewClientControl1).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recentItemControlOpen)).BeginInit();
            ((System.Windows.Forms.Control)this.recentItemControlOpen).SuspendLayout();
            ((System.Windows.Forms.Control)this.recentControlItemControlContainer2).SuspendLayout();
            ((System.Windows.Forms.Control)this.backstageViewClientControl2).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recentItemControlAbout)).BeginInit();
            ((System.Windows.Forms.Control)this.recentItemControlAbout).SuspendLayout();
            ((System.Windows.Forms.Control)this.recentControlItemControlContainer).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barMainSpeedTrackRepositoryItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMainSpeedRepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHypertextLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backstageView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            ((System.Windows.Forms.Control)this.dockPanelRobotController).SuspendLayout();
            ((System.Windows.Forms.Control)this.panelContainerBottom).SuspendLayout();
            ((System.Windows.Forms.Control)this.dockPanelCheckResult).SuspendLayout();
            ((System.Windows.Forms.Control)this.dockPanelCheckResult_Container).SuspendLayout();
            ((System.Windows.Forms.Control)this.dockPanelVarMonitor).SuspendLayout();
            ((System.Windows.Forms.Control)this.dockPanelWarnLog).SuspendLayout();
            ((System.Windows.Forms.Control)this.dockPanelWarnLog_Container).SuspendLayout();
            ((System.Windows.Forms.Control)this.dockPanelOperationLog).SuspendLayout();
            ((System.Windows.Forms.Control)this.dockPanelWorkStation).SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon
            // 
            this.notifyIcon.Text = UITools.GTR("DralaRaLab");
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("FrameMain.IconOptions.Icon")));
            this.notifyIcon.Visible = true;
            // 
            // dockPanelOutput
            // 
            this.dockPanelOutput.Controls.Add(this.dockPanelOutput_Container);
            this.dockPanelOutput.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelOutput.ID = new System.Guid("dd970d6e-a315-4efc-ab1f-dfc00ff5d455");
            this.dockPanelOutput.Location = new System.Drawing.Point(0, 26);
            this.dockPanelOutput.Name = "dockPanelOutput";
            this.dockPanelOutput.OriginalSize = new System.Drawing.Size(648, 120);
            this.dockPanelOutput.Size = new System.Drawing.Size(936, 120);
            this.dockPanelOutput.Text = UITools.GTR("输出");
            // 
            // dockPanelOutput_Container
            // 
            this.dockPanelOutput_Container.Controls.Add(this.outputPanel);
            this.dockPanelOutput_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanelOutput_Container.Name = "dockPanelOutput_Container";
            this.dockPanelOutput_Container.Size = new System.Drawing.Size(936, 120);
            this.dockPanelOutput_Container.TabIndex = 0;
            // 
            // outputPanel
            // 
            this.outputPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.outputPanel.Appearance.Options.UseBackColor = true;
            this.outputPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputPanel.Location = new System.Drawing.Point(0, 0);
            this.outputPanel.Margin = new System.Windows.Forms.Padding(1);
            this.outputPanel.Name = "outputPanel";
            this.outputPanel.Padding = new System.Windows.Forms.Padding(1);
            this.outputPanel.Size = new System.Drawing.Size(936, 120);
            this.outputPanel.TabIndex = 0;
            // 
            // warnLogView
            // 
            this.warnLogView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.warnLogView.Location = new System.Drawing.Point(0, 0);
            this.warnLogView.Margin = new System.Windows.Forms.Padding(0);
            this.warnLogView.Name = "warnLogView";
            this.warnLogView.Size = new System.Drawing.Size(936, 120);
            this.warnLogView.TabIndex = 3;
            // 
            // ribbonControl
            // 
            this.ribbonControl.AllowKeyTips = false;
            this.ribbonControl.ApplicationButtonDropDownControl = this.backstageViewControl;
            this.ribbonControl.ApplicationButtonText = UITools.GTR("工程");
            this.ribbonControl.CaptionBarItemLinks.Add(this.barMURobot);
            this.ribbonControl.CaptionBarItemLinks.Add(this.barMUEx1);
            this.ribbonControl.CaptionBarItemLinks.Add(this.barMUEx2);
            this.ribbonControl.CaptionBarItemLinks.Add(this.barMUEx3);
            this.ribbonControl.CaptionBarItemLinks.Add(this.barMUEx4);
            this.ribbonControl.CaptionBarItemLinks.Add(this.barMainCoord);
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barMURobot,
            this.barMUEx1,
            this.barMUEx2,
            this.barMUEx3,
            this.barMUEx4,
            this.barMainCoord,
            this.ribbonControl.ExpandCollapseItem,
            this.ribbonControl.SearchEditItem,
            this.barBtnStartPage,
            this.barBtnUserLogin,
            this.barBtnSaveAll,
            this.barBtnItemUpload,
            this.barBtnRobotJointSetting,
            this.barBtnStatusInsert,
            this.barBtnStatusCtrlAuthority,
            this.barBtnCurRobPointFileName,
            this.barBtnStatusCoordInfo,
            this.barBtnWarmUpMachineInfo,
            this.barBtnStatusIdeWorkMode,
            this.barBtnStatusBreakpointFlag,
            this.barBtnStatusUserMode,
            this.barBtnStatusSafetyDoor,
            this.barBtnStatusEdittingPos,
            this.barBtnRobotControl,
            this.barButtonLayoutReset,
            this.barStaticItem1,
            this.barBtnStatusMechLock,
            this.barBtnItemClearSelfLearningData,
            this.barButtonActivate,
            this.barBtnItemRobotParam,
            this.barBtnItemRobotSoftwareUpdate,
            this.barMainSpeedTrack,
            this.barMainSpeed,
            this.barBtnOpenRemoteEthernetManual,
            this.barButtonLanguage});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 20;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageStart,
            this.ribbonPageView,
            this.ribbonPageDebug,
            this.ribbonPageRun,
            this.ribbonPageTool,
            this.ribbonPageAbout,
            this.ribbonPagePlugin,
            this.ribbonPagePHM});
            this.ribbonControl.QuickToolbarItemLinks.Add(this.barBtnStartPage);
            this.ribbonControl.QuickToolbarItemLinks.Add(this.barBtnUserLogin);
            this.ribbonControl.QuickToolbarItemLinks.Add(this.barBtnRobotControl);
            this.ribbonControl.QuickToolbarItemLinks.Add(this.barBtnRobotJointSetting);
            this.ribbonControl.QuickToolbarItemLinks.Add(this.barMainSpeedTrack);
            this.ribbonControl.QuickToolbarItemLinks.Add(this.barMainSpeed);
            this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.barMainSpeedTrackRepositoryItem,
            this.barMainSpeedRepositoryItemTextEdit});
            this.ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.MacOffice;
            this.ribbonControl.Size = new System.Drawing.Size(1136, 151);
            this.ribbonControl.StatusBar = this.ribbonStatusBar;
            this.ribbonControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.barButtonStepInto_MouseUp);
            // 
            // backstageViewControl
            // 
            this.backstageViewControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(106)))), ((int)(((byte)(184)))));
            this.backstageViewControl.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(109)))), ((int)(((byte)(181)))));
            this.backstageViewControl.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(106)))), ((int)(((byte)(184)))));
            this.backstageViewControl.Appearance.ForeColor = System.Drawing.Color.White;
            this.backstageViewControl.Appearance.Options.UseBackColor = true;
            this.backstageViewControl.Appearance.Options.UseBorderColor = true;
            this.backstageViewControl.Appearance.Options.UseForeColor = true;
            this.backstageViewControl.Controls.Add(this.backstageViewClientControl1);
            this.backstageViewControl.Controls.Add(this.backstageViewClientControl2);
            this.backstageViewControl.Items.Add(this.backstageViewTabItemOpen);
            this.backstageViewControl.Items.Add(this.backstageViewButtonItemNew);
            this.backstageViewControl.Items.Add(this.backstageViewButtonItemImport);
            this.backstageViewControl.Items.Add(this.backstageViewButtonItemSave);
            this.backstageViewControl.Items.Add(this.backstageViewButtonItemSaveAs);
            this.backstageViewControl.Items.Add(this.backstageViewItemSeparator1);
            this.backstageViewControl.Items.Add(this.backstageViewTabItemAbout);
            this.backstageViewControl.Items.Add(this.backstageViewItemSeparator2);
            this.backstageViewControl.Items.Add(this.backstageViewButtonItemReturn);
            this.backstageViewControl.Location = new System.Drawing.Point(176, -518);
            this.backstageViewControl.Name = "backstageViewControl";
            this.backstageViewControl.OwnerControl = this.ribbonControl;
            this.backstageViewControl.PaintStyle = DevExpress.XtraBars.Ribbon.BackstageViewPaintStyle.Skin;
            this.backstageViewControl.SelectedTab = this.backstageViewTabItemOpen;
            this.backstageViewControl.SelectedTabIndex = 0;
            this.backstageViewControl.Size = new System.Drawing.Size(2000, 1200);
            this.backstageViewControl.Style = DevExpress.XtraBars.Ribbon.BackstageViewStyle.Office2010;
            this.backstageViewControl.TabIndex = 6;
            // 
            // backstageViewClientControl1
            // 
            this.backstageViewClientControl1.Controls.Add(this.recentItemControlOpen);
            this.backstageViewClientControl1.Location = new System.Drawing.Point(160, 0);
            this.backstageViewClientControl1.Name = "backstageViewClientControl1";
            this.backstageViewClientControl1.Size = new System.Drawing.Size(1840, 1200);
            this.backstageViewClientControl1.TabIndex = 3;
            // 
            // recentItemControlOpen
            // 
            this.recentItemControlOpen.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.recentItemControlOpen.Controls.Add(this.recentControlItemControlContainer2);
            this.recentItemControlOpen.DefaultContentPanel = this.recentStackPanel2;
            this.recentItemControlOpen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recentItemControlOpen.Location = new System.Drawing.Point(0, 0);
            this.recentItemControlOpen.MainPanel = this.recentStackPanel1;
            this.recentItemControlOpen.Name = "recentItemControlOpen";
            this.recentItemControlOpen.SelectedTab = this.recentTabItemRecentProjects;
            this.recentItemControlOpen.Size = new System.Drawing.Size(1840, 1200);
            this.recentItemControlOpen.TabIndex = 0;
            this.recentItemControlOpen.Title = UITools.GTR("打开");
            // 
            // recentControlItemControlContainer2
            // 
            this.recentControlItemControlContainer2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.recentControlItemControlContainer2.Appearance.Options.UseBackColor = true;
            this.recentControlItemControlContainer2.Controls.Add(this.recentSolutionsView1);
            this.recentControlItemControlContainer2.Name = "recentControlItemControlContainer2";
            this.recentControlItemControlContainer2.Size = new System.Drawing.Size(1469, 430);
            this.recentControlItemControlContainer2.TabIndex = 1;
            // 
            // recentSolutionsView1
            // 
            this.recentSolutionsView1.AutoSize = true;
            this.recentSolutionsView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recentSolutionsView1.Location = new System.Drawing.Point(0, 0);
            this.recentSolutionsView1.Name = "recentSolutionsView1";
            this.recentSolutionsView1.Size = new System.Drawing.Size(1469, 430);
            this.recentSolutionsView1.TabIndex = 0;
            // 
            // recentStackPanel2
            // 
            this.recentStackPanel2.Name = "recentStackPanel2";
            // 
            // recentStackPanel1
            // 
            this.recentStackPanel1.Items.AddRange(new DevExpress.XtraBars.Ribbon.RecentItemBase[] {
            this.recentTabItemRecentProjects,
            this.recentPinItemOpen});
            this.recentStackPanel1.Name = "recentStackPanel1";
            this.recentStackPanel1.SelectedItem = this.recentTabItemRecentProjects;
            // 
            // recentTabItemRecentProjects
            // 
            this.recentTabItemRecentProjects.Caption = UITools.GTR("最近打开工程");
            this.recentTabItemRecentProjects.ImageOptions.ItemNormal.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.最近打开工程Big;
            this.recentTabItemRecentProjects.Name = "recentTabItemRecentProjects";
            this.recentTabItemRecentProjects.TabPanel = this.recentStackPanel3;
            // 
            // recentStackPanel3
            // 
            this.recentStackPanel3.Caption = UITools.GTR("最近打开的工程");
            this.recentStackPanel3.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.最近打开工程Big;
            this.recentStackPanel3.Items.AddRange(new DevExpress.XtraBars.Ribbon.RecentItemBase[] {
            this.recentControlContainerItem2});
            this.recentStackPanel3.Name = "recentStackPanel3";
            // 
            // recentControlContainerItem2
            // 
            this.recentControlContainerItem2.ClientHeight = 430;
            this.recentControlContainerItem2.ControlContainer = this.recentControlItemControlContainer2;
            this.recentControlContainerItem2.Name = "recentControlContainerItem2";
            // 
            // recentPinItemOpen
            // 
            this.recentPinItemOpen.Caption = UITools.GTR("打开本地工程");
            this.recentPinItemOpen.Description = UITools.GTR("打开存在的本地工程");
            this.recentPinItemOpen.ImageOptions.ItemNormal.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.打开工程;
            this.recentPinItemOpen.Name = "recentPinItemOpen";
            this.recentPinItemOpen.PinButtonVisibility = DevExpress.XtraBars.Ribbon.RecentPinButtonVisibility.Always;
            this.recentPinItemOpen.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(this.recentPinItemOpen_ItemClick);
            // 
            // backstageViewClientControl2
            // 
            this.backstageViewClientControl2.Controls.Add(this.recentItemControlAbout);
            this.backstageViewClientControl2.Location = new System.Drawing.Point(160, 0);
            this.backstageViewClientControl2.Name = "backstageViewClientControl2";
            this.backstageViewClientControl2.Size = new System.Drawing.Size(1840, 1200);
            this.backstageViewClientControl2.TabIndex = 2;
            // 
            // recentItemControlAbout
            // 
            this.recentItemControlAbout.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.recentItemControlAbout.Controls.Add(this.recentControlItemControlContainer);
            this.recentItemControlAbout.DefaultContentPanel = this.recentStackPanel5;
            this.recentItemControlAbout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recentItemControlAbout.Location = new System.Drawing.Point(0, 0);
            this.recentItemControlAbout.MainPanel = this.recentStackPanel4;
            this.recentItemControlAbout.Name = "recentItemControlAbout";
            this.recentItemControlAbout.SelectedTab = null;
            this.recentItemControlAbout.Size = new System.Drawing.Size(1840, 1200);
            this.recentItemControlAbout.TabIndex = 0;
            this.recentItemControlAbout.Title = UITools.GTR("关于");
            // 
            // recentControlItemControlContainer
            // 
            this.recentControlItemControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.recentControlItemControlContainer.Appearance.Options.UseBackColor = true;
            this.recentControlItemControlContainer.Controls.Add(this.versionInfoView);
            this.recentControlItemControlContainer.Name = "recentControlItemControlContainer";
            this.recentControlItemControlContainer.Size = new System.Drawing.Size(1100, 600);
            this.recentControlItemControlContainer.TabIndex = 1;
            // 
            // versionInfoView
            // 
            this.versionInfoView.AutoSize = true;
            this.versionInfoView.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.versionInfoView.ControllerVer = "***";
            this.versionInfoView.Location = new System.Drawing.Point(1, 1);
            this.versionInfoView.Name = "versionInfoView";
            this.versionInfoView.Padding = new System.Windows.Forms.Padding(5);
            this.versionInfoView.RobotParamVer = "***";
            this.versionInfoView.Size = new System.Drawing.Size(740, 480);
            this.versionInfoView.TabIndex = 0;
            // 
            // recentStackPanel5
            // 
            this.recentStackPanel5.Caption = UITools.GTR("版本信息");
            this.recentStackPanel5.Items.AddRange(new DevExpress.XtraBars.Ribbon.RecentItemBase[] {
            this.recentControlContainerItem1});
            this.recentStackPanel5.Name = "recentStackPanel5";
            // 
            // recentControlContainerItem1
            // 
            this.recentControlContainerItem1.ClientHeight = 500;
            this.recentControlContainerItem1.ControlContainer = this.recentControlItemControlContainer;
            this.recentControlContainerItem1.Name = "recentControlContainerItem1";
            // 
            // recentStackPanel4
            // 
            this.recentStackPanel4.Caption = UITools.GTR("文档");
            this.recentStackPanel4.Items.AddRange(new DevExpress.XtraBars.Ribbon.RecentItemBase[] {
            this.recentPinItemUserManual,
            this.recentPinItemProgramManual,
            this.recentPinItemRemoteControlManual,
            this.recentPinItemRemoteEtherNetManual});
            this.recentStackPanel4.Name = "recentStackPanel4";
            // 
            // recentPinItemUserManual
            // 
            this.recentPinItemUserManual.Caption = UITools.GTR("用户手册");
            this.recentPinItemUserManual.Description = UITools.GTR("关于本软件的使用说明");
            this.recentPinItemUserManual.ImageOptions.ItemNormal.Image = ((System.Drawing.Image)(resources.GetObject("recentPinItemUserManual.ImageOptions.ItemNormal.Image")));
            this.recentPinItemUserManual.Name = "recentPinItemUserManual";
            this.recentPinItemUserManual.PinButtonVisibility = DevExpress.XtraBars.Ribbon.RecentPinButtonVisibility.Always;
            this.recentPinItemUserManual.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(this.recentPinItemUserManual_ItemClick);
            // 
            // recentPinItemProgramManual
            // 
            this.recentPinItemProgramManual.Caption = UITools.GTR("指令手册");
            this.recentPinItemProgramManual.Description = UITools.GTR("关于机器人程序指令的说明");
            this.recentPinItemProgramManual.ImageOptions.ItemNormal.Image = ((System.Drawing.Image)(resources.GetObject("recentPinItemProgramManual.ImageOptions.ItemNormal.Image")));
            this.recentPinItemProgramManual.Name = "recentPinItemProgramManual";
            this.recentPinItemProgramManual.PinButtonVisibility = DevExpress.XtraBars.Ribbon.RecentPinButtonVisibility.Always;
            this.recentPinItemProgramManual.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(this.recentPinItemProgramManual_ItemClick);
            // 
            // recentPinItemRemoteControlManual
            // 
            this.recentPinItemRemoteControlManual.Caption = UITools.GTR("远程I/O手册");
            this.recentPinItemRemoteControlManual.Description = UITools.GTR("关于远程I/O单元的使用说明");
            this.recentPinItemRemoteControlManual.ImageOptions.ItemNormal.Image = ((System.Drawing.Image)(resources.GetObject("recentPinItemRemoteControlManual.ImageOptions.ItemNormal.Image")));
            this.recentPinItemRemoteControlManual.Name = "recentPinItemRemoteControlManual";
            this.recentPinItemRemoteControlManual.PinButtonVisibility = DevExpress.XtraBars.Ribbon.RecentPinButtonVisibility.Always;
            this.recentPinItemRemoteControlManual.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(this.recentPinItemRemoteControlManual_ItemClick);
            // 
            // recentPinItemRemoteEtherNetManual
            // 
            this.recentPinItemRemoteEtherNetManual.Caption = UITools.GTR("远程以太网手册");
            this.recentPinItemRemoteEtherNetManual.Description = UITools.GTR("关于远程以太网的使用说明");
            this.recentPinItemRemoteEtherNetManual.ImageOptions.ItemNormal.Image = ((System.Drawing.Image)(resources.GetObject("recentPinItemRemoteEtherNetManual.ImageOptions.ItemNormal.Image")));
            this.recentPinItemRemoteEtherNetManual.Name = "recentPinItemRemoteEtherNetManual";
            this.recentPinItemRemoteEtherNetManual.PinButtonVisibility = DevExpress.XtraBars.Ribbon.RecentPinButtonVisibility.Always;
            this.recentPinItemRemoteEtherNetManual.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(this.recentPinItemRemoteEtherNetManual_ItemClick);
            // 
            // backstageViewTabItemOpen
            // 
            this.backstageViewTabItemOpen.Caption = UITools.GTR("打开本地工程");
            this.backstageViewTabItemOpen.ContentControl = this.backstageViewClientControl1;
            this.backstageViewTabItemOpen.GlyphLocation = DevExpress.Utils.Drawing.ItemLocation.Top;
            this.backstageViewTabItemOpen.ImageOptions.ItemNormal.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.打开工程_白Big;
            this.backstageViewTabItemOpen.Name = "backstageViewTabItemOpen";
            this.backstageViewTabItemOpen.Selected = true;
            // 
            // backstageViewButtonItemNew
            // 
            this.backstageViewButtonItemNew.Caption = UITools.GTR("新建");
            this.backstageViewButtonItemNew.GlyphLocation = DevExpress.Utils.Drawing.ItemLocation.Top;
            this.backstageViewButtonItemNew.ImageOptions.ItemNormal.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.新建工程_白Big;
            this.backstageViewButtonItemNew.Name = "backstageViewButtonItemNew";
            this.backstageViewButtonItemNew.ItemClick += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.backstageViewButtonItemNew_ItemClick);
            // 
            // backstageViewButtonItemImport
            // 
            this.backstageViewButtonItemImport.Caption = UITools.GTR("打开控制器工程");
            this.backstageViewButtonItemImport.GlyphLocation = DevExpress.Utils.Drawing.ItemLocation.Top;
            this.backstageViewButtonItemImport.ImageOptions.ItemNormal.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.导入_白Big;
            this.backstageViewButtonItemImport.Name = "backstageViewButtonItemImport";
            this.backstageViewButtonItemImport.ItemClick += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.backstageViewButtonItemImport_ItemClick);
            // 
            // backstageViewButtonItemSave
            // 
            this.backstageViewButtonItemSave.Caption = UITools.GTR("保存");
            this.backstageViewButtonItemSave.GlyphLocation = DevExpress.Utils.Drawing.ItemLocation.Top;
            this.backstageViewButtonItemSave.ImageOptions.ItemNormal.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.保存工程_白Big;
            this.backstageViewButtonItemSave.Name = "backstageViewButtonItemSave";
            this.backstageViewButtonItemSave.ItemClick += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.backstageViewButtonItemSave_ItemClick);
            // 
            // backstageViewButtonItemSaveAs
            // 
            this.backstageViewButtonItemSaveAs.Caption = UITools.GTR("另存");
            this.backstageViewButtonItemSaveAs.GlyphLocation = DevExpress.Utils.Drawing.ItemLocation.Top;
            this.backstageViewButtonItemSaveAs.ImageOptions.ItemNormal.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.工程另存为_白Big;
            this.backstageViewButtonItemSaveAs.Name = "backstageViewButtonItemSaveAs";
            this.backstageViewButtonItemSaveAs.ItemClick += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.backstageViewButtonItemSaveAs_ItemClick);
            // 
            // backstageViewItemSeparator1
            // 
            this.backstageViewItemSeparator1.Name = "backstageViewItemSeparator1";
            // 
            // backstageViewTabItemAbout
            // 
            this.backstageViewTabItemAbout.Caption = UITools.GTR("关于");
            this.backstageViewTabItemAbout.ContentControl = this.backstageViewClientControl2;
            this.backstageViewTabItemAbout.GlyphLocation = DevExpress.Utils.Drawing.ItemLocation.Top;
            this.backstageViewTabItemAbout.ImageOptions.ItemNormal.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.关于_白Big;
            this.backstageViewTabItemAbout.Name = "backstageViewTabItemAbout";
            // 
            // backstageViewItemSeparator2
            // 
            this.backstageViewItemSeparator2.Name = "backstageViewItemSeparator2";
            // 
            // backstageViewButtonItemReturn
            // 
            this.backstageViewButtonItemReturn.Caption = UITools.GTR("返回");
            this.backstageViewButtonItemReturn.GlyphLocation = DevExpress.Utils.Drawing.ItemLocation.Top;
            this.backstageViewButtonItemReturn.ImageOptions.ItemNormal.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.退出_白Big;
            this.backstageViewButtonItemReturn.Name = "backstageViewButtonItemReturn";
            this.backstageViewButtonItemReturn.ItemClick += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.backstageViewButtonItemReturn_ItemClick);
            // 
            // barMURobot
            // 
            this.barMURobot.Caption = UITools.GTR("Robot");
            this.barMURobot.Id = 20;
            this.barMURobot.ItemAppearance.Normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.barMURobot.ItemAppearance.Normal.ForeColor = System.Drawing.Color.White;
            this.barMURobot.ItemAppearance.Normal.Options.UseBackColor = true;
            this.barMURobot.ItemAppearance.Normal.Options.UseForeColor = true;
            this.barMURobot.Name = "barMURobot";
            this.barMURobot.ShowImageInToolbar = false;
            // 
            // barMUEx1
            // 
            this.barMUEx1.Caption = UITools.GTR("EX1");
            this.barMUEx1.Id = 21;
            this.barMUEx1.Name = "barMUEx1";
            this.barMUEx1.ShowImageInToolbar = false;
            this.barMUEx1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barMUEx2
            // 
            this.barMUEx2.Caption = UITools.GTR("EX2");
            this.barMUEx2.Id = 23;
            this.barMUEx2.Name = "barMUEx2";
            this.barMUEx2.ShowImageInToolbar = false;
            this.barMUEx2.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barMUEx3
            // 
            this.barMUEx3.Caption = UITools.GTR("EX3");
            this.barMUEx3.Id = 24;
            this.barMUEx3.Name = "barMUEx3";
            this.barMUEx3.ShowImageInToolbar = false;
            this.barMUEx3.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barMUEx4
            // 
            this.barMUEx4.Caption = UITools.GTR("EX4");
            this.barMUEx4.Id = 25;
            this.barMUEx4.Name = "barMUEx4";
            this.barMUEx4.ShowImageInToolbar = false;
            this.barMUEx4.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barMainCoord
            // 
            this.barMainCoord.Caption = UITools.GTR("T:0 W:0 L:0");
            this.barMainCoord.Id = 20;
            this.barMainCoord.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.坐标系参数Big;
            this.barMainCoord.Name = "barMainCoord";
            this.barMainCoord.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barBtnStartPage
            // 
            this.barBtnStartPage.Caption = UITools.GTR("起始页");
            this.barBtnStartPage.Id = 46;
            this.barBtnStartPage.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.起始页;
            this.barBtnStartPage.Name = "barBtnStartPage";
            this.barBtnStartPage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnStartPage_ItemClick);
            // 
            // barBtnUserLogin
            // 
            this.barBtnUserLogin.Caption = UITools.GTR("用户登录");
            this.barBtnUserLogin.Id = 45;
            this.barBtnUserLogin.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.编辑模式;
            this.barBtnUserLogin.Name = "barBtnUserLogin";
            this.barBtnUserLogin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnUserLogin_ItemClick);
            // 
            // barBtnSaveAll
            // 
            this.barBtnSaveAll.Caption = UITools.GTR("保存全部");
            this.barBtnSaveAll.Id = 63;
            this.barBtnSaveAll.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.Save;
            this.barBtnSaveAll.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.Save;
            this.barBtnSaveAll.Name = "barBtnSaveAll";
            this.barBtnSaveAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSaveAll_ItemClick);
            // 
            // barBtnItemUpload
            // 
            this.barBtnItemUpload.Caption = UITools.GTR("同步到本地");
            this.barBtnItemUpload.Id = 64;
            this.barBtnItemUpload.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.同步到本地;
            this.barBtnItemUpload.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.同步到本地Big;
            this.barBtnItemUpload.Name = "barBtnItemUpload";
            this.barBtnItemUpload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnItemUpload_ItemClick);
            // 
            // barBtnRobotJointSetting
            // 
            this.barBtnRobotJointSetting.Caption = UITools.GTR("轴数配置");
            this.barBtnRobotJointSetting.Id = 66;
            this.barBtnRobotJointSetting.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.默认机器人轴数设置;
            this.barBtnRobotJointSetting.Name = "barBtnRobotJointSetting";
            this.barBtnRobotJointSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRobotJointSetting_ItemClick);
            // 
            // barBtnStatusInsert
            // 
            this.barBtnStatusInsert.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barBtnStatusInsert.Caption = UITools.GTR("        ");
            this.barBtnStatusInsert.Id = 67;
            this.barBtnStatusInsert.Name = "barBtnStatusInsert";
            // 
            // barBtnStatusCtrlAuthority
            // 
            this.barBtnStatusCtrlAuthority.Caption = UITools.GTR("        ");
            this.barBtnStatusCtrlAuthority.Id = 71;
            this.barBtnStatusCtrlAuthority.Name = "barBtnStatusCtrlAuthority";
            // 
            // barBtnCurRobPointFileName
            // 
            this.barBtnCurRobPointFileName.Caption = UITools.GTR("[P.pts]");
            this.barBtnCurRobPointFileName.Id = 75;
            this.barBtnCurRobPointFileName.Name = "barBtnCurRobPointFileName";
            // 
            // barBtnStatusCoordInfo
            // 
            this.barBtnStatusCoordInfo.Caption = UITools.GTR("[关节坐标   J1:0.000   J2:0.000   J3:0.000   J4:0.000   J5:0.000   J6:0.000]");
            this.barBtnStatusCoordInfo.Id = 73;
            this.barBtnStatusCoordInfo.Name = "barBtnStatusCoordInfo";
            // 
            // barBtnWarmUpMachineInfo
            // 
            this.barBtnWarmUpMachineInfo.Caption = UITools.GTR("");
            this.barBtnWarmUpMachineInfo.Id = 74;
            this.barBtnWarmUpMachineInfo.Name = "barBtnWarmUpMachineInfo";
            this.barBtnWarmUpMachineInfo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barBtnStatusIdeWorkMode
            // 
            this.barBtnStatusIdeWorkMode.Caption = UITools.GTR("        ");
            this.barBtnStatusIdeWorkMode.Id = 68;
            this.barBtnStatusIdeWorkMode.Name = "barBtnStatusIdeWorkMode";
            // 
            // barBtnStatusBreakpointFlag
            // 
            this.barBtnStatusBreakpointFlag.Caption = UITools.GTR("        ");
            this.barBtnStatusBreakpointFlag.Id = 69;
            this.barBtnStatusBreakpointFlag.Name = "barBtnStatusBreakpointFlag";
            // 
            // barBtnStatusUserMode
            // 
            this.barBtnStatusUserMode.Caption = UITools.GTR("        ");
            this.barBtnStatusUserMode.Id = 70;
            this.barBtnStatusUserMode.Name = "barBtnStatusUserMode";
            // 
            // barBtnStatusSafetyDoor
            // 
            this.barBtnStatusSafetyDoor.Id = 77;
            this.barBtnStatusSafetyDoor.Name = "barBtnStatusSafetyDoor";
            // 
            // barBtnStatusEdittingPos
            // 
            this.barBtnStatusEdittingPos.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barBtnStatusEdittingPos.Caption = UITools.GTR("        ");
            this.barBtnStatusEdittingPos.Id = 1;
            this.barBtnStatusEdittingPos.Name = "barBtnStatusEdittingPos";
            // 
            // barBtnRobotControl
            // 
            this.barBtnRobotControl.Caption = UITools.GTR("控制权限");
            this.barBtnRobotControl.Id = 2;
            this.barBtnRobotControl.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.有权限;
            this.barBtnRobotControl.Name = "barBtnRobotControl";
            this.barBtnRobotControl.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRobotControl_ItemClick);
            // 
            // barButtonLayoutReset
            // 
            this.barButtonLayoutReset.Caption = UITools.GTR("重置布局");
            this.barButtonLayoutReset.Id = 11;
            this.barButtonLayoutReset.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonLayoutReset.ImageOptions.Image")));
            this.barButtonLayoutReset.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonLayoutReset.ImageOptions.LargeImage")));
            this.barButtonLayoutReset.Name = "barButtonLayoutReset";
            this.barButtonLayoutReset.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonLayoutReset_ItemClick);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = UITools.GTR("barStaticItem1");
            this.barStaticItem1.Id = 15;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // barBtnStatusMechLock
            // 
            this.barBtnStatusMechLock.Id = 18;
            this.barBtnStatusMechLock.Name = "barBtnStatusMechLock";
            // 
            // barBtnItemClearSelfLearningData
            // 
            this.barBtnItemClearSelfLearningData.Caption = UITools.GTR("清除自学习数据");
            this.barBtnItemClearSelfLearningData.Id = 19;
            this.barBtnItemClearSelfLearningData.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.清除Big;
            this.barBtnItemClearSelfLearningData.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.清除Big;
            this.barBtnItemClearSelfLearningData.Name = "barBtnItemClearSelfLearningData";
            this.barBtnItemClearSelfLearningData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnItemClearSelfLearningData_ItemClick);
            // 
            // barButtonActivate
            // 
            this.barButtonActivate.Caption = UITools.GTR("模块激活");
            this.barButtonActivate.Id = 20;
            this.barButtonActivate.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonActivate.ImageOptions.Image")));
            this.barButtonActivate.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonActivate.ImageOptions.LargeImage")));
            this.barButtonActivate.Name = "barButtonActivate";
            this.barButtonActivate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ItemClick_CalraNexModuleActivate);
            // 
            // barButtonLocalSetting
            // 
            this.barButtonLocalSetting.Caption = UITools.GTR("设置");
            this.barButtonLocalSetting.Id = 20;
            this.barButtonLocalSetting.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonVersion.ImageOptions.Image")));
            this.barButtonLocalSetting.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonVersion.ImageOptions.LargeImage")));
            this.barButtonLocalSetting.Name = "barButtonLocalSetting";
            this.barButtonLocalSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonLocalSetting_ItemClick);
            // 
            // barBtnItemRobotParam
            // 
            this.barBtnItemRobotParam.Caption = UITools.GTR("机型数据管理");
            this.barBtnItemRobotParam.Id = 20;
            this.barBtnItemRobotParam.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.机型数据管理;
            this.barBtnItemRobotParam.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.机型数据管理Big;
            this.barBtnItemRobotParam.Name = "barBtnItemRobotParam";
            this.barBtnItemRobotParam.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnItemRobotParam_ItemClick);
            // 
            // barBtnItemRobotSoftwareUpdate
            // 
            this.barBtnItemRobotSoftwareUpdate.Caption = UITools.GTR("机器人软件更新");
            this.barBtnItemRobotSoftwareUpdate.Id = 20;
            this.barBtnItemRobotSoftwareUpdate.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.机器人软件更新;
            this.barBtnItemRobotSoftwareUpdate.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.机器人软件更新Big;
            this.barBtnItemRobotSoftwareUpdate.Name = "barBtnItemRobotSoftwareUpdate";
            this.barBtnItemRobotSoftwareUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnItemRobotSoftwareUpdate_ItemClick);
            // 
            // barMainSpeedTrack
            // 
            this.barMainSpeedTrack.Caption = UITools.GTR("速度");
            this.barMainSpeedTrack.Edit = this.barMainSpeedTrackRepositoryItem;
            this.barMainSpeedTrack.EditValue = 50;
            this.barMainSpeedTrack.EditWidth = 100;
            this.barMainSpeedTrack.Id = 20;
            this.barMainSpeedTrack.Name = "barMainSpeedTrack";
            // 
            // barMainSpeedTrackRepositoryItem
            // 
            this.barMainSpeedTrackRepositoryItem.LabelAppearance.Options.UseTextOptions = true;
            this.barMainSpeedTrackRepositoryItem.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.barMainSpeedTrackRepositoryItem.Name = "barMainSpeedTrackRepositoryItem";
            // 
            // barMainSpeed
            // 
            this.barMainSpeed.Edit = this.barMainSpeedRepositoryItemTextEdit;
            this.barMainSpeed.EditValue = 50;
            this.barMainSpeed.EditWidth = 40;
            this.barMainSpeed.Id = 20;
            this.barMainSpeed.Name = "barMainSpeed";
            // 
            // barMainSpeedRepositoryItemTextEdit
            // 
            this.barMainSpeedRepositoryItemTextEdit.AutoHeight = false;
            this.barMainSpeedRepositoryItemTextEdit.Name = "barMainSpeedRepositoryItemTextEdit";
            // 
            // barBtnOpenRemoteEthernetManual
            // 
            this.barBtnOpenRemoteEthernetManual.Caption = UITools.GTR("远程以太网手册");
            this.barBtnOpenRemoteEthernetManual.Id = 20;
            this.barBtnOpenRemoteEthernetManual.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.软件说明文档;
            this.barBtnOpenRemoteEthernetManual.Name = "barBtnOpenRemoteEthernetManual";
            this.barBtnOpenRemoteEthernetManual.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ItemClick_RemoteEthernetControlDoc);
            // 
            // barButtonLanguage
            // 
            this.barButtonLanguage.Caption = UITools.GTR("语言设置");
            this.barButtonLanguage.Id = 20;
            this.barButtonLanguage.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonLanguage.ImageOptions.Image")));
            this.barButtonLanguage.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonLanguage.ImageOptions.LargeImage")));
            this.barButtonLanguage.Name = "barButtonLanguage";
            this.barButtonLanguage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonLanguage_ItemClick);
            // 
            // ribbonPageStart
            // 
            this.ribbonPageStart.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupFileOp,
            this.ribbonPageGroupProjectOp,
            this.ribbonPageGroupClipboard,
            this.ribbonPageGroupEdit,
            this.ribbonPageGroupBrower});
            this.ribbonPageStart.Name = "ribbonPageStart";
            this.ribbonPageStart.Text = UITools.GTR("开始");
            // 
            // ribbonPageGroupFileOp
            // 
            this.ribbonPageGroupFileOp.ItemLinks.Add(this.barButtonItemNewFile);
            this.ribbonPageGroupFileOp.ItemLinks.Add(this.barButtonItemOpenFile);
            this.ribbonPageGroupFileOp.ItemLinks.Add(this.barButtonItemSaveFile);
            this.ribbonPageGroupFileOp.Name = "ribbonPageGroupFileOp";
            this.ribbonPageGroupFileOp.Text = UITools.GTR("文件操作");
            // 
            // barButtonItemNewFile
            // 
            this.barButtonItemNewFile.Caption = UITools.GTR("新建");
            this.barButtonItemNewFile.Id = 60;
            this.barButtonItemNewFile.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.新建程序文件;
            this.barButtonItemNewFile.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.新建程序文件Big;
            this.barButtonItemNewFile.Name = "barButtonItemNewFile";
            this.barButtonItemNewFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewFile_ItemClick);
            // 
            // barButtonItemOpenFile
            // 
            this.barButtonItemOpenFile.Caption = UITools.GTR("打开");
            this.barButtonItemOpenFile.Id = 61;
            this.barButtonItemOpenFile.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.打开程序文件;
            this.barButtonItemOpenFile.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.打开程序文件Big;
            this.barButtonItemOpenFile.Name = "barButtonItemOpenFile";
            this.barButtonItemOpenFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOpenFile_ItemClick);
            // 
            // barButtonItemSaveFile
            // 
            this.barButtonItemSaveFile.Caption = UITools.GTR("保存");
            this.barButtonItemSaveFile.Id = 62;
            this.barButtonItemSaveFile.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.保存文件;
            this.barButtonItemSaveFile.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.保存文件Big;
            this.barButtonItemSaveFile.Name = "barButtonItemSaveFile";
            this.barButtonItemSaveFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSaveFile_ItemClick);
            // 
            // ribbonPageGroupProjectOp
            // 
            this.ribbonPageGroupProjectOp.ItemLinks.Add(this.barBtnSaveAll);
            this.ribbonPageGroupProjectOp.ItemLinks.Add(this.barButtonBuild);
            this.ribbonPageGroupProjectOp.Name = "ribbonPageGroupProjectOp";
            this.ribbonPageGroupProjectOp.Text = UITools.GTR("工程操作");
            // 
            // barButtonBuild
            // 
            this.barButtonBuild.Caption = UITools.GTR("编译");
            this.barButtonBuild.Id = 18;
            this.barButtonBuild.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.barButtonBuild.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.编译Big;
            this.barButtonBuild.Name = "barButtonBuild";
            this.barButtonBuild.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonBuild.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonBuild_ItemClick);
            // 
            // ribbonPageGroupClipboard
            // 
            this.ribbonPageGroupClipboard.ItemLinks.Add(this.barButtonPaste);
            this.ribbonPageGroupClipboard.ItemLinks.Add(this.barButtonCut);
            this.ribbonPageGroupClipboard.ItemLinks.Add(this.barButtonCopy);
            this.ribbonPageGroupClipboard.Name = "ribbonPageGroupClipboard";
            this.ribbonPageGroupClipboard.Text = UITools.GTR("剪贴板");
            // 
            // barButtonPaste
            // 
            this.barButtonPaste.Caption = UITools.GTR("粘贴");
            this.barButtonPaste.Id = 1;
            this.barButtonPaste.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.Paste;
            this.barButtonPaste.Name = "barButtonPaste";
            this.barButtonPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonPaste_ItemClick);
            // 
            // barButtonCut
            // 
            this.barButtonCut.Caption = UITools.GTR("剪切");
            this.barButtonCut.Id = 2;
            this.barButtonCut.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonCut.ImageOptions.Image")));
            this.barButtonCut.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonCut.ImageOptions.LargeImage")));
            this.barButtonCut.Name = "barButtonCut";
            this.barButtonCut.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCut_ItemClick);
            // 
            // barButtonCopy
            // 
            this.barButtonCopy.Caption = UITools.GTR("复制");
            this.barButtonCopy.Id = 3;
            this.barButtonCopy.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonCopy.ImageOptions.Image")));
            this.barButtonCopy.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonCopy.ImageOptions.LargeImage")));
            this.barButtonCopy.Name = "barButtonCopy";
            this.barButtonCopy.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCopy_ItemClick);
            // 
            // ribbonPageGroupEdit
            // 
            this.ribbonPageGroupEdit.ItemLinks.Add(this.barButtonUndo);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.barButtonRedo);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.barButtonComment);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.barButtonUnComment);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.barButtonFormat);
            this.ribbonPageGroupEdit.Name = "ribbonPageGroupEdit";
            this.ribbonPageGroupEdit.Text = UITools.GTR("编辑");
            // 
            // barButtonUndo
            // 
            this.barButtonUndo.Caption = UITools.GTR("撤销");
            this.barButtonUndo.DropDownEnabled = false;
            this.barButtonUndo.Id = 4;
            this.barButtonUndo.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.撤销;
            this.barButtonUndo.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.撤销;
            this.barButtonUndo.Name = "barButtonUndo";
            this.barButtonUndo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonUndo_ItemClick);
            // 
            // barButtonRedo
            // 
            this.barButtonRedo.Caption = UITools.GTR("重做");
            this.barButtonRedo.DropDownEnabled = false;
            this.barButtonRedo.Id = 5;
            this.barButtonRedo.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.重做;
            this.barButtonRedo.Name = "barButtonRedo";
            this.barButtonRedo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonRedo_ItemClick);
            // 
            // barButtonComment
            // 
            this.barButtonComment.Caption = UITools.GTR("注释");
            this.barButtonComment.Id = 6;
            this.barButtonComment.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.注释;
            this.barButtonComment.Name = "barButtonComment";
            this.barButtonComment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonComment_ItemClick);
            // 
            // barButtonUnComment
            // 
            this.barButtonUnComment.Caption = UITools.GTR("取消注释");
            this.barButtonUnComment.Id = 7;
            this.barButtonUnComment.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.取消注释;
            this.barButtonUnComment.Name = "barButtonUnComment";
            this.barButtonUnComment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonUnComment_ItemClick);
            // 
            // barButtonFormat
            // 
            this.barButtonFormat.Caption = UITools.GTR("快速对齐");
            this.barButtonFormat.Id = 37;
            this.barButtonFormat.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.格式化;
            this.barButtonFormat.Name = "barButtonFormat";
            this.barButtonFormat.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonFormat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonFormat_ItemClick);
            // 
            // ribbonPageGroupBrower
            // 
            this.ribbonPageGroupBrower.ItemLinks.Add(this.barButtonCheck);
            this.ribbonPageGroupBrower.ItemLinks.Add(this.barButtonReplace);
            this.ribbonPageGroupBrower.Name = "ribbonPageGroupBrower";
            this.ribbonPageGroupBrower.Text = UITools.GTR("巡览");
            // 
            // barButtonCheck
            // 
            this.barButtonCheck.Caption = UITools.GTR("查找");
            this.barButtonCheck.Id = 8;
            this.barButtonCheck.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.查找;
            this.barButtonCheck.Name = "barButtonCheck";
            this.barButtonCheck.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCheck_ItemClick);
            // 
            // barButtonReplace
            // 
            this.barButtonReplace.Caption = UITools.GTR("替换");
            this.barButtonReplace.Id = 9;
            this.barButtonReplace.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.替换;
            this.barButtonReplace.Name = "barButtonReplace";
            this.barButtonReplace.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonReplace_ItemClick);
            // 
            // ribbonPageView
            // 
            this.ribbonPageView.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageLayout,
            this.ribbonPageGroupShow,
            this.ribbonPageGroupSkin});
            this.ribbonPageView.Name = "ribbonPageView";
            this.ribbonPageView.Text = UITools.GTR("视图");
            // 
            // ribbonPageLayout
            // 
            this.ribbonPageLayout.ItemLinks.Add(this.barButtonLayoutReset);
            this.ribbonPageLayout.Name = "ribbonPageLayout";
            this.ribbonPageLayout.Text = UITools.GTR("布局");
            // 
            // ribbonPageGroupShow
            // 
            this.ribbonPageGroupShow.ItemLinks.Add(this.barButtonShowWorkStation);
            this.ribbonPageGroupShow.ItemLinks.Add(this.barButtonControlPanel);
            this.ribbonPageGroupShow.ItemLinks.Add(this.barButtonShowOutput);
            this.ribbonPageGroupShow.ItemLinks.Add(this.barButtonShowCheckResult);
            this.ribbonPageGroupShow.ItemLinks.Add(this.barBtnShowVarMonitor);
            this.ribbonPageGroupShow.ItemLinks.Add(this.barBtnShowWarnLog);
            this.ribbonPageGroupShow.ItemLinks.Add(this.barBtnShowOperationLog);
            this.ribbonPageGroupShow.Name = "ribbonPageGroupShow";
            this.ribbonPageGroupShow.Text = UITools.GTR("显示");
            // 
            // barButtonShowWorkStation
            // 
            this.barButtonShowWorkStation.Caption = UITools.GTR("工作站");
            this.barButtonShowWorkStation.Id = 13;
            this.barButtonShowWorkStation.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.机器人工作站;
            this.barButtonShowWorkStation.Name = "barButtonShowWorkStation";
            this.barButtonShowWorkStation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonShowWorkStation_ItemClick);
            // 
            // barButtonControlPanel
            // 
            this.barButtonControlPanel.Caption = UITools.GTR("控制面板");
            this.barButtonControlPanel.Id = 34;
            this.barButtonControlPanel.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.控制面板;
            this.barButtonControlPanel.Name = "barButtonControlPanel";
            this.barButtonControlPanel.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonControlPanel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonControlPanel_ItemClick);
            // 
            // barButtonShowOutput
            // 
            this.barButtonShowOutput.Caption = UITools.GTR("输出");
            this.barButtonShowOutput.Id = 14;
            this.barButtonShowOutput.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.输出;
            this.barButtonShowOutput.ImageOptions.ImageUri.Uri = "InLineWithText";
            this.barButtonShowOutput.Name = "barButtonShowOutput";
            this.barButtonShowOutput.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonShowOutput_ItemClick);
            // 
            // barButtonShowCheckResult
            // 
            this.barButtonShowCheckResult.Caption = UITools.GTR("查找结果");
            this.barButtonShowCheckResult.Id = 15;
            this.barButtonShowCheckResult.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.查找结果;
            this.barButtonShowCheckResult.Name = "barButtonShowCheckResult";
            this.barButtonShowCheckResult.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonShowCheckResult_ItemClick);
            // 
            // barBtnShowVarMonitor
            // 
            this.barBtnShowVarMonitor.Caption = UITools.GTR("变量监控");
            this.barBtnShowVarMonitor.Id = 59;
            this.barBtnShowVarMonitor.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.MonitorBig;
            this.barBtnShowVarMonitor.Name = "barBtnShowVarMonitor";
            this.barBtnShowVarMonitor.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barBtnShowVarMonitor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnShowVarMonitor_ItemClick);
            // 
            // barBtnShowWarnLog
            // 
            this.barBtnShowWarnLog.Caption = UITools.GTR("历史报警");
            this.barBtnShowWarnLog.Id = 60;
            this.barBtnShowWarnLog.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.历史报警;
            this.barBtnShowWarnLog.Name = "barBtnShowWarnLog";
            this.barBtnShowWarnLog.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barBtnShowWarnLog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnShowWarnLog_ItemClick);
            // 
            // barBtnShowOperationLog
            // 
            this.barBtnShowOperationLog.Caption = UITools.GTR("操作日志");
            this.barBtnShowOperationLog.Id = 61;
            this.barBtnShowOperationLog.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.操作日志;
            this.barBtnShowOperationLog.Name = "barBtnShowOperationLog";
            this.barBtnShowOperationLog.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barBtnShowOperationLog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnShowOperationLog_ItemClick);
            // 
            // ribbonPageGroupSkin
            // 
            this.ribbonPageGroupSkin.ItemLinks.Add(this.skinRibbonGalleryBar);
            this.ribbonPageGroupSkin.Name = "ribbonPageGroupSkin";
            this.ribbonPageGroupSkin.Text = UITools.GTR("皮肤");
            this.ribbonPageGroupSkin.Visible = false;
            // 
            // skinRibbonGalleryBar
            // 
            this.skinRibbonGalleryBar.Caption = UITools.GTR("skinRibbonGalleryBar");
            this.skinRibbonGalleryBar.Id = 17;
            this.skinRibbonGalleryBar.Name = "skinRibbonGalleryBar";
            // 
            // ribbonPageDebug
            // 
            this.ribbonPageDebug.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupBuild,
            this.ribbonPageGroupDebug,
            this.ribbonPageBreakPoints,
            this.ribbonPageDebugOther});
            this.ribbonPageDebug.Name = "ribbonPageDebug";
            this.ribbonPageDebug.Text = UITools.GTR("调试");
            // 
            // ribbonPageGroupBuild
            // 
            this.ribbonPageGroupBuild.ItemLinks.Add(this.barBtnItemUpload);
            this.ribbonPageGroupBuild.ItemLinks.Add(this.barButtonBuild);
            this.ribbonPageGroupBuild.ItemLinks.Add(this.barButtonDownload);
            this.ribbonPageGroupBuild.Name = "ribbonPageGroupBuild";
            this.ribbonPageGroupBuild.Text = UITools.GTR("工程生成");
            // 
            // barButtonDownload
            // 
            this.barButtonDownload.Caption = UITools.GTR("同步到控制器");
            this.barButtonDownload.Id = 25;
            this.barButtonDownload.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.barButtonDownload.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.Download;
            this.barButtonDownload.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.Download;
            this.barButtonDownload.Name = "barButtonDownload";
            this.barButtonDownload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDownload_ItemClick);
            // 
            // ribbonPageGroupDebug
            // 
            this.ribbonPageGroupDebug.ItemLinks.Add(this.barButtonTasksBackToStart);
            this.ribbonPageGroupDebug.ItemLinks.Add(this.barButtonStart);
            this.ribbonPageGroupDebug.ItemLinks.Add(this.barButtonStop);
            this.ribbonPageGroupDebug.ItemLinks.Add(this.barButtonStepInto);
            this.ribbonPageGroupDebug.ItemLinks.Add(this.barButtonExit);
            this.ribbonPageGroupDebug.Name = "ribbonPageGroupDebug";
            this.ribbonPageGroupDebug.Text = UITools.GTR("调试");
            // 
            // barButtonTasksBackToStart
            // 
            this.barButtonTasksBackToStart.Caption = UITools.GTR("返回起始行");
            this.barButtonTasksBackToStart.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.TasksBackToStart;
            this.barButtonTasksBackToStart.Name = "barButtonTasksBackToStart";
            this.barButtonTasksBackToStart.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonTasksBackToStart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonTasksBackToStart_ItemClick);
            // 
            // barButtonStart
            // 
            this.barButtonStart.Caption = UITools.GTR("启动");
            this.barButtonStart.Id = 19;
            this.barButtonStart.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.启动;
            this.barButtonStart.Name = "barButtonStart";
            this.barButtonStart.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonStart.ItemPress += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonStart_ItemPress);
            // 
            // barButtonStop
            // 
            this.barButtonStop.Caption = UITools.GTR("停止");
            this.barButtonStop.Id = 20;
            this.barButtonStop.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.停止;
            this.barButtonStop.Name = "barButtonStop";
            this.barButtonStop.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonStop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonStop_ItemClick);
            // 
            // barButtonStepInto
            // 
            this.barButtonStepInto.Caption = UITools.GTR("逐语句");
            this.barButtonStepInto.Id = 21;
            this.barButtonStepInto.ImageOptions.ImageUri.Uri = "ListMultilevel";
            this.barButtonStepInto.Name = "barButtonStepInto";
            this.barButtonStepInto.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonStepInto.ItemPress += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonStepInto_ItemPress);
            // 
            // barButtonExit
            // 
            this.barButtonExit.Caption = UITools.GTR("退出");
            this.barButtonExit.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.输出;
            this.barButtonExit.Name = "barButtonExit";
            this.barButtonExit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonExit_ItemClick);
            // 
            // ribbonPageBreakPoints
            // 
            this.ribbonPageBreakPoints.ItemLinks.Add(this.barButtonDeleteAllBreakPoint);
            this.ribbonPageBreakPoints.ItemLinks.Add(this.barButtonDisableBreakPoints);
            this.ribbonPageBreakPoints.ItemLinks.Add(this.barButtonEnableBreakPoints);
            this.ribbonPageBreakPoints.Name = "ribbonPageBreakPoints";
            this.ribbonPageBreakPoints.Text = UITools.GTR("断点");
            // 
            // barButtonDeleteAllBreakPoint
            // 
            this.barButtonDeleteAllBreakPoint.Caption = UITools.GTR("删除所有");
            this.barButtonDeleteAllBreakPoint.Id = 52;
            this.barButtonDeleteAllBreakPoint.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.删除所有断点;
            this.barButtonDeleteAllBreakPoint.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.删除所有断点Big;
            this.barButtonDeleteAllBreakPoint.Name = "barButtonDeleteAllBreakPoint";
            this.barButtonDeleteAllBreakPoint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDeleteAllBreakPoint_ItemClick);
            // 
            // barButtonDisableBreakPoints
            // 
            this.barButtonDisableBreakPoints.Caption = UITools.GTR("禁用所有");
            this.barButtonDisableBreakPoints.Id = 53;
            this.barButtonDisableBreakPoints.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.禁用所有断点;
            this.barButtonDisableBreakPoints.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.禁用所有断点Big;
            this.barButtonDisableBreakPoints.Name = "barButtonDisableBreakPoints";
            this.barButtonDisableBreakPoints.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDisableBreakPoints_ItemClick);
            // 
            // barButtonEnableBreakPoints
            // 
            this.barButtonEnableBreakPoints.Caption = UITools.GTR("启用所有");
            this.barButtonEnableBreakPoints.Id = 54;
            this.barButtonEnableBreakPoints.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.启用所有断点;
            this.barButtonEnableBreakPoints.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.启用所有断点Big;
            this.barButtonEnableBreakPoints.Name = "barButtonEnableBreakPoints";
            this.barButtonEnableBreakPoints.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonEnableBreakPoints_ItemClick);
            // 
            // ribbonPageDebugOther
            // 
            this.ribbonPageDebugOther.ItemLinks.Add(this.barBtnItemClearSelfLearningData);
            this.ribbonPageDebugOther.Name = "ribbonPageDebugOther";
            this.ribbonPageDebugOther.Text = UITools.GTR("其他");
            // 
            // ribbonPageRun
            // 
            this.ribbonPageRun.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupRun});
            this.ribbonPageRun.Name = "ribbonPageRun";
            this.ribbonPageRun.Text = UITools.GTR("运行");
            this.ribbonPageRun.Visible = false;
            // 
            // ribbonPageGroupRun
            // 
            this.ribbonPageGroupRun.ItemLinks.Add(this.barBtnItemUpload);
            this.ribbonPageGroupRun.ItemLinks.Add(this.barButtonTasksBackToStart);
            this.ribbonPageGroupRun.ItemLinks.Add(this.barButtonRunStart);
            this.ribbonPageGroupRun.ItemLinks.Add(this.barButtonRunStop);
            this.ribbonPageGroupRun.Name = "ribbonPageGroupRun";
            this.ribbonPageGroupRun.Text = UITools.GTR("运行");
            // 
            // barButtonRunStart
            // 
            this.barButtonRunStart.Caption = UITools.GTR("启动");
            this.barButtonRunStart.Id = 28;
            this.barButtonRunStart.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.启动;
            this.barButtonRunStart.Name = "barButtonRunStart";
            this.barButtonRunStart.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonRunStart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonRunStart_ItemClick);
            // 
            // barButtonRunStop
            // 
            this.barButtonRunStop.Caption = UITools.GTR("停止");
            this.barButtonRunStop.Id = 29;
            this.barButtonRunStop.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.停止;
            this.barButtonRunStop.Name = "barButtonRunStop";
            this.barButtonRunStop.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonRunStop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonRunStop_ItemClick);
            // 
            // ribbonPageTool
            // 
            this.ribbonPageTool.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupSimulator,
            this.ribbonPageGroupTool});
            this.ribbonPageTool.Name = "ribbonPageTool";
            this.ribbonPageTool.Text = UITools.GTR("工具");
            // 
            // ribbonPageGroupSimulator
            // 
            this.ribbonPageGroupSimulator.ItemLinks.Add(this.barButtonShowSimulator);
            this.ribbonPageGroupSimulator.Name = "ribbonPageGroupSimulator";
            this.ribbonPageGroupSimulator.Text = UITools.GTR("仿真");
            this.ribbonPageGroupSimulator.Visible = false;
            // 
            // barButtonShowSimulator
            // 
            this.barButtonShowSimulator.Caption = UITools.GTR("3D仿真");
            this.barButtonShowSimulator.Id = 24;
            this.barButtonShowSimulator.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.SimulatorBig;
            this.barButtonShowSimulator.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.SimulatorBig;
            this.barButtonShowSimulator.Name = "barButtonShowSimulator";
            this.barButtonShowSimulator.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonShowSimulator_ItemClick);
            // 
            // ribbonPageGroupTool
            // 
            this.ribbonPageGroupTool.ItemLinks.Add(this.barButtonRobotManualMove);
            this.ribbonPageGroupTool.ItemLinks.Add(this.barBtnItemProjectsManage);
            this.ribbonPageGroupTool.ItemLinks.Add(this.barBtnItemTaskManage);
            this.ribbonPageGroupTool.ItemLinks.Add(this.barBtnItemCommManage);
            this.ribbonPageGroupTool.ItemLinks.Add(this.barBtnItemScope);
            this.ribbonPageGroupTool.ItemLinks.Add(this.barBtnItemRobotParam);
            this.ribbonPageGroupTool.ItemLinks.Add(this.barBtnItemRobotSoftwareUpdate);
            this.ribbonPageGroupTool.Name = "ribbonPageGroupTool";
            this.ribbonPageGroupTool.Text = UITools.GTR("工具");
            // 
            // barButtonRobotManualMove
            // 
            this.barButtonRobotManualMove.Caption = UITools.GTR("轴控制");
            this.barButtonRobotManualMove.Id = 35;
            this.barButtonRobotManualMove.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.AxisControl;
            this.barButtonRobotManualMove.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.AxisControlBig;
            this.barButtonRobotManualMove.Name = "barButtonRobotManualMove";
            this.barButtonRobotManualMove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonRobotManualMove_ItemClick);
            // 
            // barBtnItemProjectsManage
            // 
            this.barBtnItemProjectsManage.Caption = UITools.GTR("工程管理");
            this.barBtnItemProjectsManage.Id = 55;
            this.barBtnItemProjectsManage.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.ProgramManage;
            this.barBtnItemProjectsManage.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.ProgramManageBig;
            this.barBtnItemProjectsManage.Name = "barBtnItemProjectsManage";
            this.barBtnItemProjectsManage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnItemProjectManage_ItemClick);
            // 
            // barBtnItemTaskManage
            // 
            this.barBtnItemTaskManage.Caption = UITools.GTR("任务管理");
            this.barBtnItemTaskManage.Id = 56;
            this.barBtnItemTaskManage.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.TaskManage;
            this.barBtnItemTaskManage.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.TaskManageBig;
            this.barBtnItemTaskManage.Name = "barBtnItemTaskManage";
            this.barBtnItemTaskManage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnItemTaskManage_ItemClick);
            // 
            // barBtnItemCommManage
            // 
            this.barBtnItemCommManage.Caption = UITools.GTR("通讯服务管理");
            this.barBtnItemCommManage.Id = 57;
            this.barBtnItemCommManage.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.CommunicateManage;
            this.barBtnItemCommManage.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.CommunicateManageBig;
            this.barBtnItemCommManage.Name = "barBtnItemCommManage";
            this.barBtnItemCommManage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnItemCommManage_ItemClick);
            // 
            // barBtnItemScope
            // 
            this.barBtnItemScope.Caption = UITools.GTR("伺服调试");
            this.barBtnItemScope.Id = 58;
            this.barBtnItemScope.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.ScopeWorking;
            this.barBtnItemScope.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.ScopeWorkingBig;
            this.barBtnItemScope.Name = "barBtnItemScope";
            this.barBtnItemScope.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnItemScope_ItemClick);
            // 
            // ribbonPagePHM
            // 
            this.ribbonPagePHM.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupPHM});
            this.ribbonPagePHM.Name = "ribbonPagePHM";
            this.ribbonPagePHM.Text = UITools.GTR("PHM");
            // 
            // ribbonPageGroupPHM
            // 
            this.ribbonPageGroupPHM.ItemLinks.Add(this.barButtonPHM);
            this.ribbonPageGroupPHM.ItemLinks.Add(this.barBtnItemDataSample);
            this.ribbonPageGroupPHM.ItemLinks.Add(this.barBtnItemRealTimeMonitor);
            this.ribbonPageGroupPHM.Name = "ribbonPageGroupPHM";
            this.ribbonPageGroupPHM.Text = UITools.GTR("");
            // 
            // barButtonPHM
            // 
            this.barButtonPHM.Caption = UITools.GTR("PHM管理");
            this.barButtonPHM.Id = 36;
            this.barButtonPHM.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonVersion.ImageOptions.Image")));
            this.barButtonPHM.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonVersion.ImageOptions.LargeImage")));
            this.barButtonPHM.Name = "barButtonPHM";
            this.barButtonPHM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonPHM_ItemClick);
            // 
            // barBtnItemDataSample
            // 
            this.barBtnItemDataSample.Caption = UITools.GTR("数据采集");
            this.barBtnItemDataSample.Id = 58;
            this.barBtnItemDataSample.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.ScopeWorking;
            this.barBtnItemDataSample.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.ScopeWorkingBig;
            this.barBtnItemDataSample.Name = "barBtnItemDataSample";
            this.barBtnItemDataSample.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnItemDataSample_ItemClick);
            // 
            // barBtnItemRealTimeMonitor
            // 
            this.barBtnItemRealTimeMonitor.Caption = UITools.GTR("故障诊断");
            this.barBtnItemRealTimeMonitor.Id = 58;
            this.barBtnItemRealTimeMonitor.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.ScopeWorking;
            this.barBtnItemRealTimeMonitor.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.ScopeWorkingBig;
            this.barBtnItemRealTimeMonitor.Name = "barBtnItemRealTimeMonitor";
            this.barBtnItemRealTimeMonitor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnItemRealTimeMonitor_ItemClick);
            // 
            // ribbonPageAbout
            // 
            this.ribbonPageAbout.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageInfo,
            this.ribbonPageManualDoc,
            this.ribbonModuleActivate});
            this.ribbonPageAbout.Name = "ribbonPageAbout";
            this.ribbonPageAbout.Text = UITools.GTR("关于");
            // 
            // ribbonPagePlugin
            // 
            this.ribbonPagePlugin.Name = "ribbonPagePlugin";
            this.ribbonPagePlugin.Text = UITools.GTR("Add-Ins");
            // 
            // ribbonPageInfo
            // 
            this.ribbonPageInfo.ItemLinks.Add(this.barButtonVersion);
            this.ribbonPageInfo.Name = "ribbonPageInfo";
            this.ribbonPageInfo.Text = UITools.GTR("信息");
            // 
            // barButtonVersion
            // 
            this.barButtonVersion.Caption = UITools.GTR("版本信息");
            this.barButtonVersion.Id = 36;
            this.barButtonVersion.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonVersion.ImageOptions.Image")));
            this.barButtonVersion.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonVersion.ImageOptions.LargeImage")));
            this.barButtonVersion.Name = "barButtonVersion";
            this.barButtonVersion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonVersion_ItemClick);
            // 
            // ribbonPageManualDoc
            // 
            this.ribbonPageManualDoc.ItemLinks.Add(this.barBtnOpenUserManual);
            this.ribbonPageManualDoc.ItemLinks.Add(this.barBtnOpenProgramManual);
            this.ribbonPageManualDoc.ItemLinks.Add(this.barBtnOpenRemoteControlManual);
            this.ribbonPageManualDoc.ItemLinks.Add(this.barBtnOpenRemoteEthernetManual);
            this.ribbonPageManualDoc.Name = "ribbonPageManualDoc";
            this.ribbonPageManualDoc.Text = UITools.GTR("说明书");
            // 
            // barBtnOpenUserManual
            // 
            this.barBtnOpenUserManual.Caption = UITools.GTR("用户手册");
            this.barBtnOpenUserManual.Id = 41;
            this.barBtnOpenUserManual.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.软件说明文档;
            this.barBtnOpenUserManual.Name = "barBtnOpenUserManual";
            this.barBtnOpenUserManual.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ItemClick_InoRobLabDoc);
            // 
            // barBtnOpenProgramManual
            // 
            this.barBtnOpenProgramManual.Caption = UITools.GTR("指令手册");
            this.barBtnOpenProgramManual.Id = 42;
            this.barBtnOpenProgramManual.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.软件说明文档;
            this.barBtnOpenProgramManual.Name = "barBtnOpenProgramManual";
            this.barBtnOpenProgramManual.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ItemClick_InoRobLabProgramDoc);
            // 
            // barBtnOpenRemoteControlManual
            // 
            this.barBtnOpenRemoteControlManual.Caption = UITools.GTR("远程I/O手册");
            this.barBtnOpenRemoteControlManual.Id = 42;
            this.barBtnOpenRemoteControlManual.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.软件说明文档;
            this.barBtnOpenRemoteControlManual.Name = "barBtnOpenRemoteControlManual";
            this.barBtnOpenRemoteControlManual.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ItemClick_RemoteControlDoc);
            // 
            // ribbonModuleActivate
            // 
            this.ribbonModuleActivate.ItemLinks.Add(this.barButtonActivate);
            this.ribbonModuleActivate.ItemLinks.Add(this.barButtonLanguage);
            this.ribbonModuleActivate.ItemLinks.Add(this.barButtonLocalSetting);
            this.ribbonModuleActivate.Name = "ribbonModuleActivate";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.BackColor = System.Drawing.Color.White;
            this.ribbonStatusBar.ItemLinks.Add(this.barBtnStatusEdittingPos);
            this.ribbonStatusBar.ItemLinks.Add(this.barBtnStatusInsert);
            this.ribbonStatusBar.ItemLinks.Add(this.barBtnStatusIdeWorkMode);
            this.ribbonStatusBar.ItemLinks.Add(this.barBtnStatusBreakpointFlag);
            this.ribbonStatusBar.ItemLinks.Add(this.barBtnStatusCtrlAuthority);
            this.ribbonStatusBar.ItemLinks.Add(this.barBtnStatusUserMode);
            this.ribbonStatusBar.ItemLinks.Add(this.barBtnStatusSafetyDoor);
            this.ribbonStatusBar.ItemLinks.Add(this.barBtnStatusMechLock);
            this.ribbonStatusBar.ItemLinks.Add(this.barBtnCurRobPointFileName);
            this.ribbonStatusBar.ItemLinks.Add(this.barBtnStatusCoordInfo);
            this.ribbonStatusBar.ItemLinks.Add(this.barBtnWarmUpMachineInfo);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 737);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbonControl;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1136, 23);
            // 
            // barBtnItemServoBurn
            // 
            this.barBtnItemServoBurn.Caption = UITools.GTR("伺服烧录");
            this.barBtnItemServoBurn.Id = 58;
            this.barBtnItemServoBurn.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.伺服烧录;
            this.barBtnItemServoBurn.ImageOptions.LargeImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.伺服烧录Big;
            this.barBtnItemServoBurn.Name = "barBtnItemServoBurn";
            this.barBtnItemServoBurn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnItemServoBurn_ItemClick);
            // 
            // barBtnStatusPositionInfo
            // 
            this.barBtnStatusPositionInfo.Id = 72;
            this.barBtnStatusPositionInfo.Name = "barBtnStatusPositionInfo";
            // 
            // repositoryItemHypertextLabel1
            // 
            this.repositoryItemHypertextLabel1.Name = "repositoryItemHypertextLabel1";
            // 
            // barButtonTest
            // 
            this.barButtonTest.Caption = UITools.GTR("版本Test");
            this.barButtonTest.Id = 37;
            this.barButtonTest.Name = "barButtonTest";
            this.barButtonTest.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonVersion_ItemClick);
            // 
            // barBtnItemInoRobLab
            // 
            this.barBtnItemInoRobLab.Id = 43;
            this.barBtnItemInoRobLab.Name = "barBtnItemInoRobLab";
            // 
            // barBtnItemInoTeachPad
            // 
            this.barBtnItemInoTeachPad.Id = 44;
            this.barBtnItemInoTeachPad.Name = "barBtnItemInoTeachPad";
            // 
            // barButtonItemNewProject
            // 
            this.barButtonItemNewProject.Caption = UITools.GTR("新建");
            this.barButtonItemNewProject.Id = 47;
            this.barButtonItemNewProject.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.新建工程Big;
            this.barButtonItemNewProject.Name = "barButtonItemNewProject";
            this.barButtonItemNewProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewProject_ItemClick);
            // 
            // barButtonItemOpenProject
            // 
            this.barButtonItemOpenProject.Caption = UITools.GTR("打开");
            this.barButtonItemOpenProject.Id = 48;
            this.barButtonItemOpenProject.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.打开工程Big;
            this.barButtonItemOpenProject.Name = "barButtonItemOpenProject";
            this.barButtonItemOpenProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOpenProject_ItemClick);
            // 
            // barButtonItemSaveAsProject
            // 
            this.barButtonItemSaveAsProject.Caption = UITools.GTR("另存");
            this.barButtonItemSaveAsProject.Id = 49;
            this.barButtonItemSaveAsProject.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.工程另存为;
            this.barButtonItemSaveAsProject.Name = "barButtonItemSaveAsProject";
            this.barButtonItemSaveAsProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemProjectSaveAs_ItemClick);
            // 
            // barButtonItemSaveProject
            // 
            this.barButtonItemSaveProject.Caption = UITools.GTR("保存");
            this.barButtonItemSaveProject.Id = 50;
            this.barButtonItemSaveProject.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.保存工程;
            this.barButtonItemSaveProject.Name = "barButtonItemSaveProject";
            this.barButtonItemSaveProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSaveProject_ItemClick);
            // 
            // barButtonGroup1
            // 
            this.barButtonGroup1.Caption = UITools.GTR("barButtonGroup1");
            this.barButtonGroup1.Id = 51;
            this.barButtonGroup1.Name = "barButtonGroup1";
            // 
            // backstageView
            // 
            this.backstageView.Location = new System.Drawing.Point(0, 27);
            this.backstageView.Name = "backstageView";
            this.backstageView.OwnerControl = this.ribbonControl;
            this.backstageView.SelectedTabIndex = 2;
            this.backstageView.Size = new System.Drawing.Size(439, 153);
            this.backstageView.TabIndex = 5;
            this.backstageView.VisibleInDesignTime = true;
            // 
            // defaultLookAndFeel
            // 
            this.defaultLookAndFeel.LookAndFeel.SkinName = "Office 2013";
            // 
            // documentManager
            // 
            this.documentManager.ContainerControl = this;
            this.documentManager.MenuManager = this.ribbonControl;
            this.documentManager.View = this.tabbedView1;
            this.documentManager.ViewCollection.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseView[] {
            this.tabbedView1});
            // 
            // dockManager
            // 
            this.dockManager.Form = this;
            this.dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanelRobotController,
            this.panelContainerBottom,
            this.dockPanelWorkStation});
            this.dockManager.Style = DevExpress.XtraBars.Docking2010.Views.DockingViewStyle.Light;
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane",
            "DevExpress.XtraBars.TabFormControl"});
            // 
            // dockPanelRobotController
            // 
            this.dockPanelRobotController.Controls.Add(this.dockPanelRobotController_Container);
            this.dockPanelRobotController.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelRobotController.ID = new System.Guid("30c5e309-2553-453b-b63e-a6c36d03633b");
            this.dockPanelRobotController.Location = new System.Drawing.Point(936, 151);
            this.dockPanelRobotController.Name = "dockPanelRobotController";
            this.dockPanelRobotController.OriginalSize = new System.Drawing.Size(200, 83);
            this.dockPanelRobotController.Size = new System.Drawing.Size(200, 586);
            this.dockPanelRobotController.Text = UITools.GTR("控制面板");
            // 
            // dockPanelRobotController_Container
            // 
            this.dockPanelRobotController_Container.Location = new System.Drawing.Point(1, 25);
            this.dockPanelRobotController_Container.Name = "dockPanelRobotController_Container";
            this.dockPanelRobotController_Container.Size = new System.Drawing.Size(199, 561);
            this.dockPanelRobotController_Container.TabIndex = 0;
            // 
            // panelContainerBottom
            // 
            this.panelContainerBottom.ActiveChild = this.dockPanelOutput;
            this.panelContainerBottom.Controls.Add(this.dockPanelOutput);
            this.panelContainerBottom.Controls.Add(this.dockPanelCheckResult);
            this.panelContainerBottom.Controls.Add(this.dockPanelVarMonitor);
            this.panelContainerBottom.Controls.Add(this.dockPanelWarnLog);
            this.panelContainerBottom.Controls.Add(this.dockPanelOperationLog);
            this.panelContainerBottom.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.panelContainerBottom.FloatVertical = true;
            this.panelContainerBottom.ID = new System.Guid("eb4aec7c-1b6e-4cb8-9930-00fcccde5e8c");
            this.panelContainerBottom.Location = new System.Drawing.Point(0, 563);
            this.panelContainerBottom.Name = "panelContainerBottom";
            this.panelContainerBottom.OriginalSize = new System.Drawing.Size(200, 174);
            this.panelContainerBottom.Size = new System.Drawing.Size(936, 174);
            this.panelContainerBottom.Tabbed = true;
            this.panelContainerBottom.Text = UITools.GTR("panelContainerBottom");
            // 
            // dockPanelCheckResult
            // 
            this.dockPanelCheckResult.Controls.Add(this.dockPanelCheckResult_Container);
            this.dockPanelCheckResult.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelCheckResult.FloatVertical = true;
            this.dockPanelCheckResult.ID = new System.Guid("2d8fe775-b7cb-40bb-b97f-659f08e08c22");
            this.dockPanelCheckResult.Location = new System.Drawing.Point(0, 26);
            this.dockPanelCheckResult.Name = "dockPanelCheckResult";
            this.dockPanelCheckResult.OriginalSize = new System.Drawing.Size(648, 120);
            this.dockPanelCheckResult.Size = new System.Drawing.Size(936, 120);
            this.dockPanelCheckResult.Text = UITools.GTR("查找结果");
            // 
            // dockPanelCheckResult_Container
            // 
            this.dockPanelCheckResult_Container.Controls.Add(this.findResultsPanel);
            this.dockPanelCheckResult_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanelCheckResult_Container.Name = "dockPanelCheckResult_Container";
            this.dockPanelCheckResult_Container.Size = new System.Drawing.Size(936, 120);
            this.dockPanelCheckResult_Container.TabIndex = 0;
            // 
            // findResultsPanel
            // 
            this.findResultsPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.findResultsPanel.Appearance.Options.UseBackColor = true;
            this.findResultsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.findResultsPanel.Location = new System.Drawing.Point(0, 0);
            this.findResultsPanel.Margin = new System.Windows.Forms.Padding(1);
            this.findResultsPanel.Name = "findResultsPanel";
            this.findResultsPanel.Size = new System.Drawing.Size(936, 120);
            this.findResultsPanel.TabIndex = 0;
            // 
            // dockPanelVarMonitor
            // 
            this.dockPanelVarMonitor.Controls.Add(this.dockPanelVarMonitor_Container);
            this.dockPanelVarMonitor.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelVarMonitor.FloatVertical = true;
            this.dockPanelVarMonitor.ID = new System.Guid("cef7b305-0c6b-4c40-bbec-28a8a4122220");
            this.dockPanelVarMonitor.Location = new System.Drawing.Point(0, 26);
            this.dockPanelVarMonitor.Name = "dockPanelVarMonitor";
            this.dockPanelVarMonitor.OriginalSize = new System.Drawing.Size(648, 120);
            this.dockPanelVarMonitor.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelVarMonitor.SavedParent = this.panelContainerBottom;
            this.dockPanelVarMonitor.Size = new System.Drawing.Size(936, 120);
            this.dockPanelVarMonitor.Text = UITools.GTR("变量监控");
            // 
            // dockPanelVarMonitor_Container
            // 
            this.dockPanelVarMonitor_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanelVarMonitor_Container.Name = "dockPanelVarMonitor_Container";
            this.dockPanelVarMonitor_Container.Size = new System.Drawing.Size(936, 120);
            this.dockPanelVarMonitor_Container.TabIndex = 2;
            // 
            // dockPanelWarnLog
            // 
            this.dockPanelWarnLog.Controls.Add(this.dockPanelWarnLog_Container);
            this.dockPanelWarnLog.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelWarnLog.FloatVertical = true;
            this.dockPanelWarnLog.ID = new System.Guid("fdd222e7-4d7e-4eff-a888-e12b0a9d7e04");
            this.dockPanelWarnLog.Location = new System.Drawing.Point(0, 26);
            this.dockPanelWarnLog.Name = "dockPanelWarnLog";
            this.dockPanelWarnLog.OriginalSize = new System.Drawing.Size(648, 120);
            this.dockPanelWarnLog.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelWarnLog.SavedParent = this.panelContainerBottom;
            this.dockPanelWarnLog.Size = new System.Drawing.Size(936, 120);
            this.dockPanelWarnLog.Text = UITools.GTR("历史报警");
            // 
            // dockPanelWarnLog_Container
            // 
            this.dockPanelWarnLog_Container.Controls.Add(this.warnLogView);
            this.dockPanelWarnLog_Container.Controls.Add(this.backstageViewControl);
            this.dockPanelWarnLog_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanelWarnLog_Container.Name = "dockPanelWarnLog_Container";
            this.dockPanelWarnLog_Container.Size = new System.Drawing.Size(936, 120);
            this.dockPanelWarnLog_Container.TabIndex = 3;
            // 
            // dockPanelOperationLog
            // 
            this.dockPanelOperationLog.Controls.Add(this.dockPanelOperationLog_Container);
            this.dockPanelOperationLog.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelOperationLog.FloatVertical = true;
            this.dockPanelOperationLog.ID = new System.Guid("4c0b78c4-df2e-4609-b240-c97880fd6b29");
            this.dockPanelOperationLog.Location = new System.Drawing.Point(0, 26);
            this.dockPanelOperationLog.Name = "dockPanelOperationLog";
            this.dockPanelOperationLog.OriginalSize = new System.Drawing.Size(648, 120);
            this.dockPanelOperationLog.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelOperationLog.SavedParent = this.panelContainerBottom;
            this.dockPanelOperationLog.Size = new System.Drawing.Size(936, 120);
            this.dockPanelOperationLog.Text = UITools.GTR("操作日志");
            // 
            // dockPanelOperationLog_Container
            // 
            this.dockPanelOperationLog_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanelOperationLog_Container.Name = "dockPanelOperationLog_Container";
            this.dockPanelOperationLog_Container.Size = new System.Drawing.Size(936, 120);
            this.dockPanelOperationLog_Container.TabIndex = 4;
            // 
            // dockPanelWorkStation
            // 
            this.dockPanelWorkStation.Controls.Add(this.dockPanelWorkStation_Container);
            this.dockPanelWorkStation.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanelWorkStation.ID = new System.Guid("c33610d7-9469-488a-aa19-eb049ce0377d");
            this.dockPanelWorkStation.Location = new System.Drawing.Point(0, 151);
            this.dockPanelWorkStation.Name = "dockPanelWorkStation";
            this.dockPanelWorkStation.OriginalSize = new System.Drawing.Size(200, 507);
            this.dockPanelWorkStation.Size = new System.Drawing.Size(200, 412);
            this.dockPanelWorkStation.Text = UITools.GTR("工作站");
            // 
            // dockPanelWorkStation_Container
            // 
            this.dockPanelWorkStation_Container.AutoSize = true;
            this.dockPanelWorkStation_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanelWorkStation_Container.Location = new System.Drawing.Point(0, 25);
            this.dockPanelWorkStation_Container.Name = "dockPanelWorkStation_Container";
            this.dockPanelWorkStation_Container.Size = new System.Drawing.Size(199, 387);
            this.dockPanelWorkStation_Container.TabIndex = 0;
            // 
            // ribbonPageWindow
            // 
            this.ribbonPageWindow.Name = "ribbonPageWindow";
            this.ribbonPageWindow.Text = UITools.GTR("窗口(W)");
            // 
            // mainSplashScreenManager
            // 
            this.mainSplashScreenManager.ClosingDelay = 500;
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Caption = UITools.GTR("barStaticItem2");
            this.barStaticItem2.Id = 16;
            this.barStaticItem2.Name = "barStaticItem2";
            // 
            // FrameMain
            // 
            this.ActiveGlowColor = System.Drawing.Color.White;
            this.AllowDrop = true;
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1136, 760);
            this.Controls.Add(this.dockPanelWorkStation);
            this.Controls.Add(this.panelContainerBottom);
            this.Controls.Add(this.dockPanelRobotController);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbonControl);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FrameMain.IconOptions.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(850, 477);
            this.Name = "FrameMain";
            this.Ribbon = this.ribbonControl;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = UITools.GTR("DralaRaLab");
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrameMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrameMain_FormClosing);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FrameMain_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FrameMain_DragEnter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrameMain_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrameMain_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrameMain_KeyUp);
            ((System.Windows.Forms.Control)this.dockPanelOutput).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.dockPanelOutput_Container).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backstageViewControl)).EndInit();
            ((System.Windows.Forms.Control)this.backstageViewControl).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.backstageViewClientControl1).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.recentItemControlOpen)).EndInit();
            ((System.Windows.Forms.Control)this.recentItemControlOpen).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.recentControlItemControlContainer2).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.recentControlItemControlContainer2).PerformLayout();
            ((System.Windows.Forms.Control)this.backstageViewClientControl2).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.recentItemControlAbout)).EndInit();
            ((System.Windows.Forms.Control)this.recentItemControlAbout).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.recentControlItemControlContainer).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.recentControlItemControlContainer).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barMainSpeedTrackRepositoryItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMainSpeedRepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHypertextLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backstageView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            ((System.Windows.Forms.Control)this.dockPanelRobotController).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.panelContainerBottom).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.dockPanelCheckResult).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.dockPanelCheckResult_Container).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.dockPanelVarMonitor).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.dockPanelWarnLog).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.dockPanelWarnLog_Container).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.dockPanelOperationLog).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.dockPanelWorkStation).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.dockPanelWorkStation).PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
