/*
 * Provides the work-object editing page as a shell around WobjSettingsSubView. The work-object
 * data, the U and O frame poses, their calibration results and methods, the saved flag and the
 * description are all read and written straight through the sub-view, giving the presenter a
 * control-free interface. The DocumentInfo constructor creates WobjSettingsPresenter via a
 * DevExpress MVVM context, binds it into the sub-view, hooks Load and HandleDestroyed, and then
 * sets the presenter's Controller from DocumentInfo.Tag with an as-cast, which yields null for any
 * other Tag type. Loading initializes the sub-view before calling the presenter's OnViewLoad, and
 * ButtonVisableChanged publishes the sub-view's button visibility.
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
    /// 工件数据界面
    /// </summary>
    public partial class WobjSettingsView : DataView, IWobjSettingsView
    {
        private MVVMContext _mvvmContext;
        private WobjSettingsPresenter _presenter;
        /// <summary>
        /// 工件Id
        /// </summary>
        public int WobjId => _subView.WobjId;

        /// <summary>
        /// 工件数据
        /// </summary>
        public M_WobjData WobjData
        {
            get => _subView.WobjData;
            set => _subView.WobjData = value;
        }

        /// <summary>
        /// U 坐标系
        /// </summary>
        public M_Pose UFrame
        {
            // Reading returns the U frame pose currently held by the sub-view; writing replaces it
            // there.
            get => _subView.UFrame;
            set => _subView.UFrame = value;
        }

        /// <summary>
        /// O 坐标系
        /// </summary>
        public M_Pose OFrame
        {
            get => _subView.OFrame;
            set => _subView.OFrame = value;
        }

        /// <summary>
        /// U 坐标系标定结果
        /// </summary>
        public M_Pose UFrameCalibResult
        {
            // The calibration result is held apart from UFrame itself, so setting one does not
            // change the other through this view.
            get => _subView.UFrameCalibResult;
            set => _subView.UFrameCalibResult = value;
        }

        /// <summary>
        /// O 坐标系标定结果
        /// </summary>
        public M_Pose OFrameCalibResult
        {
            get => _subView.OFrameCalibResult;
            set => _subView.OFrameCalibResult = value;
        }

        /// <summary>
        /// U 坐标系标定方式
        /// </summary>
        public MWobjUFrameCalibMethod UFrameCalibMethod
        {
            get => _subView.UFrameCalibMethod;
            set => _subView.UFrameCalibMethod = value;
        }

        /// <summary>
        /// O 坐标系标定方式
        /// </summary>
        public MWobjOFrameCalibMethod OFrameCalibMethod
        {
            get => _subView.OFrameCalibMethod;
            set => _subView.OFrameCalibMethod = value;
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
        /// 工件描述
        /// </summary>
        public string WobjDescription
        {
            get => _subView.WobjDescription;
            set => _subView.WobjDescription = value;
        }

        /// <summary>
        /// 工件描述是否可用
        /// </summary>
        public bool WobjDescriptionEnable
        {
            // Write-only: the presenter can enable or disable the description field but cannot
            // query its state here.
            set => _subView.WobjDescriptionEnable = value;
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
        /// 工件界面
        /// </summary>
        private WobjSettingsSubView _subView = new WobjSettingsSubView();

        private IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public WobjSettingsView()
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
        public WobjSettingsView(DocumentInfo param)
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
                ViewModelType = typeof(WobjSettingsPresenter)
            };
        }

        /// <summary>
        /// Needs InitMvvmContext to have run first, since _mvvmContext is null until then; the
        /// presenter must be bound into the sub-view before Load fires.
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<WobjSettingsPresenter>();
            Presenter = _presenter;
            _subView.DataBind(_presenter);
            Load += OnLoad;
            // HandleDestroyed goes straight to the presenter, while Load goes through OnLoad so
            // the sub-view is initialized first.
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
                    // The O and U frame pictures' images are disposed explicitly before the
                    // sub-view itself; a null Image is skipped.
                    if (_subView._panelWobj.picOFrame.Image != null)
                        _subView._panelWobj.picOFrame.Image.Dispose();
                    if (_subView._panelWobj.picUFrame.Image != null)
                        _subView._panelWobj.picUFrame.Image.Dispose();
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
            // visibility travels as the sender (a boxed bool) with null EventArgs, so handlers
            // must read it from sender.
            ButtonVisableChanged.Invoke(visable, null);
        }

        /// <summary>
        /// 视图加载时
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void OnLoad(object sender, EventArgs e)
        {
            // No try/catch here, so an exception from InitSubView or the presenter's OnViewLoad
            // propagates out of the Load event.
            _subView.InitSubView();
            _presenter.OnViewLoad(sender, e);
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
        /// BeginInit and EndInit on panelWizard bracket the splitter and data panel resizing, with
        /// layout suspended throughout and no immediate relayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)(this.panelWizard)).BeginInit();
            this.panelWizard.SuspendLayout();
            this.SuspendLayout();
            this.splitter.Size = new System.Drawing.Size(12, 336);
            this.panelData.Size = new System.Drawing.Size(400, 338);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "WobjSettingsView";
            ((ISupportInitialize)(this.panelWizard)).EndInit();
            this.panelWizard.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
