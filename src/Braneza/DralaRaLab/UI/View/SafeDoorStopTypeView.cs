/*
 * Hosts the page for choosing the stop type triggered by the safety door. A DevExpress MVVM
 * context builds a SafeDoorStopTypePresenter with this view as its constructor argument, and the
 * controller from the document's Tag is copied into it. A SafeDoorStopTypeSubView, created
 * together with the view, is the data panel. When the control loads, the presenter's RefreshData
 * is called. The selection and label accessors only forward to the sub-view. Disposal releases the
 * sub-view and the MVVM context.
 */
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System.ComponentModel;

namespace Braneza.DralaRaLab.UI.View
{
    public class SafeDoorStopTypeView : DataView, ISafeDoorStopTypeView
    {
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private Braneza.DralaRaLab.UI.Presenter.SafeDoorStopTypePresenter _presenter;

        public IPresenter<IView> Presenter { get; private set; }

        public BLL.ControllerManager.Controller Controller { get; set; }

        private SafeDoorStopTypeSubView _subview = new SafeDoorStopTypeSubView();

        private IContainer components = null;

        public SafeDoorStopTypeView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            // A Tag of another type yields null here, and DoDataBind hands that null to the
            // presenter.
            Controller = param.Tag as BLL.ControllerManager.Controller;
            // DoDataBind needs _mvvmContext from InitMvvmContext and the Controller set above.
            DoDataBind();
            InitPanel(param.Name, param.Text);
            DoAfterDisposed();
        }

        public void InitMvvmContext()
        {
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(Braneza.DralaRaLab.UI.Presenter.SafeDoorStopTypePresenter)
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<Braneza.DralaRaLab.UI.Presenter.SafeDoorStopTypePresenter>();
            Presenter = _presenter;
            _presenter.Controller = Controller;
        }

        /// <summary>
        /// Both arguments are ignored and no refresh happens through this path.
        /// </summary>
        public void ViewShowRefresh(object controller,uint refreshType)
        {
        }
           
        public void DoAfterDisposed()
        {
            // This handler runs after disposal. An exception from disposing the sub-view or the
            // context is logged instead of propagating out of Dispose.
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
        /// InitializeComponent wires this handler to Load, so the presenter is asked to refresh
        /// when the control loads, not during construction.
        /// </summary>
        private void SafeDoorStopTypeView_Load(object sender, System.EventArgs e)
        {
            _presenter.RefreshData(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// This selection accessor and the two below it forward to the sub-view, which holds the
        /// state.
        /// </summary>
        public SafeDoorTrigedStopType GetTypeSelection()
        {
            return _subview.GetTypeSelection();
        }

        public void SetType(SafeDoorTrigedStopType trigType)
        {
            _subview.SetType(trigType);
        }

        public string GetCurTypeLabel()
        {
            return _subview.GetCurTypeLabel();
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
            this.Name = "SafeDoorStopTypeView";
            this.Size = new System.Drawing.Size(262, 266);
            this.Load += new System.EventHandler(this.SafeDoorStopTypeView_Load);
            this.ResumeLayout(false);
        }
    }
}
