/*
 * Hosts the vision calibration workflow for one controller inside a single panel. The constructor
 * captures the calling thread's SynchronizationContext and builds the layout. It creates an MVVM
 * context whose VisionCalibrationViewPresenter view model is built with this view, reads name,
 * text and Controller from the DocumentInfo, and then creates a main page and a procedure page
 * that take turns in panelMain. Clicks on the main page show the procedure page, and its
 * BackMainPage event restores the main page and records the current page on
 * Controller.VisionCaliManager. Background polling and connection callbacks reach the UI through
 * SyncContext.Post, and a Disposed handler detaches the connection callback and disposes the
 * context and both pages.
 */
#region


using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using SyvaTia.Business;
using static Braneza.DralaRaLab.BLL.Log.Logger;
using static MelraLia.MController;

#endregion

namespace Braneza.DralaRaLab.UI.View
{
    public partial class VisionCalibrationView : XtraUserControl, IVisionCalibrationView
    {
        private MVVMContext _mvvmContext;
        private VisionCalibrationViewPresenter _presenter;

        /// <summary>
        /// Both pages are created once in AddControl and reused; only the one currently shown sits
        /// in panelMain.Controls.
        /// </summary>
        private ProcedurePage _procedurePage;
        private MainViewPage _mainViewPage;

        private InoSimpleButton btnSave;
        private InoTableLayoutPanel tableLayoutPanel1;
        private PanelControl panelMain;

        private IContainer components = null;

        /// <summary>
        /// Set from param.Tag with as, so it is null when Tag is not a Controller, and AddControl
        /// dereferences it.
        /// </summary>
        public Controller Controller { get; set; }
        public SynchronizationContext SyncContext { get; set; }

        public VisionCalibrationView(DocumentInfo param)
        {
            // Captured before any work on the constructing thread; the Post calls below rely on it
            // being the UI thread's context.
            SyncContext = SynchronizationContext.Current;
            InitializeComponent();
            InitMvvmContext();
            // Must run before AddControl, because both pages are constructed with Controller.
            ViewParam(param);
            DoDataBind();
            AddControl();
            DoAfterDisposed();
        }

        private void Language()
        {
            btnSave.Text = UITools.GTR("保存");
            btnSave.ToolTip = UITools.GTR("将配置保存至控制器");
        }

        /// <summary>
        /// Toggles visibility only; ViewShowRefresh decides whether the button is enabled, and the
        /// button starts hidden and disabled.
        /// </summary>
        public bool CanSaveImmediatly
        {
            get => btnSave.Visible;
            set => btnSave.Visible = value;
        }

        public void StopCalib()
        {
            _procedurePage.StopCalib();
        }


        /// <summary>
        /// Asks the MVVM context on each call instead of returning the _presenter field.
        /// </summary>
        public IPresenter<IView> Presenter => _mvvmContext.GetViewModel<VisionCalibrationViewPresenter>();

        /// <summary>
        ///     加载页面参数
        /// </summary>
        /// <param name="param"></param>
        private void ViewParam(DocumentInfo param)
        {
            Name = param.Name;
            Text = param.Text;
            Controller = param.Tag as Controller;
        }


        /// <summary>
        ///     初始化MVVM上下文！
        /// </summary>
        public void InitMvvmContext()
        {
            // Passing this as ViewModelConstructorParameter gives the presenter this view as its
            // constructor argument.
            _mvvmContext = new MVVMContext {ViewModelConstructorParameter = this, ViewModelType = typeof(VisionCalibrationViewPresenter)};
            _presenter = _mvvmContext.GetViewModel<VisionCalibrationViewPresenter>();
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<VisionCalibrationViewPresenter>();
        }

        public void AddControl()
        {
            //加载主界面
            _mainViewPage = new MainViewPage(Controller) {Dock = DockStyle.Fill};
            // Only the main page is added at first; the procedure page is added by the click
            // handlers.
            panelMain.Controls.Add(_mainViewPage);
            _mainViewPage.BasicParamClick += _mainViewPage_BasicParamClick;
            _mainViewPage.VisionCalibrationClick += _mainViewPage_VisionCalibrationClick;

            //加载过程界面
            _procedurePage = new ProcedurePage(Controller, _mainViewPage, this) {Dock = DockStyle.Fill};
            _procedurePage.BackMainPage += _mainViewPage_BackMainPage;

            Controller.VisionCaliManager.CurrentPage = VisitionPage.MainViewPage;
        }

        private void _mainViewPage_BackMainPage(object sender, EventArgs e)
        {
            // Clear removes the procedure page without disposing it, so the same instance is shown
            // again on the next click.
            panelMain.Controls.Clear();
            panelMain.Controls.Add(_mainViewPage);
            Controller.VisionCaliManager.CurrentPage = VisitionPage.MainViewPage;
            // Refreshes the main page's values through its presenter after returning from the
            // procedure page.
            _mainViewPage._presenter.SetValue();
        }

        private void _mainViewPage_BasicParamClick(object sender, EventArgs e)
        {
            panelMain.Controls.Clear();
            panelMain.Controls.Add(_procedurePage);
            _procedurePage.ShowPage(VisitionPage.BasicParaMeterPage);
            _procedurePage.LoadData();

            // This is the only difference from the calibration click: the next-step button is
            // relabelled to the translated finish caption.
            _procedurePage.btnStepNext.Text = UITools.GTR("完成");
        }


        private void _mainViewPage_VisionCalibrationClick(object sender, EventArgs e)
        {
            panelMain.Controls.Clear();
            panelMain.Controls.Add(_procedurePage);
            _procedurePage.ShowPage(VisitionPage.BasicParaMeterPage);
            _procedurePage.LoadData();
        }


        /// <summary>
        /// Save is enabled only when all five hold: connected, not debugging, run mode not 2,
        /// no control authority set (AUTHORITY_CTL_NULL) and a known user level. Any one false disables it.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Both parameters are ignored; every check reads this view's Controller.
            var conntcted = Controller.IsConnected();
            var authority1 = !Controller.IsDebugging;
            var authority2 = Controller.RunMode() != 2;
            //主控制器权限
            var authority3 = Controller.CtrlAuthority.Authority == M_CTL_AUTHORITY.AUTHORITY_CTL_NULL;
            // Any user level ordered above USER_UNKNOW counts as known.
            var authority4 = Controller.UserAuthority.Authority > M_EUSER_MODE.USER_UNKNOW;
            var isEnable = conntcted && authority1 && authority2 && authority3 && authority4;

            btnSave.Enabled = isEnable;
        }


        public void DoAfterDisposed()
        {
            Disposed += (sender, args) =>
            {
                // Detaches the handler from the shared connection object returned by
                // GetInstance().GetConnection().
                GetInstance().GetConnection().ConnectionStatusChanged -= OnConnectionStatusChange;

                if (_mvvmContext != null)
                    _mvvmContext.Dispose();
                if (_procedurePage != null) 
                    _procedurePage.Dispose();
                if (_mainViewPage != null)
                    _mainViewPage.Dispose();

                // The fields are nulled after disposal, so the null checks above skip any page
                // that was never created.
                _mvvmContext = null;
                _procedurePage = null;
                _mainViewPage = null;
            };
        }

        public void OnConnectionStatusChange(object sender, EventArgs e)
        {
            // The sender argument carries the connection status value, not the raising object; the
            // cast sits outside the try.
            if ((MControllerConnectionStatus) sender == MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CLOSED) //控制器掉线（或主动下线）直接关闭控件
                try
                {
                    // Dispose is queued onto the UI thread, because this callback may arrive on
                    // another thread.
                    SyncContext.Post(state => { Dispose(); }, null);
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
        }

        /// <summary>
        /// Polls every 200 ms for the controller with Controller.PathCode to finish connecting.
        /// count runs from 0 while count &lt;= 100, so it gives up silently after 101 failed
        /// checks, about 20.2 s.
        /// </summary>
        public async void OnViewRefresh(object sender, EventArgs e)
        {
            var count = 0;
            await Task.Run(() =>
            {
                try
                {
                    while (count <= 100)
                    {
                        // The sleep comes before each check, so even an immediate success returns
                        // to the main page only after about 200 ms.
                        Thread.Sleep(200);
                        if (!RobotController.GetConnectFinish(Controller.PathCode))
                        {
                            count++;
                        }
                        else
                        {
                            SyncContext.Post(state =>
                            {
                                // Runs on the UI thread through SyncContext, as it swaps controls
                                // in panelMain.
                                _mainViewPage_BackMainPage(null, null);
                            }, null);
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
            });
        }

        #region 控件事件

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The procedure page does the saving; the log entry is written after SaveData returns.
            _procedurePage.SaveData();
            LogOperation(UITools.GTR("点击 工艺模块->视觉标定工艺->保存"));
        }

        #endregion

        /// <summary>
        /// Only the designer components are disposed here; the pages and the MVVM context are
        /// disposed by the Disposed handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnSave sits in row 0 and panelMain in row 1 of the table, and btnSave starts hidden and
        /// disabled until CanSaveImmediatly and ViewShowRefresh change it.
        /// </summary>
        private void InitializeComponent()
        {
            btnSave = new InoSimpleButton();
            tableLayoutPanel1 = new InoTableLayoutPanel();
            panelMain = new PanelControl();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)panelMain).BeginInit();
            SuspendLayout();
            // btnSave
            btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSave.AutoSize = true;
            btnSave.Enabled = false;
            btnSave.Location = new Point(121, 5);
            btnSave.Margin = new Padding(5);
            btnSave.MinimumSize = new Size(80, 30);
            btnSave.Name = "btnSave";
            btnSave.Padding = new Padding(9, 0, 9, 0);
            btnSave.Size = new Size(80, 30);
            btnSave.TabIndex = 3;
            btnSave.Text = UITools.GTR("保存");
            btnSave.ToolTip = UITools.GTR("将配置保存至控制器");
            btnSave.Visible = false;
            btnSave.Click += btnSave_Click;
            // tableLayoutPanel1
            tableLayoutPanel1.AutoScroll = true;
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(panelMain, 0, 1);
            tableLayoutPanel1.Controls.Add(btnSave, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(5, 5);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(206, 246);
            tableLayoutPanel1.TabIndex = 4;
            // panelMain
            panelMain.AutoSize = true;
            panelMain.Dock = DockStyle.Fill;
            panelMain.Location = new Point(3, 43);
            panelMain.MinimumSize = new Size(200, 200);
            panelMain.Name = "panelMain";
            panelMain.Padding = new Padding(5);
            panelMain.Size = new Size(200, 200);
            panelMain.TabIndex = 3;
            // VisionCalibrationView
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(tableLayoutPanel1);
            DoubleBuffered = true;
            Name = "VisionCalibrationView";
            Padding = new Padding(5);
            Size = new Size(216, 256);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)panelMain).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
