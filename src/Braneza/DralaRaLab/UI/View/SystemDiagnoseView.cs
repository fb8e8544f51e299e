/*
 * Shows the system-diagnosis page. The constructor creates SystemDiagnosePresenter through a
 * DevExpress MVVM context with this view as its argument, passes it the Controller from
 * DocumentInfo.Tag, and links the presenter to SystemDiagnoseSubView, which holds the actual
 * controls. The form's Load and HandleDestroyed events are routed to the presenter, so its work
 * starts when the view loads and stops when the window handle goes away. The presenter talks back
 * through this view's methods, which either forward to the sub-view (targets, export scope and
 * destination, progress percentages) or drive a modal FrameWaiting dialog. SyncContext keeps the
 * constructing thread's synchronization context so code on other threads can post updates back to
 * it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 系统诊断View窗口
    /// </summary>
    public partial class SystemDiagnoseView : DataView, ISystemDiagnoseView
    {
        private MVVMContext _mvvmContext;
        private SystemDiagnosePresenter _presenter { get; set; }

        /// <summary>
        /// Presenter
        /// </summary>
        public IPresenter<IView> Presenter { get; private set; }

        /// <summary>
        /// 控制器
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// 操作主线程同步上下文
        /// </summary>
        public SynchronizationContext SyncContext { get; private set; }

        /// <summary>
        /// 界面控件
        /// </summary>
        public SystemDiagnoseSubView _subView = new SystemDiagnoseSubView();

        /// <summary>
        /// 等待对话框
        /// </summary>
        private FrameWaiting _waitingFrame;

        private IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="Param">视图参数</param>
        public SystemDiagnoseView(DocumentInfo Param)
        {
            //初始化界面资源
            InitializeComponent();

            ////初始化MVVM上下文
            InitMvvmContext();

            // Must be set before DoDataBind, which copies it into the presenter; the cast throws
            // if Tag holds another type.
            Controller = (Controller)Param.Tag;

            ////绑定数据
            DoDataBind();

            ////初始化界面
            InitPanel(Param.Name, Param.Text);

            ////处理窗体关闭时释放资源
            DoAfterDisposed();

            //初始化窗口
            SyncContext = SynchronizationContext.Current;

            //初始化等待窗口
            _waitingFrame = new  FrameWaiting();
        }

        /// <summary>
        /// 初始化MVVM上下文
        /// </summary>
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(SystemDiagnosePresenter),
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<SystemDiagnosePresenter>();
            Presenter = _presenter;
            _presenter.Controller = Controller;
            // _subView comes from a field initializer, so it already exists here and can take the
            // presenter.
            _subView.Presenter = _presenter;
            // Subscribing instead of calling directly means OnViewLoad runs when the form loads
            // and OnViewDestroyed when its handle is destroyed.
            this.Load += _presenter.OnViewLoad;
            this.HandleDestroyed += _presenter.OnViewDestroyed;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Controller and refreshType are ignored: every item in the sub-view's list refreshes
            // against this view's own Controller, with false as the second argument.
            foreach(ControlItemShowStrategy item in _subView.ListControlItem)
            {
                item.RefreshShow(this.Controller, false);
            }
        }

        /// <summary>
        /// 处理窗体关闭时释放资源
        /// </summary>
        public void DoAfterDisposed()
        {
            // Runs after the view is disposed: virtual-controller event handlers are removed
            // first, then the waiting dialog and the MVVM context are disposed; any exception is
            // logged and not passed back to the caller of Dispose.
            this.Disposed += (sender, args) =>
            {
                try
                {
                    //事件移除
                    _subView.ReleaseVirtualControllerEvents();

                    //关闭等待界面
                    if (_waitingFrame != null)
                    {
                        _waitingFrame.Dispose();
                    }

                    //释放资源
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
        /// 刷新诊断进度
        /// </summary>
        /// <param name="nDiagnosePercent"></param>
        public void RefreshDiagnosePercent(int nDiagnosePercent)
        {
            _subView.RefreshDiagnosePercent(nDiagnosePercent);
        }

        /// <summary>
        /// 刷新导出进度
        /// </summary>
        /// <param name="nExportPercent"></param>
        public void RefreshExportPercent(int nExportPercent)
        {
            _subView.RefreshExportPercent(nExportPercent);
        }

        /// <summary>
        /// 获取诊断内容
        /// </summary>
        /// <returns></returns>
        public int[] GetDiagnoseTarget()
        {
            return _subView.GetDiagnoseTarget();
        }

        /// <summary>
        /// 获取导出范围
        /// 0：本地， 1：控制器， 2：本地 + 控制器
        /// </summary>
        /// <returns></returns>
        public int GetExportScope()
        {
            return _subView.GetExportType();
        }

        /// <summary>
        /// 获取导出目标
        /// </summary>
        /// <returns></returns>
        public int GetExportDestination()
        {
            return _subView.GetExportDestination();
        }

        /// <summary>
        /// 显示等待
        /// </summary>
        public void ShowWaiting(string str)
        {
            // Each call disposes the previous dialog and creates a fresh one, since a disposed
            // form cannot be shown again.
            _waitingFrame?.Dispose();
            _waitingFrame = null;
            _waitingFrame = new FrameWaiting();
            _waitingFrame.SetCaption(str);
            // ShowDialog does not return until the dialog closes, which happens when CloseWaiting
            // sets DialogResult; UpdateWaiting and CloseWaiting therefore have to be reached while
            // the dialog is open.
            _waitingFrame.ShowDialog();
        }

        /// <summary>
        /// 更新等待界面
        /// </summary>
        /// <param name="str"></param>
        public void UpdateWaiting(string str)
        {
            // No null check: this relies on _waitingFrame being non-null, which the constructor
            // and ShowWaiting ensure.
            _waitingFrame.SetDescription(str);
        }

        /// <summary>
        /// 关窗等待界面
        /// </summary>
        public void CloseWaiting()
        {
            // Setting DialogResult on a modally shown form closes it and lets the pending
            // ShowDialog call in ShowWaiting return.
            _waitingFrame.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 获取绑定的系统诊断项
        /// </summary>
        public void BindSystemDiagnosisItem()
        {
            _subView.BindSystemDiagnosisItemCheck();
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
        /// Layout is suspended while scaling and size are set, and ResumeLayout(false) skips an
        /// immediate relayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "SystemDiagnoseView";
            this.Size = new System.Drawing.Size(387, 370);
            this.ResumeLayout(false);
        }
    }
}
