/*
 * Hosts the controller debug panel as a document view. The constructor creates a
 * ControllerDebugPresenter through a DevExpress MVVMContext that passes this view as the
 * presenter's constructor argument, then gives the presenter the Controller carried in the
 * DocumentInfo tag. It fills a ControllerDebugSubView with the presenter's static item names and
 * levels. CreateDataPanel returns that sub view, and LogSwitchs reads and writes straight through
 * to it. When the control loads, ViewLoadEvent fires into the presenter's ViewLoad, and on
 * disposal the sub view and the context are released.
 */
using System;
using System.Windows.Forms;

using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;

using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

using MelraLia;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class ControllerDebugView : DataView, IControllerDebugView
    {
        #region Var

        private MVVMContext _mvvmContext;
        private ControllerDebugPresenter _presenter;

        #endregion
        public event EventHandler ViewLoadEvent;

        readonly ControllerDebugSubView _subView = new ControllerDebugSubView();


        #region Fun
        /// <summary>
        /// Order matters: DoDataBind needs the context built by InitMvvmContext, and the presenter
        /// must exist before its Controller is set. A Tag that is not a Controller makes the as
        /// cast yield null, so Controller is null.
        /// </summary>
        public ControllerDebugView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            InitPanel(param.Name, param.Text);
            _presenter.Controller = param.Tag as Controller;
            InitSubView();
            DoAfterDisposed();
        }
        #endregion
        #region IView
        public IPresenter<IView> Presenter { get; private set; }
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(ControllerDebugPresenter)
            };
        }
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<ControllerDebugPresenter>();
            Presenter = _presenter;
            // Subscribed here so the presenter receives the event that UserDefineAlarmsView_Load
            // raises. InitializeComponent wires that handler to Load.
            ViewLoadEvent += _presenter.ViewLoad;
        }
        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }
        public void DoAfterDisposed()
        {
            this.Disposed += (sender, args) =>
            {
                // Any exception while releasing is logged and kept inside the Disposed handler.
                try
                {
                    _subView?.Dispose();
                    _mvvmContext?.Dispose();
                    _mvvmContext = null;
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            };
        }
        #endregion
        #region InitControl

        void InitSubView()
        {
            _subView.InitControls(ControllerDebugPresenter.ItemNames, ControllerDebugPresenter.ItemLevels);
        }
        #endregion
        public override Control CreateDataPanel()
        {
            return _subView;
        }

        #region Event



        private void UserDefineAlarmsView_Load(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(ViewLoadEvent, null, null);
        }

        public M_LOGSWITCH_COLLECT LogSwitchs
        {
            get { return _subView.LogSwitchs; }
            set { _subView.LogSwitchs = value; }
        }
        #endregion
    }
}
