/*
 * Hosts the field-bus switch configuration screen as a DataView. Its data panel is a
 * FieldBusSwitchCfgSubView and its operate panel is a BusSwitchOperateButtonView. Construction
 * builds a FieldBusSwitchCfgPresenter through a DevExpress MVVMContext and hands it the Controller
 * taken from the DocumentInfo tag. It also wires the view's Load and HandleDestroyed events, and
 * the panel's import and export events, to that presenter. Most other members pass Modbus,
 * Ethernet/IP, EtherCAT, Profinet and MC settings or link states to or from the sub-view, so the
 * presenter edits the form only through this class.
 */
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Controller = Braneza.DralaRaLab.BLL.ControllerManager.Controller;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class FieldBusSwitchCfgView : DataView, IFieldBusSwitchCfgView, IParamSettingsChildView, IView
    {
        /// <summary>
        /// Configured in InitMvvmContext and used in DoDataBind to get the presenter; it is
        /// disposed and set to null when this control is disposed.
        /// </summary>
        private MVVMContext _mvvmContext;
        /// <summary>
        /// Returned by CreateOperatePanel and disposed together with this view.
        /// </summary>
        private BusSwitchOperateButtonView _opPanel = new BusSwitchOperateButtonView();
        /// <summary>
        /// Returned by CreateDataPanel; every forwarding property and method below reads or writes
        /// this instance.
        /// </summary>
        private FieldBusSwitchCfgSubView _subview = new FieldBusSwitchCfgSubView();
        public FieldBusSwitchCfgView(DocumentInfo Param)
        {
            // Captures the creating thread's synchronization context; this is null when that
            // thread has no context installed.
            SyncContext = SynchronizationContext.Current;
            this.InitializeComponent();
            // The MVVM context must be configured before DoDataBind asks it for the presenter.
            this.InitMvvmContext();

            // This must come before DoDataBind, which copies the current Controller into the
            // presenter, so setting it later would not reach the presenter; the tag must be a
            // Controller or the cast throws.
            this.Controller = (Controller)Param.Tag;
            this.DoDataBind();
            this.InitPanel(Param.Name, Param.Text);
            // Only registers the cleanup handler; nothing is released here.
            this.DoAfterDisposed();
        }

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext();
            // This view is passed to the presenter's constructor when the context creates it.
            _mvvmContext.ViewModelConstructorParameter = this;
            _mvvmContext.ViewModelType = typeof(FieldBusSwitchCfgPresenter);
        }
        public void DoDataBind()
        {
            // _presenter and Presenter point to the same instance: this class uses the typed
            // field, and callers use the interface property.
            _presenter = _mvvmContext.GetViewModel<FieldBusSwitchCfgPresenter>();
            Presenter = _presenter;
            _presenter.Controller = Controller;
            _subview.DataBind(_presenter);
            _subview.GetListControl();
            // The presenter follows the load and handle destruction of this control itself, not of
            // the sub-view.
            Load += _presenter.OnViewLoad;
            HandleDestroyed += _presenter.OnViewDestroyed;
        }
        public void ViewShowRefresh(object controller, UInt32 refreshType)
        {
            _subview.Refresh();
            // The tab-change handler is re-run with null arguments only when the settings view's
            // focused node equals 92; in every other case only the sub-view is redrawn.
            if (Controller.ParameterSettingsView.CurFocusedNode == 92u)
            {
                _subview.xtraTabControl1_SelectedIndexChanged(null, null);
            }
        }

        private FieldBusSwitchCfgPresenter _presenter { get; set; }
        public IPresenter<IView> Presenter { get; private set; }
        /// <summary>
        /// Explicit implementation, so IView.Name reads and writes the control's own Name.
        /// </summary>
        string IView.Name
        {
            get => base.Name;
            set => base.Name = value;
        }
        /// <summary>
        /// 刷新MC数据
        /// </summary>
        public void RefreshMCDataToView()
        {
            _presenter.RefreshMCData();
        }
        /// <summary>
        /// Starts with an empty delegate, so it can be raised without a null check when nobody has
        /// subscribed.
        /// </summary>
        public event EventHandler MCClicked = delegate { };
        /// <summary>释放后的处理</summary>
        public void DoAfterDisposed()
        {
            // Cleanup runs when the Disposed event fires. An exception is logged instead of
            // leaving the event, and any disposals after the failing one are skipped.
            this.Disposed += (sender, args) =>
            {
                try
                {
                    _subview?.Dispose();
                    _opPanel?.Dispose();
                    _mvvmContext?.Dispose();
                    _mvvmContext = null;
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            };
        }
        public void setButtonVisable(bool visable)
        {
            if (visable)
            {
                // The requested visibility is passed as the boxed sender, so handlers read true or
                // false from sender rather than from the event args.
                MCClicked(true, new EventArgs());
            }
            else
            {
                MCClicked(false, new EventArgs());
            }
        }

        public Controller Controller { get; set; }
        public System.Data.DataTable MCIpTable
        {
            // The table is stored by the sub-view, and this view keeps no copy of its own.
            get { return _subview.MCIpTable; }
            set { _subview.MCIpTable = value; }
        }
        public SynchronizationContext SyncContext { get; set; }
        /// <summary>配置面板</summary>
        public override Control CreateDataPanel()
        {
            return _subview;
        }
        /// <summary>新建向导面板</summary>
        public override Control CreateWizardPanel()
        {
            // This view offers no wizard panel.
            return null;
        }
        /// <summary>操作面板</summary>
        public override Control CreateOperatePanel()
        {
            if (this._opPanel == null)
            {
                this._opPanel = new BusSwitchOperateButtonView();
            }
            // These subscriptions need the presenter, so they work only after DoDataBind, which
            // the constructor already runs.
            this._opPanel.ExportFileEvent += this._presenter.OnExportFile;
            this._opPanel.ImportFileEvent += this._presenter.OnImportFile;
            return this._opPanel;
        }
        public FieldBusType GetCurBusTypeTab()
        {
            return _subview.GetCurBusTypeTab();
        }
        /// <summary>ModbusAddr地址类型</summary>
        public Int32 ModbusAddrType
        {
            get => _subview.ModbusAddrType;
            set => _subview.ModbusAddrType = value;
        }
        /// <summary>配置Modbus TCP参数</summary>
        /// <param name="tcpPara">Modbus Tcp 配置</param>
        public void SetModbusTcpConfig(M_MODBUS_TCP_PARA tcpPara)
        {
            this._subview.SetModbusTcpConfig(tcpPara);
        }
        /// <summary>配置Modbus RTU参数</summary>
        /// <param name="rtuPara">Modbus RTU 配置</param>
        public void SetModbusRtuConfig(M_MODBUS_RTU_PARA rtuPara)
        {
            this._subview.SetModbusRtuConfig(rtuPara);
        }
        public void RefreshMCGridView()
        {
            this._subview.RefreshMCGridView();
        }

        public void RefreshECATProperties()
        {
            this._subview.RefreshECATProperties();
        }

        /// <summary>Get Modbus Tcp 配置</summary>
        public void GetModbusTcpConfig(ref M_MODBUS_TCP_PARA tcpPara)
        {
            // Passed by ref, so the sub-view can fill or replace the caller's variable in place;
            // the RTU and MC getters below work the same way.
            this._subview.GetModbusTcpConfig(ref tcpPara);
        }
        /// <summary>Get Modbus RTU 配置</summary>
        public void GetModbusRtuConfig(ref M_MODBUS_RTU_PARA rtuPara)
        {
            this._subview.GetModbusRtuConfig(ref rtuPara);
        }
        /// <summary>Get MC 配置</summary>
        public void GetMCConfig(ref MCPara mcPara)
        {
            this._subview.GetMCConfig(ref mcPara);
        }
        /// <summary>Modbus RTU 使能核选按钮状态</summary>
        public bool ModbusRtuSwitchSts
        {
            get { return _subview.ModbusRtuSwitchSts; }
            set { _subview.ModbusRtuSwitchSts = value; }
        }
        /// <summary>Modbus TCP 使能核选按钮状态</summary>
        public bool ModbusTcpSwitchSts
        {
            get { return _subview.ModbusTcpSwitchSts; }
            set { _subview.ModbusTcpSwitchSts = value; }
        }
        /// <summary>Ethernet/IP 使能核选按钮状态</summary>
        public bool EthernetIpSwitchSts
        {
            // The Ethernet/IP and Profinet properties map to the sub-view's Eip and Pn members.
            get { return _subview.EipSwitchSts; }
            set { _subview.EipSwitchSts = value; }
        }
        /// <summary>ETHERCAT Slave 使能核选按钮状态</summary>
        public bool EtherCATSlaveSwitchSts
        {
            get { return _subview.EtherCATSlaveSwitchSts; }
            set { _subview.EtherCATSlaveSwitchSts = value; }
        }
        /// <summary>运动控制 使能核选按钮状态</summary>
        public bool MCSwitchSts
        {
            get { return _subview.MCSwitchSts; }
            set { _subview.MCSwitchSts = value; }
        }
        /// <summary>运动控制 使能核选按钮状态 不可编辑 只做界面展示</summary>
        public bool MCSwitchReadonlySts
        {
            // Mirrors the MC switch for display only; it is forwarded like the editable one.
            get { return _subview.MCSwitchReadonlySts; }
            set { _subview.MCSwitchReadonlySts = value; }
        }
        /// <summary>Profinet使能核选按钮状态</summary>
        public bool ProfinetSwitchSts
        {
            get { return _subview.PnSwitchSts; }
            set { _subview.PnSwitchSts = value; }
        }
        /// <summary>Profinet升级文件路径</summary>
        public string ProfinetUpgradeFilePath
        {
            get { return _subview.PnUpgradeFilePath; }
            set { _subview.PnUpgradeFilePath = value; }
        }
        /// <summary>Profinet最大丢帧数</summary>
        public UInt16 ProfinetMaxFrameDropNumber
        {
            get { return _subview.ProfinetMaxFrameDropNumber; }
            set { _subview.ProfinetMaxFrameDropNumber = value; }
        }
        /// <summary>EtherCAT Slave节点别名</summary>
        public UInt16 EtherCATSlaveSiteAlias
        {
            get { return _subview.ECATSlaveSiteAlias; }
            set { _subview.ECATSlaveSiteAlias = value; }
        }
        /// <summary>EtherCAT最大丢帧数</summary>
        public UInt16 EtherCATSlaveMaxFramLoss
        {
            get { return _subview.ECATSlaveMaxFramLoss; }
            set { _subview.ECATSlaveMaxFramLoss = value; }
        }
        /// <summary>EtherCAT 设置ARM使能ETHERCAT总线链路增强功能控制</summary>
        public UInt16 EtherCATARMLinkEnhan
        {
            get { return _subview.EtherCATARMLinkEnhan; }
            set { _subview.EtherCATARMLinkEnhan = value; }
        }
        /// <summary>EtherCAT重新加载XML配置功能控制</summary>
        public UInt16 EtherCATXMLReset
        {
            get { return _subview.EtherCATXMLReset; }
            set { _subview.EtherCATXMLReset = value; }
        }
        /// <summary>CIP总线链路状态</summary>
        public void SetEipConSts(bool bCon, string strIpPort)
        {
            _subview.SetEipConSts(bCon, strIpPort);
        }
        /// <summary>ECAT总线链路状态</summary>
        public void SetEcatConSts(bool bCon)
        {
            _subview.SetEcatConSts(bCon);
        }
        /// <summary>
        /// Either value falls back to 255 when omitted, and both are written to the sub-view
        /// unchecked.
        /// </summary>
        public void SetECATParam(UInt16 ARMSetLinkEnhanSwitch = 255, UInt16 EtherCATXMLReset = 255)
        {
            _subview.EtherCATARMLinkEnhan = ARMSetLinkEnhanSwitch;
            _subview.EtherCATXMLReset = EtherCATXMLReset;
        }
        /// <summary>Profinet总线链路状态</summary>
        public void SetPnConSts(bool bCon, M_PN_CONNECT_STS pnCfg = null)
        {
            // When pnCfg is omitted, null is passed on to the sub-view.
            _subview.SetPnConSts(bCon, pnCfg);
        }
    }
}
