/*
 * Provides the tool-data editing page as a thin shell around ToolSettingsSubView. Every data
 * property (tool id, tool data, brake state, calibration method, saved flag, description and its
 * enabled state) reads or writes straight through to the sub-view, so the presenter edits the
 * screen only through this interface. The DocumentInfo constructor creates ToolSettingsPresenter
 * via a DevExpress MVVM context, binds it into the sub-view, hooks Load and HandleDestroyed, and
 * only then sets the presenter's Controller from DocumentInfo.Tag with an as-cast, which yields
 * null for any other Tag type. On Load the sub-view is initialized before the presenter's
 * OnViewLoad runs. Button visibility is published through ButtonVisableChanged.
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
    /// 工具数据界面
    /// </summary>
    public partial class ToolSettingsView : DataView, IToolSettingsView
    {
        private MVVMContext _mvvmContext;
        private ToolSettingsPresenter _presenter;
        /// <summary>
        /// 工具Id
        /// </summary>
        public int ToolId => _subView.ToolId;

        /// <summary>
        /// 工具数据
        /// </summary>
        public M_ToolData ToolData
        {
            get => _subView.ToolData;
            set => _subView.ToolData = value;
        }

        /// <summary>
        /// 机器人是否抱闸
        /// </summary>
        public bool RobHold
        {
            get => _subView.RobHold;
            set => _subView.RobHold = value;
        }

        /// <summary>
        /// 标定方式
        /// </summary>
        public MToolCalibMethod CalibMethod
        {
            get => _subView.CalibMethod;
            set => _subView.CalibMethod = value;
        }

        /// <summary>
        /// 保存状态
        /// </summary>
        public bool IsSaved
        {
            get => _subView.IsSaved;
            set => _subView.IsSaved = value;
        }

        /// <summary>
        /// 工具描述
        /// </summary>
        public string ToolDescription
        {
            get => _subView.ToolDescription;
            set => _subView.ToolDescription = value;
        }

        /// <summary>
        /// 工具描述是否可用
        /// </summary>
        public bool ToolDescriptionEnable
        {
            // Write-only: the presenter can enable or disable the description field but cannot
            // query its state here.
            set => _subView.ToolDescriptionEnable = value;
        }

        /// <summary>
        /// Presenter
        /// </summary>
        public IPresenter<IView> Presenter { get; private set; }

        /// <summary>
        /// 按钮显示
        /// </summary>
        public event EventHandler ButtonVisableChanged = (c, d) => { };

        /// <summary>
        /// 工具界面
        /// </summary>
        private ToolSettingsSubView _subView = new ToolSettingsSubView();

        private IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ToolSettingsView()
        {
            // Builds only the designer layout; no MVVM context, presenter, Load hook or dispose
            // handler is set up, though the forwarding properties still work because _subView is
            // created by its field initializer.
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="param">界面参数</param>
        public ToolSettingsView(DocumentInfo param)
        {
            //初始化界面资源
            InitializeComponent();

            //初始化MVVM上下文
            InitMvvmContext();

            //绑定数据
            DoDataBind();

            //初始化界面
            InitPanel(param.Name, param.Text);

            //控制器
            _presenter.Controller = param.Tag as Controller;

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
                ViewModelType = typeof(ToolSettingsPresenter)
            };
        }

        /// <summary>
        /// Needs InitMvvmContext to have run first, since _mvvmContext is null until then; the
        /// presenter is bound into the sub-view before the Load and HandleDestroyed hooks are
        /// added.
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<ToolSettingsPresenter>();
            Presenter = _presenter;
            _subView.DataBind(_presenter);
            Load += OnLoad;
            HandleDestroyed += _presenter.OnViewDestroyed;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Both arguments are ignored; the sub-view refreshes from its own state.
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
                    // Model events are unhooked before anything is disposed, so no event reaches a
                    // sub-view that is being torn down.
                    _subView.ReleaseModelEvents();
                    _mvvmContext?.Dispose();
                    _mvvmContext = null;
                    // The two tool pictures' images are disposed explicitly before the sub-view
                    // itself; a null Image is skipped.
                    if (_subView._panelTool.picTFrame.Image != null)
                        _subView._panelTool.picTFrame.Image.Dispose();
                    if (_subView._panelTool.picTLoad.Image != null)
                        _subView._panelTool.picTLoad.Image.Dispose();
                    _subView?.Dispose();
                }
                catch (Exception exception)
                {
                    // Any failure in the steps above is logged and stops the remaining steps,
                    // without passing back to the caller of Dispose.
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
        /// 显示标定出错
        /// </summary>
        /// <param name="err"></param>
        public void ShowCalibErr(MToolCalibError err)
        {
            _subView.ShowCalibErr(err);
        }

        /// <summary>
        /// 显示标定出错
        /// </summary>
        /// <param name="err"></param>
        public void ShowCalibErr(MToolCalibErrorInfo err)
        {
            _subView.ShowCalibErr(err);
        }

        /// <summary>
        /// 按钮可见性
        /// </summary>
        public bool ButtonVisable => _subView.ButtonVisable;

        /// <summary>
        /// 设置按钮显示
        /// </summary>
        public void SetButtonVisable()
        {
            bool visable = _subView.ButtonVisable;
            // The event starts with an empty handler, so Invoke never hits a null delegate; the
            // new visibility travels as the sender (a boxed bool) with null EventArgs, so handlers
            // must read it from sender.
            ButtonVisableChanged.Invoke(visable, null);
        }

        /// <summary>
        /// 视图加载时, 界面关闭一定要重新打开一次，否则会出现问题
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void OnLoad(object sender, EventArgs e)
        {
            // InitSubView runs before the presenter's load logic; an exception from either is
            // logged as error text and swallowed, so the Load event completes.
            try
            {
                _subView.InitSubView();
                _presenter.OnViewLoad(sender, e);
            }

            catch (Exception ex)
            {
                Logger.LogError(ex.ToString());
            }
        }

        public void ShowMessage(string message)
        {
            // Shown through the DataView base as a plain message notification.
            SetMessage(message, NotifyType.Message);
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
        /// BeginInit and EndInit on panelWizard bracket the data panel resize, with layout
        /// suspended throughout and no immediate relayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)(this.panelWizard)).BeginInit();
            this.panelWizard.SuspendLayout();
            this.SuspendLayout();
            this.panelData.Size = new System.Drawing.Size(358, 280);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "ToolSettingsView";
            ((ISupportInitialize)(this.panelWizard)).EndInit();
            this.panelWizard.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
