/*
 * A container control with two tabs: the first hosts a MonitorCraftFollowView and the second a
 * VisionDataView, and both are built from the DocumentInfo's Tag. The same Tag, cast to a
 * controller, is handed to the MonitorCraftFollowPresenterR25 created through an MVVMContext. The
 * control listens for connection-status changes on the MController connection. Each change posts a
 * check to the UI context, and that check disposes the control when the controller is virtual. On
 * disposal the control unsubscribes from that event and disposes its context and both child views.
 */
using DevExpress.Utils.MVVM;
using System;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
namespace Braneza.DralaRaLab.UI.View
{
    public partial class MonitorCraftFollowViewR25 : XtraUserControl, IMonitorCraftFollowViewR25
    {
        private MVVMContext _mvvmContext;
        private SynchronizationContext _synContext;
        private MonitorCraftFollowPresenterR25 _presenter;
        private MonitorCraftFollowView _monitorWorkingDataView;
        private VisionDataView _visionDataView;
        public Braneza.DralaRaLab.BLL.ControllerManager.Controller Controller
        {
            get;
            set;
        }
        /// <summary>
        /// InitMvvmContext must run before DoDataBind, because DoDataBind pulls the presenter from
        /// the context. The presenter's Controller is set only after that; a Tag that is not a
        /// Controller leaves it null.
        /// </summary>
        public MonitorCraftFollowViewR25(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            InitView(param);
            DoDataBind();
            _presenter.Controller = param.Tag as BLL.ControllerManager.Controller;
            _monitorWorkingDataView = new MonitorCraftFollowView(param.Tag);
            _monitorWorkingDataView.Dock = DockStyle.Fill;
            workingDataTabPage.Controls.Add(_monitorWorkingDataView);

            _visionDataView = new VisionDataView(param.Tag);
            _visionDataView.Dock = DockStyle.Fill;
            visionDataTabPage.Controls.Add(_visionDataView);

            // The context is captured before subscribing, so the handler always has a context to
            // post to.
            _synContext = SynchronizationContext.Current;
            MelraLia.MController.GetInstance().GetConnection().ConnectionStatusChanged +=
                MonitorCraftFollowViewR25_ConnectionStatusChanged;
            DoAfterDisposed();
        }
        private void MonitorCraftFollowViewR25_ConnectionStatusChanged(object sender, EventArgs e)
        {
            // Post queues the virtual-controller check on the captured context, so Dispose runs
            // there and not on whatever thread raised the event.
            _synContext.Post(
               delegate
               {
                   if (BLL.Core.RobotController.IsVritualController)
                   {
                       //非真实控制器看着难受,直接关闭
                       this.Dispose();
                   }
               }, sender);
        }

        void OnViewLoad(object sender, EventArgs e)
        {

        }
        private void Language()
        {
            workingDataTabPage.Text = UITools.GTR("工况数据");
            visionDataTabPage.Text = UITools.GTR("视觉数据");
        }
        IPresenter<IView> IView.Presenter
        {
            get { return _mvvmContext.GetViewModel<MonitorCraftFollowPresenterR25>(); }
        }

        public void InitMvvmContext()
        {
            // The context creates the presenter on demand and passes this view as its constructor
            // argument.
            _mvvmContext = new MVVMContext{ViewModelConstructorParameter = this,
                ViewModelType = typeof(MonitorCraftFollowPresenterR25)};
        }
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<MonitorCraftFollowPresenterR25>();
            this.Load += OnViewLoad;
        }
        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }
        public void DoAfterDisposed()
        {
            // Unsubscribing drops the singleton connection's reference to this view. Failures are
            // logged so they do not escape from disposal.
            this.Disposed += delegate (object sender, EventArgs args)
            {
                try
                {
                    MelraLia.MController.GetInstance().GetConnection().ConnectionStatusChanged -=
                    MonitorCraftFollowViewR25_ConnectionStatusChanged;
                    _mvvmContext?.Dispose();

                    _monitorWorkingDataView?.Dispose();
                    _visionDataView?.Dispose();
                    _mvvmContext = null;
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            };
        }
        private void InitView(DocumentInfo param)
        {
            Name = param.Name;
            Text = param.Text;
        }
    }
}
