/*
 * Shows and edits the controller's fieldbus settings on five tab pages (Modbus TCP/RTU,
 * EtherNet/IP, EtherCAT slave, MC and Profinet) and passes user actions to a presenter. The
 * constructor builds the controls and fills defaults with _isInitializing set. DataBind then
 * attaches the presenter, its event handlers and its grid tables, and clears that flag. The
 * presenter pushes device parameters in through the Set* methods and properties, and reads them
 * back through the Get* methods, which fill ref parameters. Switch toggles raise the view's events
 * under the shared _isUiOperating guard, and other edits set the presenter's "changed" flags.
 * DataBind must run before Load, VisibleChanged, the timer or any edit, because all of these
 * dereference Presenter.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.ICore;
using Braneza.DralaRaLab.BLL.Framework;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class FieldBusSwitchCfgSubView : System.Windows.Forms.UserControl
    {
        #region 变量定义
        #region 公共属性
        /// <summary>
        /// Assigned by DataBind. Load, VisibleChanged, the timer tick, the tab-change handler and
        /// the RefreshECATProperties and EtherCAT setters all use it without a null check.
        /// </summary>
        public Braneza.DralaRaLab.UI.Presenter.FieldBusSwitchCfgPresenter Presenter { get; set; }
        #endregion

        /// <summary>
        /// One instance is registered in both grids' repositories. It draws checked cells with
        /// StatusGreen and unchecked cells with StatusRed, which is how the connection-status
        /// column is shown.
        /// </summary>
        private RepositoryItemCheckEdit _checkEdit; //修改颜色
        private RepositoryItemTextEdit _ipEdit;
        private RepositoryItemTextEdit _portEdit;
        private RepositoryItemCheckEdit _reconnectCheckEdit;
        private RepositoryItemToggleSwitch _mcTogSwitch;

        /// <summary>
        /// Captured from the thread that constructs the view. It is null if that thread has no
        /// synchronization context installed.
        /// </summary>
        private System.Threading.SynchronizationContext _syncContext;

        /// <summary>
        /// One reentrancy flag shared by every switch handler and both MC grid editor handlers.
        /// While any of them is running, a Toggled or CheckStateChanged raised inside it returns
        /// without raising its own event. Each handler clears the flag again before returning.
        /// </summary>
        private bool _isUiOperating;
        /// <summary>
        /// Set from the start of the constructor until the last step of DataBind. Until then the
        /// *CfgChangedByUi handlers ignore changes. Default values and the designer's initial
        /// values therefore do not mark any configuration as changed, and those handlers never
        /// touch the still-null Presenter.
        /// </summary>
        private bool _isInitializing;    // 是否正在初始化
        /// <summary>
        /// Receives each message from the static MsgServerRecvied event through OnMsgServerRecvied.
        /// </summary>
        private IMsgServerResp _msgServerResp;

        /// <summary>
        /// Created by InitTimer. FieldBusSwitchCfgSubView_Destroyed disables it when the handle
        /// goes away.
        /// </summary>
        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// Every one of these events is raised through EventTrigger.TriggerEvent, and DataBind
        /// connects each one to the matching presenter handler.
        /// </summary>
        public event EventHandler ModbusRtuSwitchChanged;        //Modbus-RTU开关改变
        public event EventHandler ModbusTcpSwitchChanged;        //Modbus-TCP开关改变
        public event EventHandler EthernetIpSwitchChanged;        //EtherNet/IP开关改变
        public event EventHandler EtherCATSwitchChanged;        //EtherCAT开关改变
        public event EventHandler ProfinetSwitchChanged;        //Profinet开关改变
        public event EventHandler MCSwitchChanged;               //MC开关改变
        public event EventHandler MCIp_Connection;               //MC连接行为
        public event EventHandler MCReconnectStateChanged;       //MC自动重连开关变化
        public event EventHandler ProfinetLoadFileClicked;       //Profinet选择升级包操作
        public event EventHandler ProfinetUpgradeClicked;        //Profinet执行升级操作
        public string PnUpgradeFilePath
        {
            // Returns null when the read-only editor is empty or holds something other than a
            // string.
            get => pnUpgradeTextEdit.EditValue as string;
            set => pnUpgradeTextEdit.EditValue = value;
        }

        #region 按钮控件显示，跟随滚动条

        //需要跟着滚动条滚动的按钮控件
        public List<System.Windows.Forms.Control> ListControlButton = new List<System.Windows.Forms.Control>();
        //控件Item的显示策略
        public List<ControlItemShowStrategy> ListControlItem = new List<ControlItemShowStrategy>();

        #endregion

        //EIP连接状态
        private bool _eipConnState = false;
        //EtherCAT从站连接状态
        private bool _ecatConnState = false;
        //MC连接状态
        private bool _mcConnState = false;
        //Profinet连接状态
        private bool _pnConnState = false;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region 构造函数和析构函数

        public FieldBusSwitchCfgSubView()
        {
            // Set before InitializeComponent because the designer code already hooks ValueChanged
            // and EditValueChanged to the dirty-flag handlers, and both the designer and
            // InitialViewControls assign values that raise those events.
            _isInitializing = true;
            InitializeComponent();
            InitialViewControls();
            Dock = System.Windows.Forms.DockStyle.Fill;
            _syncContext = System.Threading.SynchronizationContext.Current;
            _msgServerResp = new MsgServerRespForFieldbusSwitchCfgSubView(this);
            // The event is static, so the core would keep calling this view after it is gone. The
            // lambda below removes the subscription when the handle is destroyed, alongside the
            // designer's FieldBusSwitchCfgSubView_Destroyed handler.
            DralaRaLabBllCore.MsgServerRecvied += OnMsgServerRecvied;
            HandleDestroyed += (sender, args) => DralaRaLabBllCore.MsgServerRecvied -= OnMsgServerRecvied;
        }
        private void OnMsgServerRecvied(object sender, EventArgs e)
        {
            // The sender is expected to be a Tuple<string, object>. With any other sender type the
            // cast yields null, and null is what DoResp receives.
            _msgServerResp.DoResp(sender as Tuple<string, object>);
        }
       #endregion

        #region 初始化

        /// <summary>
        /// Runs inside the constructor before any presenter exists. It fills defaults, combo items
        /// and grid editors, and hooks the extra dirty-flag handlers that the designer does not
        /// attach.
        /// </summary>
        void InitialViewControls()
        {
            //Modbus
            tsModbusTcp.IsOn = false;
            // The designer sets this spinner's Maximum to 10000. Raising it lets
            // SetModbusTcpConfig show any port up to 65535.
            nudTcpPort.Maximum = 65535;
            nudTcpPort.Value = 502;
            nudTcpFrameInterval.Value = 1;

            //自动同步
            nudTcpPort.ValueChanged += OnModbusCfgChangedByUi;
            // nudTcpPort and nudTcpFrameInterval now carry two ValueChanged handlers:
            // nud_ValueChanged from the designer and this dirty-flag handler.
            nudTcpFrameInterval.ValueChanged += OnModbusCfgChangedByUi;

            tsModbusRtu.IsOn = false;
            nudRtuStationId.Value = 1;
            nudRtuFrameInterval.Value = 5;
            nudRtuOvertime.Value = 0;
            // The item order is the index mapping used by SetModbusRtuConfig and
            // GetModbusRtuConfig, where index = rtuPara.baud - 4. For example, index 1 (9600)
            // corresponds to baud 5.
            cbRtuBaudRate.Properties.Items.Clear();
            cbRtuBaudRate.Properties.Items.Add(4800);
            cbRtuBaudRate.Properties.Items.Add(9600);
            cbRtuBaudRate.Properties.Items.Add(19200);
            cbRtuBaudRate.Properties.Items.Add(38400);
            cbRtuBaudRate.Properties.Items.Add(57600);
            cbRtuBaudRate.Properties.Items.Add(115200);
            // Subscribed before SelectedIndex is set so that the handler fires now. Index 1 gives
            // Ceiling(4.0104) = 5 ms, the same value assigned to nudRtuFrameInterval just above.
            cbRtuBaudRate.SelectedIndexChanged += cbRtuBaudRate_SelectedIndexChanged;
            cbRtuBaudRate.SelectedIndex = 1;
            cbRtuParityCheck.Properties.Items.Clear();
            cbRtuParityCheck.Properties.Items.Add(UITools.GTR("无"));
            cbRtuParityCheck.Properties.Items.Add(UITools.GTR("奇校验"));
            cbRtuParityCheck.Properties.Items.Add(UITools.GTR("偶校验"));
            // The parity index is sent to the device as is (0, 1 or 2), so these three items must
            // stay in this order.
            cbRtuParityCheck.SelectedIndex = 2;
            cbRtuDataBit.Properties.Items.Clear();
            cbRtuDataBit.Properties.Items.Add(8);
            // Each of the data-bit and stop-bit combos holds a single item, so index 0 is the only
            // possible selection.
            cbRtuDataBit.SelectedIndex = 0;
            cbRtuStopBit.Properties.Items.Clear();
            cbRtuStopBit.Properties.Items.Add(1);
            cbRtuStopBit.SelectedIndex = 0;

            //自动同步
            nudRtuStationId.ValueChanged += OnModbusCfgChangedByUi;
            nudRtuFrameInterval.ValueChanged += OnModbusCfgChangedByUi;
            nudRtuOvertime.ValueChanged += OnModbusCfgChangedByUi;

            //EIP
            InitGridView(gridView1);
            // Registers the editors on both grids even though only gridControl1 is passed in. It
            // has to run before DataBind assigns these editors as ColumnEdit.
            InitRepositoryEdit(gridControl1);
            // Presenter is still null here. SetEipConSts and SetEcatConSts do not use it, and
            // SetPnConSts(false) never reaches it because its first condition starts with
            // _pnConnState, which is false.
            SetEipConSts(false, "");

            //EtherCAT
            SetEcatConSts(false);

            //自动同步
            siteAliasNud.ValueChanged += OnEtherCatSlaveCfgChangedByUi;
            maxFramLossNud.ValueChanged += OnEtherCatSlaveCfgChangedByUi;
            //MC
            MCSwitch.IsOn = false;
            InitMCGridView();

            //Profinet
            pnIPTextEdit.ReadOnly = true;
            pnGateWayTextEdit.ReadOnly = true;
            pnMACTextEdit.ReadOnly = true;
            pnUpgradeTextEdit.ReadOnly = true;
            // Replaces the designer's short remark with the full notice text at run time.
            labelRemark.Text = UITools.GTR("※ 使用前请阅读《远程控制手册》特殊类型总线使用须知");
            SetPnConSts(false);
        }

        void InitMCGridView()
        {
            // Sorting and filtering stay off because gridView2_ShowingEditor and RefreshMCGridView
            // treat the focused row handle as a row index of the bound table. That match holds
            // only while rows keep their table order.
            gridView2.OptionsMenu.ShowSplitItem = false;
            gridView2.OptionsView.ShowGroupPanel = false;
            gridView2.OptionsView.ShowIndicator = false;
            gridView2.OptionsCustomization.AllowSort = false;
            gridView2.OptionsCustomization.AllowFilter = false;
        }

        void InitGridView(DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            // 只读
            gridView.OptionsBehavior.ReadOnly = true;
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsBehavior.KeepGroupExpandedOnSorting = false;

            // 过滤
            gridView.OptionsCustomization.AllowFilter = false;
            gridView.OptionsFilter.AllowColumnMRUFilterList = false;
            gridView.OptionsFilter.AllowFilterEditor = false;
            gridView.OptionsFilter.AllowFilterIncrementalSearch = false;
            gridView.OptionsFilter.AllowMRUFilterList = false;
            gridView.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;

            //查找面板
            gridView.OptionsFind.AllowFindPanel = false;

            //菜单
            gridView.OptionsMenu.EnableColumnMenu = false;
            gridView.OptionsMenu.EnableFooterMenu = false;
            gridView.OptionsMenu.EnableGroupPanelMenu = false;
            gridView.OptionsMenu.ShowAutoFilterRowItem = false;
            gridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            gridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            gridView.OptionsMenu.ShowSplitItem = false;

            // 其它属性
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowIndicator = false;
            gridView.OptionsView.ColumnAutoWidth = false;
            gridView.OptionsDetail.DetailMode = DevExpress.XtraGrid.Views.Grid.DetailMode.Default;
            gridView.OptionsDetail.ShowDetailTabs = false;
            gridView.OptionsDetail.ShowEmbeddedDetailIndent = DevExpress.Utils.DefaultBoolean.True;
            gridView.OptionsCustomization.AllowSort = false;
            gridView.OptionsCustomization.AllowColumnMoving = false;

            //剪贴板
            gridView.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.False;
            gridView.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            gridView.OptionsClipboard.CopyCollapsedData = DevExpress.Utils.DefaultBoolean.False;
        }

        void InitRepositoryEdit(DevExpress.XtraGrid.GridControl gridControl)
        {
            // check的Repository，其他控件可以复用（重复使用要改变repository名）
            _checkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            _checkEdit.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style15;
            _checkEdit.PictureChecked = Braneza.DralaRaLab.UI.View.Properties.Resources.StatusGreen;
            _checkEdit.PictureUnchecked = Braneza.DralaRaLab.UI.View.Properties.Resources.StatusRed;
            gridControl.RepositoryItems.Add(_checkEdit);
            // The same check editor instance serves both grids, so any change to its pictures
            // affects both.
            MC_gridControl.RepositoryItems.Add(_checkEdit);

            // MC toggle的Repository
            _mcTogSwitch = new DevExpress.XtraEditors.Repository.RepositoryItemToggleSwitch();
            // Every in-place toggle in the MC grid raises MCTogSwitch_Connection, with the active
            // editor as sender.
            _mcTogSwitch.Toggled += MCTogSwitch_Connection;
            MC_gridControl.RepositoryItems.Add(_mcTogSwitch);

            // IP文本
            _ipEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            _ipEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // Matches four dot-separated octets. 25[0-5] covers 250–255, 2[0-4][0-9] covers
            // 200–249, and [01]?[0-9][0-9]? covers 0–199. For example, an octet of 256 is refused
            // while typing.
            _ipEdit.Mask.EditMask = @"(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)";
            _ipEdit.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Default;
            _ipEdit.Mask.UseMaskAsDisplayFormat = true;
            _ipEdit.Mask.ShowPlaceHolders = false;
            _ipEdit.Mask.IgnoreMaskBlank = false;
            _ipEdit.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            _ipEdit.Appearance.ForeColor = System.Drawing.Color.FromArgb(45, 125, 206);
            MC_gridControl.RepositoryItems.Add(_ipEdit);

            // 端口文本
            _portEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            _portEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // The alternatives cover 1–9999, 10000–59999, 60000–64999, 65000–65499, 65500–65529
            // and 65530–65535, giving 1 to 65535 with 0 excluded.
            _portEdit.Mask.EditMask = "[1-9][0-9]{0,3}|[1-5][0-9]{4}|6[0-4][0-9]{3}|65[0-4][0-9]{2}|655[0-2][0-9]{1}|6553[0-5]";
            _portEdit.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Default;
            _portEdit.Mask.UseMaskAsDisplayFormat = true;
            _portEdit.Mask.ShowPlaceHolders = false;
            _portEdit.Mask.IgnoreMaskBlank = false;
            _portEdit.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            _portEdit.Appearance.ForeColor = System.Drawing.Color.FromArgb(45, 125, 206);
            MC_gridControl.RepositoryItems.Add(_portEdit);

            // 自动重连
            _reconnectCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            // Each change of an in-place reconnect check raises MCReconnectCheckStateChanged, with
            // the CheckEdit as sender.
            _reconnectCheckEdit.CheckStateChanged += MCReconnectCheckStateChanged;
            MC_gridControl.RepositoryItems.Add(_reconnectCheckEdit);
        }
        #endregion

        #region 页面显示控制

        /// <summary>
        /// 可认为控件初始化之后的第一次刷新控件显示
        /// </summary>
        public void Refresh()
        {
            // Re-evaluates each registered show strategy against the presenter's controller. The
            // list stays empty, and this loop does nothing, until GetListControl has filled it.
            foreach (ControlItemShowStrategy itemShow in ListControlItem)
            {
                itemShow.RefreshShow(Presenter.Controller, false);
            }
        }


        /// <summary>
        /// Each call appends new strategies without clearing the list. Calling it twice registers
        /// every button and ModbusAddrTypeSwitch twice.
        /// </summary>
        public void GetListControl()
        {
            // The body of GetListControlButton is empty, so ListControlButton holds only what
            // other code has added to this public list.
            GetListControlButton(this);

            foreach (System.Windows.Forms.Control item in ListControlButton)
            {
                this.ListControlItem.Add(new ControlItemShowStrategy(item, this.Presenter.Controller, ControlItemShowStrategy.Type.Enble)
                {
                    UserMode = MelraLia.M_EUSER_MODE.USER_CUSTOMER,//点击上控屏后权限降低
                    CtrlAuthority = true,//需要控制权限才能控制
                    Debugging = false,//示教器控制无效
                    RepeatMode = false//再现模式下无效
                });
            }

            //使能控制
            this.ListControlItem.Add(new ControlItemShowStrategy(this.ModbusAddrTypeSwitch, this.Presenter.Controller, ControlItemShowStrategy.Type.Enble)
            {
                UserMode = MelraLia.M_EUSER_MODE.USER_MANAGE,
            });
        }

        public void GetListControlButton(System.Windows.Forms.Control control)
        {
        }
        #endregion

        /// <summary>
        /// The order matters: events first, then data sources, then column editors (the grid
        /// creates its columns from the bound table), and _isInitializing is cleared last.
        /// </summary>
        public void DataBind(FieldBusSwitchCfgPresenter _presenter)
        {
            this.Presenter = _presenter;

            //绑定事件
            this.ModbusRtuSwitchChanged += _presenter.OnModbusRtuSwitchChanged;
            this.ModbusTcpSwitchChanged += _presenter.OnModbusTcpSwitchChanged;
            //指定界面上的EIP开关改变
            this.EthernetIpSwitchChanged += _presenter.OnEthernetIpSwitchChanged;
            //指定界面上的EtherCAT开关改变
            this.EtherCATSwitchChanged += _presenter.OnEtherCATSwitchChanged;
            //MC开关
            this.MCSwitchChanged += _presenter.OnMCSwitchChanged;
            //MC各远端设备IP连接
            this.MCIp_Connection += _presenter.OnMCIp_Connection;
            //MC各远端设备自动重连
            this.MCReconnectStateChanged += _presenter.OnMCReconnectStateChanged;
            //Profinet
            this.ProfinetSwitchChanged += _presenter.OnPnSwitchChanged;
            this.ProfinetLoadFileClicked += _presenter.OnPnLoadFileClicked;
            this.ProfinetUpgradeClicked += _presenter.OnPnUpgradeClicked;

            // Assigning the table makes the grid create columns named after its columns. The
            // Columns[...] lookups below depend on this.
            gridControl1.DataSource = this.Presenter.ModbusTcpDt;
            // Casts the cell at row 0, column 1 to int[]. The cast throws InvalidCastException if
            // that cell holds any other type.
            var widthConfigModbusTcp = (int[])this.Presenter.WidthMgrDt.Rows[0][1];
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView1.Columns[FieldBusSwitchCfgPresenter.ConnStsName].ColumnEdit = this._checkEdit;

            MC_gridControl.DataSource = this.Presenter.MCDt;

            int[] widthConfigMC = (int[])this.Presenter.WidthMgrDt.Rows[3][1];
            gridView2.Columns[FieldBusSwitchCfgPresenter.ConnStsName].ColumnEdit = this._checkEdit;
            gridView2.Columns[FieldBusSwitchCfgPresenter.ConnSwitchName].ColumnEdit = this._mcTogSwitch;
            gridView2.Columns[FieldBusSwitchCfgPresenter.IpName].ColumnEdit = this._ipEdit;
            gridView2.Columns[FieldBusSwitchCfgPresenter.PortName].ColumnEdit = this._portEdit;
            gridView2.Columns[FieldBusSwitchCfgPresenter.ReconnectName].ColumnEdit = this._reconnectCheckEdit;

            // Num and connection status are shown but cannot be edited. The status column is
            // filled by the presenter, not by the user.
            gridView2.Columns[FieldBusSwitchCfgPresenter.NumName].OptionsColumn.AllowEdit = false;
            gridView2.Columns[FieldBusSwitchCfgPresenter.ConnStsName].OptionsColumn.AllowEdit = false;

            gridView2.Columns[FieldBusSwitchCfgPresenter.NumName].OptionsColumn.AllowMove = false;
            gridView2.Columns[FieldBusSwitchCfgPresenter.IpName].OptionsColumn.AllowMove = false;
            gridView2.Columns[FieldBusSwitchCfgPresenter.PortName].OptionsColumn.AllowMove = false;
            gridView2.Columns[FieldBusSwitchCfgPresenter.ConnSwitchName].OptionsColumn.AllowMove = false;
            gridView2.Columns[FieldBusSwitchCfgPresenter.ConnStsName].OptionsColumn.AllowMove = false;
            gridView2.Columns[FieldBusSwitchCfgPresenter.ReconnectName].OptionsColumn.AllowMove = false;

            // Cleared only after every binding step, so the bindings above cannot set any
            // presenter "changed" flag.
            _isInitializing = false;
            return;
        }

        /// <summary>
        /// 用定时器来检查连接状态
        /// </summary>
        public void InitTimer()
        {
            //连接定时器，检测远端设备连接状态
            timer = new System.Windows.Forms.Timer();
            // A Windows Forms timer ticks on the UI thread, so GetConnectSts runs there once per
            // second. Each InitTimer call creates a new timer, and the field keeps only the latest
            // one, which is the one disabled on handle destruction.
            timer.Interval = 1000;
            timer.Tick += new System.EventHandler(timer_Tick);
            timer.Start();
            timer.Enabled = true;

            return;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Presenter must already be bound; the tick does not check it for null.
            this.Presenter.GetConnectSts();
        }

        public FieldBusType GetCurBusTypeTab()
        {
            var curBusType = FieldBusType.Unknow;
            // Compares the TabIndex of the selected page with each page's TabIndex in the order
            // Modbus, EtherNet/IP, EtherCAT, MC, Profinet. The first equal value wins, and Unknow
            // is returned when none match.
            if (this.xtraTabControl1.SelectedTabPage.TabIndex.Equals(this.ModbusTab.TabIndex))
            {
                curBusType = FieldBusType.Modbus;
            }
            else if (this.xtraTabControl1.SelectedTabPage.TabIndex.Equals(this.EthernetIpTab.TabIndex))
            {
                curBusType = FieldBusType.EthernetIp;
            }
            else if (this.xtraTabControl1.SelectedTabPage.TabIndex.Equals(this.EtherCATSlaveTab.TabIndex))
            {
                curBusType = FieldBusType.EtherCATSlave;
            }
            else if (this.xtraTabControl1.SelectedTabPage.TabIndex.Equals(this.MCProtocolTab.TabIndex))
            {
                curBusType = FieldBusType.MC;
            }
            else if (this.xtraTabControl1.SelectedTabPage.TabIndex.Equals(this.ProfinetTab.TabIndex))
            {
                curBusType = FieldBusType.Profinet;
            }

            return curBusType;
        }

        public int ModbusAddrType
        {
            get
            {
                // Switch on maps to 1 and off maps to 0.
                return this.ModbusAddrTypeSwitch.IsOn ? 1 : 0;
            }
            set
            {
                // Only 1 turns the switch on; any other value, such as 2, turns it off.
                this.ModbusAddrTypeSwitch.IsOn = (value == 1) ? true : false;
                // Calls the handler directly so that tab visibility and the dependent switches are
                // applied even when IsOn did not change. The handler reads neither argument, so
                // passing nulls is harmless.
                ModbusAddrTypeSwitch_Toggled(null, null);
            }
        }

        public void SetModbusTcpConfig(MelraLia.M_MODBUS_TCP_PARA tcpPara)
        {
            try
            {
                // Only owner 0x02 turns the switch on; any other owner value turns it off.
                // GetModbusTcpConfig writes 2 or 0 back.
                if (tcpPara.owner == 0X02)
                {
                    this.tsModbusTcp.IsOn = true;
                }
                else
                {
                    this.tsModbusTcp.IsOn = false;
                }
                // The status text in tcpCtrlModeLabel is the only place the sts value is kept.
                // GetModbusTcpConfig recovers sts by comparing this text.
                switch (tcpPara.sts)
                {
                    case 1:
                        this.tcpCtrlModeLabel.Text = UITools.GTR("从站开启");
                        break;
                    case 2:
                        this.tcpCtrlModeLabel.Text = UITools.GTR("主站开启");
                        break;
                    // default is stacked onto case 0, so any sts other than 1 or 2 shows the "not
                    // opened" text.
                    default:
                    case 0:
                        this.tcpCtrlModeLabel.Text = UITools.GTR("未开启");
                        break;
                }

                System.Int32 port = tcpPara.port;
                // Ports outside 0..65535 fall back to 502; the spinner's Maximum is raised to
                // 65535 in InitialViewControls.
                if (port >= 0 && port <= 65535)
                {
                    this.nudTcpPort.Value = port;
                }
                else
                {
                    this.nudTcpPort.Value = 502;
                }

                // nudTcpFrameInterval's designer Maximum is 1000. A framedelay from 1001 to 65535
                // passes this check, but the Value assignment then throws, and control lands in
                // the catch below. Fields assigned before that point keep their new values.
                int interval = tcpPara.framedelay;
                if (interval >= 1 && interval <= 65535)
                {
                    this.nudTcpFrameInterval.Value = interval;
                }
                else
                {
                    this.nudTcpFrameInterval.Value = 1;
                }
            }
            catch (System.Exception)
            {
                // Fills the placeholders by string Replace. The {0} slot receives sts, not owner.
                string msg = DTOTools.GTR("显示Modbus TCP配置出现异常，读到的数值为Switch={0},Port={1},Interval={2}").Replace("{0}", tcpPara.sts.ToString()).Replace("{1}", tcpPara.port.ToString()).Replace("{2}", tcpPara.framedelay.ToString());
                Logger.PrintWarning(msg);
            }
        }

        /// <summary>
        /// Unlike the TCP variant there is no try/catch, so an exception from a Value or
        /// SelectedIndex assignment reaches the caller.
        /// </summary>
        public void SetModbusRtuConfig(MelraLia.M_MODBUS_RTU_PARA rtuPara)
        {
            if (rtuPara.owner == 0X02)
            {
                this.tsModbusRtu.IsOn = true;
            }
            else
            {
                this.tsModbusRtu.IsOn = false;
            }
            // There is no default case. An sts outside 0–2 leaves the previous label text in
            // place, and GetModbusRtuConfig then reports that earlier state.
            switch (rtuPara.sts)
            {
                case 1:
                    this.rtuCtrlModeLabel.Text = UITools.GTR("从站开启");
                    break;
                case 2:
                    this.rtuCtrlModeLabel.Text = UITools.GTR("主站开启");
                    break;
                case 0:
                    this.rtuCtrlModeLabel.Text = UITools.GTR("未开启");
                    break;
            }

            // Inverse of the +4 in GetModbusRtuConfig. For example, baud 5 gives index 1 (9600),
            // and baud 10 gives 6, which is out of range and falls back to index 0 (4800). Setting
            // the index also triggers cbRtuBaudRate_SelectedIndexChanged, which recomputes the
            // frame interval.
            int baud = rtuPara.baud - 4;
            if (baud >= 0 && baud <= 5)
            {
                this.cbRtuBaudRate.SelectedIndex = baud;
            }
            else
            {
                this.cbRtuBaudRate.SelectedIndex = 0;
            }

            int parity = rtuPara.parity;
            // The parity byte is used directly as the combo index; a value of 3 or more falls back
            // to index 0.
            if (parity >= 0 && parity <= 2)
            {
                this.cbRtuParityCheck.SelectedIndex = parity;
            }
            else
            {
                this.cbRtuParityCheck.SelectedIndex = 0;
            }

            int dataBit = rtuPara.databits;
            // Each combo has one item, so index 0 is applied whatever databits and stopbits
            // contain.
            this.cbRtuDataBit.SelectedIndex = 0;

            int stopBit = rtuPara.stopbits;
            this.cbRtuStopBit.SelectedIndex = 0;

            int slaveId = rtuPara.slaveid;
            if (slaveId >= 1 && slaveId <= 247)
            {
                this.nudRtuStationId.Value = slaveId;
            }
            else
            {
                this.nudRtuStationId.Value = 1;
            }

            // Assigned after the baud index so that the device's own frame delay replaces the
            // value the baud handler just computed.
            int interval = rtuPara.framedelay;
            if (interval >= 0 && interval <= 65535)
            {
                this.nudRtuFrameInterval.Value = interval;
            }
            else
            {
                this.nudRtuFrameInterval.Value = 5;
            }

            // nudRtuOvertime uses one decimal place and a 0.1 increment, so an integer timeout of
            // 3 is shown as 3.0.
            int timeout = rtuPara.timeout;
            if (timeout >= 0 && timeout <= 65535)
            {
                this.nudRtuOvertime.Value = timeout;
            }
            else
            {
                this.nudRtuOvertime.Value = 0;
            }
        }


        /// <summary>
        /// 刷新MC网络表
        /// </summary>
        public void RefreshMCGridView()
        {
            // _toggle is the sender of the latest MC grid editor event. Only a ToggleSwitch passes
            // this cast; a CheckEdit from the reconnect column yields null and skips the sync.
            DevExpress.XtraEditors.ToggleSwitch toggle1 = this._toggle as DevExpress.XtraEditors.ToggleSwitch;
            int focusedRow = this.gridView2.FocusedRowHandle;

            if (toggle1 != null)
            {
                for (int i = 0; i < this.Presenter.MCDt.Rows.Count; i++)
                {
                    // Row handle h is matched to the row whose Num is h + 1, so handle 0
                    // corresponds to Num 1. That row's ConnSwitch value is copied into the live
                    // toggle; other rows leave it untouched.
                    if (focusedRow + 1 == (int)this.Presenter.MCDt.Rows[i][FieldBusSwitchCfgPresenter.NumName] && !(bool)this.Presenter.MCDt.Rows[i][FieldBusSwitchCfgPresenter.ConnSwitchName])
                    {
                        toggle1.IsOn = false;
                    }
                    else if (focusedRow + 1 == (int)this.Presenter.MCDt.Rows[i][FieldBusSwitchCfgPresenter.NumName] && (bool)this.Presenter.MCDt.Rows[i][FieldBusSwitchCfgPresenter.ConnSwitchName])
                    {
                        toggle1.IsOn = true;
                    }
                }
            }
            // RefreshEditor(true) reloads the open in-place editor's value from the data source,
            // and RefreshData redraws the rows from it.
            gridView2.RefreshEditor(true);
            gridView2.RefreshData();
        }
        public void GetModbusTcpConfig(ref MelraLia.M_MODBUS_TCP_PARA tcpPara)
        {
            tcpPara.owner = (byte)(tsModbusTcp.IsOn ? 2 : 0);

            // Reverses the mapping in SetModbusTcpConfig by comparing translated texts. Any text
            // other than the two "opened" strings yields 0.
            if (this.tcpCtrlModeLabel.Text == UITools.GTR("从站开启"))
            {
                tcpPara.sts = 1;
            }
            else if (this.tcpCtrlModeLabel.Text == UITools.GTR("主站开启"))
            {
                tcpPara.sts = 2;
            }
            else if (this.tcpCtrlModeLabel.Text == UITools.GTR("未开启"))
            {
                tcpPara.sts = 0;
            }
            else
            {
                tcpPara.sts = 0;
            }

            // Convert.ToUInt16 rounds a decimal to the nearest integer; these spinners hold whole
            // numbers, so their values pass through unchanged.
            tcpPara.port = System.Convert.ToUInt16(this.nudTcpPort.Value);

            tcpPara.framedelay = System.Convert.ToUInt16(this.nudTcpFrameInterval.Value);
        }

        public void GetModbusRtuConfig(ref MelraLia.M_MODBUS_RTU_PARA rtuPara)
        {
            rtuPara.owner = (byte)(tsModbusRtu.IsOn ? 2 : 0);

            if (this.rtuCtrlModeLabel.Text == UITools.GTR("从站开启"))
            {
                rtuPara.sts = 1;
            }
            else if (this.rtuCtrlModeLabel.Text == UITools.GTR("主站开启"))
            {
                rtuPara.sts = 2;
            }
            else if (this.rtuCtrlModeLabel.Text == UITools.GTR("未开启"))
            {
                rtuPara.sts = 0;
            }
            else
            {
                rtuPara.sts = 0;
            }

            // For example, index 1 (9600) sends 5, the value SetModbusRtuConfig maps back to index
            // 1.
            rtuPara.baud = System.Convert.ToByte(this.cbRtuBaudRate.SelectedIndex + 4);

            rtuPara.parity = System.Convert.ToByte(this.cbRtuParityCheck.SelectedIndex);

            // Data bits are written as index + 1 and stop bits as the index itself. With one item
            // in each combo this sends 1 and 0.
            rtuPara.databits = System.Convert.ToByte(this.cbRtuDataBit.SelectedIndex + 1);

            rtuPara.stopbits = System.Convert.ToByte(this.cbRtuStopBit.SelectedIndex);

            rtuPara.tmode = 0;   //恒为RTU

            // The station id spinner is limited to 1–247, so the conversion to byte cannot
            // overflow.
            rtuPara.slaveid = System.Convert.ToByte(this.nudRtuStationId.Value);

            rtuPara.framedelay = System.Convert.ToUInt16(this.nudRtuFrameInterval.Value);

            // Convert.ToUInt16(decimal) rounds to the nearest even integer, so a timeout of 2.5 is
            // sent as 2 and 3.5 as 4.
            rtuPara.timeout = System.Convert.ToUInt16(this.nudRtuOvertime.Value);
        }

        //逐项读取MC IP配置
        public void GetMCConfig(ref MCPara mcPara)
        {
            // Sends 1 when the MC main switch is on, otherwise 0.
            mcPara.ActiveCmd = (byte)(MCSwitch.IsOn == true ? 1 : 0);
            // Commits any cell still being edited to the data source, so the copy made below
            // includes it.
            gridView2.CloseEditor();
            System.Data.DataView view = gridView2.DataSource as System.Data.DataView;
            DataTable dt = view.ToTable();

            // Rows are stored by position j. More rows than MCRemoteDevicesNum would throw
            // IndexOutOfRangeException, and fewer rows leave the trailing slots at their default
            // value.
            MelraLia.M_MC_CONNECT_PARA[] _para = new MelraLia.M_MC_CONNECT_PARA[FieldBusSwitchManager.MCRemoteDevicesNum];
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                MelraLia.M_MC_CONNECT_PARA para = new MelraLia.M_MC_CONNECT_PARA();
                // Num is 1-based and ConnectIndex is 0-based, so Num 1 becomes 0.
                para.ConnectIndex = (byte)((int)dt.Rows[j][FieldBusSwitchCfgPresenter.NumName] - 1);
                para.ServerIp = ((string)dt.Rows[j][FieldBusSwitchCfgPresenter.IpName]).ToCharArray();
                // The port column holds text. Convert.ToUInt16 parses it, and empty text throws
                // FormatException.
                para.Port = Convert.ToUInt16((string)dt.Rows[j][FieldBusSwitchCfgPresenter.PortName]);
                para.ConnectFlag = (byte)((bool)dt.Rows[j][FieldBusSwitchCfgPresenter.ConnSwitchName] == true ? 1 : 0);
                para.IsAutoConnect = (byte)((bool)dt.Rows[j][FieldBusSwitchCfgPresenter.ReconnectName] == true ? 1 : 0);
                _para[j] = para;
            }
            mcPara.para = _para;
        }

        private void cbRtuBaudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the selection is cleared; the frame interval is left
            // unchanged in that case.
            if (cbRtuBaudRate.SelectedIndex < 0)
                return;
            // Runs on every baud change, including those made by SetModbusRtuConfig and by the
            // constructor.
            nudRtuFrameInterval.Value = CaculateFrameDelyByBaud(cbRtuBaudRate.SelectedIndex);
        }
        /// <summary>
        /// 表4-1 modbus模块打包间隔和波特率的关系
        /// </summary>
        /// <param name="baud"></param>
        /// <returns></returns>
        private int CaculateFrameDelyByBaud(int baud)
        {
            // The fallback of 5 is used for any index outside 0–5.
            double delayTemp = 5;
            switch (baud)
            {
                case 0:
                    delayTemp = 8.020833333333334d;
                    break;
                case 1:
                    delayTemp = 4.010416666666667d;
                    break;
                case 2:
                    delayTemp = 2.0052083333333335d;
                    break;
                case 3:
                    delayTemp = 1.0026041666666667d;
                    break;
                case 4:
                    delayTemp = 0.6684027777777778d;
                    break;
                case 5:
                    delayTemp = 0.3342013888888889d;
                    break;
                default:
                    break;
            }
            // Rounds up to whole milliseconds. Indexes 0 to 5 give 9, 5, 3, 2, 1 and 1; for
            // example, 4.0104 becomes 5.
            return (int)System.Math.Ceiling(delayTemp);
        }
        #region 连接开关

        /// <summary>
        /// 允许Modbus-RTU连接
        /// </summary>
        public bool ModbusRtuSwitchSts
        {
            get
            {
                return this.tsModbusRtu.IsOn;
            }
            set
            {
                this.tsModbusRtu.IsOn = value;
            }
        }

        /// <summary>
        /// 允许Modbus-TCP连接
        /// </summary>
        public bool ModbusTcpSwitchSts
        {
            get
            {
                return this.tsModbusTcp.IsOn;
            }
            //允许Modbus-TCP连接
            set
            {
                this.tsModbusTcp.IsOn = value;
            }
        }

        /// <summary>
        /// 允许EIP连接
        /// </summary>
        public bool EipSwitchSts
        {
            get
            {
                return this.eipSwitch.IsOn;
            }
            set
            {
                this.eipSwitch.IsOn = value;
            }
        }

        /// <summary>
        /// 允许EtherCAT连接
        /// </summary>
        public bool EtherCATSlaveSwitchSts
        {
            get
            {
                return this.etherCATSlaveSwitch.IsOn;
            }
            set
            {
                this.etherCATSlaveSwitch.IsOn = value;
            }
        }

        /// <summary>
        /// 允许MC连接
        /// </summary>
        public bool MCSwitchSts
        {
            get
            {
                return this.MCSwitch.IsOn;
            }
            set
            {
                this.MCSwitch.IsOn = value;
            }
        }

        public bool MCSwitchReadonlySts
        {
            get
            {
                return this.MCSwitch.ReadOnly;
            }
            set
            {
                // Also set by gridView2_ValidatingEditor, which makes the switch read-only while
                // an MC IP or port cell holds an invalid value.
                this.MCSwitch.ReadOnly = value;
            }
        }

        public bool PnSwitchSts { get => pnSwitch.IsOn; set => pnSwitch.IsOn = value; }

        public ushort ProfinetMaxFrameDropNumber
        {
            // The cast to ushort drops any fractional part of the spinner value.
            get => (ushort)pnMaxFrameDropNum.Value;
            set => pnMaxFrameDropNum.Value = value;
        }

        /// <summary>
        /// EtherCAT从站站点别名
        /// </summary>
        public System.UInt16 ECATSlaveSiteAlias
        {
            get
            {
                return System.Convert.ToUInt16(this.siteAliasNud.Value);
            }
            set
            {
                this.siteAliasNud.Value = value;
            }
        }

        /// <summary>
        /// EtherCAT从站最大丢帧次数
        /// </summary>
        public System.UInt16 ECATSlaveMaxFramLoss
        {
            get
            {
                return System.Convert.ToUInt16(this.maxFramLossNud.Value);
            }
            set
            {
                // Raises values below the spinner's Minimum of 2 to 2, so 0 or 1 becomes 2 while 8
                // stays 8. A ushort cannot exceed the Maximum of 65535.
                var arm_delay_targetlength_0xF900_1 = (decimal)value < maxFramLossNud.Minimum ? maxFramLossNud.Minimum : (decimal)value;
                this.maxFramLossNud.Value = arm_delay_targetlength_0xF900_1;
            }
        }

        /// <summary>
        /// EtherCATARM链路增强开关 232716 支持显隐
        /// </summary>
        public System.UInt16 EtherCATARMLinkEnhan
        {
            get
            {
                return this.toggleSwitch_ARMSetLinkEnhanSwitch.IsOn ? (ushort)1 : (ushort)0;
            }
            set
            {
                // The label and the switch are shown only when the presenter's strategy value is
                // 1. This setter needs Presenter to be bound.
                if (this.Presenter.ECATNewPropertiesShowStrategy == 1)
                {
                    this.evbevioLabelControl__ARMSetLinkEnhanSwitch.Visible = true;
                    this.toggleSwitch_ARMSetLinkEnhanSwitch.Visible = true;
                }
                else
                {
                    this.evbevioLabelControl__ARMSetLinkEnhanSwitch.Visible = false;
                    this.toggleSwitch_ARMSetLinkEnhanSwitch.Visible = false;
                }

                // Only 1 turns the switch on; any other value, such as 2, turns it off.
                this.toggleSwitch_ARMSetLinkEnhanSwitch.IsOn = (value == 1 ? 1 : 0) != 0;
            }
        }
        /// <summary>
        /// EtherCATXML复位 232716支持显隐
        /// </summary>
        public ushort EtherCATXMLReset
        {
            get
            {
                return this.toggleSwitch_EtherCATXMLReset.IsOn ? (ushort)1 : (ushort)0;
            }
            set
            {
                if (this.Presenter.ECATNewPropertiesShowStrategy == 1)
                {
                    this.evbevioLabelControl__EtherCATXMLReset.Visible = true;
                    this.toggleSwitch_EtherCATXMLReset.Visible = true;
                }
                else
                {
                    this.evbevioLabelControl__EtherCATXMLReset.Visible = false;
                    this.toggleSwitch_EtherCATXMLReset.Visible = false;
                }
                // Same rule as EtherCATARMLinkEnhan: visibility follows strategy 1, and only the
                // value 1 turns the switch on.
                this.toggleSwitch_EtherCATXMLReset.IsOn = (value == 1 ? 1 : 0) != 0;
            }
        }
        private void ModbusAddrTypeSwitch_Toggled(object sender, EventArgs e)
        {
            // Read before the branch below, because that branch may force the switch back on.
            bool isOn = this.ModbusAddrTypeSwitch.IsOn;

            // Turning the switch off is refused while EtherNet/IP, EtherCAT or Profinet is on. The
            // switch is set back to on and a message is logged.
            if (!this.ModbusAddrTypeSwitch.IsOn && (eipSwitch.IsOn || etherCATSlaveSwitch.IsOn || pnSwitch.IsOn))
            {
                this.ModbusAddrTypeSwitch.IsOn = true;
                Logger.PrintTranslatedMessage("当EIP、EtherCAT或者Profinet处于激活状态时，不能切换到旧版总线");
            }
            else
            {
                if (!isOn)
                {
                    // Turning off selects the other mode, so the three switches that the hidden
                    // tabs would otherwise leave on are turned off.
                    eipSwitch.IsOn = false;
                    etherCATSlaveSwitch.IsOn = false;
                    pnSwitch.IsOn = false;
                }
                // The EtherNet/IP and Profinet pages follow the switch directly.
                this.EthernetIpTab.PageVisible = isOn;
                this.ProfinetTab.PageVisible = isOn;

                // The EtherCAT page also requires the installed flag reported by the presenter,
                // the same check made in FieldBusSwitchCfgSubView_Load.
                if (this.Presenter.IsFiledBusInstalled(FiledBusInstallFlag.EhtherCATSlave)) EtherCATSlaveTab.PageVisible = isOn;
                else EtherCATSlaveTab.PageVisible = false;
            }
        }

        private void tsModbusRtu_Toggled(object sender, EventArgs e)
        {
            // A Toggled raised while another handler holds the flag is not forwarded to the
            // presenter.
            if (_isUiOperating)
                return;

            _isUiOperating = true;
            try
            {
                // Moves focus off the switch to the tab control before the presenter is notified.
                xtraTabControl1.Focus();

                // Forwards the toggle's own sender and arguments to the presenter's handler.
                EventTrigger.TriggerEvent(this.ModbusRtuSwitchChanged, sender, e);
            }
            catch (System.Exception)
            {
            }
            // Reached after the empty catch as well, so an exception from the presenter never
            // leaves the flag set.
            _isUiOperating = false;
        }

        private void tsModbusTcp_Toggled(object sender, EventArgs e)
        {
            if (_isUiOperating)
                return;

            _isUiOperating = true;
            try
            {
                xtraTabControl1.Focus();

                // Same guard, focus and forwarding steps as tsModbusRtu_Toggled, here for the
                // Modbus TCP switch.
                EventTrigger.TriggerEvent(this.ModbusTcpSwitchChanged, sender, e);
            }
            catch (System.Exception)
            {
            }
            _isUiOperating = false;
        }

        private void eipSwitch_Toggled(object sender, EventArgs e)
        {
            if (_isUiOperating)
                return;

            _isUiOperating = true;
            try
            {
                xtraTabControl1.Focus();

                // Same guard, focus and forwarding steps as tsModbusRtu_Toggled, here for the
                // EtherNet/IP switch.
                EventTrigger.TriggerEvent(this.EthernetIpSwitchChanged, sender, e);
            }
            catch (System.Exception)
            {
            }
            _isUiOperating = false;
        }

        private void etherCATSlaveSwitch_Toggled(object sender, EventArgs e)
        {
            if (_isUiOperating)
                return;

            _isUiOperating = true;
            try
            {
                xtraTabControl1.Focus();

                // Same guard, focus and forwarding steps as tsModbusRtu_Toggled, here for the
                // EtherCAT slave switch.
                EventTrigger.TriggerEvent(this.EtherCATSwitchChanged, sender, e);
            }
            catch (System.Exception)
            {
            }
            _isUiOperating = false;
        }

        private void MCSwitch_Toggled(object sender, EventArgs e)
        {
            if (_isUiOperating)
                return;

            _isUiOperating = true;
            try
            {
                xtraTabControl1.Focus();

                // Same guard, focus and forwarding steps as tsModbusRtu_Toggled, here for the MC
                // main switch.
                EventTrigger.TriggerEvent(this.MCSwitchChanged, sender, e);
            }
            catch (System.Exception)
            {
            }
            _isUiOperating = false;
        }

        /// <summary>
        /// A copy of the MC grid rows, made just before MCIp_Connection or MCReconnectStateChanged
        /// is raised, so the presenter sees the values present at that moment.
        /// </summary>
        public DataTable MCIpTable { get; set; }

        /// <summary>
        /// The last in-place editor that raised MCTogSwitch_Connection or
        /// MCReconnectCheckStateChanged. RefreshMCGridView syncs this toggle with the data.
        /// </summary>
        private object _toggle = null;
        private void MCTogSwitch_Connection(object sender, EventArgs e)//适用于DevExpress中的tog
        {
            if (_isUiOperating)
                return;

            if (sender == null) return;

            _isUiOperating = true;
            // Stored before the IP and port check, so RefreshMCGridView can sync the toggle even
            // when the connection request below is refused.
            this._toggle = sender;

            // Reads the row that has focus in the MC grid.
            DataRow dr = this.gridView2.GetFocusedDataRow();
            //对IP和端口为空的情况，return
            if ((String.IsNullOrWhiteSpace(Convert.ToString(dr[FieldBusSwitchCfgPresenter.IpName]))) || (String.IsNullOrWhiteSpace(Convert.ToString(dr[FieldBusSwitchCfgPresenter.PortName]))))
            {
                // Returns before the Tag is set and before the event is raised, so the presenter
                // is not told about the toggle.
                Logger.PrintTranslatedMessage("Ip或端口号为空，不允许该操作");
                _isUiOperating = false;
                return;
            }
            var value = dr[FieldBusSwitchCfgPresenter.NumName];
            var toggle = sender as DevExpress.XtraEditors.ToggleSwitch;
            // Tags the toggle with the row's Num so the presenter can tell which remote device the
            // toggle belongs to.
            toggle.Tag = value;

            System.Data.DataView view = this.gridView2.DataSource as System.Data.DataView;
            // The grid's DataView is copied with ToTable, so the presenter gets a separate table
            // rather than the bound one.
            this.MCIpTable = view.ToTable();

            EventTrigger.TriggerEvent(this.MCIp_Connection, toggle, e);

            // Moving focus to a label ends in-place editing of the toggle cell.
            this.label_MC.Focus();
            _isUiOperating = false;
        }
        private void MCReconnectCheckStateChanged(object sender, EventArgs e)//适用于DevExpress中的check
        {
            // The null check comes before the reentrancy guard here, the reverse of
            // MCTogSwitch_Connection; either order leaves the flag unchanged on a null sender.
            if (sender == null) return;

            if (_isUiOperating)
                return;

            _isUiOperating = true;
            this._toggle = sender;

            DataRow dr = this.gridView2.GetFocusedDataRow();

            var value = dr[FieldBusSwitchCfgPresenter.NumName];
            var checkEdit = sender as DevExpress.XtraEditors.CheckEdit;
            // Tags the check editor with the row's Num, as the toggle handler does, so the
            // presenter can identify the row.
            checkEdit.Tag = value;

            System.Data.DataView view = this.gridView2.DataSource as System.Data.DataView;
            this.MCIpTable = view.ToTable();

            EventTrigger.TriggerEvent(this.MCReconnectStateChanged, checkEdit, e);

            this.label_MC.Focus();
            _isUiOperating = false;
        }
        //进入编辑模式前，判断是否被锁定，锁定则在校验阶段不能编辑
        private void gridView2_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (e == null) return;

            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // Used as an index into the copied table. This is valid because InitMCGridView turns
            // off sorting and filtering.
            int focusRow = view.FocusedRowHandle;
            System.Data.DataView dataView = this.gridView2.DataSource as System.Data.DataView;
            //定义datatable时先绑定数据源给datatable
            DataTable tempTable = dataView.ToTable();
            //锁定后修改参数
            if ((bool)tempTable.Rows[focusRow][FieldBusSwitchCfgPresenter.ReconnectName] && (bool)tempTable.Rows[focusRow][FieldBusSwitchCfgPresenter.ConnSwitchName] && (view.FocusedColumn.FieldName == FieldBusSwitchCfgPresenter.IpName || view.FocusedColumn.FieldName == FieldBusSwitchCfgPresenter.PortName || view.FocusedColumn.FieldName == FieldBusSwitchCfgPresenter.ConnSwitchName))
            {
                // Rule 1: while both auto-reconnect and the connection switch are on, the IP, port
                // and switch cells cannot be edited.
                Logger.PrintTranslatedMessage("已开启自动重连，如需修改，请先取消自动重连");
                e.Cancel = true;
            }

            if (!(bool)tempTable.Rows[focusRow][FieldBusSwitchCfgPresenter.ConnStsName] && !(bool)tempTable.Rows[focusRow][FieldBusSwitchCfgPresenter.ReconnectName] && view.FocusedColumn.FieldName == FieldBusSwitchCfgPresenter.ReconnectName)
            {
                // Rule 2: auto-reconnect cannot be turned on for a device that is not connected.
                // Rules 1 and 2 need opposite reconnect states, so at most one of them fires.
                Logger.PrintTranslatedMessage("该MC远端设备未连接，请连接后再开启自动重连");
                e.Cancel = true;
            }

            //连接状态下锁定参数
            if ((bool)tempTable.Rows[focusRow][FieldBusSwitchCfgPresenter.ConnStsName] && !(bool)tempTable.Rows[focusRow][FieldBusSwitchCfgPresenter.ReconnectName])
            {
                // Rule 3: a connected device without auto-reconnect keeps its IP and port locked.
                // It needs the connected state that rule 2 excludes, and the reconnect-off state
                // that rule 1 excludes.
                if (view.FocusedColumn.FieldName == FieldBusSwitchCfgPresenter.IpName || view.FocusedColumn.FieldName == FieldBusSwitchCfgPresenter.PortName)
                {
                    Logger.PrintTranslatedMessage("连接状态下不允许修改IP或端口号");
                    e.Cancel = true;
                }
            }
        }

        private void gridView2_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            GridView view = sender as GridView;
            if (view == null) return;
            //校验，只对初始化时的处理。
            object o = view.GetFocusedRowCellValue(view.FocusedColumn);

            // A cell with no current value skips validation entirely, so MCSwitch's read-only
            // state is left as it is.
            if (o == null)
            {
                return;
            }

            if (e.Value == null)
            {
                // A null new value is rejected with the invalid-value text.
                e.Valid = false;
                e.ErrorText = UITools.GTR("无效值");
                return;
            }

            if (view.FocusedColumn == view.Columns[FieldBusSwitchCfgPresenter.IpName])
            {
                var newValue = e.Value.ToString();
                if (!Regex.IsMatch(newValue, @"(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)"))
                {
                    e.Valid = false;
                    e.ErrorText = UITools.GTR("无效值");

                    // MCSwitch stays read-only while an IP cell is invalid, so MC cannot be
                    // switched on with a bad address.
                    this.MCSwitch.ReadOnly = true;
                    return;
                }
            }
            if (view.FocusedColumn == view.Columns[FieldBusSwitchCfgPresenter.PortName])
            {
                var newValue = e.Value.ToString();
                if (!Regex.IsMatch(newValue, "[1-9][0-9]{0,3}|[1-5][0-9]{4}|6[0-4][0-9]{3}|65[0-4][0-9]{2}|655[0-2][0-9]{1}|6553[0-5]"))
                {
                    e.Valid = false;
                    e.ErrorText = UITools.GTR("无效值");
                    // The same lock is applied when a port cell is invalid.
                    this.MCSwitch.ReadOnly = true;
                    return;
                }
            }

            // Any edit that passes the checks, in any column, unlocks the main MC switch again.
            this.MCSwitch.ReadOnly = false;
        }
        #endregion

        private void ModbusAddrTypeSwitch_EnabledChanged(object sender, EventArgs e)
        {
            // Whatever changes Enabled, such as the enable strategy registered in GetListControl,
            // the switch and its label are hidden again; the designer also starts them hidden.
            this.ModbusAddrTypeSwitch.Visible = false;
            this.ModbusAddrTypeLabel.Visible = false;
        }

        private void FieldBusSwitchCfgSubView_Load(object sender, EventArgs e)
        {
            // Runs when the control first loads, so Presenter must already be bound by then.
            if(!this.Presenter.IsFiledBusInstalled(FiledBusInstallFlag.EhtherCATSlave)) EtherCATSlaveTab.PageVisible = false;
        }

        private void FieldBusSwitchCfgSubView_Destroyed(object sender, EventArgs e)
        {
            // Stops the polling timer created by InitTimer, if there is one. The timer is
            // disabled, not disposed.
            if (timer != null) timer.Enabled = false;
        }

        public void SetEipConSts(bool bCon, string strIpPort)
        {
            _eipConnState = bCon;
            EipConStsPic.Image = bCon ? Braneza.DralaRaLab.UI.View.Properties.Resources.StatusGreen : Braneza.DralaRaLab.UI.View.Properties.Resources.StatusRed;
            // When connected, the label shows the connected text followed directly by strIpPort.
            EipConStsLabel.Text = bCon ? UITools.GTR("已连接:") + strIpPort : UITools.GTR("未连接");
        }

        public void SetEcatConSts(bool bCon)
        {
            _ecatConnState = bCon;
            // Green image for connected, red for not connected; the label text follows the same
            // state.
            EcatConStsPic.Image = bCon ? Braneza.DralaRaLab.UI.View.Properties.Resources.StatusGreen : Braneza.DralaRaLab.UI.View.Properties.Resources.StatusRed;

            EcatConStsLabel.Text = bCon ? UITools.GTR("已连接") : UITools.GTR("未连接");
        }
        public void RefreshECATProperties()
        {
            // Strategy -1 hides the property grid and both switches, 0 shows only the grid, and
            // any other value shows all of them.
            if (Presenter.ECATNewPropertiesShowStrategy == -1)
            {
                this.gridControl_ECATProperty.Visible = false;
                this.evbevioLabelControl__ARMSetLinkEnhanSwitch.Visible = false;
                this.toggleSwitch_ARMSetLinkEnhanSwitch.Visible = false;
                this.evbevioLabelControl__EtherCATXMLReset.Visible = false;
                this.toggleSwitch_EtherCATXMLReset.Visible = false;
            }
            else if (Presenter.ECATNewPropertiesShowStrategy == 0)
            {
                this.gridControl_ECATProperty.Visible = true;
                this.evbevioLabelControl__ARMSetLinkEnhanSwitch.Visible = false;
                this.toggleSwitch_ARMSetLinkEnhanSwitch.Visible = false;
                this.evbevioLabelControl__EtherCATXMLReset.Visible = false;
                this.toggleSwitch_EtherCATXMLReset.Visible = false;
            }
            else
            {
                this.gridControl_ECATProperty.Visible = true;
                this.evbevioLabelControl__ARMSetLinkEnhanSwitch.Visible = true;
                this.toggleSwitch_ARMSetLinkEnhanSwitch.Visible = true;
                this.evbevioLabelControl__EtherCATXMLReset.Visible = true;
                this.toggleSwitch_EtherCATXMLReset.Visible = true;
            }
            // When ECATProperties is null, the grid keeps whatever data source it already had.
            if (Presenter.ECATProperties != null) this.gridControl_ECATProperty.DataSource = this.Presenter.ECATProperties;
            // Hides the first column. This needs the grid to have columns already, which come from
            // ECATProperties being bound now or earlier.
            gridView_ECATProperty.Columns[0].Visible = false;
        }
        private void nud_ValueChanged(object sender, System.EventArgs e)
        {
            var temp = sender as System.Windows.Forms.NumericUpDown;
            if (temp == null) return;

            // Blank spinner text is replaced by the spinner's Minimum in invariant format. For
            // example, a cleared station id becomes "1" and a cleared TCP port becomes "0".
            if (String.IsNullOrWhiteSpace(temp.Text))
            {
                temp.Text = temp.Minimum.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        private void whiteSpace_Click(object sender, System.EventArgs e)
        {
            CloseEditors();
        }

        public void CloseEditors()
        {
            // Moving focus to a label takes it away from any open editor. The designer attaches
            // whiteSpace_Click to the tab control, the group boxes and the view itself.
            labelModbusConfig.Focus();
        }

        public void xtraTabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Compares against the page's displayed text, so it matches only when the MC page's
            // translated text is exactly "MC". That page hides the presenter's buttons; every
            // other page shows them.
            if (xtraTabControl1.SelectedTabPage.Text.Equals("MC"))
            {
                this.Presenter.SetButtonVisable(false);
            }
            else
            {
                this.Presenter.SetButtonVisable(true);
            }
        }

        private void nud_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var temp = sender as System.Windows.Forms.NumericUpDown;
            if (temp == null) return;

            if (String.IsNullOrWhiteSpace(temp.Text))
            {
                // The same blank-text rule as nud_ValueChanged, applied again when focus leaves
                // the spinner.
                temp.Text = temp.Minimum.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        private void OnModbusCfgChangedByUi(object sender, EventArgs e)
        {
            // Only sets the presenter's flag. Nothing in this view clears it again.
            if(!_isInitializing)this.Presenter.IsModbusCfgChanged = true;
        }

        private void OnEthernetIpCfgChangedByUi(object sender, EventArgs e)
        {
            if (!_isInitializing) this.Presenter.IsEthernetIpCfgChanged = true;
        }

        private void OnEtherCatSlaveCfgChangedByUi(object sender, EventArgs e)
        {
            if (!_isInitializing) this.Presenter.IsEtherCatSlaveChanged = true;
        }

        private void FieldBusSwitchCfgSubView_VisibleChanged(object sender, EventArgs e)
        {
            // Each time the view becomes visible, the presenter reloads its data. The cast throws
            // if Presenter is not a ParamPresenter<IFieldBusSwitchCfgView>.
            if (this.Visible)
            {
                ((ParamPresenter<IFieldBusSwitchCfgView>)this.Presenter).RefreshData(this, EventArgs.Empty);
            }
        }

        private void OnProfinetCfgChangedByUi(object sender, EventArgs e)
        {
            if (!_isInitializing) this.Presenter.IsProfinetCfgChanged = true;
        }

        /// <summary>
        /// 显示Profinet连接状态
        /// </summary>
        /// <param name="bCon"></param>
        /// <param name="pnCfg"></param>
        public void SetPnConSts(bool bCon, MelraLia.M_PN_CONNECT_STS pnCfg = null)
        {
            // 2024-01-25 当控制器状态为失效时断开控制器后连接通信对接软件 开关状态会变化 BUG:245051 
            if (_pnConnState && pnSwitch.IsOn && (pnCfg == null || pnCfg.ActiveSts == 0) && !this.Presenter.IsReadingConfig)
            {
                // The condition above is checked before _pnConnState is updated, so it uses the
                // previous state. The switch is turned off only when the device was connected, the
                // switch is on, the new status is missing or inactive, and the presenter is not
                // reading configuration.
                pnSwitch.IsOn = false;
            }
            // A false bCon, a null status or an inactive status all clear the fields and show the
            // red "not connected" state.
            if (bCon == false || pnCfg == null || pnCfg.ActiveSts == 0)
            {
                _pnConnState = false;
                pnIPTextEdit.Text = "";
                pnGateWayTextEdit.Text = "";
                pnMACTextEdit.Text = "";
                pnVersionLabel.Text = "";
                pnConStsPicEdit.Image = Braneza.DralaRaLab.UI.View.Properties.Resources.StatusRed;
                pnConStsLabel.Text = UITools.GTR("未连接");
            }
            else
            {
                // Only ConnectSts 1 counts as connected. An active device with any other
                // ConnectSts still shows its addresses, but with a red status.
                bool isConnect = pnCfg.ConnectSts == 1;
                _pnConnState = isConnect;
                // string.Join with an empty separator concatenates the elements' ToString results
                // in order.
                pnIPTextEdit.Text = string.Join("", pnCfg.ProfinetIP);
                pnGateWayTextEdit.Text = string.Join("", pnCfg.DefaultGateWay);
                pnMACTextEdit.Text = string.Join("", pnCfg.MacAddress);
                pnVersionLabel.Text = pnCfg.VersionID + "";
                pnConStsPicEdit.Image = isConnect ? Braneza.DralaRaLab.UI.View.Properties.Resources.StatusGreen : Braneza.DralaRaLab.UI.View.Properties.Resources.StatusRed;
                pnConStsLabel.Text = isConnect ? UITools.GTR("已连接") : UITools.GTR("未连接");
            }
        }

        private void pnSwitch_Toggled(object sender, EventArgs e)
        {
            // Same guard, focus and forwarding pattern as the other switch handlers, here for the
            // Profinet switch.
            if (_isUiOperating) return;
            _isUiOperating = true;
            try
            {
                xtraTabControl1.Focus();
                EventTrigger.TriggerEvent(this.ProfinetSwitchChanged, sender, e);
            }
            catch (System.Exception)
            {
            }
            _isUiOperating = false;
        }

        private void pnMaxFrameDropNum_ValueChanged(object sender, EventArgs e)
        {
            // Marks the Profinet configuration as changed once initialization has finished, as
            // OnProfinetCfgChangedByUi does.
            if (!_isInitializing) this.Presenter.IsProfinetCfgChanged = true;
        }

        private void pnLoadFileBtn_Click(object sender, EventArgs e)
        {
            // Only raises the event; choosing the file is left to the event's subscriber.
            EventTrigger.TriggerEvent(ProfinetLoadFileClicked, sender, e);
        }

        private void pnUpgradeBtn_Click(object sender, EventArgs e)
        {
            // Only raises the event; the upgrade itself is left to the event's subscriber.
            EventTrigger.TriggerEvent(ProfinetUpgradeClicked, sender, e);
        }
    }
}
