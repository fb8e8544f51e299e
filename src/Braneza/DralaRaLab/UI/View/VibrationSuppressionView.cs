/*
 * Presents the vibration-suppression settings page. A DevExpress MVVM context creates
 * VibrationSuppressionPresenter with this view as its argument, and the Controller taken from
 * DocumentInfo.Tag is set on the view and copied into the presenter during DoDataBind. The
 * designer code hooks the form's Load event, which asks the presenter to refresh its data. The
 * presenter reads and writes the VibCtrlSwitch selection and the GryoErrSenClass selection through
 * this view, which passes each get and set straight to VibrationSuppressionSubView.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 振动抑制界面
    /// </summary>
    public partial class VibrationSuppressionView : DataView, IVibrationSuppressionView
    {
        private MVVMContext _mvvmContext;
        private VibrationSuppressionPresenter _presenter;
        /// <summary>
        /// Presenter
        /// </summary>
        public IPresenter<IView> Presenter { get; private set; }
        /// <summary>
        /// 控制器
        /// </summary>
        public Controller Controller { get; set; }
        /// <summary>
        /// Created with the view, returned as the data panel, and disposed in the Disposed handler.
        /// </summary>
        VibrationSuppressionSubView _subview = new VibrationSuppressionSubView();

        private IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="param">参数</param>
        public VibrationSuppressionView(DocumentInfo param)
        {
            //初始化界面资源
            InitializeComponent();

            //初始化MVVM上下文
            InitMvvmContext();

            //获取控制器
            Controller = (Controller)param.Tag;

            //绑定数据
            DoDataBind();

            //窗体初始化
            InitPanel(param.Name, param.Text);

            //处理窗体关闭时释放资源
            DoAfterDisposed();
        }

        /// <summary>
        /// 初始化MVVM上下文
        /// </summary>
        public void InitMvvmContext()
        {
            // ViewModelConstructorParameter makes the context hand this view to the presenter's
            // constructor when the presenter is created.
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(VibrationSuppressionPresenter),
            };
        }

        /// <summary>
        /// Copies Controller into the presenter, so the constructor assigns Controller from the Tag
        /// before calling this; a Tag of another type makes that cast throw first.
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<VibrationSuppressionPresenter>();
            Presenter = _presenter;
            _presenter.Controller = Controller;
        }

        /// <summary>
        /// Empty body: refresh requests from outside leave this page unchanged.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }

        /// <summary>
        /// 处理窗体关闭时释放资源
        /// </summary>
        public void DoAfterDisposed()
        {
            // The sub-view is disposed before the MVVM context; any exception is logged and not
            // passed back to the caller of Dispose.
            this.Disposed += (sender, args) =>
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
            return _subview;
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
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VibrationSuppressionView_Load(object sender, EventArgs e)
        {
            // Passes this view as sender with EventArgs.Empty instead of forwarding the Load
            // event's own arguments.
            _presenter.RefreshData(this, EventArgs.Empty);
        }

        /// <summary>
        /// 获得选择的开关选项
        /// </summary>
        /// <returns></returns>
        public VibCtrlSwitch GetSwitchSelection()
        {
            return _subview.GetSwitchSelection();
        }

        /// <summary>
        /// 设置开关选择选项
        /// </summary>
        /// <param name="trigType">轴触发类型</param>
        public void SetSwitch(VibCtrlSwitch trigType)
        {
            _subview.SetSwitch(trigType);
        }
        /// <summary>
        /// 获得选择的开关选项
        /// </summary>
        /// <returns></returns>
        public GryoErrSenClass GetSenClassSelection()
        {
            return _subview.GetSenClassSelection();
        }

        /// <summary>
        /// 设置开关选择选项
        /// </summary>
        /// <param name="trigType">轴触发类型</param>
        public void SetSenClass(GryoErrSenClass trigType)
        {
            _subview.SetSenClass(trigType);
        }

        /// <summary>
        /// components is released only when disposing is true; base.Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Load subscription made here is what starts the presenter's data refresh when the
        /// page first loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "VibrationSuppressionView";
            this.Size = new System.Drawing.Size(343, 295);
            this.Load += new EventHandler(this.VibrationSuppressionView_Load);
            this.ResumeLayout(false);
        }
    }
}
