/*
 * Hosts a RunLineResetSubView inside a DataView and links it to a RunLineResetPresenter that a
 * DevExpress MVVMContext builds. The constructor runs its steps in a fixed order. It creates the
 * context, takes the Controller from the document info's Tag, binds the presenter and passes that
 * Controller to it, then sets up the panel and the disposal hook. GetMode and SetMode forward to
 * the subview's Mode. On Load the presenter refreshes data only when a connected controller
 * exists.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class RunLineResetView : DataView, IRunLineResetView
    {
        /// <summary>
        /// DoDataBind reads this, so InitMvvmContext must run before it. The disposal handler
        /// clears it.
        /// </summary>
        private MVVMContext _mvvmContext = null;

        private RunLineResetPresenter _presenter;

        public IPresenter<IView> Presenter { get; private set; }

        /// <summary>
        /// 此控制器。
        /// </summary>
        public Controller Controller { get; set; }
 
        /// <summary>
        /// This single instance is the data panel and the target of GetMode and SetMode, and it is
        /// disposed when the view is disposed.
        /// </summary>
        private readonly RunLineResetSubView _subview = new RunLineResetSubView();

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="param">视图参数。</param>
        public RunLineResetView(DTO.Core.DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();

            // Tag is cast directly, so a Tag of another type throws here. The cast must come
            // before DoDataBind, which copies Controller to the presenter.
            Controller = (Controller)param.Tag;
 
            DoDataBind();

            InitPanel(param.Name, param.Text);

            DoAfterDisposed();
        }

        /// <summary>
        /// 初始化MVVM上下文。
        /// </summary>
        public void InitMvvmContext()
        {
            // The view itself is handed to the presenter as its constructor argument.
            this._mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(RunLineResetPresenter)
            };
        }

        /// <summary>
        /// 数据绑定。
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<RunLineResetPresenter>();
            Presenter = _presenter;
            // The presenter keeps the controller present at this moment, so setting Controller
            // later does not reach it.
            _presenter.Controller = Controller;
        }

        /// <summary>
        /// 策略基类判断时使用。
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="refreshType"></param>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }

        /// <summary>
        /// 处置后执行事件。
        /// </summary>
        public void DoAfterDisposed()
        {
            Disposed += (sender, args) =>
            {
                // Errors during cleanup are logged, not rethrown out of the Disposed event.
                try
                {
                    _subview?.Dispose();
                    _mvvmContext?.Dispose();
                    _mvvmContext = null;
                }
                catch (Exception e)
                {
                    Logger.LogException(e);
                }
            };
        }

        /// <summary>
        /// 创建子视图。
        /// </summary>
        /// <returns>UI控件。</returns>
        public override Control CreateDataPanel()
        {
            return _subview;
        }

        /// <summary>
        /// 创建子向导。
        /// </summary>
        /// <returns>UI控件。</returns>
        public override Control CreateWizardPanel()
        {
            // This view offers no wizard panel.
            return null;
        }

        /// <summary>
        /// 获取模式。
        /// </summary>
        /// <returns></returns>
        public MelraLia.MRunLineResetMode GetMode()
        {
            return _subview.Mode;
        }

        /// <summary>
        /// 设置模式。
        /// </summary>
        /// <param name="mode"></param>
        public void SetMode(MelraLia.MRunLineResetMode mode)
        {
            _subview.Mode = mode;
        }

        private void RunLineResetView_Load(object sender, EventArgs e)
        {
            // Without a connected controller the subview keeps its designer state, with neither
            // option checked.
            if ((Controller == null) || !Controller.IsConnected())
            {
                return;
            }

            // Passes this view as the sender, with null event data.
            _presenter.RefreshData(this, null);
        }
    }
}
