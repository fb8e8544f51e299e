using System;
using System.Drawing;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Main page of the vision calibration: the vision coordinate systems (one is edited) and the
    /// current one's camera, install way and error values; entries to its basic parameters and
    /// to the calibration wizard.
    /// </summary>
    public partial class MainViewPage : XtraUserControl, IMainViewPage
    {
        public MainViewPagePresenter _presenter;
        public MVVMContext _mvvmContext;

        public event EventHandler BasicParamClick;
        public event EventHandler VisionCalibrationClick;

        public Controller Controller { get; set; }

        private GridControl gridControl;
        private GridView gridView;
        private InoLabelControl labelCoord;
        private InoLabelControl labelBasicParameter;
        private InoLabelControl labelCameraName;
        private InoLabelControl labelCameraInstallWay;
        private InoLabelControl labelError;
        private InoSimpleButton btnBasicParam;
        private InoSimpleButton btnVisionCalibration;
        private double[] _errorParameters;

        public MainViewPage(Controller controller)
        {
            InitializeComponent();
            Controller = controller;
            InitMvvmContext();
            DoDataBind();
            DoAfterDisposed();
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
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

        public IPresenter<IView> Presenter => _mvvmContext.GetViewModel<MainViewPagePresenter>();

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext { ViewModelConstructorParameter = this, ViewModelType = typeof(MainViewPagePresenter) };
            _presenter = _mvvmContext.GetViewModel<MainViewPagePresenter>();
            _presenter.Controller = Controller;
        }

        public void DoDataBind()
        {
            Load += _presenter.OnViewLoad;
            HandleDestroyed += _presenter.OnViewDestroyed;
        }

        public void ViewGrid()
        {
            gridControl.DataSource = _presenter.DataTable;
            gridView.FocusedRowHandle = Controller.VisionCaliManager.CurVisionParaIndex;
            // The 编辑 column's check editor hands its clicks to the presenter, which ticks the clicked row alone.
            var checkEdit = new RepositoryItemCheckEdit();
            gridView.Columns[MainViewPagePresenter.EditName].ColumnEdit = checkEdit;
            checkEdit.Click += (s, e) => _presenter.OnRadioBtnClick(s);
        }

        public int FocusedRow => gridView.FocusedRowHandle;

        public string CoordValue { get => labelCoord.Text; set => labelCoord.Text = value; }
        public string BasicParameter { get => labelBasicParameter.Text; set => labelBasicParameter.Text = value; }
        public string CameraName { get => labelCameraName.Text; set => labelCameraName.Text = value; }
        public string CameraInstallWay { get => labelCameraInstallWay.Text; set => labelCameraInstallWay.Text = value; }

        public double[] ErrorParameters
        {
            get => _errorParameters;
            set
            {
                _errorParameters = value;
                labelError.Text = value == null ? "" : string.Join(", ", value);
            }
        }

        private void InitializeComponent()
        {
            gridControl = new GridControl();
            gridView = new GridView();
            labelCoord = new InoLabelControl();
            labelBasicParameter = new InoLabelControl();
            labelCameraName = new InoLabelControl();
            labelCameraInstallWay = new InoLabelControl();
            labelError = new InoLabelControl();
            btnBasicParam = new InoSimpleButton();
            btnVisionCalibration = new InoSimpleButton();
            var layout = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)gridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView).BeginInit();
            SuspendLayout();
            gridControl.MainView = gridView;
            gridControl.Name = "gridControl";
            gridControl.Dock = DockStyle.Fill;
            gridControl.ViewCollection.Add(gridView);
            gridView.GridControl = gridControl;
            gridView.Name = "gridView";
            labelCoord.Name = "labelCoord";
            labelBasicParameter.Name = "labelBasicParameter";
            labelCameraName.Name = "labelCameraName";
            labelCameraInstallWay.Name = "labelCameraInstallWay";
            labelError.Name = "labelError";
            btnBasicParam.Name = "btnBasicParam";
            btnBasicParam.Text = DTOTools.GTR("基础参数");
            btnBasicParam.MinimumSize = new Size(80, 30);
            btnBasicParam.Click += (s, e) => BasicParamClick?.Invoke(this, e);
            btnVisionCalibration.Name = "btnVisionCalibration";
            btnVisionCalibration.Text = DTOTools.GTR("视觉标定");
            btnVisionCalibration.MinimumSize = new Size(80, 30);
            btnVisionCalibration.Click += (s, e) => VisionCalibrationClick?.Invoke(this, e);
            layout.ColumnCount = 1;
            layout.Dock = DockStyle.Fill;
            layout.Controls.Add(gridControl, 0, 0);
            layout.Controls.Add(labelCoord, 0, 1);
            layout.Controls.Add(labelBasicParameter, 0, 2);
            layout.Controls.Add(labelCameraName, 0, 3);
            layout.Controls.Add(labelCameraInstallWay, 0, 4);
            layout.Controls.Add(labelError, 0, 5);
            layout.Controls.Add(btnBasicParam, 0, 6);
            layout.Controls.Add(btnVisionCalibration, 0, 7);
            Controls.Add(layout);
            Name = "MainViewPage";
            MinimumSize = Size = new Size(620, 500);
            ((System.ComponentModel.ISupportInitialize)gridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView).EndInit();
            ResumeLayout(false);
        }
    }
}
