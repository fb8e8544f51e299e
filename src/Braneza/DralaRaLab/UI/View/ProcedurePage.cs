using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Vision calibration wizard: shows one step page at a time (the pages that have a view) with
    /// last/next buttons; the presenter chooses the step.
    /// </summary>
    public partial class ProcedurePage : XtraUserControl, IProcedurePage
    {
        public ProcedurePagePresenter _presenter;
        public MVVMContext _mvvmContext;

        public event EventHandler BackMainPage;

        public Controller Controller { get; set; }

        private readonly MainViewPage _mainViewPage;
        private readonly IVisionCalibrationView _parentView;
        private readonly Dictionary<VisitionPage, Func<Control>> _pageFactories = new Dictionary<VisitionPage, Func<Control>>();
        private readonly Dictionary<VisitionPage, Control> _pages = new Dictionary<VisitionPage, Control>();
        private AutoNinePointTeachPage _autoNinePointTeachPage;
        private SemiAutoNinePointTeachPage _semiAutoNinePointTeachPage;

        public InoSimpleButton btnStepNext;
        public InoSimpleButton btnStepLast;
        private PanelControl panelPage;

        public ProcedurePage(Controller controller, MainViewPage mainViewPage, IVisionCalibrationView parentView)
        {
            InitializeComponent();
            Controller = controller;
            _mainViewPage = mainViewPage;
            _parentView = parentView;
            InitMvvmContext();
            DoDataBind();
            AddPages();
            DoAfterDisposed();
        }

        public IPresenter<IView> Presenter => _mvvmContext.GetViewModel<ProcedurePagePresenter>();

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext { ViewModelConstructorParameter = this, ViewModelType = typeof(ProcedurePagePresenter) };
            _presenter = _mvvmContext.GetViewModel<ProcedurePagePresenter>();
            _presenter.Controller = Controller;
            _presenter.ParentView = _parentView;
        }

        public void DoDataBind()
        {
            btnStepLast.Click += btnStepLast_Click;
            btnStepNext.Click += btnStepNext_Click;
        }

        /// <summary>
        /// Each page is built when first shown: the pages read the vision parameters, which the main
        /// page loads when it is shown.
        /// </summary>
        private void AddPages()
        {
            _pageFactories.Add(VisitionPage.BasicParaMeterPage, () => new BasicParaMeterPage(Controller));
            _pageFactories.Add(VisitionPage.InstallWayPage, () => new InstallWayPage(Controller));
            _pageFactories.Add(VisitionPage.CalibrationWayPage, () => new CalibrationWayPage(Controller));
            _pageFactories.Add(VisitionPage.BasicPointTeachPage, () => new BasicPointTeachPage(Controller));
            _pageFactories.Add(VisitionPage.ManualNinePointTeachPage, () => new ManualNinePointTeachPage(Controller));
            _pageFactories.Add(VisitionPage.SemiAutoNinePointTeachPage, () => _semiAutoNinePointTeachPage = new SemiAutoNinePointTeachPage(Controller));
            _pageFactories.Add(VisitionPage.AutoNinePointTeachPage, () => _autoNinePointTeachPage = new AutoNinePointTeachPage(Controller));
            _pageFactories.Add(VisitionPage.CoordinateInfo, () => new ParameterBuildPage(Controller));
            _pageFactories.Add(VisitionPage.ParameterBuild, () => new NextParameterBuildPage(Controller));
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }

        public void DoAfterDisposed()
        {
            Disposed += (sender, args) =>
            {
                foreach (Control page in _pages.Values)
                    page.Dispose();
                _pages.Clear();
                if (_mvvmContext != null)
                    _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        private ISubPage CurrentSubPage
        {
            get
            {
                _pages.TryGetValue(Controller.VisionCaliManager.CurrentPage, out Control page);
                return page as ISubPage;
            }
        }

        /// <summary>
        /// Shows the given step; a step without a page here keeps the current one.
        /// </summary>
        public void ShowPage(VisitionPage page)
        {
            if (!_pages.TryGetValue(page, out Control control))
            {
                if (!_pageFactories.TryGetValue(page, out Func<Control> create))
                {
                    Logger.PrintMessage(DTOTools.GTR("该步骤暂不可用"));
                    return;
                }
                control = create();
                control.Dock = DockStyle.Fill;
                _pages.Add(page, control);
            }
            panelPage.Controls.Clear();
            panelPage.Controls.Add(control);
            Controller.VisionCaliManager.CurrentPage = page;
            btnStepLast.Visible = page != VisitionPage.BasicParaMeterPage;
            btnStepNext.Text = DTOTools.GTR(page == VisitionPage.ParameterBuild ? "完成" : "下一步");
            LoadData();
        }

        public void BackToMainPage()
        {
            BackMainPage?.Invoke(this, EventArgs.Empty);
        }

        public void LoadData()
        {
            CurrentSubPage?.LoadData();
        }

        public void SaveData()
        {
            CurrentSubPage?.SaveData();
        }

        public void StopCalib()
        {
            if (Controller.VisionCaliManager.CurrentPage == VisitionPage.AutoNinePointTeachPage)
                _autoNinePointTeachPage?.OnStopCalibration?.Invoke();
            else if (Controller.VisionCaliManager.CurrentPage == VisitionPage.SemiAutoNinePointTeachPage)
                _semiAutoNinePointTeachPage?.StopCalibrationAct?.Invoke();
        }

        private void btnStepLast_Click(object sender, EventArgs e)
        {
            _presenter.OnLastStep();
        }

        private void btnStepNext_Click(object sender, EventArgs e)
        {
            // A page refuses its save by throwing, its reason logged: the step stays.
            try { SaveData(); }
            catch (Exception) { return; }
            // Entered from the basic parameters alone, the button reads "finish" and returns.
            if (btnStepNext.Text == DTOTools.GTR("完成"))
                BackToMainPage();
            else
                _presenter.OnNextStep();
        }

        private void InitializeComponent()
        {
            btnStepLast = new InoSimpleButton { Name = "btnStepLast", Text = DTOTools.GTR("上一步"), MinimumSize = new Size(80, 30) };
            btnStepNext = new InoSimpleButton { Name = "btnStepNext", Text = DTOTools.GTR("下一步"), MinimumSize = new Size(80, 30) };
            panelPage = new PanelControl { Name = "panelPage", Dock = DockStyle.Fill };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            SuspendLayout();
            buttons.Controls.Add(btnStepNext);
            buttons.Controls.Add(btnStepLast);
            Controls.Add(panelPage);
            Controls.Add(buttons);
            Name = "ProcedurePage";
            MinimumSize = Size = new Size(620, 500);
            ResumeLayout(false);
        }
    }
}
