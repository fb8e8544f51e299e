/*
 * Shows the mechanical lock panel as a document view. The constructor builds a
 * MachnicalLockPresenter through an MVVMContext that passes this view to it, binds the
 * MachnicalLockSubView to that presenter, and gives the presenter the Controller from the
 * DocumentInfo tag. LockStatusSelected and LockStatusCurrent forward to the sub view: the first
 * can only be read and the second can only be written. CreateDataPanel returns the same sub view.
 */
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System.Windows.Forms;
namespace Braneza.DralaRaLab.UI.View
{
    public partial class MachnicalLockView : DataView, IMachnicalLockView
    {
        private MVVMContext _mvvmContext;
        private MachnicalLockPresenter _presenter;
        MachnicalLockSubView _subView = new MachnicalLockSubView();
        /// <summary>
        /// DoDataBind relies on the context from InitMvvmContext, and Controller can only be set
        /// once DoDataBind has produced the presenter.
        /// </summary>
        public MachnicalLockView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            InitPanel(param.Name, param.Text);
            _presenter.Controller = param.Tag as Controller;
            DoAfterDisposed();
        }
        public IPresenter<IView> Presenter { get; private set; }
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(MachnicalLockPresenter),
            };
        }
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<MachnicalLockPresenter>();
            Presenter = _presenter;
            _subView.DataBind(_presenter);
        }
        public void ViewShowRefresh(object controller, uint refreshType)
        {

        }
        public void DoAfterDisposed()
        {
            this.Disposed += (sender, args) =>
            {
                // Only the MVVM context is released here. Nulling the field makes the ?. guard
                // skip it on any later run.
                _mvvmContext?.Dispose();
                _mvvmContext = null;
            };
        }
        public override Control CreateDataPanel()
        {
            return _subView;
        }

        #region Impl
        public int LockStatusSelected
        {
            get { return _subView.LockStatusSelected; }
        }
        public int LockStatusCurrent { set { _subView.LockStatusCurrent = value; } }
        #endregion

    }
}
