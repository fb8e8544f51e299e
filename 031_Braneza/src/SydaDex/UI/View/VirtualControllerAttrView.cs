using System;
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 虚拟控制器属性页: address and port of the current virtual controller, its connection state
    /// and a message line, with connect and disconnect. Connect starts the virtual controller's
    /// service and connects to it through the presenter.
    /// </summary>
    public partial class VirtualControllerAttrView : DevExpress.XtraEditors.XtraUserControl, IVirtaulControllerAttrView
    {
        private event EventHandler ViewLoadEvent;
        private event EventHandler ConnectEvent;
        private event EventHandler DisconnectEvent;

        private MVVMContext _mvvmContext;
        private RobotVirtualControllerAttrPresenter _presenter;
        private bool _isConnected;

        public VirtualControllerAttrView(DocumentInfo param)
        {
            Controller = param.Tag as Controller;
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            Name = param.Name;
            Text = param.Text;
            var vc = CurrentVirtualController;
            if (vc != null)
            {
                Ip = vc.Ip;
                Port = vc.Port;
            }
            IsConnected = Controller != null && Controller.IsConnected();
            DoAfterDisposed();
        }

        public Controller Controller { get; set; }

        /// <summary>
        /// The virtual controller the IDE works with (RobotController.CurrentVirtualController).
        /// </summary>
        private VirtualController CurrentVirtualController
        {
            get { return RobotController.CurrentVirtualController as VirtualController; }
        }

        public string Ip
        {
            get { return textEdit_Ip.Text; }
            set { textEdit_Ip.Text = value; }
        }

        public ushort Port
        {
            get { return Convert.ToUInt16(textEdit_Port.Text); }
            set { textEdit_Port.Text = value.ToString(); }
        }

        /// <summary>
        /// Connect is open only while disconnected, disconnect only while connected.
        /// </summary>
        public bool IsConnected
        {
            get { return _isConnected; }
            set
            {
                _isConnected = value;
                Btn_Connect.Enabled = !value;
                Btn_Disconnect.Enabled = value;
            }
        }

        public string Msg
        {
            set
            {
                label_Msg.Text = value;
                label_Msg.Update();
            }
        }

        public string StorePath { get; set; }

        /// <summary>
        /// A failed start or connect leaves the page disconnected.
        /// </summary>
        public bool IsConnecteError { get; set; }

        /// <summary>
        /// The user stopped the start: connect is offered again.
        /// </summary>
        public void ConnectInterrupt()
        {
            IsConnected = false;
        }

        public IPresenter<IView> Presenter
        {
            get { return _mvvmContext.GetViewModel<RobotVirtualControllerAttrPresenter>(); }
        }

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(RobotVirtualControllerAttrPresenter),
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<RobotVirtualControllerAttrPresenter>();
            ViewLoadEvent += _presenter.LodaData;
            ConnectEvent += _presenter.OnConnecteAsync;
            DisconnectEvent += _presenter.Disconncete;
            this.HandleDestroyed += _presenter.OnViewHandleDistroyed;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
            IsConnected = Controller != null && Controller.IsConnected();
        }

        public void DoAfterDisposed()
        {
            this.Disposed += (sender, args) =>
            {
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        private void VirtualControllerAttrView_Load(object sender, EventArgs e)
        {
            ViewLoadEvent?.Invoke(this, e);
        }

        private void Btn_ConnectClick(object sender, EventArgs e)
        {
            Msg = "";
            ConnectEvent?.Invoke(CurrentVirtualController, e);
        }

        private void Btn_DisconnectClick(object sender, EventArgs e)
        {
            Msg = "";
            DisconnectEvent?.Invoke(CurrentVirtualController, e);
        }
    }
}
