/*
 * A settings page for one conveyor belt. It shows the belt's basic parameters, six grab-position
 * offsets, calibration accuracy figures and master/slave options, and reports user actions to a
 * MainPagePresenter through events. The constructor creates an MVVM context that builds the
 * presenter with this view as its argument, caches it, and subscribes presenter handlers to the
 * view events. It then raises the load event and enables controls according to the presenter's
 * Authority. The three buttons first ask the presenter to save and raise their click event only
 * when the save does not return -1. Check-box clicks in the grid enforce the enable, edit and
 * monitor rules before notifying the presenter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MelraLia;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using DevExpress.XtraGrid.Views.Base;
using System.Drawing;

namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class MainPage : DevExpress.XtraEditors.XtraUserControl, IMainPage, IView, IStepPage
    {
        /// <summary>
        /// 设备类型 1-主控(master) 2-从控(slave)
        /// </summary>
        public enum DeviceTypes
        {
            /// <summary>
            /// The values equal the combo box SelectedIndex plus one, which is how DeviceType
            /// converts between the two.
            /// </summary>
            Master = 1,
            Slave = 2
        }
        /// <summary>
        /// Cached by DoDataBind. The constructor, the buttons, the grid handlers and
        /// RefreshControlShow all use it, so it must be set before any of them run.
        /// </summary>
        MainPagePresenter _presenter;
        /// <summary>
        /// Created by InitMvvmContext. The Disposed handler set up in DoAfterDisposed disposes it
        /// and sets it to null.
        /// </summary>
        DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        /// <summary>
        /// A copy of the presenter's Authority, taken in RefreshControlShow, so that cell painting
        /// need not query the presenter for every cell.
        /// </summary>
        bool _haveAuthority = false;
        /// <summary>
        /// Used only by the parameter-setting button, to reset the wizard's next-button text.
        /// </summary>
        ISubPageMgr _subPageMgr;

        #region 事件
        /// <summary>
        /// 参数设置按钮点击事件
        /// </summary>
        public event EventHandler ParemSetClicked;
        /// <summary>
        /// 精度验证按钮点击事件
        /// </summary>
        public event EventHandler AccuracyVerificationClicked;
        /// <summary>
        /// 主从设定按钮点击事件
        /// </summary>
        public event EventHandler MasterSlaveSetClicked;
        /// <summary>
        /// checkEdit选择改变事件
        /// </summary>
        public event EventHandler CheckChangedEvent;
        /// <summary>
        /// 页面加载事件
        /// </summary>
        public event EventHandler ViewLoadEvent;
        /// <summary>
        /// 位置补偿修改事件
        /// </summary>
        public event EventHandler PosOffSetChanged;
        /// <summary>
        /// 跟踪使能修改事件
        /// </summary>
        public event EventHandler BeltEnableChanged;
        /// <summary>
        /// 使能选择框刷新事件
        /// </summary>
        public event EventHandler RefreshBeltEnableSts;
        /// <summary>
        /// 监控修改事件
        /// </summary>
        public event EventHandler MonitorChangedEvent;
        /// <summary>
        /// 监控选择框刷新事件
        /// </summary>
        public event EventHandler RefreshBeltMonitorSts;

        /// <summary>
        /// 主从功能 设定为改变事件
        /// </summary>
        public event EventHandler MasterAndSlaveTypeChangedEvent;
        /// <summary>
        /// 主从功能 有效性改变事件
        /// </summary>
        public event EventHandler MasterAndSlaveValidChangeEvent;
        /// <summary>
        /// 成员数量改变事件
        /// </summary>
        public event EventHandler MemberNumChangedEvent;
        /// <summary>
        /// 成员数量确认事件
        /// </summary>
        public event EventHandler MemberNumSettedEvent;
        /// <summary>
        /// 与所有从控断开连接事件
        /// </summary>
        public event EventHandler DisconnSlaveToMasterEvent;
        /// <summary>
        /// 与所有成员断开连接事件
        /// </summary>
        public event EventHandler DisconnAllSlaveEvent;
        /// <summary>
        /// 保存数据事件
        /// </summary>
        public event EventHandler SaveDataEvent;
        /// <summary>
        /// 页面进入事件
        /// </summary>
        public event EventHandler PageEnterEvent;
        /// <summary>
        /// 编辑事件结束事件
        /// </summary>
        public event EventHandler EditValueChanged;
        #endregion

        /// <summary>
        /// 构造
        /// </summary>
        public MainPage(object controller, ISubPageMgr subPageMgr)
        {
            // The designer controls must exist before any binding or event wiring below touches
            // them.
            InitializeComponent();
            // Must run before DoDataBind, which reads the view model from this context.
            InitMvvmContext();
            DoDataBind();
            _subPageMgr = subPageMgr;
            // The presenter receives null when the argument is not a Controller. The button
            // handlers later call ConfirmConnected on it.
            _presenter.Controller = controller as Controller;
            //view控件句柄销毁事件
            this.HandleDestroyed += new EventHandler(_presenter.OnViewDestroyed);
            //编辑控件值改变通知Presenter,Presenter中相应处理
            //dx
            editDx.Leave += OnEdit_Leave;
            // Pressing Enter moves focus away, which raises Leave and so reports the offsets
            // through PosOffSetChanged. The same pairing applies to each offset editor below.
            editDx.KeyUp += OnCheckEdit_KeyUp;
            //dy
            editDy.Leave += OnEdit_Leave;
            editDy.KeyUp += OnCheckEdit_KeyUp;
            //dz
            editDz.Leave += OnEdit_Leave;
            editDz.KeyUp += OnCheckEdit_KeyUp;
            //da
            editDa.Leave += OnEdit_Leave;
            editDa.KeyUp += OnCheckEdit_KeyUp;
            //db
            editDb.Leave += OnEdit_Leave;
            editDb.KeyUp += OnCheckEdit_KeyUp;
            //dc
            editDc.Leave += OnEdit_Leave;
            editDc.KeyUp += OnCheckEdit_KeyUp;
            //成员数量
            memberNum.Leave += OnMemberNumEditLeave;
            // For the member count, Leave raises MemberNumSettedEvent. Enter leads there through
            // the same focus move.
            memberNum.KeyUp += OnCheckEdit_KeyUp;
            //Grid绘制单元格事件
            gridView.CustomDrawCell += OnCustomDrawCell;

            //触发页面加载事件
            EventTrigger.TriggerEvent(ViewLoadEvent, null, EventArgs.Empty);
            // The presenter's OnViewLoad has already run through ViewLoadEvent, so the Authority
            // it reports is read afterwards.
            RefreshControlShow();

            // 主从功能添加成员枚举类型 "主控"和"从控"
            masterAndSlaveType.Properties.Items.AddRange(new object[] { UITools.GTR("主控"), UITools.GTR("从控") });
            // 初始值为 "主控"
            masterAndSlaveType.EditValue = UITools.GTR("主控");
            // The combo items and the initial master selection are set after the load event, so
            // the presenter's load handler sees the combo before these items exist.
            DoAfterDisposed();
        }

        /// <summary>
        /// 单元格绘制事件
        /// </summary>
        private void OnCustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Only the enable and monitor columns are coloured. Both are the columns that
            // gridView_ShowingEditor locks when there is no authority.
            if (e.Column.FieldName == MainPagePresenter.EnableName || e.Column.FieldName == MainPagePresenter.MonitorName)
            {
                // Uses the cached flag, so the colours change only after RefreshControlShow
                // updates it and repaints the grid.
                Color color = _haveAuthority == false ? UiStyle.LightGray : Color.White;
                e.Appearance.BackColor = color;
                // Setting both colours to the same value gives a flat fill instead of a gradient.
                e.Appearance.BackColor2 = color;
            }
        }

        /// <summary>
        /// 页面加载事件
        /// </summary>
        private void OnViewLoad(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(ViewLoadEvent, null, EventArgs.Empty);
            RefreshControlShow();
        }

        /// <summary>
        /// 语言
        /// </summary>
        private void Language()
        {
            groupBase.Text = UITools.GTR("传送带0: 基本参数");
            labelDetectType.Text = UITools.GTR("传感器");
            labelBeltType.Text = UITools.GTR("圆盘型");
            labelControl4.Text = UITools.GTR("检测方式") + ":";
            labelControl3.Text = UITools.GTR("关联坐标系") + ":";
            labelControl2.Text = UITools.GTR("编码器通道") + ":";
            labelControl1.Text = UITools.GTR("传送带类型") + ":";
            groupControl1.Text = UITools.GTR("抓取位置补偿");
            btnSetParam.Text = UITools.GTR("参数设置");
            gcCaliError.Text = UITools.GTR("标定精度");
            labelControl27.Text = UITools.GTR("Y方向单位像素尺寸") + "(mm):";
            labelControl19.Text = UITools.GTR("X方向单位像素尺寸") + "(mm):";
            labelControl25.Text = UITools.GTR("Y方向最大误差") + "(mm):";
            labelControl18.Text = UITools.GTR("X方向最大误差") + "(mm):";
            labelControl23.Text = UITools.GTR("Y方向平均误差") + "(mm):";
            labelControl17.Text = UITools.GTR("X方向平均误差") + "(mm):";
            btnAccuracyVerification.Text = UITools.GTR("精度验证");
            MasterAndSlave.Text = UITools.GTR("主从功能");
            memberNumLabel.Text = UITools.GTR("成员数量") + "：";
            masterAndSlaveTypeLabel.Text = UITools.GTR("设定为") + "：";
            validSwitch.Properties.OffText = UITools.GTR("无效");
            validSwitch.Properties.OnText = UITools.GTR("有效");
            btnMasterSlaveSet.Text = UITools.GTR("主/从设定");
        }
        /// <summary>
        /// 获取视图控制类
        /// </summary>
        public IPresenter<IView> Presenter
        {
            // Reads the view model from the MVVM context. It relies on _mvvmContext being
            // non-null, which holds from construction until disposal.
            get { return _mvvmContext.GetViewModel<MainPagePresenter>(); }
        }
        /// <summary>
        /// 初始化MVVM
        /// </summary>
        public void InitMvvmContext()
        {
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext();
            // The presenter is constructed with this view as its argument, so it can read and set
            // the view's properties.
            _mvvmContext.ViewModelConstructorParameter = this;
            _mvvmContext.ViewModelType = typeof(MainPagePresenter);
        }
        /// <summary>
        /// 数据绑定
        /// </summary>
        public void DoDataBind()
        {
            // The same instance is cached here and is reached afterwards through _presenter.
            _presenter = _mvvmContext.GetViewModel<MainPagePresenter>();
            ViewLoadEvent += _presenter.OnViewLoad;
            CheckChangedEvent += _presenter.OnCheckChanged;
            PosOffSetChanged += _presenter.OnPosOffSetChanged;
            BeltEnableChanged += _presenter.OnBeltEnableChanged;
            RefreshBeltEnableSts += _presenter.OnRefreshBeltEnableSts;
            MonitorChangedEvent += _presenter.OnMonitorChanged;
            RefreshBeltMonitorSts += _presenter.OnRefreshBeltMonitorSts;
            // The click, save and disconnect events are not subscribed here. Raising them reaches
            // only handlers attached elsewhere.
            PageEnterEvent += _presenter.OnPageEnter;
            // 主从功能开关，设定为，成员个数
            MasterAndSlaveValidChangeEvent += _presenter.OnValidSwitch;
            MasterAndSlaveTypeChangedEvent += _presenter.DeviceTypeChanged;
            MemberNumChangedEvent += _presenter.OnMemberNumChanged;
            MemberNumSettedEvent += _presenter.OnMemberNumSetted;
            // Every designer editor that is wired to OnEditValueChanged forwards its changes
            // through this subscription.
            EditValueChanged += _presenter.OnEditValueChanged;
        }

        /// <summary>
        /// 视图刷新
        /// </summary>
        public void ViewShowRefresh(object controller, UInt32 refreshType)
        {
            // Both arguments are ignored. Every refresh re-applies the permission state.
            RefreshControlShow();
        }

        /// <summary>
        /// 显示信息弹窗
        /// </summary>
        public void ShowMessageDialog(M_PromptMsg msg)
        {
            // Always shows a single OK button with an information icon, whatever the message is.
            DevExpress.XtraEditors.XtraMessageBox.Show(msg.TextMessage, msg.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 控件释放时同时释放MVVM上下文
        /// </summary>
        public void DoAfterDisposed()
        {
            // The MVVM context is released together with the control, and the field is cleared so
            // a later disposal does not dispose it again.
            Disposed += (object sender, EventArgs args) =>
            {
                if (_mvvmContext != null)
                    _mvvmContext.Dispose();

                _mvvmContext = null;
            };
        }

        /// <summary>
        /// 按权限刷新控件可用状态
        /// </summary>
        private void RefreshControlShow()
        {
            // Updates the cached flag, so that the Refresh call at the end repaints the enable and
            // monitor cells in the matching colour.
            _haveAuthority = _presenter.Authority;
            editDx.Enabled = _haveAuthority;
            editDy.Enabled = _haveAuthority;
            editDz.Enabled = _haveAuthority;
            editDa.Enabled = _haveAuthority;
            editDb.Enabled = _haveAuthority;
            editDc.Enabled = _haveAuthority;
            btnSetParam.Enabled = _haveAuthority;
            btnAccuracyVerification.Enabled = _haveAuthority;
            // 主从功能
            btnMasterSlaveSet.Enabled = _haveAuthority;
            // All the master/slave controls follow the same authority flag. Their visibility is
            // handled separately by MasterAndSlaveValidSwitch.
            validSwitch.Enabled = _haveAuthority;
            masterAndSlaveTypeLabel.Enabled = _haveAuthority;
            masterAndSlaveType.Enabled = _haveAuthority;
            memberNumLabel.Enabled = _haveAuthority;
            memberNum.Enabled = _haveAuthority;
            // Forces the grid to redraw so that OnCustomDrawCell applies the new colours.
            gridControl.Refresh();
        }

        /// <summary>
        /// grid绑定数据
        /// </summary>
        public void BindGridControl()
        {
            // The presenter's table must contain the columns named by EnableName, EditName and
            // MonitorName, because they are looked up by name next.
            gridControl.DataSource = _presenter.Dt;

            // A single check-box repository item is shared by all three columns, so one click
            // handler serves them all and tells them apart by the focused column.
            DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit _itemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit() { CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard };
            gridView.Columns[MainPagePresenter.EnableName].ColumnEdit = _itemCheckEdit;
            gridView.Columns[MainPagePresenter.EditName].ColumnEdit = _itemCheckEdit;
            gridView.Columns[MainPagePresenter.MonitorName].ColumnEdit = _itemCheckEdit;

            _itemCheckEdit.Click += OnCheckEdit_Click;
            // A double click is routed to the same handler as a click, so it runs the column rules
            // too.
            _itemCheckEdit.DoubleClick += OnCheckEdit_Click;
        }

        /// <summary>
        /// 获取当前选中的行
        /// </summary>
        public int FocusedRow
        {
            get
            {
                // The row handle that the grid has focused. OnCheckEdit_Click compares it with the
                // presenter's current belt index.
                return this.gridView.FocusedRowHandle;
            }
        }

        /// <summary>
        /// 获取当前选中的列名
        /// </summary>
        public string FocusedColName
        {
            get
            {
                // The field name of the focused column. It decides which rule OnCheckEdit_Click
                // applies.
                return gridView.FocusedColumn.FieldName;
            }
        }

        /// <summary>
        /// 传送带序号
        /// </summary>
        public short BeltIndex
        {
            set
            {
                // For example, a value of 2 shows the localised form of "belt 2: basic
                // parameters".
                groupBase.Text = String.Format(UITools.GTR("传送带{0}: 基本参数"), value);
            }
        }

        /// <summary>
        /// 传送带类型显示
        /// </summary>
        public string BeltTypeStr
        {
            set
            {
                labelBeltType.Text = value;
            }
        }

        /// <summary>
        /// 设置标定误差是否可见
        /// </summary>
        public void SetCaliErrorVisiable(Boolean isVisiable)
        {
            gcCaliError.Visible = isVisiable;
        }

        /// <summary>
        /// 传送带关联坐标系
        /// </summary>
        public short CsNum
        {
            set
            {
                // Shows the number as plain text, for example 1 becomes "1".
                labelCsNum.Text = String.Format("{0}", value);
            }
        }

        /// <summary>
        /// 编码器通道
        /// </summary>
        public short EncoderChanel
        {
            set
            {
                // The value 8 is the only one shown as text. Any other value is shown as its
                // number, for example 3 becomes "3".
                if (value == 8) //表示以太网
                {
                    labelEncoderChanel.Text = UITools.GTR("以太网");
                }
                else
                {
                    labelEncoderChanel.Text = String.Format("{0}", value);
                }
            }
        }

        /// <summary>
        /// 检测方式
        /// </summary>
        public string DetectTypeStr
        {
            set
            {
                labelDetectType.Text = value;
            }
        }

        /// <summary>
        /// 位置补偿值
        /// </summary>
        public double[] PosOffSet
        {
            get
            {
                // The array order is dX, dY, dZ, dA, dB, dC. The setter below and the presenter
                // use the same index order.
                double[] PosOffset = new double[6] { 0, 0, 0, 0, 0, 0 };
                PosOffset[0] = Convert.ToDouble(editDx.Text);
                PosOffset[1] = Convert.ToDouble(editDy.Text);
                PosOffset[2] = Convert.ToDouble(editDz.Text);
                PosOffset[3] = Convert.ToDouble(editDa.Text);
                PosOffset[4] = Convert.ToDouble(editDb.Text);
                PosOffset[5] = Convert.ToDouble(editDc.Text);
                return PosOffset;
            }
            set
            {
                // The value must have at least six elements. Each is shown with three decimals,
                // for example 1.23456 becomes "1.235".
                editDx.Text = String.Format("{0:F3}", value[0]);
                editDy.Text = String.Format("{0:F3}", value[1]);
                editDz.Text = String.Format("{0:F3}", value[2]);
                editDa.Text = String.Format("{0:F3}", value[3]);
                editDb.Text = String.Format("{0:F3}", value[4]);
                editDc.Text = String.Format("{0:F3}", value[5]);
            }
        }

        // 是否启用主从功能
        public bool IsVaild
        {
            // This reads the switch state directly. MasterAndSlaveValidSwitch uses this property
            // to decide what to show.
            get { return validSwitch.IsOn; }
            // Setting this changes the switch, which raises Toggled and so runs
            // MasterAndSlaveValidSwitch.
            set { validSwitch.IsOn = value; }
        }

        // 成员类型，主控或从控或未设置
        // 主控 1-在combo中对应的下标 2-发给Control的编码
        // 从控 1            2
        public int DeviceType
        {
            // Index 0 gives 1 (master), index 1 gives 2 (slave), and no selection (-1) gives 0.
            get { return masterAndSlaveType.SelectedIndex + 1; }
            // For example, 2 selects index 1. Setting the index raises SelectedIndexChanged and so
            // runs MasterAndSlaveTypeChanged.
            set { masterAndSlaveType.SelectedIndex = value - 1; }
        }

        /// <summary>
        /// The member count from its text box. The editor mask limits the text to a single digit
        /// from 2 to 5, with an optional minus sign.
        /// </summary>
        public int MemberNum
        {
            get
            {
                // Empty text returns -1. Otherwise "3" gives 3, and text that is not numeric makes
                // Convert.ToInt16 throw.
                if (memberNum.Text == "")
                    return -1;
                else
                    return Convert.ToInt16(memberNum.Text);
            }
            // Setting the text raises EditValueChanged, which sends MemberNumChangedEvent to the
            // presenter.
            set { memberNum.Text = value.ToString(); }
        }

        /// <summary>
        /// 标定精度
        /// </summary>
        public double[] CaliError
        {
            set
            {
                // The order is X average error, Y average error, X maximum error, Y maximum error,
                // X pixel size, Y pixel size. At least six values are required.
                labelXAvgErr.Text = String.Format("{0:F3}", value[0]);
                labelYAvgErr.Text = String.Format("{0:F3}", value[1]);
                labelXMaxErr.Text = String.Format("{0:F3}", value[2]);
                labelYMaxErr.Text = String.Format("{0:F3}", value[3]);
                labelXLenPerPixel.Text = String.Format("{0:F3}", value[4]);
                labelYLenPerPixel.Text = String.Format("{0:F3}", value[5]);
            }
        }

        /// <summary>
        /// 参数设置按钮点击事件
        /// </summary>
        private void btnSetParam_Click(object sender, EventArgs e)
        {
            // The Controller's ConfirmConnected is asked to show a tip itself. If it reports no
            // connection, nothing is saved and no event is raised.
            if (!_presenter.Controller.ConfirmConnected(showTips: true))
                return;

            // Resets the wizard's next-button caption before moving on to the parameter steps.
            _subPageMgr.StepNextBtnText = UITools.GTR("下一步");

            // This is not a forced save and it does not ask first, using the meaning of the flags
            // described at PageDataSave.
            bool[] state = new bool[] { false, false};    
           
            int nResult = _presenter.OnSaveData(state, null);
            // Only a result of -1 stops the flow. Any other return value raises ParemSetClicked.
            if (nResult != -1) //保存成功
            {
                //触发事件
                EventTrigger.TriggerEvent(ParemSetClicked, null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 精度验证按钮点击事件
        /// </summary>
        private void btnAccuracyVerification_Click(object sender, EventArgs e)
        {
            // The same connection check, save and event pattern as the parameter button, but it
            // raises AccuracyVerificationClicked.
            if (!_presenter.Controller.ConfirmConnected(showTips: true))
                return;

            bool[] state = new bool[] { false, false };
            int nResult = _presenter.OnSaveData(state, null);
            if (nResult != -1) //保存成功
            {
                //触发事件
                EventTrigger.TriggerEvent(AccuracyVerificationClicked, null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 主 / 从 设定按钮点击事件处理
        /// </summary>
        private void btnMasterSlaveSetClick(object sender, EventArgs e)
        {
            // The same connection check, save and event pattern, raising MasterSlaveSetClicked.
            if (!_presenter.Controller.ConfirmConnected(showTips: true))
                return;

            bool[] state = new bool[] { false, false };
            int nResult = _presenter.OnSaveData(state, null);
            if (nResult != -1) //保存成功
            {
                //触发事件
                EventTrigger.TriggerEvent(MasterSlaveSetClicked, null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// CheckEdit鼠标点击时间
        /// </summary>
        private void OnCheckEdit_Click(object sender, EventArgs e)
        {
            // The sender is the in-place check editor. Any other sender is ignored.
            DevExpress.XtraEditors.CheckEdit ck = sender as DevExpress.XtraEditors.CheckEdit;
            if (ck == null)
                return;
            // enable列
            if (this.FocusedColName == MainPagePresenter.EnableName)
            {
                // 只有当前编辑的传送带允许使能
                if (this.gridView.FocusedRowHandle != _presenter.CurBeltIndex)
                {
                    // The belt is not the one being edited. The box is flipped, a message is
                    // logged, and no enable or monitor event is raised.
                    ck.Checked = (!ck.Checked);
                    Logger.PrintMessage(DTOTools.GTR("请先勾选当前传送带为“编辑”，再进行“使能”操作"));
                    return;
                }
                else
                {
                    // 最多使用2条传送带
                    if (_presenter.EnableBeltCount >= 2)
                    {
                        // In this handler, ck.Checked is treated as the state before the click. An
                        // unchecked box here means another belt is being enabled.
                        if (!ck.Checked)
                        {
                            // With two belts already enabled, a third is refused: the box is
                            // forced checked, the enable column is refreshed from the presenter,
                            // and a warning is logged.
                            ck.Checked = true;
                            EventTrigger.TriggerEvent(RefreshBeltEnableSts, null, null);
                            Logger.PrintWarning(DTOTools.GTR("最多只能同时使能两条传送带"));
                            return;
                        }
                    }

                    // When the belt whose enable box was checked also has its monitor on, the
                    // monitor is cleared and a monitor-off change (!ck.Checked, false) is raised
                    // before the enable change.
                    if (ck.Checked && (bool)this.gridView.GetRowCellValue(this.gridView.FocusedRowHandle, MainPagePresenter.MonitorName))
                    {
                        this.gridView.SetRowCellValue(this.gridView.FocusedRowHandle, MainPagePresenter.MonitorName, false);
                        EventTrigger.TriggerEvent(MonitorChangedEvent, !ck.Checked, EventArgs.Empty);
                        EventTrigger.TriggerEvent(RefreshBeltMonitorSts, null, null);
                    }
                    //触发传送带跟踪使能选择改变事件
                    EventTrigger.TriggerEvent(BeltEnableChanged, !ck.Checked, EventArgs.Empty);
                    // Follows the BeltEnableChanged event raised just above, which passes the
                    // requested state !ck.Checked in the sender slot. The column is then redrawn
                    // from the presenter's data.
                    EventTrigger.TriggerEvent(RefreshBeltEnableSts, null, null);
                }
            }
            // edit列
            // 主要是实现界面edit列的单选的功能
            // 当用户选中某一列的编辑时，会把其他已选择的行edit取消掉
            // 通知change方法，执行参数交换的功能
            else if (this.FocusedColName == MainPagePresenter.EditName)
            {
                // The box is always left unchecked here. CheckChangedEvent is raised only when it
                // was unchecked before, and the return skips the edit notification and the focus
                // move below.
                bool temp = ck.Checked;
                ck.Checked = false;
                if (!temp)
                    EventTrigger.TriggerEvent(CheckChangedEvent, ck.Checked, EventArgs.Empty);
                return;
            }
            // monitor列
            else if (this.FocusedColName == MainPagePresenter.MonitorName)
            {
                // Monitor changes go through only on rows whose enable cell is true. On other rows
                // nothing is raised, but the code still continues to the edit notification.
                if ((bool)this.gridView.GetRowCellValue(this.gridView.FocusedRowHandle, MainPagePresenter.EnableName))
                {
                    // The requested monitor state !ck.Checked is passed as the sender, then the
                    // monitor column is refreshed from the presenter.
                    EventTrigger.TriggerEvent(MonitorChangedEvent, !ck.Checked, EventArgs.Empty);
                    EventTrigger.TriggerEvent(RefreshBeltMonitorSts, null, null);
                }
            }
            // 触发编辑事件
            OnEditValueChanged(null, null);
            // Moving focus to the button takes it off the grid cell.
            btnSetParam.Focus();
        }

        /// <summary>
        /// 编辑控件值离开事件处理
        /// </summary>
        private void OnEdit_Leave(object sender, EventArgs e)
        {
            // Raised whenever any of the six offset editors loses focus, whether or not its value
            // changed. The presenter is expected to read PosOffSet itself.
            EventTrigger.TriggerEvent(PosOffSetChanged, null, EventArgs.Empty);
        }

        /// <summary>
        /// 成员数量控件失去焦点事件处理
        /// </summary>
        private void OnMemberNumEditLeave(object sender, EventArgs e)
        {
            // Confirms the member count when its editor loses focus. MemberNumChangedEvent, by
            // contrast, fires on each change of value.
            EventTrigger.TriggerEvent(MemberNumSettedEvent, null, EventArgs.Empty);
        }

        /// <summary>
        /// 编辑控件按键抬起事件处理，回车时移走焦点
        /// </summary>
        private void OnCheckEdit_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Return is handled. Moving focus to a label makes the editor lose focus, and
            // that raises the matching Leave notification.
            if (e.KeyCode == Keys.Return)
                labelControl1.Focus();
        }

        /// <summary>
        ///  页面进入(页面被激活时触发的事件)
        /// </summary>
        public void PageEnter()
        {
            //触发事件
            EventTrigger.TriggerEvent(PageEnterEvent, null, EventArgs.Empty);
        }

        /// <summary>
        /// 页面数据保存(页面被激活时触发的事件)
        /// 在别的标签页切换过来或者当前标签页被切走时调用
        /// state[0]为是否强制保存
        /// state[1]为是否先询问再确定保存
        /// </summary>
        public void PageDataSave(bool isForce, bool isInquireSave)
        {
            // The order is fixed: index 0 is isForce and index 1 is isInquireSave, as the
            // presenter's OnSaveData expects.
            bool[] state = new bool[] { isForce, isInquireSave };
            // The save result is ignored here, unlike in the button handlers.
            _presenter.OnSaveData(state, null);
        }

        /// <summary>
        /// Blocks in-place editing of the index column always, and of the enable and monitor
        /// columns when there is no authority. It reads the presenter's Authority live, not the
        /// cached flag.
        /// </summary>
        private void gridView_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // 通信ID列不允许编辑
            if (this.gridView.FocusedColumn.FieldName == MainPagePresenter.IndexName)
                e.Cancel = true;

            // 无管理员权限时enable列、monitor列不允许编辑
            if (!_presenter.Authority && this.gridView.FocusedColumn.FieldName == MainPagePresenter.EnableName)
                e.Cancel = true;
            if (!_presenter.Authority && this.gridView.FocusedColumn.FieldName == MainPagePresenter.MonitorName)
                e.Cancel = true;
        }
        /// <summary>
        /// 编辑触发的事件
        /// </summary>
        private void OnEditValueChanged(object sender, EventArgs e)
        {
            // Raised for edits in the designer editors and after grid check clicks that are not in
            // the edit column.
            EventTrigger.TriggerEvent(EditValueChanged, null, EventArgs.Empty);
        }

        /// <summary>
        /// 成员数量改变触发事件
        /// </summary>
        private void OnMemberNumChanged(object sender, EventArgs e)
        {
            // Fires on each change of the member count value, before it is confirmed on leaving
            // the editor.
            EventTrigger.TriggerEvent(MemberNumChangedEvent, null, EventArgs.Empty);
        }

        /// <summary>
        /// 主从功能  设定为  改变触发事件
        /// </summary>
        public void MasterAndSlaveTypeChanged(object sender, EventArgs e)
        {
            // The event is raised before the type is read, so any presenter update made for the
            // new selection is in place before GetDeviceType is called.
            EventTrigger.TriggerEvent(MasterAndSlaveTypeChangedEvent, null, EventArgs.Empty);
            // The member count row is shown only when the presenter reports master (1). A slave or
            // any other value hides it.
            if (_presenter.GetDeviceType() == (int)MainPage.DeviceTypes.Master)
            {
                memberNumLabel.Visible = true;
                memberNum.Visible = true;
            }
            else
            {
                memberNumLabel.Visible = false;
                memberNum.Visible = false;
            }
        }


        public void MasterAndSlaveValidSwitch(object sender, EventArgs e)
        {
            // Showing the controls depends on the switch state. Raising the event happens
            // afterwards, in both branches.
            if (IsVaild)
            {
                masterAndSlaveTypeLabel.Visible = true;
                masterAndSlaveType.Visible = true;
                btnMasterSlaveSet.Visible = true;
                // When the switch is on and the device is not a master, the member count keeps
                // whatever visibility it already had.
                if (_presenter.GetDeviceType() == (int)MainPage.DeviceTypes.Master)
                {
                    memberNumLabel.Visible = true;
                    memberNum.Visible = true;
                }
            }
            else
            {
                // Turning the feature off hides all five master/slave controls, including the
                // member count, whatever the device type is.
                masterAndSlaveTypeLabel.Visible = false;
                masterAndSlaveType.Visible = false;
                memberNumLabel.Visible = false;
                memberNum.Visible = false;
                btnMasterSlaveSet.Visible = false;
            }

            // The presenter is notified after the visibility has been updated.
            EventTrigger.TriggerEvent(MasterAndSlaveValidChangeEvent, null, EventArgs.Empty);
        }

        /// <summary>
        /// 解能从控到主控，如果是从控和从控之间的连接，请先解从控到主控的连接
        /// 断开主控和从控之间的连接
        /// </summary>
        public void DisconnSlaveToMaster()
        {
            //触发断开连接事件
            EventTrigger.TriggerEvent(DisconnSlaveToMasterEvent, null, EventArgs.Empty);
        }
        /// <summary>
        /// 断开所有从控的连接，主控和从控之间的连接
        /// </summary>
        public void DisconnAllSlave()
        {
            // Only raises the event. This class does not subscribe the presenter to it.
            EventTrigger.TriggerEvent(DisconnAllSlaveEvent, null, EventArgs.Empty);
        }
    }
}
