/*
 * Hosts the soft-move parameter editor inside a DataView shell. The constructor builds a
 * DevExpress MVVM context that creates SoftMovePresenter with this view as its constructor
 * argument, gives the presenter the Controller from DocumentInfo.Tag, and then builds
 * SoftMoveSubView around that presenter. ViewParam, ParaIndex and ViewShowRefresh forward straight
 * to the sub-view, so the presenter reads and writes on-screen values through this view's
 * interface without touching controls. Loading is started by calling the presenter's OnViewLoad
 * and the sub-view's load handler directly from the constructor, and the Disposed handler tears
 * down the sub-view and the MVVM context.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DralaRa.Util;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 运动参数界面
    /// </summary>
    public partial class SoftMoveView : DataView, ISoftMoveView
    {
        /// <summary>
        /// Created by InitMvvmContext, which must run before any GetViewModel call; disposed and
        /// set to null in the Disposed handler.
        /// </summary>
        private MVVMContext _mvvmContext;
        private SoftMovePresenter _presenter;
        private SoftMoveSubView _subView;

        public IPresenter<IView> Presenter { get; private set; }
        public Controller Controller { get; set; }

        private IContainer components = null;

        public SoftMoveView(DocumentInfo param)
        {
            ///初始化界面资源
            InitializeComponent();

            ///初始化MVVM上下文
            InitMvvmContext();

            ///控制器实例
            Controller = (Controller)param.Tag;

            ///获取Presenter
            _presenter = _mvvmContext.GetViewModel<SoftMovePresenter>();
            // The cast above throws if DocumentInfo.Tag is not a Controller; the Controller is set
            // here so it is in place before OnViewLoad is called below.
            _presenter.Controller = Controller;

            ///绑定数据
            DoDataBind();

            ///窗体初始化
            InitPanel(param.Name, param.Text);

            ///处理窗体关闭时释放资源
            DoAfterDisposed();
            // Built only after the presenter exists because its constructor takes the presenter;
            // OnViewLoad then runs before the sub-view's load handler, both called by hand with
            // null sender and args.
            _subView = new SoftMoveSubView(_presenter);
            _presenter.OnViewLoad(null, null);
            _subView.SoftMoveSubView_Load(null, null);
        }

        /// <summary>
        /// 初始化MVVM上下文
        /// </summary>
        public void InitMvvmContext()
        {
            // ViewModelConstructorParameter makes the context pass this view to the presenter's
            // constructor when it creates the presenter.
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(SoftMovePresenter)
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<SoftMovePresenter>();
            Presenter = _presenter;
        }

        public M_SoftMovePara ViewParam
        {
            // Reading collects the values currently shown in the sub-view controls; writing pushes
            // a parameter set into them.
            get => this._subView.GetSoftMoveParaFromView();
            set => this._subView.SetSoftMoveParaFromView(value);
        }

        public short ParaIndex
        {
            get => this._subView.GetParaIndexFromView();
            set => this._subView.SetParaIndexFromView(value);
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Both arguments are ignored; the sub-view redraws from its own state.
            _subView.ViewShowRefresh();
        }

        /// <summary>
        /// 处理窗体关闭时释放资源
        /// </summary>
        public void DoAfterDisposed()
        {
            this.Disposed += (sender, args) =>
            {
                try
                {
                    if (_subView != null)
                    {
                        _subView.Dispose();
                    }
                    _mvvmContext?.Dispose();
                    _mvvmContext = null;
                }
                catch (Exception exception)
                {
                    Logger.LogException(exception);
                }
            };
        }

        /// <summary>
        /// 创建数据面板
        /// </summary>
        /// <returns></returns>
        public override Control CreateDataPanel()
        {
            return _subView;
        }

        /// <summary>
        /// 导航界面
        /// </summary>
        /// <returns></returns>
        public override Control CreateWizardPanel()
        {
            return null;
        }

        /// <summary>
        /// 视图加载时
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void SoftMoveView_Load(object sender, EventArgs e)
        {
            _presenter.OnViewLoad(sender, e);
        }

        /// <summary>
        /// components is released only on an explicit Dispose (disposing true); base.Dispose runs
        /// in every case.
        /// </summary>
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
            ((ISupportInitialize)(this.panelWizard)).BeginInit();
            this.panelWizard.SuspendLayout();
            this.SuspendLayout();
            this.panelData.Size = new System.Drawing.Size(358, 280);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.Name = "SoftMoveView";
            ((ISupportInitialize)(this.panelWizard)).EndInit();
            this.panelWizard.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
