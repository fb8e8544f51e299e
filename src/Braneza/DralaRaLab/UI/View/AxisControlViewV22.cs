/*
 * Implements an axis-control panel as a DevExpress WinForms user control for a robot controller
 * reached through the MController singleton. It covers jog speed, coordinate system, tool, work
 * object, load, switches, step size, target point and position. The constructor builds the
 * controls and creates an MVVM context whose view model is an AxisControlPresenterV22 given this
 * view. It then reads the Controller and its default project from the DocumentInfo, registers with
 * the plugin manager and finally tells the presenter the view has loaded. InitControls fills each
 * control from the model and subscribes to that part's change event; ReleaseModelEvents removes
 * the same handlers, and a Disposed handler drops the static, MVVM and plugin hooks. UI updates
 * are posted through the SynchronizationContext captured when the control is built, so they run on
 * that thread.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTab;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.View;
using MelraLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using SyvaTia.Business;
using static Braneza.DralaRaLab.BLL.Core.RobotController;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class AxisControlViewV22 : XtraUserControl, IAxisControlViewV22, IView, IPluginViewObserver
    {
        #region Private Fields

        /// <summary>
        /// Default id for the plugin manager. The Disposed handler unregisters with whatever ViewId
        /// holds at that moment, so changing ViewId after construction changes which registration
        /// is removed.
        /// </summary>
        private string _viewId = "AxisControlView";
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private Color colorRobotCooperate = Color.FromArgb(0x4E, 0x95, 0x36);
        private Color colorMechUnitActive = Color.FromArgb(0x00, 0x72, 0xC6);
        private Color colorMechUnitNormal = Color.FromArgb(0xD5, 0xD5, 0xD5);
        /// <summary>
        /// Set when the user presses on the speed track bar. speedEditValueBeforeSubmit then holds
        /// the text-box value read at that moment.
        /// </summary>
        private bool isSpeedEditing = false; // 速度编辑标志
        private ushort speedEditValueBeforeSubmit = 0; // 编辑前的速度值
        private AxisControlPresenterV22 _presenter;
        private Controller _controller;
        public IndAxisResetView _indAxisResetView;
        private SimpleButton[] _jogIncButtons;
        private SimpleButton[] _jogDecButtons;
        private Dictionary<String, MCoordType> robotCoordList = new Dictionary<string, MCoordType>(); // 坐标系列表
        private bool isRobotCoordChangedByModel = false; // 坐标系是否更改
        private Dictionary<String, UInt16> robotToolList = new Dictionary<string, UInt16>(); // 工具列表，按Id和Name的方式存储
        private bool isRobotToolChangedByModel = false; // 工具是否更改
        private Dictionary<String, UInt16> robotWobjList = new Dictionary<string, UInt16>(); // 工件列表，按Id和Name的方式存储
        private bool isRobotWobjChangedByModel = false; // 工件是否更改
        private Dictionary<String, UInt16> robotLoadList = new Dictionary<string, UInt16>(); // 负载列表，按Id和Name的方式存储
        private bool isRobotLoadChangedByModel = false; // 负载是否更改
        private bool isMechLockChangedByModel = false; // 机械单元锁定是否更改
        private bool isDynamicBrakeChangedByModel = false; // 动态制动是否更改
        private bool isCooperateChangedByModel = false; // 协作单元是否更改
        private bool isSingAreaHandleChangedByModel = false; // 奇异规划是否更改
        public bool IsFirstOpenView = false;

        /// <summary>
        /// Maps each six-axis jog key to a 1-based axis index. The joint keys J1..J6 map to 1..6,
        /// and so do the Cartesian keys X, Y, Z, RX, RY, RZ. A + key and its - key share an index,
        /// so direction must come from the sign in the key, not the value; e.g. "RY-" gives 5, the
        /// same as "RY+".
        /// </summary>
        private IDictionary<String, Byte> _jogAxisID6 = new Dictionary<String, Byte>
        {
            {"J1+", (Byte)1},
            {"J2+", (Byte)2},
            {"J3+", (Byte)3},
            {"J4+", (Byte)4},
            {"J5+", (Byte)5},
            {"J6+", (Byte)6},
            {"J1-", (Byte)1},
            {"J2-", (Byte)2},
            {"J3-", (Byte)3},
            {"J4-", (Byte)4},
            {"J5-", (Byte)5},
            {"J6-", (Byte)6},
            {"X+", (Byte)1},
            {"Y+", (Byte)2},
            {"Z+", (Byte)3},
            {"RX+", (Byte)4},
            {"RY+", (Byte)5},
            {"RZ+", (Byte)6},
            {"X-", (Byte)1},
            {"Y-", (Byte)2},
            {"Z-", (Byte)3},
            {"RX-", (Byte)4},
            {"RY-", (Byte)5},
            {"RZ-", (Byte)6}
        };
        /// <summary>
        /// Four-axis counterpart with only J1..J4 and X, Y, Z, RZ, so RZ maps to 4 here but to 6 in
        /// the six-axis table. Keys such as "J5+" or "RX+" are absent, and an indexer lookup on
        /// them throws KeyNotFoundException.
        /// </summary>
        private IDictionary<String, Byte> _jogAxisID4 = new Dictionary<String, Byte>
        {
            {"J1+",(Byte)1},
            {"J2+",(Byte)2},
            {"J3+",(Byte)3},
            {"J4+",(Byte)4},
            {"J1-",(Byte)1},
            {"J2-",(Byte)2},
            {"J3-",(Byte)3},
            {"J4-",(Byte)4},
            {"X+",(Byte)1},
            {"Y+",(Byte)2},
            {"Z+",(Byte)3},
            {"RZ+",(Byte)4},
            {"X-",(Byte)1},
            {"Y-",(Byte)2},
            {"Z-",(Byte)3},
            {"RZ-",(Byte)4},
        };
        private Boolean _axisMoveButtonPressed = false;
        private String activeMechUnitName = "";
        private M_MoveStepGrade currentMoveStepGrade = M_MoveStepGrade.MOVE_STEP_GRADE_G1;

        // 步长
        private const string STEP_MIN_VALUE = "0.010"; // 度 / 毫米
        /// <summary>
        /// Grade step sizes are kept as three-decimal strings, so any arithmetic on them needs
        /// parsing first. They rise from 0.050 (G1) through 0.500 (G2) to 2.000 (G3), all above the
        /// 0.010 minimum.
        /// </summary>
        private const string STEP_G1_VALUE = "0.050";
        private const string STEP_G2_VALUE = "0.500";
        private const string STEP_G3_VALUE = "2.000";

        // 运动控制
        private Boolean isMoveToPointPress = false;
        /// <summary>
        /// Each press flag has a matching success flag for move-to-point and for go-home; all four
        /// start false.
        /// </summary>
        private Boolean isMovePointStartSuccess = false;
        private Boolean isGoHomePress = false;
        private Boolean isGoHomeStartSuccess = false;

        #endregion


        #region Controls

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// These designer controls are assigned by InitializeComponent, which the constructor calls
        /// before any other member touches them.
        /// </summary>
        private XtraTabControl tabAxisControl;
        private SplashScreenManager splashScreenMgr_Waiting;
        private XtraScrollableControl xtraScrollableControl1;
        private XtraTabPage tabPageBasic;
        private InoTableLayoutPanel tabPageBasicTablayout;
        private GroupControl groupUnit;
        private InoTableLayoutPanel inoTableLayoutPanel10;
        private PanelControl panRobot;
        private InoTableLayoutPanel inoTableLayoutPanel9;
        private PanelControl panRobotImage;
        private ComboBoxEdit combRobotLoad;
        private LabelControl labRobotName;
        private ComboBoxEdit combRobotWobj;
        private ComboBoxEdit combRobotCoord;
        private ComboBoxEdit combRobotTool;
        private PanelControl panEx1;
        private InoTableLayoutPanel inoTableLayoutPanel5;
        private PanelControl panEx1Image;
        private ComboBoxEdit combEx1Coord;
        private LabelControl labEx1Name;
        private PanelControl panEx4;
        private InoTableLayoutPanel inoTableLayoutPanel8;
        private ComboBoxEdit combEx4Coord;
        private LabelControl labEx4Name;
        private PanelControl panEx4Image;
        private PanelControl panEx2;
        private InoTableLayoutPanel inoTableLayoutPanel6;
        private PanelControl panEx2Image;
        private ComboBoxEdit combEx2Coord;
        private LabelControl labEx2Name;
        private PanelControl panEx3;
        private InoTableLayoutPanel inoTableLayoutPanel7;
        private ComboBoxEdit combEx3Coord;
        private LabelControl labEx3Name;
        private PanelControl panEx3Image;
        private InoTableLayoutPanel inoTableLayoutPanel11;
        private ToggleSwitch switchCooperate;
        private LabelControl labelCoordinate;
        private SimpleButton btnIndAxisReset;
        private SimpleButton btnPoseCorrect;
        private ToggleSwitch switchDynamicBrake;
        private LabelControl labDynamicBrake;
        private ToggleSwitch switchSingAreaHandle;
        private LabelControl labSingAreaHandle;
        private ToggleSwitch switchMechLock;
        private LabelControl labMechLock;
        private SimpleButton btnGoHome;
        private GroupControl groupSpeed;
        private LabelControl labSpeed;
        private TextEdit txtSpeed;
        private TrackBarControl tbcSpeed;
        private GroupControl groupMoveMode;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private TextEdit txtPoseStepSize;
        private LabelControl labPoseStepSize;
        private TextEdit txtPositionStepSize;
        private LabelControl labPositionStepSize;
        private LabelControl labJointStepSize;
        private SimpleButton btnStepSizeSave;
        private TextEdit txtJointStepSize;
        private FlowLayoutPanel flowLayoutPanel16;
        private RadioButton rbMoveContinue;
        private RadioButton rbMoveStepG1;
        private RadioButton rbMoveStepG2;
        private RadioButton rbMoveStepG3;
        private RadioButton rbMoveStepU;
        private GroupControl groupAxis;
        private SimpleButton btnAxis6Inc;
        private SimpleButton btnAxis2Inc;
        private SimpleButton btnAxis5Inc;
        private SimpleButton btnAxis4Inc;
        private SimpleButton btnAxis3Inc;
        private SimpleButton btnAxis6Dec;
        private SimpleButton btnAxis5Dec;
        private SimpleButton btnAxis4Dec;
        private SimpleButton btnAxis3Dec;
        private SimpleButton btnAxis2Dec;
        private SimpleButton btnAxis1Inc;
        private SimpleButton btnAxis1Dec;
        private GroupControl groupPosition;
        private InoTableLayoutPanel inoTableLayoutPanel4;
        private LabelControl labPosition;
        private ComboBoxEdit combPosFormat;
        private GroupControl groupMovePoint;
        private InoTableLayoutPanel inoTableLayoutPanel3;
        private ComboBoxEdit combMoveType;
        private LabelControl labMoveType;
        private ComboBoxEdit combPoint;
        private FlowLayoutPanel flowLayoutPanel15;
        private LabelControl labJumpLH;
        private TextEdit txtJumpLH;
        private LabelControl labJumpMH;
        private TextEdit txtJumpMH;
        private LabelControl labJumpRH;
        private TextEdit txtJumpRH;
        private LabelControl labPoint;
        private ComboBoxEdit combPointFile;
        private LabelControl labPointFile;
        private SimpleButton btnMovePoint;
        private SimpleButton btnSetPoint;

        #endregion


        #region IAxisControlViewV22 implementation (增减)

        /// <summary>
        /// Combines translated pieces: a fixed prefix, then the panel label and inStr placed into a
        /// translated "{0}-{1}" pattern. Any translation of that pattern has to keep both
        /// placeholders.
        /// </summary>
        private string GetUseFailedStrs(string inStr)
        {
            return $"{UITools.GTR("存在执行过运动指令的独立轴，")}{string.Format(UITools.GTR("{0}-{1}无法使用."), UITools.GTR("【轴控制面板】"), UITools.GTR(inStr))}";
        }

        /// <summary>
        /// Formats "panel-button:  state" from the translated panel label and button text plus the
        /// state text in UITools.BtnStateDic. The state text is not passed through GTR, and a state
        /// missing from that dictionary throws KeyNotFoundException.
        /// </summary>
        private string GetBtnStateStrs(String btnText, BtnState state)
        {
            return string.Format("{0}-{1}:  {2}", UITools.GTR("【轴操作面板】"), UITools.GTR(btnText), UITools.BtnStateDic[state]);
        }

        /// <summary>
        /// Joins the translated panel label and the translated operation with "-&gt;"; e.g. label P
        /// and operation O give "P-&gt;O".
        /// </summary>
        private string GetOperationStrs(String inStr)
        {
            return string.Format("{0}->{1}", UITools.GTR("轴操作面板"), UITools.GTR(inStr));
        }

        /// <summary>
        /// Translates stateStr and joins it after the panel label with "-&gt;", then replaces every
        /// literal "{0}" in the result with labelStr. Because Replace is used, other braces cause
        /// no FormatException, and with no "{0}" present labelStr does not appear. E.g. if stateStr
        /// translates to "S {0}" and labelStr is "On", the result is "&lt;panel&gt;-&gt;S On".
        /// </summary>
        private string GetStateChangedStrs(String stateStr, String labelStr) // stateStr key 值，labelStr 文本
        {
            return string.Format("{0}->{1}", UITools.GTR("轴操作面板"), UITools.GTR(stateStr)).Replace("{0}", labelStr);
        }

        #endregion


        /// <summary>
        /// Order matters: controls exist before anything touches them, and the MVVM context exists
        /// before DoDataBind reads the presenter from it. InitView sets _controller and rcProject
        /// before OnViewLoad is called, which happens last, after plugin registration.
        /// </summary>
        public AxisControlViewV22(DocumentInfo param)
        {
            InitializeComponent();
            // Captured on the constructing thread after InitializeComponent; every later Post
            // marshals onto it, so the view has to be built on the UI thread.
            SyncContext = SynchronizationContext.Current;
            InitMvvmContext();
            DoDataBind();
            InitView(param);
            DoAfterDisposed();

            // Each time focus enters the control, ViewEnter re-reads mechanical-unit status.
            this.Enter += ViewEnter;

            // Appends units after each translated label: degrees for joint and pose steps,
            // millimetres for position steps.
            labJointStepSize.Text = $"{UITools.GTR("关节步长")}(°)";
            labPositionStepSize.Text = $"{UITools.GTR("位置步长")}(mm)";
            labPoseStepSize.Text = $"{UITools.GTR("姿态步长")}(°)";

            // Only the shared jog word goes through GTR; the grade suffix in brackets stays
            // untranslated.
            rbMoveStepG1.Text = $"{UITools.GTR("寸动")}(G1)";
            rbMoveStepG2.Text = $"{UITools.GTR("寸动")}(G2)";
            rbMoveStepG3.Text = $"{UITools.GTR("寸动")}(G3)";
            rbMoveStepU.Text = $"{UITools.GTR("寸动")}(U)";

            // Registers and refreshes the view under ViewId and adds OnPluginViewRefresh so the
            // manager can re-register it later. The Disposed handler reverses both.
            PluginManager.GetInstance().RegisterViewAndRefresh(ViewId, this, true);
            PluginManager.GetInstance().AddBindingViewContainersRefresh(ViewId, OnPluginViewRefresh);

            _presenter.OnViewLoad(null, null);
        }

        /// <summary>
        /// Calls the mech-unit status handler directly with null sender and args, so that handler
        /// has to accept nulls. Then, when IsAnyIndAxisOnMoving returns 0, it logs the translated
        /// message from GetUseFailedStrs.
        /// </summary>
        private void ViewEnter(object sender, EventArgs e)
        {
            mechUnitStatusChangedHandler(null, null);
            if(MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving() == 0)
            {
                Logger.PrintTranslatedWarning(GetUseFailedStrs(UITools.GTR("【轴运动控制】")));
            }
        }

        #region IView Members

        public SynchronizationContext SyncContext { get; private set; }

        private RcProject rcProject { get; set; }

        /// <summary>
        /// Asks the MVVM context for its view model on each read instead of returning _presenter.
        /// After disposal the context is null, so reading this property then throws.
        /// </summary>
        public IPresenter<IView> Presenter
        {
            get
            {
                return _mvvmContext.GetViewModel<AxisControlPresenterV22>();
            }
        }

        public string ViewId
        {
            get
            {
                return _viewId;
            }
            set
            {
                _viewId = value;
            }
        }

        /// <summary>
        /// Tells the context to build AxisControlPresenterV22 and pass this view to its
        /// constructor.
        /// </summary>
        public void InitMvvmContext()
        {
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(AxisControlPresenterV22),
            };
        }

        /// <summary>
        /// Must follow InitMvvmContext because it reads _mvvmContext. The stored _presenter is the
        /// one the constructor later calls OnViewLoad on.
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<AxisControlPresenterV22>();
        }

        /// <summary>
        /// Plugin-manager callback that re-registers and refreshes this view under its current
        /// ViewId.
        /// </summary>
        private void OnPluginViewRefresh()
        {
            PluginManager.GetInstance().RegisterViewAndRefresh(ViewId, this, true);
        }

        /// <summary>
        /// param.Tag is cast with as, so a Tag that is not a Controller leaves _controller and
        /// rcProject null, and InitControls then skips the project event subscriptions. The handler
        /// is added to a static delegate, and DoAfterDisposed removes it again.
        /// </summary>
        private void InitView(DocumentInfo param)
        {
            this.Name = param.Name;
            this.Text = param.Text;
            _controller = param.Tag as Controller;
            if (_controller != null)
            {
                rcProject = _controller.GetDefaultRcProject(); // 获取控制器的工作机器人程序
            }
            RobotController.IsVirtualControllerDelegate += IsVirtualController;

            IsFirstOpenView = true;
        }
        /// <summary>
        /// A virtual controller hides the mech-lock, pose-correct and independent-axis-reset
        /// controls, and a real one shows them. The dynamic-brake and singularity rows end hidden
        /// in both branches, because the later false assignments override the earlier true ones.
        /// </summary>
        private void IsVirtualController(bool val)
        {
            if (val)
            {
                labMechLock.Visible = false;
                switchMechLock.Visible = false;
                labDynamicBrake.Visible = false;
                switchDynamicBrake.Visible = false;
                btnPoseCorrect.Visible = false;
                btnIndAxisReset.Visible = false;
                labDynamicBrake.Visible = false;//旋钮影响虚拟轴配置,暂时取消显示动态制动旋钮
                switchDynamicBrake.Visible = false;//旋钮影响虚拟轴配置,暂时取消显示动态制动旋钮
                labSingAreaHandle.Visible = false;
                switchSingAreaHandle.Visible = false;
                
   
            }
            else
            {
                labMechLock.Visible = true;
                switchMechLock.Visible = true;
                labDynamicBrake.Visible = true;
                switchDynamicBrake.Visible = true;
                btnPoseCorrect.Visible = true;
                btnIndAxisReset.Visible = true;
                labDynamicBrake.Visible = false;//旋钮影响虚拟轴配置,暂时取消显示动态制动旋钮
                switchDynamicBrake.Visible = false;//旋钮影响虚拟轴配置,暂时取消显示动态制动旋钮
                labSingAreaHandle.Visible = false;
                switchSingAreaHandle.Visible = false;
            }
        }
        public void DoAfterDisposed()
        {
            // Teardown runs with the control. Without removing the handler, the static
            // virtual-controller delegate would keep referencing this view. The MVVM context is
            // disposed and cleared, and the plugin registration and refresh callback made in the
            // constructor are removed. Model events from InitControls are not touched here;
            // ReleaseModelEvents handles those.
            this.Disposed += delegate (object sender, EventArgs args)
            {
                RobotController.IsVirtualControllerDelegate -= IsVirtualController;
                if (_mvvmContext != null) { _mvvmContext.Dispose(); }
                _mvvmContext = null;

                PluginManager.GetInstance().UnRegisterView(ViewId, this);
                PluginManager.GetInstance().RemoveBindingViewContainersRefresh(ViewId, OnPluginViewRefresh);
            };
        }

        /// <summary>
        /// Posts the work, so this returns before the buttons change, and the run-mode and status
        /// reads happen on the captured thread. This method always gives all four buttons the same
        /// state: any failed condition disables them together.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // 使用Post确保在UI线程执行
            SyncContext.Post((state) =>
            {
                // A null controller or missing MController singleton leaves the buttons as they
                // were; return exits only the posted callback.
                if (controller == null || MController.GetInstance() == null) return;

                // 自动模式、控制器停止且未在调试时，允许操作
                if (MController.GetInstance().GetRunMode().GetMode() == M_RunMode.RUN_MODE_REAPPEAR &&
                                controller != null && MController.GetInstance().GetRunStatus() == MControllerRunStatus.CONTROLLER_RUN_STATUS_STOP &&
                                !(controller as Controller).IsDebugging)
                {
                    btnMovePoint.Enabled = true;
                    btnSetPoint.Enabled = true;
                    btnGoHome.Enabled = true;
                    btnPoseCorrect.Enabled = true;
                }
                else
                {
                    btnMovePoint.Enabled = false;
                    btnSetPoint.Enabled = false;
                    btnGoHome.Enabled = false;
                    btnPoseCorrect.Enabled = false;
                }
            }, null);
        }



        /// <summary>
        /// Does nothing without a splash manager, and opens the wait form only when none is
        /// visible, so repeated calls just update caption and description. Any exception from the
        /// splash manager is swallowed, so callers get no failure signal.
        /// </summary>
        public void ShowFrameWaiting(string caption, string description)
        {
            if (splashScreenMgr_Waiting == null) { return; }

            try
            {
                if (!splashScreenMgr_Waiting.IsSplashFormVisible) { splashScreenMgr_Waiting.ShowWaitForm(); }
                splashScreenMgr_Waiting.SetWaitFormCaption(caption);
                splashScreenMgr_Waiting.SetWaitFormDescription(description);
            }
            catch (System.Exception)
            {

            }

        }

        /// <summary>
        /// Closes only a visible form and then blocks until it has closed, so a following
        /// ShowFrameWaiting sees IsSplashFormVisible false and opens a new one. Exceptions are
        /// swallowed.
        /// </summary>
        public void CloseFrameWaiting()
        {
            try
            {
                if (splashScreenMgr_Waiting != null && splashScreenMgr_Waiting.IsSplashFormVisible)
                {
                    splashScreenMgr_Waiting.CloseWaitForm();
                    splashScreenMgr_Waiting.WaitForSplashFormClose();
                }
            }
            catch (System.Exception)
            {


            }

        }

        #endregion


        #region View 初始化相关接口
        // 初始化控件
        public void InitControls()
        {
            // Each model part is first read into its controls and then its change event is
            // subscribed, but only when the part exists; a null part gets no subscription. Nothing
            // checks for earlier subscriptions, so calling this twice adds every handler twice.
            speedInit();
            if (MController.GetInstance().GetSpeed() != null) MController.GetInstance().GetSpeed().ValueChanged += speedChangedHandler;

            robotCoordInit();
            if (MController.GetInstance().GetCoord() != null) MController.GetInstance().GetCoord().CurrentCoordTypeChanged += robotCoordChangedHandler;

            robotToolInit();
            if (MController.GetInstance().GetTool() != null) MController.GetInstance().GetTool().CurrentIdChanged += robotToolChangedHandler;

            robotWobjInit();
            if (MController.GetInstance().GetWobj() != null) MController.GetInstance().GetWobj().CurrentIdChanged += robotWobjChangedHandler;

            robotLoadInit();
            if (MController.GetInstance().GetLoad() != null) MController.GetInstance().GetLoad().CurrentIdChanged += robotLoadChangedHandler;

            mechLockInit();
            if (MController.GetInstance().GetMechLock() != null) MController.GetInstance().GetMechLock().StatusChanged += mechLockStatusChangedHandler;

            dynamicBrakeInit(true);
            if (MController.GetInstance().GetDynamicBrake() != null) MController.GetInstance().GetDynamicBrake().StatusChanged += dynamicBrakeStatusChangedHandler;

            if (MController.GetInstance().GetCooperate() != null) MController.GetInstance().GetCooperate().RobotCooperateMechUnitNameChanged += robotCooperateMechUnitNameChangedHandler;

            singAreaHandleInit(true);
            if (MController.GetInstance().GetSingAreaHandle() != null) MController.GetInstance().GetSingAreaHandle().StatusChanged += singAreaHandleStatusChangedHandler;

            if (MController.GetInstance().GetConnection() != null) MController.GetInstance().GetConnection().ConnectionStatusChanged += singAreaHandleStatusChangeConnection;

            possCorrectInit();

            // Format methods run once here, each before its matching Init, and
            // initDataRefreshedHandler does not repeat them.
            axisButtonFormat();
            axisButtonInit();

            mechUnitFormat();
            mechUnitInit();
            // Subscribed without a null check because the event belongs to the MController
            // singleton itself.
            MController.GetInstance().MechUnitStatusChanged += mechUnitStatusChangedHandler;

            indAxisResetBtnInit();
            if (MController.GetInstance().GetIndAxisStatus() != null) MController.GetInstance().GetRobotControllerEvents().IndAxisStatusChanged += indAxisStatusChangedHandler;

            moveStepInit();
            if (MController.GetInstance().GetMoveStep() != null) MController.GetInstance().GetMoveStep().GradeChanged += moveStepGradeChangedHandler;

            moveToPointInit();
            if (MController.GetInstance().GetMotion() != null) MController.GetInstance().GetMotion().MoveToPointCompleted += moveToPointCompletedHandler;

            
            // Subscribes to the project captured at construction time, and ReleaseModelEvents
            // unsubscribes from that same project.
            if (rcProject != null)
            {
                rcProject.ProjectOpenedEvent += projectOpenedEventHandler;
                rcProject.ProjectClosedEvent += projectClosedEventHandler;
                if(rcProject.GlobalPositionVars != null) rcProject.GlobalPositionVars.SavedEvent += globalPositionVarsSavedEventHandler;
                if(rcProject.GlobalJPosVars != null) rcProject.GlobalJPosVars.SavedEvent += globalJPosVarsSavedEventHandler;
            }

            runModeInit();
            if (MController.GetInstance().GetRunMode() != null)
            {
                MController.GetInstance().GetRunMode().ModeChanged += runModeChanged;
            }

            runStatusInit();
            if (MController.GetInstance() != null)
            {
                MController.GetInstance().RunStatusChanged += runStatusChanged;
            }

            // Format before Init, then both the format-changed and position-changed events go to
            // separate handlers.
            positionFormat();
            positionInit();
            if (MController.GetInstance().GetPosition() != null)
            {
                MController.GetInstance().GetPosition().PosFormatChanged += positionFormatChangedHandler;
                MController.GetInstance().GetPosition().CurrentPositionChanged += positionChangedHandler;
            }

            MController.GetInstance().ToolWobjMatchStatusChanged += toolWobjMatchStatusChangedHandler;

            // When the model finishes refreshing its initial data, initDataRefreshedHandler
            // re-reads the parts into the controls.
            MController.GetInstance().InitDataRefreshed += initDataRefreshedHandler;
        }

        /// <summary>
        /// Mirror of InitControls with the same null checks deciding which removals run. Each -=
        /// reaches the same model object as its += only while the getters return the same
        /// instances. Removing a handler that was never added has no effect, so calling this
        /// without InitControls changes nothing.
        /// </summary>
        public void ReleaseModelEvents()
        {
            if (MController.GetInstance().GetSpeed() != null) MController.GetInstance().GetSpeed().ValueChanged -= speedChangedHandler;
            if (MController.GetInstance().GetCoord() != null) MController.GetInstance().GetCoord().CurrentCoordTypeChanged -= robotCoordChangedHandler;
            if (MController.GetInstance().GetTool() != null) MController.GetInstance().GetTool().CurrentIdChanged -= robotToolChangedHandler;
            if (MController.GetInstance().GetWobj() != null) MController.GetInstance().GetWobj().CurrentIdChanged -= robotWobjChangedHandler;
            if (MController.GetInstance().GetLoad() != null) MController.GetInstance().GetLoad().CurrentIdChanged -= robotLoadChangedHandler;
            if (MController.GetInstance().GetMechLock() != null) MController.GetInstance().GetMechLock().StatusChanged -= mechLockStatusChangedHandler;
            if (MController.GetInstance().GetDynamicBrake() != null) MController.GetInstance().GetDynamicBrake().StatusChanged -= dynamicBrakeStatusChangedHandler;
            if (MController.GetInstance().GetCooperate() != null) MController.GetInstance().GetCooperate().RobotCooperateMechUnitNameChanged -= robotCooperateMechUnitNameChangedHandler;
            if (MController.GetInstance().GetSingAreaHandle() != null) MController.GetInstance().GetSingAreaHandle().StatusChanged -= singAreaHandleStatusChangedHandler;
            if (MController.GetInstance().GetConnection() != null) MController.GetInstance().GetConnection().ConnectionStatusChanged -= singAreaHandleStatusChangeConnection;
            MController.GetInstance().MechUnitStatusChanged -= mechUnitStatusChangedHandler;
            MController.GetInstance().GetRobotControllerEvents().IndAxisStatusChanged -= indAxisStatusChangedHandler;
            if (MController.GetInstance().GetMoveStep() != null) MController.GetInstance().GetMoveStep().GradeChanged -= moveStepGradeChangedHandler;
            if (MController.GetInstance().GetMotion() != null) MController.GetInstance().GetMotion().MoveToPointCompleted -= moveToPointCompletedHandler;
            // The saved-event handlers for global position and JPos variables are removed
            // here as well.
            if (rcProject != null)
            {
                rcProject.ProjectOpenedEvent -= projectOpenedEventHandler;
                rcProject.ProjectClosedEvent -= projectClosedEventHandler;
                if(rcProject.GlobalPositionVars != null) rcProject.GlobalPositionVars.SavedEvent -= globalPositionVarsSavedEventHandler;
                if(rcProject.GlobalJPosVars != null) rcProject.GlobalJPosVars.SavedEvent -= globalJPosVarsSavedEventHandler;
            }
            if (MController.GetInstance().GetRunMode() != null)
            {
                MController.GetInstance().GetRunMode().ModeChanged -= runModeChanged;
            }
            if (MController.GetInstance() != null)
            {
                MController.GetInstance().RunStatusChanged -= runStatusChanged;
            }
            if (MController.GetInstance().GetPosition() != null)
            {
                MController.GetInstance().GetPosition().PosFormatChanged -= positionFormatChangedHandler;
                MController.GetInstance().GetPosition().CurrentPositionChanged -= positionChangedHandler;
            }
            MController.GetInstance().ToolWobjMatchStatusChanged -= toolWobjMatchStatusChangedHandler;

            MController.GetInstance().InitDataRefreshed -= initDataRefreshedHandler;
        }
        private void initDataRefreshedHandler(object sender, EventArgs e)
        {
            // 初始化数据更新完成后，重新设置界面
            // 这样可以避免初始化数据未完成时，界面已经被初始化后，界面数据不是第一时间更新的情况

            speedInit();

            // Re-runs the Init steps without the Format steps and without subscribing again, so
            // handlers are not doubled. speedInit, for one, posts its update, so its controls
            // change asynchronously after this returns.
            robotCoordInit();

            robotToolInit();

            robotWobjInit();

            robotLoadInit();

            mechLockInit();

            dynamicBrakeInit(true);

            possCorrectInit();

            axisButtonInit();

            mechUnitInit();

            indAxisResetBtnInit();

            moveStepInit();

            moveToPointInit();

            runModeInit();

            runStatusInit();

            positionInit();
        }
        #endregion


        #region 速度

        /// <summary>
        /// Posts to the captured thread and, under speedUpdateLock, copies the model speed into
        /// both the track bar and the text box. Only 1..100 is applied, since the value is a
        /// ushort: 0 or anything above 100 leaves the controls unchanged. E.g. 75 sets the track
        /// bar to 75 and the text to "75". return leaves only the posted callback.
        /// </summary>
        private void speedInit()
        {
            SyncContext.Post((state) =>
            {
                lock (speedUpdateLock)
                {
                    if (MController.GetInstance().GetSpeed() == null) return;
                    ushort speed = MController.GetInstance().GetSpeed().GetValue();
                    if (speed <= 0 || speed > 100) return;
                    tbcSpeed.Value = speed;
                    txtSpeed.Text = speed.ToString();
                }
            }, null);
        }

        private void tbcSpeed_MouseDown(object sender, MouseEventArgs e)
        {
            // Marks the start of a track-bar edit and records the text-box value as the pre-edit
            // speed. ushort.Parse throws if the text is empty, non-numeric or above 65535, so the
            // box must hold a valid number when the bar is pressed.
            isSpeedEditing = true;
            speedEditValueBeforeSubmit = ushort.Parse(txtSpeed.Text);
        }

        #endregion
    }
}
