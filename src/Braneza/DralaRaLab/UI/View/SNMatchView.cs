/*
 * Hosts the SN match page. A DevExpress MVVM context creates an SNMatchPresenter with this view as
 * its constructor argument, and the controller from the document's Tag is copied into that
 * presenter. An SNMatchSubView, created together with the view, is the data panel. Switch
 * selection, reset-progress and refresh calls go straight through to the sub-view.
 */
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    public class SNMatchView : DataView, ISNMatchView
    {
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private Braneza.DralaRaLab.UI.Presenter.SNMatchPresenter _presenter;

        public IPresenter<IView> Presenter { get; private set; }

        public BLL.ControllerManager.Controller Controller { get; set; }

        private SNMatchSubView _subview = new SNMatchSubView();

        private System.ComponentModel.IContainer components = null;

        public SNMatchView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            // The as-cast leaves Controller null when Tag is not a Controller, and DoDataBind
            // passes that null on to the presenter.
            Controller = param.Tag as BLL.ControllerManager.Controller;
            // DoDataBind depends on _mvvmContext from InitMvvmContext. It runs after Controller is
            // set because it copies Controller into the presenter.
            DoDataBind();
            InitPanel(param.Name, param.Text);
            DoAfterDisposed();
        }

        public void InitMvvmContext()
        {
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(Braneza.DralaRaLab.UI.Presenter.SNMatchPresenter)
            };

        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<Braneza.DralaRaLab.UI.Presenter.SNMatchPresenter>();
            Presenter = _presenter;
            _presenter.Controller = Controller;
        }

        public void ViewShowRefresh(object controller,uint refreshType)
        {
            // Both arguments are ignored. Each item in the sub-view's list is refreshed against
            // this view's own Controller.
            foreach(var item in _subview.ListControlItem)
            {
                item.RefreshShow(Controller);
            }
        }

        public void DoAfterDisposed()
        {
            // After disposal, this handler releases the MVVM context and clears the field so that
            // later reads see null.
            this.Disposed += new System.EventHandler((sender, args) =>
            {
                 _mvvmContext?.Dispose();

                _mvvmContext = null;

            });
        }

        public override System.Windows.Forms.Control CreateDataPanel()
        {
            // The sub-view is created with the view, so this never returns null.
            return _subview;
        }

        public MatchSwitch GetSwitchSelection()
        {
            return _subview.GetSwitchSelection();
        }

        public void SetSwitch(MatchSwitch switchSts)
        {
            _subview.SetSwitch(switchSts);
        }

        public void EnableResetProgressRefresh(bool enable)
        {
            _subview.EnableResetProgressRefresh(enable);
        }

        public void SetProgress(ResetSts sts)
        {
            _subview.SetProgress(sts);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SNMatchView";
            this.Size = new System.Drawing.Size(254, 247);
            this.ResumeLayout(false);
        }
    }
}
