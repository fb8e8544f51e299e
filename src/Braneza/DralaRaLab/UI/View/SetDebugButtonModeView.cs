/*
 * Hosts the page for setting the debug button mode. A DevExpress MVVM context builds a
 * SetDebugButtonModePresenter with this view as its constructor argument, and the controller from
 * the document's Tag is copied into it. A SetDebugButtonModeSubView, created together with the
 * view, is the data panel. When the control loads, the presenter's RefreshData is called, and
 * GetTypeSelection and SetMode only forward the mode to and from the sub-view. Disposal releases
 * the sub-view and the MVVM context.
 */
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System.ComponentModel;

namespace Braneza.DralaRaLab.UI.View
{
    public class SetDebugButtonModeView : DataView, ISetDebugButtonModeView
    {
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private Braneza.DralaRaLab.UI.Presenter.SetDebugButtonModePresenter _presenter;

        public IPresenter<IView> Presenter { get; private set; }

        public BLL.ControllerManager.Controller Controller { get; set; }

        private SetDebugButtonModeSubView _subview = new SetDebugButtonModeSubView();

        private IContainer components = null;

        public SetDebugButtonModeView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            // A Tag of another type yields null here, and DoDataBind passes that null to the
            // presenter.
            Controller = param.Tag as BLL.ControllerManager.Controller;
            // DoDataBind needs _mvvmContext from InitMvvmContext and the Controller assigned
            // above.
            DoDataBind();
            InitPanel(param.Name, param.Text);
            DoAfterDisposed();
        }

        public void InitMvvmContext()
        {
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(Braneza.DralaRaLab.UI.Presenter.SetDebugButtonModePresenter)
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<Braneza.DralaRaLab.UI.Presenter.SetDebugButtonModePresenter>();
            Presenter = _presenter;
            _presenter.Controller = Controller;
        }

        /// <summary>
        /// Both arguments are ignored and this path does nothing.
        /// </summary>
        public void ViewShowRefresh(object controller,uint refreshType)
        {
        }

        public void DoAfterDisposed()
        {
            // This handler runs after disposal. Failures while disposing the sub-view or the
            // context are logged, so they do not propagate out of Dispose.
            this.Disposed += new System.EventHandler((sender, args) =>
            {
                try
                {
                    if (_subview != null)
                    {
                        _subview.Dispose();
                    }

                    _mvvmContext?.Dispose();

                    _mvvmContext = null;
                }
                catch (System.Exception e)
                {
                    DralaRaLab.BLL.Log.Logger.LogException(e);
                }
            });
        }

        public override System.Windows.Forms.Control CreateDataPanel()
        {
            return _subview;
        }

        public override System.Windows.Forms.Control CreateWizardPanel()
        {
            // This page supplies no wizard panel.
            return null;
        }

        /// <summary>
        /// InitializeComponent wires this handler to Load, so the presenter refreshes when the
        /// control loads, not in the constructor.
        /// </summary>
        private void SetDebugButtonModeView_Load(object sender, System.EventArgs e)
        {
            _presenter.RefreshData(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// The current choice is read from the sub-view, and the view stores no copy of it.
        /// </summary>
        public DebugButtonMode GetTypeSelection()
        {
            return _subview.GetTypeSelection();
        }

        public void SetMode(DebugButtonMode debugButtonMode)
        {
            _subview.SetMode(debugButtonMode);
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
            this.Name = "SetDebugButtonModeView";
            this.Size = new System.Drawing.Size(259, 264);
            this.Load += new System.EventHandler(this.SetDebugButtonModeView_Load);
            this.ResumeLayout(false);
        }
    }
}
