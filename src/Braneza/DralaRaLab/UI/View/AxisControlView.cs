/*
 * A DevExpress user control for manually jogging a robot's axes: it shows the current position of
 * up to six axes and lets the operator pick the coordinate frame, tool and user numbers,
 * continuous or incremental jogging, speed, step grade, homing, auto calibration and dynamic
 * braking. User actions are turned into events that DoDataBind subscribes to an
 * AxisControlPresenter, which MVVMContext creates with this view as its constructor argument; the
 * presenter writes controller state back through the public properties. Two guards keep the two
 * directions apart: IsChangedByCode makes handlers ignore changes made by code, and most setters
 * drop updates for RefreshDelayTimeAfterManualOp milliseconds after _manualOpTime so a refresh
 * cannot undo a fresh user choice. The constructor builds the context and bindings, and
 * InitControls must then run once to fill the lists and hook the jog buttons before the view is
 * used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.UI.View.Modules.ToolViews;

using System.Collections;

using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.DTO.Core;
using DevExpress.XtraEditors.Controls;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class AxisControlView : DevExpress.XtraEditors.XtraUserControl, IAxisControlView, IView
    {
        /// <summary>
        /// Raised on mouse down on a plus jog button, with the axis number from _axisNoDic as the
        /// first argument; AxisIncRelease is its paired stop.
        /// </summary>
        public event EventHandler AxisIncPress;              // 轴增变动作
        public event EventHandler AxisIncRelease;
        /// <summary>
        /// Raised on mouse down on a minus jog button; AxisDecRelease is raised on mouse up or when
        /// the pointer leaves a pressed button.
        /// </summary>
        public event EventHandler AxisDecPress;              // 轴减变动作
        public event EventHandler AxisDecRelease;
        /// <summary>
        /// The presenter sets ResultBool on the args it receives; a false result makes the handler
        /// put the previous combo value back.
        /// </summary>
        public event EventHandler<ResultEventArg> CoordTypeChangedEvnet;    // 坐标系变化
        public event EventHandler UserNumChangedEvent;       //用户号变化
        public event EventHandler ToolNumChangedEvent;       //工具号的改变
        /// <summary>
        /// Raised only when a speed change is committed, on trackbar mouse up or when edit_speed
        /// loses focus with a new value, not on every drag step.
        /// </summary>
        public event EventHandler SpeedChangedEvent;                        // 速度改变
        /// <summary>
        /// Raised when one of the three step edits loses focus after it was modified.
        /// </summary>
        public event EventHandler JogParameterChangedEvent;                 // 寸动参数改变
        public event EventHandler MoveTypeChanged;
        public event EventHandler SpeedJogGradeChanged;
        /// <summary>
        /// Raised after the brake switch is toggled by the user and the presenter's permission
        /// check passes.
        /// </summary>
        public event EventHandler BrakeRelieveChanged;
        //第二版mvvm
        private MVVMContext _mvvmContext;

        //2020-09-07：MVVM版(方式:自动创建Presenter)
        private AxisControlPresenter _presenter;
        /// <summary>
        /// Filled by ArrayControls in axis order, so index i holds the button for axis i + 1; null
        /// until InitControls runs.
        /// </summary>
        private SimpleButton[] _jogIncButtons;
        private SimpleButton[] _jogDecButtons;
        /// <summary>
        /// Press and release of the auto calibration button both go through
        /// ActAutoCalibrationStart, told apart by the value 1 or 0 passed as the first argument.
        /// </summary>
        public Action<object> ActAutoCalibrationStart;
        public Action<object> ActAutoCalibrationStop;
        /// <summary>
        /// Hold-to-run pair: mouse down on the homing button invokes ActStartToZero and mouse up
        /// invokes ActStopToZero.
        /// </summary>
        public Action ActStartToZero;
        public Action ActStopToZero;
        #region 轴编号字典
        /// <summary>
        /// Maps a jog button's current text to the axis number sent to the presenter, so the lookup
        /// follows the text and not the button position. In Cartesian mode btn_IncAxis4 reads "+RZ"
        /// and sends 6, while btn_IncAxis6 reads "+RX" and sends 4. Any text that is not a key here
        /// makes the indexer throw.
        /// </summary>
        private IDictionary<string, int> _axisNoDic = new Dictionary<string, int>()
        {
                {"+J1",1}, {"+J2",2}, {"+J3",3}, {"+J4",4}, {"+J5",5},{"+J6",6},
                {"-J1",1}, {"-J2",2}, {"-J3",3}, {"-J4",4}, {"-J5",5},{"-J6",6},
                {"+X",1}, {"+Y",2}, {"+Z",3}, {"+RZ",6},{"+RY",5},{"+RX",4},
                {"-X",1}, {"-Y",2}, {"-Z",3}, {"-RZ",6},{"-RY",5},{"-RX",4}
        };
        #endregion
        /// <summary>
        /// One entry per control whose enabled state follows the controller; ViewShowRefresh calls
        /// RefreshShow on each entry.
        /// </summary>
        public List<ControlItemShowStrategy> ListControlItem = new List<ControlItemShowStrategy>();
        /// <summary>
        /// Set on press and cleared on release, so the MouseLeave handlers send a release only for
        /// a button that is still held down.
        /// </summary>
        private bool _axisMoveBtnPressed = false;               // 检测轴点动的按钮按下与弹起消息是否配对
        /// <summary>
        /// Label texts shown beside the grade combo for G1, G2 and G3, stating the fixed joint,
        /// position and pose steps of each grade.
        /// </summary>
        private readonly string G1Description = "(" + 
            UITools.GTR("关节") + "：0.05°, " 
            + UITools.GTR("位置") + "：0.05mm, " 
            +UITools.GTR("姿态")+ "：0.05°)";

        private readonly string G2Description = "(" 
            + UITools.GTR("关节") + "：0.5°, "
            + UITools.GTR("位置") + "：0.5mm, "
            + UITools.GTR("姿态") + "：0.5°)";

        private readonly string G3Description = "("
            + UITools.GTR("关节") + "：2.0°, " 
            + UITools.GTR("位置") + "：2.0mm, " 
            + UITools.GTR("姿态") + "：2.0°)";
        /// <summary>
        /// Starts at DateTime.MinValue so the first refresh is never held back by the
        /// manual-operation delay.
        /// </summary>
        private DateTime _manualOpTime = DateTime.MinValue;   // 最近一次手动操作的时间
        /// <summary>
        /// True while edit_speed_Leave pushes the typed speed into the trackbar; the Speed setter
        /// then leaves the edit's text untouched.
        /// </summary>
        private bool _editSpeedEditing = false;
        public AxisControlView(DocumentInfo param)
        {
            // Tag is cast directly to Controller, so the document info must carry a Controller
            // there or the cast throws.
            Controller = (Controller)param.Tag;
            // 控件初始化
            InitializeComponent();
            // The MVVM context must exist before DoDataBind, which asks it for the presenter.
            InitMvvmContext();
            DoDataBind();
            InitView(param);
            // Captures the synchronization context of the creating thread, normally the UI thread.
            SyncContext = System.Threading.SynchronizationContext.Current;
            // MVVM框架中视图实现方式上与一般winform程序的不同之处在于:视图不再从缓存中取Ctrller以初始化.
            //修改按钮样式
            SetSimpleButtonAppearance(btnBackToZero);
            SetSimpleButtonAppearance(btnAutoMakeSure);
            // Registers disposal of the MVVM context for when this control is disposed.
            DoAfterDisposed();
        }

        public Controller Controller
        {
            get; set;
        }
        public System.Threading.SynchronizationContext SyncContext
        {
            get; set;
        }
        #region Presenter,IView接口的实现
        /// <summary>
        /// Resolves the view model from the MVVM context on each call.
        /// </summary>
        public IPresenter<IView> Presenter
        {
            get { return _mvvmContext.GetViewModel<AxisControlPresenter>(); }
        }

        string IView.Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }
        #endregion
        public void InitMvvmContext()
        {
            // ViewModelConstructorParameter hands this view to the presenter's constructor, which
            // is how the presenter reaches the view's properties.
            _mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(AxisControlPresenter)
            };//绑定viewmode，视图和试图逻辑
        }

        public void DoDataBind()
        {
            // The same presenter instance is kept in _presenter and used for the direct calls
            // below, such as ReadOnly and CheckEnableOfBrakeRelieves.
            _presenter = _mvvmContext.GetViewModel<AxisControlPresenter>();

            AxisIncPress += _presenter.OnAxisIncPress;
            AxisIncRelease += _presenter.OnAxisIncRelease;
            AxisDecPress += _presenter.OnAxisDecPress;
            AxisDecRelease += _presenter.OnAxisDecRelease;
            CoordTypeChangedEvnet += _presenter.OnCoordTypeChanged;
            UserNumChangedEvent += _presenter.OnUserNumChanged;
            ToolNumChangedEvent += _presenter.OnToolNumChanged;
            SpeedChangedEvent += _presenter.OnSpeedChanged;
            JogParameterChangedEvent += _presenter.OnJogParameterChanged;
            MoveTypeChanged += _presenter.OnMoveTypeChanged;
            SpeedJogGradeChanged += _presenter.OnSpeedJogGradeChanged;
            BrakeRelieveChanged += _presenter.OnBrakeRelieveStsChanged;
            ActAutoCalibrationStart += _presenter.OnAutoCalibration;
            ActStartToZero += _presenter.OnStartToZero;
            ActStopToZero += _presenter.OnStopToZero;

            // The presenter receives the control's Load and HandleDestroyed events, so its start
            // and stop follow the control's window lifetime.
            Load += _presenter.OnViewLoad;
            HandleDestroyed += _presenter.OnViewDestroyed;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Each strategy item updates its own control first; the controller-specific settings
            // below run only when a controller is set.
            foreach (ControlItemShowStrategy item in ListControlItem)
                item.RefreshShow(controller, false);
            if (Controller!=null)
            {
                // The view is read-only while the controller is debugging or is in engineering run
                // mode.
                _presenter.ReadOnly =Controller.IsDebugging ||Controller.RunMode() == (int)ShareMemory.ERobotRunMode.EN_ENGINEERING;
                // The auto calibration button is shown only for a six-axis controller.
                btnAutoMakeSure.Visible = Controller.AxisCount == 6;
                switch_BrakeRelieve.Enabled = _presenter.CheckEnableOfBrakeRelieves(false);
                // The brake group is shown only for a four-axis controller; its visibility changes
                // the vertical stacking, so the groups are laid out again next.
                group_BrakeRelieve.Visible = (Controller.AxisCount == 4);
                RefreshGroupPositionShow();
            }
        }

        public void DoAfterDisposed()
        {
            // The lambda nulls the field after disposing, so a second Disposed call finds null and
            // does nothing.
            this.Disposed += (sender, args) =>
            {
                if (_mvvmContext != null)
                    _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        private void InitView(DocumentInfo param)
        {
            this.Name = param.Name;
            this.Text = param.Text;
        }

        /// <summary>
        /// 初始化View的各控件，首次执行
        /// </summary>
        public void InitControls()
        {
            // Must run first: the jog handler loops and the strategy list below index
            // _jogIncButtons and _jogDecButtons.
            ArrayControls();
            #region 初始化坐标下拉列表
            // 初始化坐标系列表
            foreach (var item in AxisControlPresenter.CoordTypeDict)
            {
                // Items are the keys of CoordTypeDict, and the CoordType getter looks the selected
                // text up in the same dictionary.
                comboBox_CsType.Properties.Items.Add(item.Key);
            }
            #endregion
            #region 初始化工具坐标和用户坐标下拉列表
            // 初始化工具坐标列表和用户坐标列表
            for (int i = 0; i < 16; i++)
            {
                // Tool and user numbers 0 to 15 are added as int items, which is what the ToolNo
                // and UserNo setters assign to SelectedItem.
                comboBox_UserNo.Properties.Items.Add(i);
                comboBox_ToolNo.Properties.Items.Add(i);
            }
            #endregion
            #region 初始化速度寸动U切档
            // The keys of JogGradeTypeLevelDict become the grade items; the SpeedJogGrade getter
            // maps the selected text back through it.
            foreach (var item in AxisControlPresenter.JogGradeTypeLevelDict)
            {
                comboBox_SpeedJogGrade.Properties.Items.Add(item.Key);
            }
            #endregion
            // The designer's default grade is G1, so its description is shown from the start.
            labelG1_3.Text = G1Description;
            #region 寸动按钮的点击消息处理
            // Press, release and leave handlers share the one button set; which axis moves is read
            // from the button text at the time of the event.
            foreach (var button in _jogIncButtons)
            {
                button.MouseDown += IncBtnPress;
                button.MouseUp += IncBtnRelease;
                button.MouseLeave += IncBtnMouseLeave;
            }
            foreach (var button in _jogDecButtons)
            {
                button.MouseDown += DecBtnPress;
                button.MouseUp += DecBtnRelease;
                button.MouseLeave += DecBtnMouseLeave;
            }
            #endregion
            #region ViewShowRefresh控件显示控制
            // Six pairs of jog buttons get a strategy each with AxisCount set to i + 1, the axis
            // number the button drives.
            for (int i = 0; i < 6; i++)
            {
                ListControlItem.Add(new ControlItemShowStrategy(_jogDecButtons[i], Controller, ControlItemShowStrategy.Type.Enble)
                                { AxisCount = i + 1, Debugging = false, CtrlAuthority = true, RepeatMode = false });
                ListControlItem.Add(new ControlItemShowStrategy(_jogIncButtons[i], Controller, ControlItemShowStrategy.Type.Enble)
                                { AxisCount = i + 1, Debugging = false, CtrlAuthority = true, RepeatMode = false });
            }
            ListControlItem.Add(new ControlItemShowStrategy(group_MoveType, Controller, ControlItemShowStrategy.Type.Enble) { Debugging = false, CtrlAuthority = true, RepeatMode = false });
            ListControlItem.Add(new ControlItemShowStrategy(group_SpeedSet, Controller, ControlItemShowStrategy.Type.Enble) { CtrlAuthority = true });
            ListControlItem.Add(new ControlItemShowStrategy(comboBox_CsType, Controller, ControlItemShowStrategy.Type.Enble) { CtrlAuthority = true });
            ListControlItem.Add(new ControlItemShowStrategy(comboBox_ToolNo, Controller, ControlItemShowStrategy.Type.Enble) { CtrlAuthority = true });
            ListControlItem.Add(new ControlItemShowStrategy(comboBox_UserNo, Controller, ControlItemShowStrategy.Type.Enble) { CtrlAuthority = true });
            ListControlItem.Add(new ControlItemShowStrategy(group_ParamSet, Controller, ControlItemShowStrategy.Type.Enble) { Debugging = false, CtrlAuthority = true, RepeatMode = false });
            ListControlItem.Add(new ControlItemShowStrategy(btnBackToZero, Controller, ControlItemShowStrategy.Type.Enble) { Debugging = false, CtrlAuthority = true, RepeatMode = false });
            ListControlItem.Add(new ControlItemShowStrategy(btnAutoMakeSure, Controller, ControlItemShowStrategy.Type.Enble) { Debugging = false, CtrlAuthority = true, RepeatMode = false });
            // uint.MaxValue is passed as refreshType; ViewShowRefresh does not read that argument.
            ViewShowRefresh(Controller, uint.MaxValue);
            #endregion

            label_Axis1.Focus();                        // 焦点消失在空白处时,切换焦点到轴标签上
            // Since _manualOpTime is still MinValue, the delay check passes and the continuous
            // mode and its group layout are applied.
            MoveType = (int)MoveTypes.MC_JOG_CONTINUOUS;//默认持续运动
            // Hides the three step edits; they are shown again only when the grade U is selected.
            JogParamTextEditsVisible(false);
            switch_BrakeRelieve.Enabled = _presenter.CheckEnableOfBrakeRelieves(false);
        }

        /// <summary>
        /// Shows or hides the joint, position and pose step labels and edits together.
        /// </summary>
        private void JogParamTextEditsVisible(bool bVisble)
        {
            label_JointDist.Visible = bVisble;
            textEdit_JointDist.Visible = bVisble;
            label_PositionDist.Visible = bVisble;
            textEdit_PostionDist.Visible = bVisble;
            label_PoseDist.Visible = bVisble;
            textEdit_PoseDist.Visible = bVisble;
        }

        /// <summary>
        /// Builds the button arrays in axis order from 1 to 6.
        /// </summary>
        private void ArrayControls()
        {
            _jogIncButtons = new SimpleButton[6] { btn_IncAxis1, btn_IncAxis2, btn_IncAxis3, btn_IncAxis4, btn_IncAxis5, btn_IncAxis6 };
            _jogDecButtons = new SimpleButton[6] { btn_DecAxis1, btn_DecAxis2, btn_DecAxis3, btn_DecAxis4, btn_DecAxis5, btn_DecAxis6 };
        }

        private void IncBtnPress(object obj, MouseEventArgs args)
        {
            // Right-button clicks start no motion; the release handler ignores them the same way,
            // so presses and releases stay paired.
            if (args.Button == MouseButtons.Right) return;      // ※有点乱.
            SimpleButton button = obj as SimpleButton;
            if (button == null) return;
            // Marks a press in progress for IncBtnMouseLeave.
            _axisMoveBtnPressed = true;
            // Joint mode text such as "+J3" gives 3; Cartesian text such as "+RY" gives 5.
            int moveId = _axisNoDic[button.Text];
            #region 事件通知           
            // Raises AxisIncPress with the axis number as the first argument and no args.
            EventTrigger.TriggerEvent(AxisIncPress, moveId, null);
            #endregion
            #region 日志通知
            Logger.LogOperation(UITools.GTR("轴操作面板") + "->" + button.Text + ToolViewResource.AxisControl_BtnPressMsg);
            #endregion
        }

        private void IncBtnRelease(object obj, MouseEventArgs args)
        {
            if (args.Button == MouseButtons.Right) return;      // ※有点乱.
            SimpleButton button = obj as SimpleButton;
            if (button == null) return;
            // Cleared before the release is sent, so a following MouseLeave does not send a second
            // release.
            _axisMoveBtnPressed = false;
            int moveId = _axisNoDic[button.Text];
            #region 事件通知
            EventTrigger.TriggerEvent(AxisIncRelease, moveId, null);
            #endregion
            #region 日志通知
            Logger.LogOperation(UITools.GTR("轴操作面板") + "->" + button.Text + ToolViewResource.AxisControl_BtnReleaseMsg);
            #endregion
        }


        private void DecBtnPress(object obj, MouseEventArgs args)
        {
            if (args.Button == MouseButtons.Right) return;      // ※有点乱.
            SimpleButton button = obj as SimpleButton;
            if (button == null) return;
            _axisMoveBtnPressed = true;
            int moveId = _axisNoDic[button.Text];
            #region 事件通知           
            EventTrigger.TriggerEvent(AxisDecPress, moveId, null);
            #endregion
            #region 日志通知
            Logger.LogOperation(UITools.GTR("轴操作面板") + "->" + button.Text + ToolViewResource.AxisControl_BtnPressMsg);
            #endregion
        }

        private void DecBtnRelease(object obj, MouseEventArgs args)
        {
            if (args.Button == MouseButtons.Right) return;      // ※有点乱.
            SimpleButton button = obj as SimpleButton;
            if (button == null) return;
            _axisMoveBtnPressed = false;
            int moveId =_axisNoDic[button.Text];
            #region 事件通知
            EventTrigger.TriggerEvent(AxisDecRelease, moveId, null);
            #endregion
            #region 日志通知
            Logger.LogOperation(UITools.GTR("轴操作面板") + "->" + button.Text + ToolViewResource.AxisControl_BtnReleaseMsg);
            #endregion
        }
        /// <summary>
        /// Used by the setters below: while fewer milliseconds than this have passed since
        /// _manualOpTime, values pushed by the presenter are ignored so a refresh does not override
        /// the user's choice.
        /// </summary>
        const int RefreshDelayTimeAfterManualOp = 500;//手动操作后刷新界面依赖数据的时间间隔。范围：[0-2000] (单位:ms)
        /// <summary>
        /// 坐标系
        /// </summary>
        public int CoordType
        {
            get
            {
                // Returns the dictionary value for the selected text; text that is not a key makes
                // the lookup throw.
                return AxisControlPresenter.CoordTypeDict[comboBox_CsType.Text];
            }
            set
            {
                //任何情况下都不应该让VALUE失效或发生突变
                try
                {
                    // Leaves the selection alone while the user has the list open.
                    if (comboBox_CsType.IsPopupOpen) return;
                    // A return inside the try ends the whole setter, so the unit labels below are
                    // changed only when a selection was applied.
                    if (TimeDiff.ByMilliseconds(_manualOpTime, System.DateTime.Now) < RefreshDelayTimeAfterManualOp)
                    {
                        return;
                    }
                    // value is 1-based: CoordType 1 selects Items[0]. An index out of range lands
                    // in the catch, which selects the first item instead.
                    comboBox_CsType.SelectedItem = comboBox_CsType.Properties.Items[value - 1];
                }
                catch (Exception)
                {
                    //选择索引溢出
                    comboBox_CsType.SelectedItem = comboBox_CsType.Properties.Items[0];
                }
                // After the selection, the joint item switches labels and buttons to J1..J6; any
                // other item switches them to Cartesian names.
                if ((string)comboBox_CsType.SelectedItem == UITools.GTR("关节"))
                {
                    CpUseDegreeAsUnit();
                    AxisUseDegreeAsUnit();
                }
                else
                {
                    CpUseMillimeterAsUnit();
                    AxisUseCpUseMillimeterAsUnit();
                }
            }
        }

        /// <summary>
        /// 工具坐标
        /// </summary>
        public int ToolNo
        {
            get
            {
                // Parses the combo text; text that is not a number makes Convert throw.
                return Convert.ToInt32(comboBox_ToolNo.Text);
            }
            set
            {
                if (comboBox_ToolNo.IsPopupOpen) return;
                if (TimeDiff.ByMilliseconds(_manualOpTime, System.DateTime.Now) < RefreshDelayTimeAfterManualOp)
                {
                    return;
                }
                // Assigns the boxed int, matching the int items added in InitControls.
                comboBox_ToolNo.SelectedItem = value;
            }
        }
        /// <summary>
        /// 用户坐标
        /// </summary>
        public int UserNo
        {
            get
            {
                return Convert.ToInt32(comboBox_UserNo.Text);
            }
            set
            {
                if (comboBox_UserNo.IsPopupOpen) return;
                if (TimeDiff.ByMilliseconds(_manualOpTime, System.DateTime.Now) < RefreshDelayTimeAfterManualOp)
                {
                    return;
                }
                comboBox_UserNo.SelectedItem = value;
            }
        }

        /// <summary>
        /// 速度寸动U档切档
        /// </summary>
        public int SpeedJogGrade
        {
            get
            {
                // Looks the selected grade text up in JogGradeTypeLevelDict.
                return AxisControlPresenter.JogGradeTypeLevelDict[comboBox_SpeedJogGrade.Text];
            }
            set
            {
                // 手动操作后的一段时间内不刷新
                if (TimeDiff.ByMilliseconds(_manualOpTime, System.DateTime.Now) < RefreshDelayTimeAfterManualOp)
                {
                    return;
                }
                // value is 1-based, so grade 2 selects index 1; it is written only when different,
                // which keeps EditValueChanged from firing on every refresh.
                if (!(comboBox_SpeedJogGrade.SelectedIndex == value - 1))
                    comboBox_SpeedJogGrade.SelectedIndex = value - 1;
            }
        }
        /// <summary>
        /// 位置值
        /// </summary>
        public double[] PositionValue
        {
            set
            {
                // Arrays shorter than six values are ignored and the boxes keep their old text.
                if (value.Length < 6) return;
                int axisCount = Controller.AxisCount;
                // Text uses three decimals, so 12.34567 shows as "12.346"; boxes for axes beyond
                // Controller.AxisCount are blanked, so a four-axis controller leaves boxes 5 and 6
                // empty.
                textEdit_Axis1.Text = (axisCount >= 1) ? $"{value[0]:F3}" : "";
                textEdit_Axis2.Text = (axisCount >= 2) ? $"{value[1]:F3}" : "";
                textEdit_Axis3.Text = (axisCount >= 3) ? $"{value[2]:F3}" : "";
                textEdit_Axis4.Text = (axisCount >= 4) ? $"{value[3]:F3}" : "";
                textEdit_Axis5.Text = (axisCount >= 5) ? $"{value[4]:F3}" : "";
                textEdit_Axis6.Text = (axisCount >= 6) ? $"{value[5]:F3}" : "";
            }
        }

        public int MoveType
        {
            get
            {
                // The mode is read from the radio buttons: checked radio_Move means continuous,
                // anything else incremental.
                return radio_Move.Checked ? (int)MoveTypes.MC_JOG_CONTINUOUS : (int)MoveTypes.MC_JOG_INCREMENTAL;
            }
            set
            {
                if (TimeDiff.ByMilliseconds(_manualOpTime, System.DateTime.Now) < RefreshDelayTimeAfterManualOp)
                {
                    return;
                }
                if (value == (int)MoveTypes.MC_JOG_CONTINUOUS)
                {
                    // A focused radio button is left alone because the user is clicking it; for
                    // continuous mode only the speed group is shown.
                    if (!radio_Move.Focused) radio_Move.Checked = true;
                    group_SpeedSet.Visible = true;
                    group_ParamSet.Visible = false;
                }
                else
                {
                    if (!radio_Jog.Focused) radio_Jog.Checked = true;

                    group_SpeedSet.Visible = true;
                    // Incremental mode shows both the speed group and the step parameter group.
                    group_ParamSet.Visible = true;
                }
                // Visibility of group_ParamSet has just changed, so the groups below the speed
                // group are stacked again.
                RefreshGroupPositionShow();
            }
        }
        /// <summary>
        /// Stacks the visible groups below group_SpeedSet with a 2-pixel gap in the order motion,
        /// brake, parameters, and hidden groups take no space.
        /// </summary>
        private void RefreshGroupPositionShow()
        {
            Point pointGroup = group_SpeedSet.Location;
            // With group_SpeedSet at Y 316 and height 78 this gives 396; the motion group of
            // height 76 moves the next start to 474, a visible brake group of height 62 moves it
            // to 538, where group_ParamSet is placed.
            int nCorLocationY = pointGroup.Y + group_SpeedSet.Height + 2;
            if (groupControlMotion.Visible)
            {
                groupControlMotion.Location = new Point(groupControlMotion.Location.X, nCorLocationY);
                nCorLocationY += groupControlMotion.Height + 2;
            }
            if (group_BrakeRelieve.Visible)
            {
                group_BrakeRelieve.Location = new Point(group_BrakeRelieve.Location.X, nCorLocationY);
                nCorLocationY += group_BrakeRelieve.Height + 2;
            }
            if (group_ParamSet.Visible)
            {
                group_ParamSet.Location = new Point(group_ParamSet.Location.X, nCorLocationY);
                nCorLocationY += group_ParamSet.Height + 2;
            }
        }

        /// <summary>
        /// 速度
        /// </summary>
        public int Speed
        {
            // Reads the trackbar, whose range is 1 to 100.
            get
            {
                return trackBar_Speed.Value;
            }
            set
            {
                // Ignores pushed values while the user holds the trackbar; the text box is updated
                // only if no one is typing in it and edit_speed_Leave is not in progress.
                if (trackBar_Speed.Focused)
                    return;
                trackBar_Speed.Value = value;
                if (!edit_speed.Focused && !edit_speed.IsEditorActive && !_editSpeedEditing)
                    edit_speed.Text = string.Format("{0}", value);
            }
        }

        /// <summary>
        /// 关节寸动距离
        /// </summary>
        public double JointDist
        {
            get
            {
                // An empty box is reset to "0.01" before parsing, so the getter never parses an
                // empty string.
                if (textEdit_JointDist.Text == "")
                {
                    textEdit_JointDist.Text = "0.01";
                }
                return Convert.ToDouble(textEdit_JointDist.Text);
            }
            set
            {
                // Values within 0.01 of zero become 0.01, so 0.004 shows as "0.01"; others are
                // rounded to two decimals, so 1.234 shows as "1.23".
                if (Math.Abs(value - 0) < 0.01) value = 0.01;
                textEdit_JointDist.Text = string.Format("{0:F2}", value);
            }
        }

        /// <summary>
        /// 位置寸动距离
        /// </summary>
        public double PositionDist
        {
            get
            {
                if (textEdit_PostionDist.Text == "")
                {
                    textEdit_PostionDist.Text = "0.01";
                }
                return Convert.ToDouble(textEdit_PostionDist.Text);
            }
            set
            {
                if (Math.Abs(value - 0) < 0.01) value = 0.01;
                textEdit_PostionDist.Text = string.Format("{0:F2}", value);
            }
        }

        /// <summary>
        /// 姿态寸动距离
        /// </summary>
        public double PoseDist
        {
            get
            {
                if (textEdit_PoseDist.Text == "")
                {
                    textEdit_PoseDist.Text = "0.01";
                }
                return Convert.ToDouble(textEdit_PoseDist.Text);
            }
            set
            {
                if (Math.Abs(value - 0) < 0.01) value = 0.01;
                textEdit_PoseDist.Text = string.Format("{0:F2}", value);
            }
        }

        private void CpUseDegreeAsUnit()
        {
            label_Axis1.Text = "J1(°)";
            label_Axis2.Text = "J2(°)";
            label_Axis3.Text = "J3(°)";
            label_Axis4.Text = "J4(°)";
            label_Axis5.Text = "J5(°)";
            label_Axis6.Text = "J6(°)";
        }

        private void CpUseMillimeterAsUnit()
        {
            // Cartesian frame labels: X, Y and Z are positions in mm and A, B and C are angles in
            // degrees.
            label_Axis1.Text = "X(mm)";
            label_Axis2.Text = "Y(mm)";
            label_Axis3.Text = "Z(mm)";
            label_Axis4.Text = "A(°)";
            label_Axis5.Text = "B(°)";
            label_Axis6.Text = "C(°)";
        }

        private void AxisUseDegreeAsUnit()
        {
            for (int i = 0; i < _jogIncButtons.Length; i++)
            {
                _jogIncButtons[i].Text = string.Format("+J{0}", i + 1);
                _jogDecButtons[i].Text = string.Format("-J{0}", i + 1);
            }
        }

        private void AxisUseCpUseMillimeterAsUnit()
        {
            // The text set here must match keys in _axisNoDic: the fourth button pair is RZ and
            // the sixth RX, so the position of a button and the axis number it sends differ for
            // those two.
            btn_IncAxis1.Text = "+X";
            btn_IncAxis2.Text = "+Y";
            btn_IncAxis3.Text = "+Z";
            btn_IncAxis4.Text = "+RZ";
            btn_IncAxis5.Text = "+RY";
            btn_IncAxis6.Text = "+RX";

            btn_DecAxis1.Text = "-X";
            btn_DecAxis2.Text = "-Y";
            btn_DecAxis3.Text = "-Z";
            btn_DecAxis4.Text = "-RZ";
            btn_DecAxis5.Text = "-RY";
            btn_DecAxis6.Text = "-RX";
        }

        private void LeaveFocus()
        {
            label_Axis1.Focus();
        }

        private void OnMoveTypeChanged(object sender, EventArgs e)
        {
            // Clicks caused by code while IsChangedByCode is set are not sent to the presenter.
            if (IsChangedByCode)
            {
                return;
            }
            // Sets the mode from the clicked radio; this passes through the MoveType setter, so it
            // is ignored within 500 ms of an earlier manual operation.
            MoveType = radio_Move.Checked
                ? (int)MoveTypes.MC_JOG_CONTINUOUS
                : (int)MoveTypes.MC_JOG_INCREMENTAL;
            // True when incremental mode is now chosen; on failure it is used to check the
            // opposite radio, restoring the mode before the click.
            bool bMoveTypeGoodSetted = MoveType != (int)MoveTypes.MC_JOG_CONTINUOUS;
            #region 事件通知  
            ResultEventArg args = new ResultEventArg();
            EventTrigger.TriggerEvent(MoveTypeChanged, null, args);
            // A false ResultBool from the presenter means the switch was refused, so the radios
            // are set back; otherwise the new mode is logged.
            if (!args.ResultBool)//异常取消的话，说明没切换成功
            {
                //重置回原来的字段
                radio_Move.Checked = bMoveTypeGoodSetted;
                radio_Jog.Checked = !bMoveTypeGoodSetted;
            }
            else
                Logger.LogOperation(UITools.GTR("轴操作面板") + "->" + UITools.GTR("运动类型：") + (MoveType == (int)MoveTypes.MC_JOG_CONTINUOUS ? UITools.GTR("持续运动") : UITools.GTR("寸动")));
            //切换的是自己主动操作,在TimeNow时刻。
            _manualOpTime = System.DateTime.Now;
            #endregion
        }

        private void comboBox_CsType_EditValueChanged(object sender, EventArgs e)
        {
            if (IsChangedByCode)
            {
                return;
            }
            #region 事件通知  
            ResultEventArg args = new ResultEventArg();
            EventTrigger.TriggerEvent(CoordTypeChangedEvnet, null, args);
            #endregion
            if (!args.ResultBool)
            {
                // Restores the previous value when the presenter refuses the new frame.
                comboBox_CsType.EditValue = comboBox_CsType.OldEditValue;
            }
            else
            {
                // Stamps the manual operation time so presenter refreshes in the next 500 ms
                // cannot switch the frame back.
                _manualOpTime = System.DateTime.Now;
                if ((string)comboBox_CsType.SelectedItem == UITools.GTR("关节"))
                {
                    CpUseDegreeAsUnit();
                    AxisUseDegreeAsUnit();
                }
                else
                {
                    CpUseMillimeterAsUnit();
                    AxisUseCpUseMillimeterAsUnit();
                }
                #region 日志通知
                // Logs the selected item, using an empty string when nothing is selected.
                Logger.LogOperation(UITools.GTR("轴操作面板->坐标系：{0}").Replace("{0}", (string)comboBox_CsType.SelectedItem ?? ""));
                #endregion
                // Moves focus off the combo, but only when this view is the active document.
                SetNoFocus();
            }

        }

        /// <summary>
        /// Set by code while it changes controls, so the change handlers skip their presenter
        /// notification.
        /// </summary>
        public bool IsChangedByCode { get; set; }//是否是代码触发跳转
        private bool _isChangdedByUi = false;
        public bool IsChangedByUi
        {
            get
            {
                return _isChangdedByUi;
            }
            private set
            {
                // Setting true starts a timer-like reset that clears the flag after about 100 ms.
                _isChangdedByUi = value;
                if (_isChangdedByUi)
                    DelayResetIsChangedByUi();
            }
        }
        /// <summary>
        /// The reset runs on a thread-pool thread after a 100 ms sleep and writes the backing
        /// field, not the property, so it does not start another reset.
        /// </summary>
        private async void DelayResetIsChangedByUi()
        {
            await Task.Run(() =>
            {
                System.Threading.Thread.Sleep(100);
                _isChangdedByUi = false;
            });
        }
        //视图对属性赋值时,不触发下拉列表的事件(相关事件还是需要触发的)
        //※非常混乱

        private void comboBox_UserNo_EditValueChanged(object sender, EventArgs e)
        {
            if (IsChangedByCode)
            {
                return;
            }
            // Marks the change as coming from the user for about 100 ms.
            IsChangedByUi = true;
            #region 事件通知  
            ResultEventArg args = new ResultEventArg();
            EventTrigger.TriggerEvent(UserNumChangedEvent, null, args);
            #endregion
            SetNoFocus();
            // A refused change writes OldEditValue back; an accepted one is logged and stamps the
            // manual operation time.
            if (!args.ResultBool)
            {
                comboBox_UserNo.EditValue = comboBox_UserNo.OldEditValue;
            }
            else
            {
                #region 日志通知
                Logger.LogOperation(UITools.GTR("轴操作面板->用户号：{0}").Replace("{0}", UserNo.ToString() ?? ""));
                #endregion
                _manualOpTime = System.DateTime.Now;
            }
        }

        private void comboBox_ToolNo_EditValueChanged(object sender, EventArgs e)
        {
            if (IsChangedByCode)
            {
                return;
            }
            IsChangedByUi = true;
            #region 事件通知
            ResultEventArg args = new ResultEventArg();
            EventTrigger.TriggerEvent(ToolNumChangedEvent, null, args);
            #endregion
            SetNoFocus();
            if (!args.ResultBool)
            {
                comboBox_ToolNo.EditValue = comboBox_ToolNo.OldEditValue;
            }
            else
            {
                #region 日志通知
                Logger.LogOperation(UITools.GTR("轴操作面板->工具号：{0}").Replace("{0}", ToolNo.ToString() ?? ""));
                #endregion
                _manualOpTime = System.DateTime.Now;
            }
        }

        /// <summary>
        /// Repaints the tool number combo; the handler's arguments are not read.
        /// </summary>
        private void RefreshToolNoCombo(object sender, EventArgs args)
        {
            comboBox_ToolNo.Refresh();
        }

        /// <summary>
        /// Gets the active document from the tabbed view service and moves focus to label_Axis1
        /// only when that document's name contains "AxisControlView", so another active tab keeps
        /// its focus.
        /// </summary>
        private void SetNoFocus()
        {
            ITabbedControlViewPresenterService controlViewPresenter =
ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            object activeView = controlViewPresenter.GetCurrentDocument();
            if (activeView is IDocument)
            {
                IDocument activeDocument = activeView as IDocument;
                if (activeDocument.Name.Contains("AxisControlView"))
                {
                    label_Axis1.Focus();
                }
            }
        }

        /// <summary>
        /// Speed changes from the trackbar are committed on mouse up, so one drag raises one
        /// SpeedChangedEvent and one log entry.
        /// </summary>
        private void trackBar_Speed_MouseUp(object sender, MouseEventArgs e)
        {
            // IsModified stays false for a plain click without a value change, and nothing is
            // sent.
            if (trackBar_Speed.IsModified)
            {
                edit_speed.Text = string.Format("{0}", trackBar_Speed.Value);
                #region 事件通知  
                EventTrigger.TriggerEvent(SpeedChangedEvent, null, null);
                #endregion
                #region 日志通知
                Logger.LogOperation(UITools.GTR("轴操作面板->速度设置：{0}").Replace("{0}", trackBar_Speed.Value.ToString() ?? ""));
                #endregion
            }
        }

        /// <summary>
        /// Strips spaces from the text before the step parameters are reported.
        /// </summary>
        private void ReformatStepDistanceTextEdit(TextEdit edit)
        {
            string tmpStr = edit.Text;
            tmpStr = tmpStr.Replace(" ", "");
            edit.Text = tmpStr;
        }

        /// <summary>
        /// Enter moves focus to the axis label, which raises Leave on the edit and so commits its
        /// value.
        /// </summary>
        private void textEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Enter)
            {
                LeaveFocus();
            }
        }

        /// <summary>
        /// Gives the button a vertical gradient with separate colours for normal and pressed
        /// states.
        /// </summary>
        private void SetSimpleButtonAppearance(SimpleButton button)
        {
            button.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            button.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(234)))), ((int)(((byte)(240)))));
            button.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(183)))), ((int)(((byte)(207)))));
            button.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(140)))), ((int)(((byte)(207)))));
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseBorderColor = true;
            button.Appearance.Options.UseForeColor = true;
            button.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            button.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(239)))), ((int)(((byte)(248)))));
            button.AppearancePressed.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(218)))), ((int)(((byte)(226)))));
            button.AppearancePressed.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(184)))));
            button.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(100)))), ((int)(((byte)(150)))));
            button.AppearancePressed.Options.UseBackColor = true;
            button.AppearancePressed.Options.UseBorderColor = true;
            button.AppearancePressed.Options.UseForeColor = true;
            button.AppearancePressed.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // The button never takes focus, so clicking it does not pull focus away from where it
            // is.
            button.AllowFocus = false;
        }

        /// <summary>
        /// Clicks on the background or a group box move focus to the axis label, which makes any
        /// focused edit commit through its Leave handler.
        /// </summary>
        private void BlankPlace_Click(object sender, EventArgs e)
        {
            LeaveFocus();
        }

        /// <summary>
        /// Shared Leave handler for the joint, position and pose step edits.
        /// </summary>
        private void editJointJogParameter_Leave(object sender, EventArgs e)
        {
            var edit=sender as TextEdit;
            if (edit == null) return;
            if (string.IsNullOrWhiteSpace(edit.Text))
            {
                // A blank box is rolled back to its previous text before anything is reported.
                edit.Undo();
            }
            // Fires when any of the three step edits is modified, not only the one losing focus,
            // and only the sender's text is stripped of spaces.
            if (textEdit_PoseDist.IsModified || textEdit_JointDist.IsModified || textEdit_PostionDist.IsModified)
            {
                ReformatStepDistanceTextEdit((TextEdit)sender);
                #region 事件通知  
                EventTrigger.TriggerEvent(JogParameterChangedEvent, null, null);
                #endregion
            }
        }

        /// <summary>
        /// Both branches show the three step edits for grade U and the description label for G1, G2
        /// or G3; only a change by the user also notifies the presenter.
        /// </summary>
        private void comboBox_SpeedJogGrade_EditValueChanged(object sender, EventArgs e)
        {
            if (IsChangedByCode)
            {
                // Code-driven path: only the display is updated, with no event and no time stamp.
                if (comboBox_SpeedJogGrade.Text == "U")
                {
                    JogParamTextEditsVisible(true);
                    labelG1_3.Visible = false;
                }
                else
                {
                    if (comboBox_SpeedJogGrade.Text == "G1")
                    {
                        labelG1_3.Text = G1Description;
                    }
                    else if (comboBox_SpeedJogGrade.Text == "G2")
                    {
                        labelG1_3.Text = G2Description;
                    }
                    else if (comboBox_SpeedJogGrade.Text == "G3")
                    {
                        labelG1_3.Text = G3Description;
                    }
                    labelG1_3.Visible = true;
                    JogParamTextEditsVisible(false);
                }
            }
            else
            {
                if (comboBox_SpeedJogGrade.Text == "U")
                {
                    // For U the presenter is asked to refresh its data before the step edits are
                    // shown.
                    _presenter.RefreshData();
                    JogParamTextEditsVisible(true);
                    labelG1_3.Visible = false;
                }
                else
                {
                    if (comboBox_SpeedJogGrade.Text == "G1")
                    {
                        labelG1_3.Text = G1Description;
                    }
                    else if (comboBox_SpeedJogGrade.Text == "G2")
                    {
                        labelG1_3.Text = G2Description;
                    }
                    else if (comboBox_SpeedJogGrade.Text == "G3")
                    {
                        labelG1_3.Text = G3Description;
                    }
                    labelG1_3.Visible = true;
                    JogParamTextEditsVisible(false);
                }
                // Raises SpeedJogGradeChanged, stamps the manual time so refreshes hold off for
                // 500 ms, and moves focus away.
                EventTrigger.TriggerEvent(SpeedJogGradeChanged, null, EventArgs.Empty);
                _manualOpTime = System.DateTime.Now;
                SetNoFocus();
            }
                
        }

        /// <summary>
        /// Keeps each step edit from holding zero or nothing: null, an empty string, 0 or an
        /// unparseable value is replaced by 0.01.
        /// </summary>
        private void textEdit_EditValueChanged(object sender, EventArgs e)
        {
            var txtEdit = sender as TextEdit;
            if (txtEdit != null)
            {
                try
                {
                    if (txtEdit.EditValue == null ||
                        (txtEdit.EditValue is string && ((string)txtEdit.EditValue) == string.Empty) ||
                        Convert.ToDouble(txtEdit.EditValue) == 0)
                    {
                        txtEdit.EditValue = 0.01;
                    }
                }
                catch (Exception)
                {
                    // A value Convert cannot parse also becomes 0.01.
                    txtEdit.EditValue = 0.01;
                }
            }
        }

        /// <summary>
        /// Commits the speed typed into edit_speed when it loses focus; its mask allows 1 to 100.
        /// </summary>
        private void edit_speed_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(edit_speed.Text))
            {
                edit_speed.Undo();
            }
            else
            {
                // Set before the trackbar is written so the Speed setter keeps the typed text
                // while the change is applied.
                _editSpeedEditing = true;
                // Only a value different from the trackbar raises SpeedChangedEvent and a log
                // entry; typing the current speed again sends nothing.
                if (trackBar_Speed.Value != Convert.ToInt32(edit_speed.Text))
                {
                    trackBar_Speed.Value = Convert.ToInt32(edit_speed.Text);
                    #region 事件通知  
                    EventTrigger.TriggerEvent(SpeedChangedEvent, null, null);
                    #endregion
                    #region 日志通知
                    Logger.LogOperation(UITools.GTR("轴操作面板->速度设置：{0}").Replace("{0}", trackBar_Speed.Value.ToString() ?? ""));
                    #endregion
                }
                _editSpeedEditing = false;
            }
        }

        // 界面显示：“X,Y,Z”标签显示
        string IAxisControlView.LabelText
        {
            // Joins the axis labels with '&' for 3, 4 or 6 axes; a four-axis joint view gives
            // "J1(°)&J2(°)&J3(°)&J4(°)".
            get
            {
                try
                {
                    if (Controller.AxisCount == 3)
                    {
                        return $"{label_Axis1.Text}&{label_Axis2.Text}&{label_Axis3.Text}";
                    }
                    else if (Controller.AxisCount == 4)
                    {
                        return $"{label_Axis1.Text}&{label_Axis2.Text}&{label_Axis3.Text}&{label_Axis4.Text}";
                    }
                    else if (Controller.AxisCount == 6)
                    {
                        return $"{label_Axis1.Text}&{label_Axis2.Text}&{label_Axis3.Text}&{label_Axis4.Text}&{label_Axis5.Text}&{label_Axis6.Text}";
                    }
                }
                catch (Exception)
                {
                    return "";
                }
                // Other axis counts, and any exception in the getter, give an empty string; the
                // setter discards its value.
                return "";
            }
            set
            {
            }
        }

        /// <summary>
        /// 自动校正按钮按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAutoMakeSure_MouseDown(object sender, MouseEventArgs e)
        {
            // Focus moves away before the checks, whatever their result.
            LeaveFocus();
            // ConfirmConnected is checked first and ends the handler when it returns false; then
            // the handler needs the controller enabled, in manual run mode and not in vision auto
            // calibration, printing a message for the first condition that fails.
            if (!Controller.ConfirmConnected(true, true)) return;
            if (!Controller.IsEnabled())
            {
                Braneza.DralaRaLab.BLL.Log.Logger.PrintTranslatedMessage("未上使能情况下，不允许该操作");
            }
            else if (Controller.RunMode() !=(int)ShareMemory.ERobotRunMode.EN_MANUAL)
            {
                Braneza.DralaRaLab.BLL.Log.Logger.PrintTranslatedMessage("非手动模式下，不允许该操作");
            }
            else if (Controller.VisionCaliManager.IsInAutoRuning)
            {
                Braneza.DralaRaLab.BLL.Log.Logger.PrintTranslatedMessage("视觉工艺正处于自动标定中，不允许该操作");
            }
            else
            {
                Braneza.DralaRaLab.BLL.Log.Logger.PrintTranslatedMessage("开始自动校正");
                // 1 as the first argument marks the start of calibration for the presenter.
                EventTrigger.TriggerEvent(ActAutoCalibrationStart, 1, e);
            }

        }

        /// <summary>
        /// Runs on every mouse up, with no checks, including after a press that was refused.
        /// </summary>
        private void btnAutoMakeSure_MouseUp(object sender, MouseEventArgs e)
        {
            Braneza.DralaRaLab.BLL.Log.Logger.PrintTranslatedMessage("结束自动校正");
            // 0 marks the end of calibration through the same ActAutoCalibrationStart delegate.
            EventTrigger.TriggerEvent(ActAutoCalibrationStart, 0, e);
        }

        /// <summary>
        /// Homing runs while the button is held: mouse down starts it and mouse up stops it.
        /// </summary>
        private void btnBackToZero_MouseDown(object sender, MouseEventArgs e)
        {
            EventTrigger.TriggerEvent(ActStartToZero, null, null);
        }

        private void btnBackToZero_MouseUp(object sender, MouseEventArgs e)
        {
            EventTrigger.TriggerEvent(ActStopToZero, null, null);
        }
        /// <summary>
        /// Mirrors the trackbar value into edit_speed on every change, including during a drag,
        /// without raising SpeedChangedEvent.
        /// </summary>
        private void trackBar_Speed_EditValueChanged_1(object sender, EventArgs e)
        {
            edit_speed.Text = string.Format("{0}", trackBar_Speed.EditValue);
        }
        /// <summary>
        /// 当操作这两个选择框的时候，先判断是不是在自动运行
        /// 如果是自动运行，就不允许操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolOrUserCombo_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Runs before the tool or user combo value changes; setting e.Cancel keeps the old
            // value and EditValueChanged is not raised.
            try
            {
                if (IsChangedByCode)
                    return;
                // Asks the active controller from ControllerManager, not this view's Controller,
                // whether the change is allowed; an exception is swallowed and the change goes
                // ahead.
                if (!ControllerManager.GetActiveController().ConfirmCanChangeToolOrUser(true))
                    e.Cancel = true;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Reads and writes the dynamic brake switch state.
        /// </summary>
        public bool IsDynamicBraking 
        {
            get
            {
                return switch_BrakeRelieve.IsOn;
            }
            set
            {
                if (TimeDiff.ByMilliseconds(_manualOpTime, System.DateTime.Now) < RefreshDelayTimeAfterManualOp)
                {
                    return;
                }
                // Writes only on a real change, so a refresh with the same state does not raise
                // Toggled.
                if (switch_BrakeRelieve.IsOn != value)
                    switch_BrakeRelieve.IsOn = value;
            }
        }

        /// <summary>
        /// Toggles made by code return at once; a user toggle moves focus away and needs the
        /// presenter's permission check before anything else happens.
        /// </summary>
        private void switch_BrakeRelieve_Toggled(object sender, EventArgs e)
        {
            if (IsChangedByCode) return;
            LeaveFocus();
            // When permission is refused, no log, time stamp or event follows.
            if (!_presenter.CheckPermisionOfBrakeRelieves()) return;
            Logger.LogOperation(UITools.GTR("轴操作面板->解除动态制动{0}").Replace("{0}", switch_BrakeRelieve.IsOn ? UITools.GTR("打开") : UITools.GTR("关闭")));
            // The time is stamped before the event so the presenter's refreshes do not flip the
            // switch back for 500 ms.
            _manualOpTime = System.DateTime.Now;
            EventTrigger.TriggerEvent(BrakeRelieveChanged, null, null);
        }

        /// <summary>
        /// Dragging the pointer off a held plus button sends the release its MouseUp would have
        /// sent, so motion does not go on after the pointer leaves.
        /// </summary>
        private void IncBtnMouseLeave(object sender, EventArgs e)
        {
            if (_axisMoveBtnPressed)
            {
                _axisMoveBtnPressed = false;
                SimpleButton button = sender as SimpleButton;
                if (button == null) return;
                // The axis number comes from the button's current text, the same way the press
                // handler found it.
                int moveId = _axisNoDic[button.Text];
                EventTrigger.TriggerEvent(AxisIncRelease, moveId, null);
            }
        }

        private void DecBtnMouseLeave(object sender, EventArgs e)
        {
            if (_axisMoveBtnPressed)
            {
                _axisMoveBtnPressed = false;
                SimpleButton button = sender as SimpleButton;
                if (button == null) return;
                int moveId = _axisNoDic[button.Text];
                EventTrigger.TriggerEvent(AxisDecRelease, moveId, null);
            }

        }
    }
}
