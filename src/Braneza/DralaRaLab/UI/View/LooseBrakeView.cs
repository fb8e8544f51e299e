/*
 * Builds the brake-release document view. It casts the document's Tag to a Controller, obtains a
 * LooseBrakePresenter from an MVVM context, hands the presenter to a LooseBrakeSubView and exposes
 * that sub-view as the data panel. The constructor's order matters: the context must exist before
 * DoDataBind asks it for the presenter, and Controller must be set before the presenter copies it.
 * On refresh it re-evaluates every show strategy of the sub-view, and on dispose it releases the
 * sub-view and the context.
 */
#region

using System;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

#endregion

namespace Braneza.DralaRaLab.UI.View
{
    public partial class LooseBrakeView : DataView, ILooseBrakeView
    {
        #region Fields

        private MVVMContext _mvvmContext;

        #endregion

        #region Properties

        private LooseBrakePresenter _presenter { get; set; }

        public IPresenter<IView> Presenter { get; private set; }

        public Braneza.DralaRaLab.BLL.ControllerManager.Controller Controller { get; set; }

        #endregion

        #region .ctor

        public LooseBrakeView(DocumentInfo Param)
        {
            InitializeComponent();
            InitMvvmContext();
            // The Tag is cast directly, so a Tag that is not a Controller throws
            // InvalidCastException.
            Controller = (Braneza.DralaRaLab.BLL.ControllerManager.Controller)Param.Tag;
            DoDataBind();
            InitPanel(Param.Name, Param.Text);
            DoAfterDisposed();
        }

        #endregion

        #region ILooseBrakeView 成员

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(LooseBrakePresenter)
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<LooseBrakePresenter>();
            Presenter = _presenter;
            _presenter.Controller = Controller;
            _subView.DataBind(_presenter);
            // Runs after DataBind so the btnBrake strategy can read the presenter's controller.
            _subView.GetListControl();
            Load += _presenter.OnViewLoad;
            HandleDestroyed += _presenter.OnViewDestroyed;
        }

        /// <summary>
        /// As a field initializer it exists before the constructor body calls DoDataBind.
        /// </summary>
        public LooseBrakeSubView _subView = new LooseBrakeSubView();
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            foreach (var value in _subView.ListControlItem)
            {
                // Passes the view's own Controller, not the controller argument.
                value.RefreshShow(this.Controller, false);
            }
        }

        public void DoAfterDisposed()
        {
            Disposed += (sender, args) =>
            {
                // Cleanup errors are logged rather than thrown out of the Disposed handler.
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

        #endregion ILooseBrakeView 成员

        public override Control CreateDataPanel()
        {
            return _subView;
        }
       
    }
}
