/*
 * Builds a servo verification settings page whose view model is created by a DevExpress MVVM
 * context, with this view passed in as the constructor argument. The constructor takes the
 * controller from the document's Tag and hands it to the view model. It then sets up the panel and
 * registers cleanup. The view model loads data when the form loads and exchanges the switch state
 * through GetTypeSelection and SetType, which forward to the sub-panel. When the form is disposed,
 * the MVVM context is released.
 */
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Servo verification page; it exchanges the switch state with its sub-panel and loads data on
    /// Load.
    /// </summary>
    public class ServoVerifyView : DataView, IServoVerifyView
    {
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private Braneza.DralaRaLab.UI.Presenter.ServoVerifyPresenter _presenter;

        public IPresenter<IView> Presenter { get; private set; }

        public BLL.ControllerManager.Controller Controller { get; set; }

        private ServoVerifySubView _subview = new ServoVerifySubView();

        private System.ComponentModel.IContainer components = null;

        public ServoVerifyView(DocumentInfo param)
        {
            InitializeComponent();
            // The context must exist before DoDataBind asks it for the view model; swapping these
            // two calls would dereference a null context.
            InitMvvmContext();
            // Controller stays null if the Tag is not a Controller.
            Controller = param.Tag as BLL.ControllerManager.Controller;
            // DoDataBind runs after the Controller assignment, so the view model receives the
            // controller instead of null.
            DoDataBind();
            InitPanel(param.Name, param.Text);
            DoAfterDisposed();
        }

        public void InitMvvmContext()
        {
            // GetViewModel later builds the presenter from these settings, passing this view as
            // its constructor argument.
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(Braneza.DralaRaLab.UI.Presenter.ServoVerifyPresenter)
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<Braneza.DralaRaLab.UI.Presenter.ServoVerifyPresenter>();
            Presenter = _presenter;
            _presenter.Controller = Controller;
        }

        public void ViewShowRefresh(object controller,uint refreshType)
        {
        }        

        /// <summary>
        /// Only the MVVM context is released; the sub-panel is left to the control tree.
        /// </summary>
        public void DoAfterDisposed()
        {
            this.Disposed += new System.EventHandler((sender, args) =>
            {
                 _mvvmContext?.Dispose();

                // Clearing the field after disposal lets the null-conditional skip a second
                // dispose if the handler runs again.
                _mvvmContext = null;

            });
        }

        public override System.Windows.Forms.Control CreateDataPanel()
        {
            return _subview;
        }

        public override System.Windows.Forms.Control CreateWizardPanel()
        {
            return null;
        }

        /// <summary>
        /// The presenter refresh is deferred to Load so the sub-panel is already attached when data
        /// arrives.
        /// </summary>
        private void ServoVerifyView_Load(object sender, System.EventArgs e)
        {
            _presenter.RefreshData(this, System.EventArgs.Empty);
        }

        public ServoVerifySwitchSts GetTypeSelection()
        {
            // The state is read from the sub-panel's controls at the moment of the call.
            return _subview.GetTypeSelection();
        }

        public void SetType(ServoVerifySwitchSts switchSts)
        {
            _subview.SetType(switchSts);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The base DataView layout controls are held in suspended layout while their sizes are
        /// set, then resumed in reverse order.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.panelWizard)).BeginInit();
            this.panelWizard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel1)).BeginInit();
            this.splitContainerControl.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel2)).BeginInit();
            this.splitContainerControl.Panel2.SuspendLayout();
            this.splitContainerControl.SuspendLayout();
            this.SuspendLayout();
            this.messageView.Size = new System.Drawing.Size(293, 50);
            this.splitter.Size = new System.Drawing.Size(12, 336);
            this.splitContainerControl.Size = new System.Drawing.Size(293, 271);
            this.panelData.Size = new System.Drawing.Size(293, 209);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ServoVerifyView";
            this.Size = new System.Drawing.Size(293, 271);
            this.Load += new System.EventHandler(this.ServoVerifyView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelWizard)).EndInit();
            this.panelWizard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel1)).EndInit();
            this.splitContainerControl.Panel1.ResumeLayout(false);
            this.splitContainerControl.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel2)).EndInit();
            this.splitContainerControl.Panel2.ResumeLayout(false);
            this.splitContainerControl.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
