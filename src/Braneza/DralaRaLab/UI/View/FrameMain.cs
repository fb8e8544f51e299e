/*
 * Holds the state of the main ribbon window and two of its setup steps: registering the window
 * itself under a tree of controller path codes, and attaching rich tooltips to ribbon buttons.
 * SetPopupService takes the path code from the presenter's controller and walks down from it with
 * Command.GetItemPathCode, handing this form to Command.SetData at each derived key.
 * InitRibbonTips passes each ribbon button, a translated description and an optional shortcut
 * label to one of two helpers, which build a DevExpress SuperToolTip from the button's current
 * caption. Each setup step needs fields filled beforehand: the presenter for the first, the ribbon
 * controls for the second.
 */
#region Reference Namespace And Class
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars.Docking;
using System.Diagnostics.Eventing;
using ScintillaNET;
using Braneza.DralaRaLab.BLL.Interpreter;
using DevExpress.XtraCharts;
using DevExpress.XtraSplashScreen;
using System.Runtime.InteropServices;
using Braneza.DralaRaLab.BLL.ControllerManager;
using DevExpress.Utils;
using DevExpress.Mvvm;
using PictureBox = System.Windows.Forms.PictureBox;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraBars.Docking2010.Base;
using DevExpress.XtraPdfViewer.Commands;
#endregion

namespace Braneza.DralaRaLab.UI.View
{
    public partial class FrameMain : DevExpress.XtraBars.Ribbon.RibbonForm, IMainView, IView, IPopupMsgDlg, IPluginService, IService
    {
        #region Private Var
        /// <summary>
        /// Refresh 按钮自定义图像选项
        /// </summary>
        private DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions customHeaderButtonImageOptionsRefresh;

        /// <summary>
        /// Refresh 按钮扩展外观
        /// </summary>
        private DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObjectRefresh;

        /// <summary>
        /// Warn Refresh 自定义页眉按钮
        /// </summary>
        private DevExpress.XtraBars.Docking.CustomHeaderButton warnLogCustomHeaderButtonRefresh;

        /// <summary>
        /// Clear 按钮自定义图像选项
        /// </summary>
        private DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions customHeaderButtonImageOptionsClear;

        /// <summary>
        /// Clear 按钮扩展外观
        /// </summary>
        private DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObjectClear;

        /// <summary> 
        ///Warn Clear 自定义页眉按钮 
        ///</summary> 
        private DevExpress.XtraBars.Docking.CustomHeaderButton warnLogCustomHeaderButtonClear;

        /// <summary>
        /// Select 按钮自定义图像选项
        /// </summary>
        private DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions customHeaderButtonImageOptionsSelect;

        /// <summary>
        /// Select 按钮扩展外观
        /// </summary>
        private DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObjectSelect;

        /// <summary> 
        ///OperationLog Select 自定义页眉按钮 
        ///</summary> 
        private DevExpress.XtraBars.Docking.CustomHeaderButton operationLogCustomHeaderButtonSelect;

        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;

        /// <summary>
        /// Fixed folder and XML file names. Because they are const, their values are compiled into
        /// every place that uses them, so changing one needs a rebuild of each user.
        /// </summary>
        private const string LayoutFolderName = "Layout";
        private const string LayoutDefault = "LayoutDefault.xml";
        private const string LayoutUser = "LayoutUser.xml";
        /// <summary>
        /// Typed only by the IMsgServerResp interface, so any implementation can be stored here. It
        /// stays null until something assigns it.
        /// </summary>
        private IMsgServerResp _msgServerResp;
        private string[] _args;

        /// <summary>
        /// Plain delegate fields rather than events. They are null until assigned, so any caller
        /// must check for null before invoking them or a NullReferenceException follows.
        /// </summary>
        private Action<object> OnShortCuts_KeyDown;
        private Action<object> OnShortCuts_KeyUp;

        private VariateMonitorView variateMonitorView;

        private RobotControllerStateView robotControllerStatePanel;

        private WorkstationView workstationPanel;

        private OperationLogView operationLogView;

        /// <summary>
        /// SetPopupService reads _presenter.Controller.PathCode as its first step. The presenter
        /// must therefore be assigned before that method runs, or the method throws a
        /// NullReferenceException before it registers anything.
        /// </summary>
        private MainViewPresenter _presenter;

        /// <summary>
        /// 鼠标左键按下
        /// </summary>
        private const int MOUSEEVENTF_LEFTDOWN = 0x0002;
        /// <summary>
        /// Win32 mouse_event flag that releases the left button. A full click needs LEFTDOWN
        /// followed by LEFTUP; sending only the down flag leaves the button logically held.
        /// </summary>
        private const int MOUSEEVENTF_LEFTUP = 0x0004;
        /// <summary>
        /// With this Win32 flag, mouse_event reads dx and dy as absolute coordinates normalised to
        /// 0..65535 across the primary screen, not as pixel offsets. For example, dx = 32768 is
        /// about the horizontal middle of the screen whatever its resolution.
        /// </summary>
        private const int MOUSEEVENTF_ABSOLUTE = 0x8000;

        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread through the message loop, so its
        /// handlers may touch controls directly but also block the UI while they run. With
        /// TimerInterval at 200 ms it fires at most about five times a second, and fewer if the
        /// loop is busy.
        /// </summary>
        private System.Windows.Forms.Timer _timer;
        // 定时触发事件间隔（毫秒）
        private const int TimerInterval = 200;

        /// <summary>
        /// 移动鼠标
        /// </summary>
        [DllImport("user32")]
        private static extern int mouse_event(int dwFlags, int dx, int dy, int dwData, int dwExtraInfo);
        #endregion

        #region Public Var
        /// <summary>
        /// Public, unlike the other state fields, so code outside the form can read or replace the
        /// resource manager used for this form's resources.
        /// </summary>
        public System.ComponentModel.ComponentResourceManager resources;
        #endregion

        #region Controls
        /// <summary>
        /// Designer-style control fields. The tooltip helpers below dereference these directly, so
        /// InitRibbonTips must run only after the controls have been created. A null button there
        /// throws when its Caption is read.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BackstageView backstageView;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageStart;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageView;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageDebug;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageTool;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupClipboard;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupEdit;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupBrower;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupShow;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSkin;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupBuild;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupDebug;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupTool;
        private DevExpress.XtraBars.BarButtonItem barButtonPaste;
        private DevExpress.XtraBars.BarButtonItem barButtonCut;
        private DevExpress.XtraBars.BarButtonItem barButtonCopy;
        private DevExpress.XtraBars.BarButtonItem barButtonUndo;
        private DevExpress.XtraBars.BarButtonItem barButtonRedo;
        private DevExpress.XtraBars.BarButtonItem barButtonUnComment;
        private DevExpress.XtraBars.BarButtonItem barButtonComment;
        private DevExpress.XtraBars.BarButtonItem barButtonCheck;
        private DevExpress.XtraBars.BarButtonItem barButtonReplace;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel;
        private DevExpress.XtraBars.Docking2010.DocumentManager documentManager;
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private DevExpress.XtraBars.Docking.DockPanel panelContainerBottom;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelWorkStation;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanelWorkStation_Container;
        private OutputViewV2 outputPanel;
        private FindResultsView findResultsPanel;
        private WarnLogView warnLogView;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelOutput;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanelOutput_Container;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelVarMonitor;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanelVarMonitor_Container;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelWarnLog;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanelWarnLog_Container;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelOperationLog;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanelOperationLog_Container;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelCheckResult;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanelCheckResult_Container;
        private DevExpress.XtraBars.BarButtonItem barButtonShowWorkStation;
        private DevExpress.XtraBars.BarButtonItem barButtonShowOutput;
        private DevExpress.XtraBars.BarButtonItem barButtonShowCheckResult;
        private DevExpress.XtraBars.SkinRibbonGalleryBarItem skinRibbonGalleryBar;
        private DevExpress.XtraBars.BarButtonItem barButtonBuild;
        private DevExpress.XtraBars.BarButtonItem barButtonStart;
        private DevExpress.XtraBars.BarButtonItem barButtonTasksBackToStart;
        private DevExpress.XtraBars.BarButtonItem barButtonStop;
        private DevExpress.XtraBars.BarButtonItem barButtonStepInto;
        private DevExpress.XtraBars.BarButtonItem barButtonExit;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageWindow;
        private DevExpress.XtraBars.BarButtonItem barButtonShowSimulator;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSimulator;
        private DevExpress.XtraBars.BarButtonItem barButtonDownload;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageRun;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupRun;
        private DevExpress.XtraBars.BarButtonItem barButtonRunStart;
        private DevExpress.XtraBars.BarButtonItem barButtonRunStop;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelRobotController;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanelRobotController_Container;
        private DevExpress.XtraBars.BarButtonItem barButtonControlPanel;
        private DevExpress.XtraBars.BarButtonItem barButtonRobotManualMove;
        private DevExpress.XtraBars.BarButtonItem barButtonVersion;
        private DevExpress.XtraBars.BarButtonItem barButtonTest;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPagePHM;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupPHM;
        private DevExpress.XtraBars.BarButtonItem barButtonPHM;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageAbout;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPagePlugin;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageInfo;
        private DevExpress.XtraBars.BarButtonItem barButtonFormat;
        private DevExpress.XtraBars.BarButtonItem barBtnItemInoRobLab;
        private DevExpress.XtraBars.BarButtonItem barBtnItemInoTeachPad;
        private DevExpress.XtraBars.BarButtonItem barBtnOpenUserManual;
        private DevExpress.XtraBars.BarButtonItem barBtnOpenProgramManual;
        private DevExpress.XtraBars.BarButtonItem barBtnOpenRemoteControlManual;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageManualDoc;
        private DevExpress.XtraBars.BarButtonItem barBtnUserLogin;
        private DevExpress.XtraBars.BarButtonItem barBtnStartPage;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNewProject;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOpenProject;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSaveAsProject;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSaveProject;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonDeleteAllBreakPoint;
        private DevExpress.XtraBars.BarButtonItem barButtonDisableBreakPoints;
        private DevExpress.XtraBars.BarButtonItem barButtonEnableBreakPoints;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageBreakPoints;
        private DevExpress.XtraBars.BarButtonItem barBtnItemProjectsManage;
        private DevExpress.XtraBars.BarButtonItem barBtnItemTaskManage;
        private DevExpress.XtraBars.BarButtonItem barBtnItemCommManage;
        private DevExpress.XtraBars.BarButtonItem barBtnItemScope;
        private DevExpress.XtraBars.BarButtonItem barBtnItemDataSample;
        private DevExpress.XtraBars.BarButtonItem barBtnItemRealTimeMonitor;
        private DevExpress.XtraBars.BarButtonItem barBtnItemServoBurn;
        private DevExpress.XtraBars.BarButtonItem barBtnShowVarMonitor;
        private DevExpress.XtraBars.BarButtonItem barBtnShowWarnLog;
        private DevExpress.XtraBars.BarButtonItem barBtnShowOperationLog;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupFileOp;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNewFile;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOpenFile;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSaveFile;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupProjectOp;
        /// <summary>
        /// The one control field here declared public, so other classes can reach the backstage
        /// view control directly, not only through the form's methods.
        /// </summary>
        public DevExpress.XtraBars.Ribbon.BackstageViewControl backstageViewControl;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageViewButtonItemNew;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageViewButtonItemImport;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageViewButtonItemSave;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageViewButtonItemSaveAs;
        private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator1;
        private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator2;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageViewButtonItemReturn;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl2;
        private DevExpress.XtraBars.Ribbon.RecentItemControl recentItemControlAbout;
        private DevExpress.XtraBars.Ribbon.RecentControlItemControlContainer recentControlItemControlContainer;
        private VersionInfoView versionInfoView;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel5;
        private DevExpress.XtraBars.Ribbon.RecentControlContainerItem recentControlContainerItem1;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel4;
        private DevExpress.XtraBars.Ribbon.RecentPinItem recentPinItemUserManual;
        private DevExpress.XtraBars.Ribbon.RecentPinItem recentPinItemProgramManual;
        private DevExpress.XtraBars.Ribbon.RecentPinItem recentPinItemRemoteControlManual;
        private DevExpress.XtraBars.Ribbon.RecentPinItem recentPinItemRemoteEtherNetManual;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItemAbout;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl1;
        private DevExpress.XtraBars.Ribbon.RecentItemControl recentItemControlOpen;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel2;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel1;
        private DevExpress.XtraBars.Ribbon.RecentTabItem recentTabItemRecentProjects;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel3;
        private DevExpress.XtraBars.Ribbon.RecentPinItem recentPinItemOpen;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItemOpen;
        private DevExpress.XtraBars.Ribbon.RecentControlItemControlContainer recentControlItemControlContainer2;
        private RecentSolutionsView recentSolutionsView1;
        private DevExpress.XtraBars.Ribbon.RecentControlContainerItem recentControlContainerItem2;
        private DevExpress.XtraBars.BarButtonItem barBtnSaveAll;
        private DevExpress.XtraBars.BarButtonItem barBtnItemUpload;
        private DevExpress.XtraBars.BarButtonItem barBtnRobotJointSetting;
        private DevExpress.XtraBars.BarButtonItem barBtnStatusInsert;
        private DevExpress.XtraBars.BarButtonItem barBtnStatusCtrlAuthority;
        private DevExpress.XtraBars.BarButtonItem barBtnStatusPositionInfo;
        private DevExpress.XtraBars.BarButtonItem barBtnCurRobPointFileName;
        private DevExpress.XtraBars.BarButtonItem barBtnStatusCoordInfo;
        private DevExpress.XtraBars.BarButtonItem barBtnWarmUpMachineInfo;
        private DevExpress.XtraBars.BarButtonItem barBtnStatusJ6Info;
        private DevExpress.XtraBars.BarButtonItem barBtnStatusBreakpointFlag;
        private DevExpress.XtraBars.BarButtonItem barBtnStatusIdeWorkMode;
        private DevExpress.XtraBars.BarButtonItem barBtnStatusUserMode;
        private DevExpress.XtraBars.BarButtonItem barBtnStatusSafetyDoor;
        private DevExpress.XtraBars.BarButtonItem barBtnStatusEdittingPos;
        private DevExpress.XtraBars.BarButtonItem barBtnRobotControl;
        private DevExpress.XtraEditors.Repository.RepositoryItemHypertextLabel repositoryItemHypertextLabel1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageLayout;
        private DevExpress.XtraBars.BarButtonItem barButtonLayoutReset;
        private DevExpress.XtraSplashScreen.SplashScreenManager mainSplashScreenManager;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarButtonItem barBtnStatusMechLock;
        private DevExpress.XtraBars.BarButtonItem barBtnItemClearSelfLearningData;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageDebugOther;
        private DevExpress.XtraBars.BarEditItem barMainSpeed;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit barMainSpeedRepositoryItemTextEdit;
        private DevExpress.XtraBars.BarStaticItem barMURobot;
        private DevExpress.XtraBars.BarStaticItem barMUEx1;
        private DevExpress.XtraBars.BarStaticItem barMUEx2;
        private DevExpress.XtraBars.BarStaticItem barMUEx3;
        private DevExpress.XtraBars.BarStaticItem barMUEx4;
        private DevExpress.XtraBars.BarStaticItem barMainCoord;
        private DevExpress.XtraBars.BarEditItem barMainSpeedTrack;
        private DevExpress.XtraEditors.Repository.RepositoryItemTrackBar barMainSpeedTrackRepositoryItem;
        private DevExpress.XtraBars.BarButtonItem barBtnItemRobotParam;
        private DevExpress.XtraBars.BarButtonItem barBtnItemRobotSoftwareUpdate;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonModuleActivate;
        private DevExpress.XtraBars.BarButtonItem barButtonActivate;
        private DevExpress.XtraBars.BarButtonItem barButtonLanguage;
        private DevExpress.XtraBars.BarButtonItem barBtnOpenRemoteEthernetManual;
        private TabbedControlView tabbedView1;
        private DevExpress.XtraBars.BarButtonItem barButtonLocalSetting;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        #endregion

        #region Private Methord
        /// <summary>
        /// Gives this form to Command.SetData at a series of path codes. Each key after the first
        /// is made by Command.GetItemPathCode from a parent key and a numeric item code, so the
        /// order of the calls matters: strKey must exist before strKey1, and strKey1 before the
        /// five keys beneath it. Each call passes 0 as the second argument and the form as the
        /// value.
        /// </summary>
        private void SetPopupService()
        {
            // First registration, made at the controller's own path code. The same key is the
            // parent for every key derived below, so a wrong PathCode here moves every
            // registration that follows.
            var cResult = Braneza.DralaRaLab.BLL.Core.Command.SetData(_presenter.Controller.PathCode, 0, this);

            #region 通讯管理 302055424     通讯服务 302056960  TCP/IP 302055680    CAN 302056448     ETHERCAT 302056192    DEVICENET 302055936   
            //设置弹出服务
            string strKey = Braneza.DralaRaLab.BLL.Core.Command.GetItemPathCode(_presenter.Controller.PathCode, 301989888);
            // Registers the form at the first child key, the one derived directly from the
            // controller path. That key is also the parent of strKey1 just below.
            cResult = Braneza.DralaRaLab.BLL.Core.Command.SetData(strKey, 0, this);
            //设置弹出服务
            string strKey1 = Braneza.DralaRaLab.BLL.Core.Command.GetItemPathCode(strKey, 302055424);
            //设置弹出服务
            string strKey2 = Braneza.DralaRaLab.BLL.Core.Command.GetItemPathCode(strKey1, 302056960);
            // strKey1 is derived from strKey but is only used as a parent here: this call and the
            // four after it register the form at five sibling keys, each built from strKey1 plus a
            // different item code.
            cResult = Braneza.DralaRaLab.BLL.Core.Command.SetData(strKey2, 0, this);
            //设置弹出服务
            string strKey3 = Braneza.DralaRaLab.BLL.Core.Command.GetItemPathCode(strKey1, 302055680);
            // Same pattern as the sibling above. Only the item code differs, so adding another
            // sibling means one more GetItemPathCode call on strKey1 followed by SetData.
            cResult = Braneza.DralaRaLab.BLL.Core.Command.SetData(strKey3, 0, this);
            //设置弹出服务
            string strKey4 = Braneza.DralaRaLab.BLL.Core.Command.GetItemPathCode(strKey1, 302056448);
            cResult = Braneza.DralaRaLab.BLL.Core.Command.SetData(strKey4, 0, this);
            //设置弹出服务
            string strKey5 = Braneza.DralaRaLab.BLL.Core.Command.GetItemPathCode(strKey1, 302056192);
            cResult = Braneza.DralaRaLab.BLL.Core.Command.SetData(strKey5, 0, this);
            //设置弹出服务
            string strKey6 = Braneza.DralaRaLab.BLL.Core.Command.GetItemPathCode(strKey1, 302055936);
            cResult = Braneza.DralaRaLab.BLL.Core.Command.SetData(strKey6, 0, this);
            #endregion
        }

        /// <summary>     
        /// 添加Ribbon的ToolTips提示     
        /// </summary>
        private void InitRibbonTips()
        {
            #region 文件菜单操作           
            // Each call overwrites the button's SuperTip and copies the caption as it is right
            // now. If a caption changes later, for example after a language switch, the tooltip
            // title keeps the old text until InitRibbonTips runs again. Buttons called without a
            // shortcut get the plain caption as title.
            BarBtnItemAddToolTips(barButtonItemNewProject,UITools.GTR(@"新建一个工程"));
            BarBtnItemAddToolTips(barButtonItemOpenProject,UITools.GTR(@"打开一个工程"));
            BarBtnItemAddToolTips(barButtonItemSaveAsProject,UITools.GTR(@"另存当前工程"));
            BarBtnItemAddToolTips(barButtonItemSaveProject,UITools.GTR(@"保存当前工程"));
            // With a shortcut argument the title becomes the caption followed by the shortcut in
            // parentheses, e.g. a caption "New" gives "New(Ctrl+N)". The shortcut text is only
            // shown; this call does not bind any key.
            BarBtnItemAddToolTips(barButtonItemNewFile,UITools.GTR(@"在当前工程中，新建一个程序文件"),"Ctrl+N");
            BarBtnItemAddToolTips(barButtonItemOpenFile,UITools.GTR(@"从本地磁盘中打开一个程序文件"),"Ctrl+O");
            BarBtnItemAddToolTips(barButtonItemSaveFile, UITools.GTR(@"保存当前编辑的文档"), "Ctrl+S");
            #endregion

            #region 工程菜单操作
            // The Save All button gets the "Alt+S" label in its title; the body text comes from
            // UITools.GTR like every call in this method except the last three.
            BarBtnItemAddToolTips(barBtnSaveAll, UITools.GTR(@"保存当前工程及所有打开的程序文档"), "Alt+S");
            #endregion

            #region 编辑菜单操作  
            // The edit buttons: each body text goes through UITools.GTR and each title gets a
            // shortcut label such as "Ctrl+V". All of these labels are display text only.
            BarBtnItemAddToolTips(barButtonPaste, UITools.GTR("程序或点位编辑中剪贴板文字或者点位变量粘贴到光标位置"), "Ctrl+V");

            BarBtnItemAddToolTips(barButtonCut, UITools.GTR("程序或点位编辑对选中的文字或者点位变量进行剪切"), "Ctrl+X");

            BarBtnItemAddToolTips(barButtonCopy, UITools.GTR("程序或点位编辑对选中的文字或者点位变量复制到剪贴板"), "Ctrl+C");

            BarBtnItemAddToolTips(barButtonUndo, UITools.GTR("程序编辑过程中，撤销上一步的编辑动作"), "Ctrl+Z");

            BarBtnItemAddToolTips(barButtonRedo, UITools.GTR("程序编辑过程中，重做下一步的编辑动作"), "Ctrl+Y");

            BarBtnItemAddToolTips(barButtonUnComment, UITools.GTR("对选中程序行取消注释"), "Alt+#");

            BarBtnItemAddToolTips(barButtonComment, UITools.GTR("对选中程序行进行注释"), "Ctrl+#");

            BarBtnItemAddToolTips(barButtonFormat, UITools.GTR("自动缩进及删除空程序行"), "Ctrl+K");
            #endregion

            #region 查找替换菜单操作 
            // Find and replace titles get "Ctrl+F" and "Ctrl+R". These strings are the only link
            // between the buttons and those keys in this method.
            BarBtnItemAddToolTips(barButtonCheck, UITools.GTR("弹出查找对话框，可以查找工程中指定内容"), "Ctrl+F");

            BarBtnItemAddToolTips(barButtonReplace, UITools.GTR("弹出替换对话框，可以替换程序文件中指定内容"), "Ctrl+R");
            #endregion

            #region 视图菜单操作  
            // View buttons are called without a shortcut, so their titles are the bare captions.
            BarBtnItemAddToolTips(barButtonShowWorkStation, UITools.GTR("工作站树形控件的显示，包括了工程的各个节点"));

            BarBtnItemAddToolTips(barButtonControlPanel, UITools.GTR("显示控制面板，包括使能、急停、切换模式等操作按钮"));

            BarBtnItemAddToolTips(barButtonShowCheckResult, UITools.GTR("打开查找结果显示栏"));

            BarBtnItemAddToolTips(barButtonShowOutput, UITools.GTR("打开输出结果显示栏"));

            BarBtnItemAddToolTips(barBtnShowVarMonitor, UITools.GTR("打开变量监控显示栏(调试模式下，且任务处于停止或者单步状态时值有效)"));

            BarBtnItemAddToolTips(barBtnShowWarnLog, UITools.GTR("打开历史报警显示栏"));

            BarBtnItemAddToolTips(barBtnShowOperationLog, UITools.GTR("打开操作日志显示栏"));
            #endregion

            #region 文件执行操作
            // Build, run and debug buttons. Most get a function-key label such as "F6", "F2",
            // "F5", "Shift+F5", "F11" or "Esc" in the title; Download, Upload and the
            // self-learning clear button get none.
            BarBtnItemAddToolTips(barButtonBuild, UITools.GTR("编译工程"), "F6");

            BarBtnItemAddToolTips(barButtonDownload, UITools.GTR("本地工程同步到控制器，控制器会以此工程为活动工程"));

            BarBtnItemAddToolTips(barBtnItemUpload, UITools.GTR("控制器工程同步到本地，会保存到本地的一个默认路径，用户可以另存到其他本地路径"));

            BarBtnItemAddToolTips(barButtonTasksBackToStart, UITools.GTR("所有任务(主任务和动态任务)的当前启动行返回到入口程序的Start"), "F2");

            BarBtnItemAddToolTips(barButtonStart, UITools.GTR("启动调试"), "F5");

            BarBtnItemAddToolTips(barButtonStop, UITools.GTR("进入调试停止状态，调试停止状态仍属于调试模式；退出调试模式，请点击【退出】"), "Shift+F5");

            BarBtnItemAddToolTips(barButtonStepInto, UITools.GTR("逐语句进行调试"),"F11");

            BarBtnItemAddToolTips(barButtonExit, UITools.GTR("退出调试模式"), "Esc");

            BarBtnItemAddToolTips(barBtnItemClearSelfLearningData, UITools.GTR("将当前位置的自学习数据清除"));

            #endregion

            #region 断点操作
            // Breakpoint buttons; the third argument sets only the text appended to each caption
            // in its tooltip title.
            BarBtnItemAddToolTips(barButtonDeleteAllBreakPoint, UITools.GTR("删除工程中所有断点"), "Ctrl+Shift+F9");

            BarBtnItemAddToolTips(barButtonDisableBreakPoints, UITools.GTR("禁用工程中所有断点，断点将不再有效"), "Alt+F9");

            BarBtnItemAddToolTips(barButtonEnableBreakPoints, UITools.GTR("启用工程中所有断点，操作后断点将处于有效状态"), "Alt+F9");
            #endregion

            #region 调试
            // The remaining groups up to the help menu pass no shortcut, so every title in them is
            // just the button caption.
            BarBtnItemAddToolTips(barButtonRobotManualMove, UITools.GTR("打开轴控制面板，手动操作机器人"));
            #endregion

            #region 3D界面操作   
            BarBtnItemAddToolTips(barButtonShowSimulator,UITools.GTR("打开3D仿真页面"));
            #endregion

            #region 工具操作
            // Tool buttons: five calls, each with a translated description and no shortcut label.
            BarBtnItemAddToolTips(barBtnItemProjectsManage, UITools.GTR("打开程序文件管理，可以对程序文件和工程文件夹进行操作"));

            BarBtnItemAddToolTips(barBtnItemTaskManage,UITools.GTR("打开任务管理，可以对任务状态进行监控和操作"));

            BarBtnItemAddToolTips(barBtnItemCommManage,UITools.GTR("打开通讯服务管理，可以显示当前TCP/IP连接信息，并可以进行连接和断开操作"));

            BarBtnItemAddToolTips(barBtnItemScope,UITools.GTR("打开伺服调试，可以对伺服设备进行监控和操作"));

            BarBtnItemAddToolTips(barBtnItemServoBurn,UITools.GTR("打开伺服烧录，对伺服进行烧录操作"));
            #endregion

            #region 机型数据中心操作

            BarBtnItemAddToolTips(barBtnItemRobotParam,UITools.GTR("打开机型数据管理，可以对机型型号和机型数据进行操作和维护"));
            #endregion

            #region 机器人软件更新操作

            BarBtnItemAddToolTips(barBtnItemRobotSoftwareUpdate,UITools.GTR("打开机器人软件更新，可以对控制器软件和伺服软件进行更新"));
            #endregion

            #region 帮助菜单操作
            // Help buttons. Only the program-manual entry carries a shortcut label ("F1").
            BarBtnItemAddToolTips(barButtonVersion,UITools.GTR("打开版本信息显示窗口"));

            BarBtnItemAddToolTips(barBtnOpenUserManual,UITools.GTR("关于本软件的使用说明"));

            BarBtnItemAddToolTips(barBtnOpenProgramManual,UITools.GTR("关于机器人程序指令的说明，快捷键在程序文件有输入焦点时有效"),"F1");

            BarBtnItemAddToolTips(barBtnOpenRemoteControlManual, UITools.GTR("关于远程控制的使用说明"));
            #endregion

            #region 远程控制操作
            // Remote-control run buttons. Their labels are separate strings from the debug
            // buttons' and are set independently.
            BarBtnItemAddToolTips(barButtonRunStart,UITools.GTR("自动模式运行启动"),"F5");

            BarBtnItemAddToolTips(barButtonRunStop, UITools.GTR("自动模式停止"), "Shift+F5");

            #endregion

            #region 操作作用按钮
            // Window-level action buttons, all without shortcut labels, including the layout-reset
            // button at the end of the group.
            BarBtnItemAddToolTips(barBtnStartPage,UITools.GTR("打开起始页，可以操作新建工程、打开控制器工程、打开本地工程等"));

            BarBtnItemAddToolTips(barBtnUserLogin,UITools.GTR("登录不同的用户模式"));

            BarBtnItemAddToolTips(barBtnRobotControl,UITools.GTR("切换控制权限"));

            BarBtnItemAddToolTips(barBtnRobotJointSetting, UITools.GTR("设置离线状态下，设置默认的机器人轴数"));
            BarBtnItemAddToolTips(barButtonLayoutReset, UITools.GTR("重置停靠窗口的布局"));

            #endregion

            #region 搭载模块

            // These three items go through BarItemAddToolTips, which accepts any BarItem and never
            // adds a shortcut. Their text comes from DTOTools.GTR, not UITools.GTR, so it is
            // resolved by a different helper from the rest of the method.
            BarItemAddToolTips(barButtonPHM,DTOTools.GTR("减速机预测性维护管理"));

            BarItemAddToolTips(barBtnItemDataSample,DTOTools.GTR("可配置, 调试数据采集业务"));

            BarItemAddToolTips(barBtnItemRealTimeMonitor,DTOTools.GTR("故障诊断相关业务, 可使用离线分析或配置实时监控"));
            #endregion
        }

        /// <summary>
        /// Builds and assigns a two-part SuperToolTip: a title from the caption plus an optional
        /// shortcut label, and a body from tip. keyShortCut defaults to "", which gives the
        /// caption-only title.
        /// </summary>
        private void BarBtnItemAddToolTips(BarButtonItem item,string tip,string keyShortCut = "")
        {
            string itemTitle = "";

            // IsNullOrEmpty treats an explicit null the same as the default "", so both produce a
            // title with no parentheses.
            if (string.IsNullOrEmpty(keyShortCut))
            {
                itemTitle = item.Caption;
            }
            else
            {
                // For example, Caption "Build" and keyShortCut "F6" give "Build(F6)", with no
                // space before the parenthesis.
                itemTitle = string.Format("{0}({1})", item.Caption, keyShortCut);
            }
            // A new SuperToolTip object replaces whatever tooltip the item had, so calling this
            // twice leaves only the second one. The collection initializer adds the title item
            // first and the body item second, which is the order the two parts appear in the
            // tooltip.
            item.SuperTip = new SuperToolTip
            {
                Items =
                {
                    new ToolTipTitleItem {Text = itemTitle},
                    new ToolTipItem {Text = tip}
                }
            };
        }
        /// <summary>
        /// Same layout as BarBtnItemAddToolTips without the shortcut branch. Because it takes the
        /// base BarItem type, it works for any bar item, not only buttons, and the title is always
        /// the item's current caption.
        /// </summary>
        private void BarItemAddToolTips(BarItem item, string tip)
        {
            item.SuperTip = new SuperToolTip
            {
                Items =
                {
                    new ToolTipTitleItem {Text = item.Caption},
                    new ToolTipItem {Text = tip}
                }
            };
        }

        #endregion
    }
}
