/*
 * Hosts the Modbus slave settings page. Its data panel is a ModbusSlaveSettingSubView, and the TCP
 * and RTU parameter getters and setters forward straight to it. The constructor order matters:
 * InitMvvmContext must run before DoDataBind, which pulls the presenter from that context.
 * Controller must also be taken from Param.Tag first so the presenter receives it. DoDataBind
 * hands the presenter to the subview and wires the view's Load and HandleDestroyed events to it,
 * and DoAfterDisposed releases the context when the view is disposed.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Data;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Helper;
namespace Braneza.DralaRaLab.UI.View
{
    public partial class ModbusSlaveSettingView : DataView, IModbusSlaveSettingView
    {   
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private ModbusSlaveSettingPresenter _presenter { get; set; }
        /// <summary>
        /// 参数设置子页面
        /// </summary>
        private ModbusSlaveSettingSubView _subview = new ModbusSlaveSettingSubView();
        public IPresenter< IView> Presenter { get; private set; }
        /// <summary>
        /// 关联控制器
        /// </summary>
        public Controller Controller { get; set; }
        /// <summary>
        /// ModbusSlaveSetting窗体
        /// </summary>
        public ModbusSlaveSettingView(DocumentInfo Param)
        {
            InitializeComponent();
            InitMvvmContext();
            // A Tag of another type throws InvalidCastException; a null Tag leaves Controller
            // null.
            Controller = (Controller)Param.Tag;
            DoDataBind();
            InitPanel(Param.Name, Param.Text);
            DoAfterDisposed();
        }
        /// <summary>
        /// 数据绑定：子页面取表示器，控件按控制器状态启用
        /// </summary>
        public void DoDataBind()
        {
            // The context builds the presenter with this view as its constructor argument.
            _presenter = _mvvmContext.GetViewModel<ModbusSlaveSettingPresenter>();
            Presenter = _presenter;
            _presenter.Controller = Controller;
            _subview.DataBind(_presenter);
            // Runs after DataBind, so the subview already holds the presenter.
            _subview.GetListControl();
            // Calling DoDataBind a second time would attach these handlers again and replace the
            // presenter.
            Load += _presenter.OnViewLoad;
            HandleDestroyed += _presenter.OnViewDestroyed;
        }
        public void InitMvvmContext() {
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(ModbusSlaveSettingPresenter),
            };
        }
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Both arguments are ignored; any refresh request just redraws the subview.
            _subview.Refresh();
        }
        public void DoAfterDisposed() {
            this.Disposed += (object sender, EventArgs args) => {
                // The null check and reset let a repeated Disposed notification skip the context.
                if (_mvvmContext != null)
                    _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }
        /// <summary>
        /// 设置IO子界面
        /// </summary>
        /// <returns></returns>
        public override Control CreateDataPanel()
        {
            return this._subview;
        }
        /// <summary>
        /// 向导子界面
        /// </summary>
        /// <returns></returns>
        public override Control CreateWizardPanel()
        {
            return null;
        }
        /// <summary>
        /// 设置Tcp参数
        /// </summary>
        /// <param name="tcpPara"></param>
        public void SetModbusTcpConfig(MelraLia.M_MODBUS_TCP_PARA tcpPara)
        {
            _subview.SetModbusTcpConfig(tcpPara);
        }
        /// <summary>
        /// 设置Rtu参数
        /// </summary>
        /// <param name="rtuPara"></param>
        public void SetModbusRtuConfig(MelraLia.M_MODBUS_RTU_PARA rtuPara)
        {
            _subview.SetModbusRtuConfig(rtuPara);
        }
        /// <summary>
        /// 获取Tcp参数
        /// </summary>
        /// <param name="tcpPara"></param>
        public void GetModbusTcpConfig(ref MelraLia.M_MODBUS_TCP_PARA tcpPara)
        {
            // Passed by ref so the subview's changes land in the caller's variable.
            _subview.GetModbusTcpConfig(ref tcpPara);
        }
        /// <summary>
        /// 获取Rtu参数
        /// </summary>
        /// <param name="rtuPara"></param>
        public void GetModbusRtuConfig(ref MelraLia.M_MODBUS_RTU_PARA rtuPara)
        {
            _subview.GetModbusRtuConfig(ref rtuPara);
        }
        /// <summary>
        /// 关闭编辑器
        /// </summary>
        public void CloseEditors()
        {
            // Forwards to the subview, which owns the editors.
            this._subview.CloseEditors();
        }
    }
}
