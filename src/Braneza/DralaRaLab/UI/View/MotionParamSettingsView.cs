/*
 * Shows motion parameters in a SimpleParamSetView grid, with a MotionParamSettingsPresenter as its
 * view model. The constructor builds a DevExpress MVVMContext that creates the presenter, passing
 * this view to the presenter's constructor. It keeps the presenter both typed and as
 * IPresenter<IView>, names the panel from the DocumentInfo, and passes on the Controller found in
 * the document's Tag. When the control loads, the presenter's Parameters become the grid's data
 * source, grouped on level A and then level B, refreshed and fully expanded. A Disposed handler
 * releases the MVVM context.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class MotionParamSettingsView : SimpleParamSetView, IMotionParamSettingsView
    {
        /// <summary>
        /// MVVM模式的必要组件
        /// </summary>
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private MotionParamSettingsPresenter _presenter;
        public IPresenter<IView> Presenter { get; private set; }
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Each step depends on the one before it. The context must exist before DoDataBind asks it
        /// for the presenter, and the presenter must exist before its Controller is set. A Tag that
        /// is not a Controller yields null.
        /// </summary>
        public MotionParamSettingsView(DocumentInfo param)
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
                ViewModelType = typeof(MotionParamSettingsPresenter)
            };
        }

        /// <summary>
        /// GetViewModel needs the context that InitMvvmContext assigned; called earlier,
        /// _mvvmContext is null and this throws.
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<MotionParamSettingsPresenter>();
            Presenter = _presenter;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {

        }
        /// <summary>
        /// Declared with new to hide the base method. After disposal the context is disposed once
        /// and the field set to null, which the null check relies on if Disposed is raised again.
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
        /// Group A is added before group B, giving a two-level grouping. Unlike the axis view, this
        /// handler does not set the grid Editable.
        /// </summary>
        private void MotionParamSettingsView_Load(object sender, EventArgs e)
        {
            base.InitBaseView(_presenter.Parameters);
            base.AddColumnGroup(Parameter.FieldGroupLevelNameA);
            base.AddColumnGroup(Parameter.FieldGroupLevelNameB);
            _presenter.RefreshData(this, EventArgs.Empty);
            ExpandAllGroups();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MotionParamSettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MotionParamSettingsView";
            this.Size = new System.Drawing.Size(631, 389);
            this.Load += new System.EventHandler(this.MotionParamSettingsView_Load);
            this.ResumeLayout(false);
        }

        #endregion

        string IView.Name { get => base.Name; set => base.Name = value; }
    }
}
