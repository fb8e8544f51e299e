/*
 * Shows a control-authority sub view inside a DataView and connects it to a presenter created
 * through a DevExpress MVVM context. The constructor builds the context, gets the presenter from
 * it and binds the sub view to that presenter. It then gives both the Controller taken from the
 * document's Tag and runs the sub view's load logic. The interface members only forward to the sub
 * view, which CreateDataPanel also returns as the panel. Disposing the view disposes the sub view
 * and the context.
 */
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Mask;
using Braneza.DralaRaLab.DTO.Core;
namespace Braneza.DralaRaLab.UI.View
{
    public partial class ControlAuthorityView : DataView, IControlAuthorityView
    {
        /// <summary>
        /// Set in InitMvvmContext and read by DoDataBind, so InitMvvmContext must run first; it is
        /// set to null once disposed.
        /// </summary>
        private MVVMContext _mvvmContext;
        private ControlAuthorityPresenter _presenter;

        /// <summary>
        /// Created by the field initializer before the constructor body runs, so DoDataBind can
        /// bind it and CreateDataPanel can return it.
        /// </summary>
        ControlAuthoritySubView _subView = new ControlAuthoritySubView();
        /// <summary>
        /// Order matters: _presenter is not assigned in this constructor, so DoDataBind must run
        /// before the presenter's Controller is set. The sub view also needs its Controller before
        /// its load handler is called.
        /// </summary>
        public ControlAuthorityView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            InitPanel(param.Name, param.Text);
            // The as cast gives null when Tag is not a Controller, and that null is passed on
            // unchecked to both the presenter and the sub view.
            _presenter.Controller = param.Tag as Controller;
            _subView.Controller = param.Tag as Controller;
            // Runs the sub view's load logic directly, passing null for sender and args.
            _subView.ControlAuthoritySubView_Load(null, null);
            DoAfterDisposed();
        }
        public IPresenter<IView> Presenter { get; private set; }
        public void InitMvvmContext()
        {
            // The view itself is passed as the presenter's constructor argument, so the presenter
            // can call back into this view.
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(ControlAuthorityPresenter),
            };
        }
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<ControlAuthorityPresenter>();
            Presenter = _presenter;
            // 子界面的事件交给本视图的Presenter处理
            _subView.DataBind(_presenter);
        }
        /// <summary>
        /// Empty: this view ignores refresh requests.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {

        }
        public void DoAfterDisposed()
        {
            // Any exception thrown while disposing is logged so it does not leave the Disposed
            // handler.
            this.Disposed += (sender, args) =>
            {
                try
                {
                    _subView?.Dispose();
                    _mvvmContext?.Dispose();
                    _mvvmContext = null;
                }
                catch (Exception ex)
                {
                    Braneza.DralaRaLab.BLL.Log.Logger.LogException(ex);
                }
            };
        }
        public override Control CreateDataPanel()
        {
            // Each call returns the same sub view instance.
            return _subView;
        }
        #region Impl
        /// <summary>
        /// These members only forward to the sub view.
        /// </summary>
        public string CtrlAuthorityNameCurrent { set { _subView.CtrlAuthorityNameCurrent = value; } }
        public M_CTL_AUTHORITY CtrlAuthoritySelected { get { return _subView.CtrlAuthoritySelected; } set { _subView.CtrlAuthoritySelected = value; } }
        
        public int SpeedValue
        {
            get { return _subView.SpeedValue; } set { _subView.SpeedValue = value; }
        }
        public void ShowFrameWaiting(string caption, string description)
        {
            _subView.ShowFrameWaiting(caption, description);
        }

        public void CloseFrameWaiting()
        {
            _subView.CloseFrameWaiting();
        }

        public void CloseView()
        {
            _subView.CloseView();
        }

        public string ParenFormCaption
        {
            get { return _subView.ParenFormCaption; }
        }
        #endregion

    }
}
