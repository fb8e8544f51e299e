/*
 * Hosts the PLC-clearing settings panel, which is built from a sub-view bound to a presenter. The
 * constructor's order matters: it creates the MVVM context, takes the Controller from the document
 * info, and then binds. Binding pulls the presenter from the context, gives it the Controller, and
 * wires the sub-view and the view's load and handle-destroyed events to it. The sub-view and
 * context are released when the Disposed event fires.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.ComponentModel;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class ClearPlcView : DataView, IClearPlcView, IParamSettingsChildView, IView
    {
        /// <summary>
        /// 数据绑定对象
        /// </summary>
        private ClearPlcPresenter _presenter { get; set; }

        /// <summary>
        /// 自定义showView
        /// </summary>
        public ClearPlcSubView _subView = new ClearPlcSubView();

        /// <summary>
        /// 绑定的Presenter
        /// </summary>
        public IPresenter<IView> Presenter { get; private set; }

        private MVVMContext _mvvmContext;

        //Controller
        public Controller Controller { get; set; }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ClearPlcView(DocumentInfo Param)
        {
            InitializeComponent();
            InitMvvmContext();
            // Controller must be set before DoDataBind, which copies it into the presenter; a
            // non-Controller Tag makes this cast throw.
            this.Controller = (Controller)Param.Tag;
            DoDataBind();
            InitPanel(Param.Name, Param.Text);
            DoAfterDisposed();
        }

        public void InitMvvmContext()
        {
            // The context is set up to build the presenter with this view as its constructor
            // argument.
            this._mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(ClearPlcPresenter)
            };
        }

        /// <summary>
        /// 视图和逻辑绑定
        /// </summary>
        public void DoDataBind()
        {
            // Needs InitMvvmContext to have run first, or _mvvmContext is still null here.
            _presenter = _mvvmContext.GetViewModel<ClearPlcPresenter>();
            Presenter = _presenter;
            _presenter.Controller = Controller;
            _subView.DataBind(_presenter);
            // The sub-view must be bound before its control list is built, so ViewShowRefresh can
            // iterate it.
            _subView.GetListControl();
            Load += _presenter.OnViewLoad;
            HandleDestroyed += _presenter.OnViewDestroyed;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Both arguments are ignored; every item refreshes against this view's own Controller.
            foreach (ControlItemShowStrategy f in _subView.ListControlItem)
            {
                f.RefreshShow(Controller, false);
            }
        }

        public void DoAfterDisposed()
        {
            this.Disposed += (sender, args) =>
            {
                try
                {
                    // Exceptions in this cleanup are logged, not rethrown, so the rest of disposal
                    // still proceeds.
                    if (_subView != null)
                    {
                        _subView.Dispose();
                    }
                    _mvvmContext?.Dispose();
                    // Clearing the field makes a repeated Disposed event skip disposing the
                    // context again.
                    _mvvmContext = null;
                }
                catch (Exception e)
                {
                    Logger.LogException(e);
                }
            };
        }

        public override System.Windows.Forms.Control CreateDataPanel()
        {
            return _subView;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            // ClearPlcView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ClearPlcView";
            this.Size = new System.Drawing.Size(385, 342);
            this.ResumeLayout(false);

        }
        string IView.Name
        {
            get => this.Name;
            set => this.Name = value;
        }
        #endregion
    }
}
