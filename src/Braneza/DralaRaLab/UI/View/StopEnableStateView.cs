/*
 * Wraps the stop-enable sub view in a DataView and binds it to a StopEnableStatePresenter built by
 * a DevExpress MVVMContext. The constructor reads the Controller from the document Tag, creates
 * the presenter, gives it that Controller and registers cleanup. Load asks the presenter to
 * refresh only when a connected Controller is present. GetState and SetState forward to the sub
 * view's State.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars.Docking2010.Views;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class StopEnableStateView : DataView, IStopEnableStateView
    {
        MVVMContext _mvvmContext;

        StopEnableStatePresenter _presenter;

        public IPresenter<IView> Presenter
        {
            get;
            private set;
        }

        public Controller Controller { get; set; }

        private readonly StopEnableStateSubView _subview = new StopEnableStateSubView();

        public StopEnableStateView(DocumentInfo param)
        {
            InitializeComponent();
            // Order matters: DoDataBind needs the context created by InitMvvmContext, and it
            // copies Controller, so the Tag cast must come before it.
            this.InitMvvmContext();
            Controller = (Controller)param.Tag;
            DoDataBind();
            InitPanel(param.Name, param.Text);
            this.DoAfterDisposed();
        }

        public void InitMvvmContext()
        {
            this._mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(StopEnableStatePresenter)
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<StopEnableStatePresenter>();
            Presenter = _presenter;
            _presenter.Controller = Controller;
        }
        /// <summary>
        /// 不支持该功能
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {

        }

        public void DoAfterDisposed()
        {
            // On disposal the context is disposed and its field is cleared.
            this.Disposed += (sender, args) =>
            {
                this._mvvmContext?.Dispose();
                this._mvvmContext = null;
            };
        }

        public override Control CreateDataPanel()
        {
            return this._subview;
        }

        public override Control CreateWizardPanel()
        {
            // No wizard panel is supplied for this view.
            return null;
        }

        private void StopEnableStateView_Load(object sender, EventArgs e)
        {
            // With no Controller, or one that is not connected, the sub view keeps its initial
            // designer text.
            if (Controller == null || !Controller.IsConnected()) return;
            _presenter.RefreshData(this, null);
        }

        public MStopEnableState GetState()
        {
            return _subview.State;
        }

        public void SetState(MStopEnableState state)
        {
            _subview.State = state;
        }
    }
}
