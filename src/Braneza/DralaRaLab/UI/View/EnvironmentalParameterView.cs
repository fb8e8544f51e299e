/*
 * Hosts an environmental-parameter editing panel as a DataView and forwards temperature,
 * calibration data and encoder-calibration state to an embedded sub-view. The constructor captures
 * the synchronization context, then builds an MVVMContext whose presenter receives this view. It
 * resolves the Controller and binds the presenter and sub-view, then builds the panel and
 * registers cleanup. The Load and HandleDestroyed events are routed to the presenter. When the
 * view is disposed, the sub-view and MVVM context are released.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraTreeList.Columns;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using MelraLia;

namespace Braneza.DralaRaLab.UI.View
{
    public class EnvironmentalParameterView : DataView, IEnvironmentalParameterView, IParamSettingsChildView, IView
    {
        private MVVMContext _mvvmContext;
        private EnvironmentalParameterViewPresenter _presenter;
        /// <summary>
        /// 当前控制器
        /// </summary>
        public Controller Controller { get; set; }
        /// <summary>
        /// Presenter
        /// </summary>
        public IPresenter<IView> Presenter { get; private set; }
        /// <summary>
        /// 同步上下文
        /// </summary>
        public SynchronizationContext SyncContext { get; set; }

        /// <summary>
        /// 示教器温度
        /// </summary>
        public double Temperature
        {
            // Nothing is stored here; reads and writes go straight to the sub-view.
            get => _subview.SubTemperature;
            set => _subview.SubTemperature = value;
        }

        /// <summary>
        /// 校准数据
        /// </summary>
        public string CalibData
        {
            get => _subview.CalibData;
            set => _subview.CalibData = value;
        }

        /// <summary>
        /// 是否进行编码器校准
        /// </summary>
        public bool IsEncoderCalib
        {
            // Getter only: the flag reflects the sub-view's current state.
            get => _subview.IsEncoderCalib;
        }

        private IContainer components = null;

        public EnvironmentalParameterView(DocumentInfo param)
        {
            // Read on the constructing thread; it is null if that thread has no context installed.
            SyncContext = SynchronizationContext.Current;
            InitializeComponent();
            InitMvvmContext();
            // The cast uses as, so a Tag that is not a Controller gives null instead of throwing.
            // It must run before DoDataBind, which copies Controller into the presenter.
            Controller = param.Tag as Controller;
            DoDataBind();
            InitPanel(param.Name, param.Text);
            DoAfterDisposed();
        }
        public void InitMvvmContext()
        {
            // The view itself is the presenter's constructor argument, so the presenter is built
            // holding a reference back to this view.
            _mvvmContext = new MVVMContext { ViewModelConstructorParameter = this, ViewModelType = typeof(EnvironmentalParameterViewPresenter) };
        }

        /// <summary>
        /// 视图和逻辑绑定
        /// </summary>
        public void DoDataBind()
        {
            // Requires InitMvvmContext to have run first; otherwise _mvvmContext is null here.
            _presenter = _mvvmContext.GetViewModel<EnvironmentalParameterViewPresenter>();
            Presenter = _presenter;
            _presenter.Controller = Controller;
            // _subview already exists because its field initializer runs before the constructor
            // body.
            _subview.DoDataBind(_presenter);
            Load += OnLoad;
            HandleDestroyed += _presenter.OnViewDestroyed;
        }

        /// <summary>
        /// 视图实时刷新
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="refreshType"></param>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // None
        }
        public void DoAfterDisposed()
        {
            // Cleanup runs from the Disposed event, and exceptions are logged instead of escaping
            // disposal.
            this.Disposed += (sender, args) =>
            {
                try
                {
                    if (_subview != null)
                        _subview.Dispose();

                    if (_mvvmContext != null)
                        _mvvmContext.Dispose();
                    // Cleared so that a later null check treats the context as released.
                    _mvvmContext = null;
                }
                catch (Exception e)
                {
                    Logger.LogException(e);
                }

            };
        }

        /// <summary>
        /// 判断示教器输入的温度是否正确
        /// </summary>
        /// <returns></returns>
        public bool TemperatureValueCorrent()
        {
            return _subview.TemperatureValueCorrent();
        }

        /// <summary>
        /// 重置View页面
        /// </summary>
        public void ResetView()
        {
            _subview.ResetView();
        }

        /// <summary>
        /// 创建View界面
        /// </summary>
        /// <returns></returns>
        public override Control CreateDataPanel()
        {
            // Each call returns the same sub-view instance created at field initialization.
            return _subview;
        }

        /// <summary>
        /// 创建向导界面
        /// </summary>
        /// <returns></returns>
        public override Control CreateWizardPanel()
        {
            // This view provides no wizard panel.
            return null;
        }

        private EnvironmentalParametersSubView _subview = new EnvironmentalParametersSubView();

        private void OnLoad(object sender, EventArgs e)
        {
            _presenter.OnViewLoad(sender, e);
        }

        /// <summary>
        /// Only the designer container is released here; the sub-view and MVVM context are released
        /// by the Disposed handler.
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
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }

        /// <summary>
        /// The explicit implementation maps IView.Name onto the control's own Name property.
        /// </summary>
        string IView.Name
        {
            get => base.Name;
            set => base.Name = value;
        }

    }
}
