/*
 * Shows axis parameters in a grid inherited from SimpleParamSetView, with an
 * AxisParamSettingsPresenter as its view model. The constructor sets up a DevExpress MVVMContext
 * that builds the presenter with this view as its constructor argument. It then labels the panel
 * from the DocumentInfo and gives the presenter the Controller carried in its Tag. On Load the
 * presenter's Parameters are bound to the grid, grouped on level A, refreshed, expanded and made
 * editable. Disposing the view also disposes the MVVM context.
 */
using DevExpress.Utils.MVVM.Services;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Braneza.DralaRaLab.UI.View
{
    public partial class AxisParamSettingsView : SimpleParamSetView, IAxisParamSettingsView
    {
        /// <summary>
        /// MVVM模式的必要组件
        /// </summary>
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private AxisParamSettingsPresenter _presenter;
        public IPresenter<IView> Presenter { get; private set; }
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The call order matters. DoDataBind reads _mvvmContext, so InitMvvmContext must run
        /// first, and _presenter must exist before Controller is assigned. If Tag is not a
        /// Controller, the as-cast leaves Controller null.
        /// </summary>
        public AxisParamSettingsView(DocumentInfo param)
        {
            this.InitializeComponent();
            this.InitMvvmContext();
            this.DoDataBind();
            this.InitPanel(param.Name, param.Text);
            _presenter.Controller = param.Tag as Controller;
            this.DoAfterDisposed();
        }
        /// <summary>
        /// MVVM模式下MVVMContext的创建
        /// </summary>
        public void InitMvvmContext()
        {
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(AxisParamSettingsPresenter)
            };
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {

        }
        /// <summary>
        /// 视图和逻辑绑定
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<AxisParamSettingsPresenter>();
            Presenter = _presenter;
        }

        /// <summary>
        /// This hides the base member of the same name. Once the control is disposed, the handler
        /// disposes the context and clears the field, so a repeated Disposed event finds null and
        /// does nothing.
        /// </summary>
        new public void DoAfterDisposed()
        {
            this.Disposed += (sender, args) =>
            {
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }
        /// <summary>
        /// Load fires after the constructor, so the presenter already holds its Controller when
        /// RefreshData runs.
        /// </summary>
        private void AxisParamSettingsView_Load(object sender, EventArgs e)
        {
            base.InitBaseView(_presenter.Parameters);
            base.AddColumnGroup(Parameter.FieldGroupLevelNameA);
            _presenter.RefreshData(this, EventArgs.Empty);
            ExpandAllGroups();
            this.MainGridView.OptionsBehavior.Editable = true;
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
            ((System.ComponentModel.ISupportInitialize)(this.panelWizard)).BeginInit();
            this.panelWizard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel1)).BeginInit();
            this.splitContainerControl.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel2)).BeginInit();
            this.splitContainerControl.Panel2.SuspendLayout();
            this.splitContainerControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // messageView
            // 
            this.messageView.Size = new System.Drawing.Size(620, 50);
            // 
            // splitter
            // 
            this.splitter.Size = new System.Drawing.Size(12, 336);
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Size = new System.Drawing.Size(620, 396);
            // 
            // panelData
            // 
            this.panelData.Size = new System.Drawing.Size(620, 334);
            // 
            // AxisParamSettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AxisParamSettingsView";
            this.Size = new System.Drawing.Size(620, 396);
            this.Load += new System.EventHandler(this.AxisParamSettingsView_Load);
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

        string IView.Name { get => base.Name; set => base.Name = value; }
    }
}
