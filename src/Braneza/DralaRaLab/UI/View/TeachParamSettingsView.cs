/*
 * Shows teach parameters in a SimpleParamSetView grid, driven by a TeachParamSettingsPresenter
 * view model. The constructor creates a DevExpress MVVMContext whose view model is built with this
 * view as its constructor argument, and stores the presenter as both its concrete type and
 * IPresenter<IView>. It also sets the panel's name and text from the DocumentInfo and hands over
 * the Controller carried in the Tag. On Load the Parameters are bound, grouped on level A and then
 * level B, refreshed and expanded. Disposing the control disposes the MVVM context.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class TeachParamSettingsView : SimpleParamSetView, ITeachParamSettingsView
    {
        /// <summary>
        /// MVVM模式的必要组件
        /// </summary>
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private TeachParamSettingsPresenter _presenter;
        public IPresenter<IView> Presenter { get; private set; }
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Keep this order. DoDataBind depends on the context from InitMvvmContext, and the
        /// Controller assignment dereferences _presenter. When Tag holds something other than a
        /// Controller, the presenter receives null.
        /// </summary>
        public TeachParamSettingsView(DocumentInfo param)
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
                ViewModelType = typeof(TeachParamSettingsPresenter)
            };
        }

        /// <summary>
        /// The context was configured with this view as ViewModelConstructorParameter, so the
        /// presenter it returns was built with a reference back to this view.
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<TeachParamSettingsPresenter>();
            Presenter = _presenter;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {

        }
        /// <summary>
        /// This hides the base method rather than overriding it. Nulling the field after Dispose
        /// makes the null check skip any later Disposed event.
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
        /// The constructor has finished before Load, so the presenter's Controller is already in
        /// place for RefreshData. Grouping is A first, then B.
        /// </summary>
        private void TeachParamSettingsView_Load(object sender, EventArgs e)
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
            // TeachParamSettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TeachParamSettingsView";
            this.Size = new System.Drawing.Size(582, 377);
            this.Load += new System.EventHandler(this.TeachParamSettingsView_Load);
            this.ResumeLayout(false);
        }

        #endregion

        string IView.Name { get => base.Name; set => base.Name = value; }
    }
}
