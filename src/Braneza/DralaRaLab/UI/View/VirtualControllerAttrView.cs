using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 虚拟控制器属性页: the virtual controllers the creation wizard saved (新建 opens the wizard),
    /// address and port of the chosen one, its connection state and a message line, with connect
    /// and disconnect. Connect starts the chosen virtual controller's service and connects to it
    /// through the presenter; disconnect closes it and stops its service.
    /// </summary>
    public partial class VirtualControllerAttrView : DevExpress.XtraEditors.XtraUserControl, IVirtaulControllerAttrView
    {
        private event EventHandler ViewLoadEvent;
        private event EventHandler ConnectEvent;
        private event EventHandler DisconnectEvent;

        private MVVMContext _mvvmContext;
        private RobotVirtualControllerAttrPresenter _presenter;
        private bool _isConnected;
        private List<VirtualController> _virtualControllers = new List<VirtualController>();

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
            IsConnected = Controller != null && Controller.IsConnected() && RobotController.IsVritualController;
            DoAfterDisposed();
        }

        public Controller Controller { get; set; }

        /// <summary>
        /// The virtual controller chosen in the list (null when none is chosen).
        /// </summary>
        private VirtualController ChosenVirtualController
        {
            get
            {
                int i = comboBox_List.SelectedIndex;
                return i >= 0 && i < _virtualControllers.Count ? _virtualControllers[i] : null;
            }
        }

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
            IsConnected = Controller != null && Controller.IsConnected() && RobotController.IsVritualController;
        }

        public void DoAfterDisposed()
        {
            this.Disposed += (sender, args) =>
            {
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        /// <summary>
        /// Lists the virtual controllers saved in StorePath, keeping the one chosen.
        /// </summary>
        private void LoadVirtualControllers()
        {
            string chosen = ChosenVirtualController?.DeviceName;
            _virtualControllers = new VirtualController().GetJsonFile<List<VirtualController>>(StorePath) ?? new List<VirtualController>();
            comboBox_List.Properties.Items.Clear();
            comboBox_List.Properties.Items.AddRange(_virtualControllers.Select(v => v.DeviceName).ToArray());
            comboBox_List.SelectedIndex = _virtualControllers.FindIndex(v => v.DeviceName == chosen);
        }

        private void VirtualControllerAttrView_Load(object sender, EventArgs e)
        {
            ViewLoadEvent?.Invoke(this, e);
            LoadVirtualControllers();
        }

        /// <summary>
        /// The wizard saves the new virtual controller after it closes, so the list is read again
        /// each time it is entered or dropped down.
        /// </summary>
        private void comboBox_ListEnter(object sender, EventArgs e)
        {
            LoadVirtualControllers();
        }

        private void comboBox_ListSelectedIndexChanged(object sender, EventArgs e)
        {
            var vc = ChosenVirtualController;
            if (vc == null) return;
            Ip = vc.Ip;
            Port = vc.Port;
        }

        private void Btn_NewClick(object sender, EventArgs e)
        {
            var wizard = new FrmCreateVirtualControllerWizard(new DocumentInfo
            {
                Name = nameof(FrmCreateVirtualControllerWizard),
                Text = DTOTools.GTR("新建虚拟控制器向导"),
                Tag = Controller,
            });
            wizard.ShowDialog(this);
            LoadVirtualControllers();
        }

        private void Btn_ConnectClick(object sender, EventArgs e)
        {
            Msg = "";
            var vc = ChosenVirtualController;
            if (vc == null)
            {
                Msg = DTOTools.GTR("请选择虚拟控制器");
                return;
            }
            ConnectEvent?.Invoke(vc, e);
        }

        /// <summary>
        /// Disconnects the virtual controller that runs (the chosen one when none runs).
        /// </summary>
        private void Btn_DisconnectClick(object sender, EventArgs e)
        {
            Msg = "";
            var vc = CurrentVirtualController ?? ChosenVirtualController;
            if (vc == null)
            {
                Msg = DTOTools.GTR("请选择虚拟控制器");
                return;
            }
            DisconnectEvent?.Invoke(vc, e);
        }
    }
}
