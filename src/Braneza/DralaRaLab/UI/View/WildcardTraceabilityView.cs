/*
 * Backs the assisted-debugging page. The constructor builds a DevExpress MVVM context for
 * WildcardTraceabilityPresenter, gives the presenter the Controller from DocumentInfo.Tag, keeps
 * the constructing thread's SynchronizationContext and registers disposal cleanup. The page
 * content is WildcardTraceabilitySubView; this view forwards the general-page switch state to it
 * and refreshes its control items on request. The presenter drives a ProgressView through this
 * view: ShowProgressView creates it, and the update, finish, end and visibility calls act on it,
 * each doing nothing until a ProgressView exists.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 助理调试界面
    /// </summary>
    public partial class WildcardTraceabilityView : DataView, IWildcardTraceabilityView
    {
        private MVVMContext _mvvmContext;
        private WildcardTraceabilityPresenter _presenter;
        public IPresenter<IView> Presenter { get; private set; }
        /// <summary>
        /// 操作主线程同步上下文
        /// </summary>
        public SynchronizationContext SyncContext { get; set; }

        /// <summary>
        /// 助理调试时手柄命令触发子界面
        /// </summary>
        private WildcardTraceabilitySubView _subView = new WildcardTraceabilitySubView();

        /// <summary>
        /// 助理调试时进度显示界面
        /// </summary>
        private ProgressView _progressView;

        private IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="param">界面参数</param>
        public WildcardTraceabilityView(DocumentInfo param)
        {
            //初始化界面资源
            InitializeComponent();

            //初始化MVVM上下文
            InitMvvmContext();

            //获取Presenter
            _presenter = _mvvmContext.GetViewModel<WildcardTraceabilityPresenter>();

            // The as-cast leaves Controller null when Tag is not a Controller, instead of
            // throwing.
            _presenter.Controller = param.Tag as Controller;

            //绑定数据
            DoDataBind();

            //初始化界面
            InitPanel(param.Name, param.Text);
            // Taken on the constructing thread; the setter is public, so other code may replace
            // it.
            SyncContext = SynchronizationContext.Current;

            //处理窗体关闭时释放资源
            DoAfterDisposed();
        }

        /// <summary>
        /// 初始化MVVM上下文
        /// </summary>
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(WildcardTraceabilityPresenter)
            };
        }

        /// <summary>
        /// Sets Presenter, the interface-typed handle other code uses to reach the presenter.
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<WildcardTraceabilityPresenter>();
            Presenter = _presenter;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // The controller argument is passed to each item together with false; refreshType is
            // not used.
            foreach (ControlItemShowStrategy item in _subView.ListControlItem)
                item.RefreshShow(controller, false);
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
        /// 进入普通页面按钮状态
        /// </summary>
        public bool GeneralOpenSts
        {
            get => _subView.GeneralOpenSwitchSts;
            // Writes the state straight into the sub-view's general-page switch, and reads come
            // from there too.
            set => _subView.GeneralOpenSwitchSts = value;
        }

        /// <summary>
        /// 显示进度条
        /// </summary>
        /// <param name="caption">标题</param>
        /// <param name="msgInfo">显示信息</param>
        /// <param name="totalTime">总时间默认无时间</param>
        public void ShowProgressView(string caption, string msgInfo = "", int totalTime = 0)
        {
            // Only constructs the progress view with caption, message and time; nothing here shows
            // it, and the later calls act on whichever instance was created most recently.
            _progressView = new ProgressView(true, caption)
            {
                TotalTime = totalTime,
                IsTriggerByOutside = true,
                MsgInfo = msgInfo
            };
        }

        /// <summary>
        /// 完成进度条
        /// </summary>
        public void FinishProgressView()
        {
            _progressView?.Finish();
        }

        /// <summary>
        /// 更新进度条进度
        /// </summary>
        /// <param name="position"></param>
        public void UpdateProgressPosition(int position)
        {
            // Setting the position before ShowProgressView has run is silently ignored.
            if (_progressView != null)
            {
                _progressView.CurrentPosition = position;
            }
        }

        /// <summary>
        /// 更新进度信息
        /// </summary>
        /// <param name="msgInfo"></param>
        public void UpdateProgressMsgInfo(string msgInfo)
        {
            if (_progressView != null)
                _progressView.MsgInfo = msgInfo;
        }

        /// <summary>
        /// 结束进度条
        /// </summary>
        public void EndProgress()
        {
            if (_progressView != null)
                _progressView.End();
        }

        public void SetProgressBarVisiable(bool isVisiable)
        {
            if (_progressView != null)
                _progressView.SetProgressBarVisiable(isVisiable);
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "WildcardTraceabilityView";
            this.ResumeLayout(false);
        }
    }
}
