/*
 * Hosts the option page: it builds its presenter through a DevExpress MVVM context, places an
 * SP_OptionSubview in panelData and fills the subview from data on Load and after each
 * RefreshFinish. Unlike the sibling setting views it assigns no controller, and ViewShowRefresh
 * has no body. Disposal releases the MVVM context through a Disposed handler.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.UI.Presenter;
using System.Drawing;
using System.ComponentModel;

namespace Braneza.DralaRaLab.UI.View
{
    public class SP_OptionView : DataView, ISPOptionView
    {
        private MVVMContext _mvvmContext = null;
        public IPresenter<IView> Presenter
        {
            get
            {
                return _mvvmContext.GetViewModel<SP_OptionPresenter>() as IPresenter<IView>;
            }
        }
        public SP_OptionPresenter PresenterSpe;
        public SP_OptionSubview Subview;
        private System.ComponentModel.IContainer components = null;

        public SP_OptionView(DTO.Core.DocumentInfo param)
        {
            InitializeComponent();
            // The context is created before DoDataBind reads it to fetch PresenterSpe.
            InitMvvmContext();
            DoDataBind();
            DoAfterDisposed();
            InitPanel(param.Name, param.Text);
            Subview = new SP_OptionSubview(this);
            Subview.Parent = (panelData as Control);
            // Filling the subview is deferred to Load, when the control is first shown, rather
            // than done in the constructor.
            this.Load += new EventHandler(SP_OptionView_Load);
        }

        private void SP_OptionView_Load(object sender, EventArgs e)
        {
            Subview.UpdateDataToView();
        }

        protected override void RefreshFinish()
        {
            // Called after a refresh completes so the subview shows the updated values.
            Subview.UpdateDataToView();
        }

        public void DoAfterDisposed()
        {
            this.Disposed += new System.EventHandler((sender, args) =>
            {
                // The null check lets the handler run even if the context was never created;
                // nulling it afterwards means the Presenter getter can no longer reach a disposed
                // context.
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            });
        }

        public void DoDataBind()
        {
            PresenterSpe = _mvvmContext.GetViewModel<SP_OptionPresenter>();
        }
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(SP_OptionPresenter),
            };
        }
        /// <summary>
        /// Has no body, so calls through ISPOptionView change nothing on this page.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }
        string IView.Name { get => base.Name; set => base.Name = value; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.panelWizard)).BeginInit();
            this.panelWizard.SuspendLayout();
            this.SuspendLayout();
            this.panelData.Size = new System.Drawing.Size(358, 280);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SP_OptionView";
            ((System.ComponentModel.ISupportInitialize)(this.panelWizard)).EndInit();
            this.panelWizard.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
