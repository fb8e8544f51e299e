using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Vision calibration basic parameters: camera link (IP, port, name), trigger (camera trigger
    /// way, input IO and its edge) the send/receive test areas and the reply's framing (head, separator, terminator).
    /// </summary>
    public partial class BasicParaMeterPage : XtraUserControl, ISubPage, IBasicParaMeterPage
    {
        public BasicParaMeterPagePresenter _presenter;
        public MVVMContext _mvvmContext;

        public Controller Controller { get; set; }

        private InoTextEdit txtIP;
        private InoTextEdit txtPort;
        private InoTextEdit txtCameraName;
        private InoComboBoxEdit cmbCameraTriggerWay;
        private InoTextEdit txtInPutIO;
        private InoComboBoxEdit cmbTriggerWay;
        private InoTextEdit txtSendStr;
        private InoTextEdit txtTestReceiveStr;
        private MemoEdit memoReceive;
        private InoSimpleButton btnConnect;
        private InoSimpleButton btnCameraConnectTest;
        private InoTextEdit txtHead;
        private InoTextEdit txtSeparator;
        private InoTextEdit txtTerminator;

        public BasicParaMeterPage(Controller controller)
        {
            InitializeComponent();
            Controller = controller;
            InitMvvmContext();
            DoDataBind();
            DoAfterDisposed();
        }

        public IPresenter<IView> Presenter => _mvvmContext.GetViewModel<BasicParaMeterPagePresenter>();

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext { ViewModelConstructorParameter = this, ViewModelType = typeof(BasicParaMeterPagePresenter) };
            _presenter = _mvvmContext.GetViewModel<BasicParaMeterPagePresenter>();
            _presenter.Controller = Controller;
        }

        public void DoDataBind()
        {
            Load += _presenter.OnViewLoad;
            HandleDestroyed += _presenter.OnViewDestroyed;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
            CommonHandleControl.SetBtnListControlEnable(this, Controller);
        }

        public void DoAfterDisposed()
        {
            Disposed += (sender, args) =>
            {
                if (_mvvmContext != null)
                    _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        public void LoadData()
        {
            _presenter.OnLoadData();
        }

        public void SaveData()
        {
            _presenter.OnSaveData();
        }

        public string IP { get => txtIP.Text; set => txtIP.Text = value; }

        public int Port
        {
            get => int.TryParse(txtPort.Text, out int port) ? port : 0;
            set => txtPort.Text = value.ToString();
        }

        public string CameraName { get => txtCameraName.Text; set => txtCameraName.Text = value; }

        public TriggerType CameraTriggerWay
        {
            get => (TriggerType)Math.Max(0, cmbCameraTriggerWay.SelectedIndex);
            set => cmbCameraTriggerWay.SelectedIndex = (int)value;
        }

        public int InPutIO
        {
            get => int.TryParse(txtInPutIO.Text, out int io) ? io : 0;
            set => txtInPutIO.Text = value.ToString();
        }

        public IOSigalType TriggerWay
        {
            get => (IOSigalType)Math.Max(0, cmbTriggerWay.SelectedIndex);
            set => cmbTriggerWay.SelectedIndex = (int)value;
        }

        public string SendStr { get => txtSendStr.Text; set => txtSendStr.Text = value; }

        /// <summary>The camera reply's frame head, separator and terminator.</summary>
        public List<string> ListReceiveData
        {
            get => new List<string> { txtHead.Text, txtSeparator.Text, txtTerminator.Text };
            set
            {
                txtHead.Text = value?.Count > 2 ? value[0] : "";
                txtSeparator.Text = value?.Count > 2 ? value[1] : "";
                txtTerminator.Text = value?.Count > 2 ? value[2] : "";
            }
        }

        public string TestReceiveStr { get => txtTestReceiveStr.Text; set => txtTestReceiveStr.Text = value; }

        public string BtnConnectText { get => btnConnect.Text; set => btnConnect.Text = value; }

        public string RichTextDataReceive { get => memoReceive.Text; set => memoReceive.Text = value; }

        private void InitializeComponent()
        {
            txtIP = new InoTextEdit { Name = "txtIP" };
            txtPort = new InoTextEdit { Name = "txtPort" };
            txtCameraName = new InoTextEdit { Name = "txtCameraName" };
            cmbCameraTriggerWay = new InoComboBoxEdit { Name = "cmbCameraTriggerWay" };
            txtInPutIO = new InoTextEdit { Name = "txtInPutIO" };
            cmbTriggerWay = new InoComboBoxEdit { Name = "cmbTriggerWay" };
            txtSendStr = new InoTextEdit { Name = "txtSendStr" };
            txtTestReceiveStr = new InoTextEdit { Name = "txtTestReceiveStr" };
            memoReceive = new MemoEdit { Name = "memoReceive" };
            txtHead = new InoTextEdit { Name = "txtHead" };
            txtSeparator = new InoTextEdit { Name = "txtSeparator" };
            txtTerminator = new InoTextEdit { Name = "txtTerminator" };
            btnConnect = new InoSimpleButton { Name = "btnConnect", Text = DTOTools.GTR("连接"), MinimumSize = new Size(80, 30) };
            btnCameraConnectTest = new InoSimpleButton { Name = "btnCameraConnectTest", Text = DTOTools.GTR("测试"), MinimumSize = new Size(80, 30) };
            var layout = new InoTableLayoutPanel();
            SuspendLayout();
            cmbCameraTriggerWay.Properties.Items.AddRange(new object[] { DTOTools.GTR("IO触发"), DTOTools.GTR("网络触发") });
            cmbTriggerWay.Properties.Items.AddRange(new object[] { DTOTools.GTR("上升沿"), DTOTools.GTR("下降沿") });
            btnConnect.Click += (s, e) => _presenter.OnConnectClick();
            btnCameraConnectTest.Click += (s, e) => _presenter.OnCameraConnectTestClick();
            layout.ColumnCount = 2;
            layout.Dock = DockStyle.Fill;
            var rows = new (string, Control)[]
            {
                ("IP", txtIP), (DTOTools.GTR("端口"), txtPort), (DTOTools.GTR("相机名称"), txtCameraName),
                (DTOTools.GTR("相机触发方式"), cmbCameraTriggerWay), (DTOTools.GTR("输入IO"), txtInPutIO),
                (DTOTools.GTR("触发方式"), cmbTriggerWay), (DTOTools.GTR("测试发送区"), txtSendStr),
                (DTOTools.GTR("测试接收区"), txtTestReceiveStr), ("", memoReceive), (DTOTools.GTR("帧头"), txtHead),
                (DTOTools.GTR("分隔符"), txtSeparator), (DTOTools.GTR("结束符"), txtTerminator),
                ("", btnConnect), ("", btnCameraConnectTest),
            };
            for (int i = 0; i < rows.Length; i++)
            {
                layout.Controls.Add(new InoLabelControl { Text = rows[i].Item1 }, 0, i);
                layout.Controls.Add(rows[i].Item2, 1, i);
            }
            Controls.Add(layout);
            Name = "BasicParaMeterPage";
            Size = new Size(400, 500);
            ResumeLayout(false);
        }
    }
}
