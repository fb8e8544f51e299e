/*
 * Shows a controller's axis-velocity settings in a DataView. SP_AxisVelocitySettingPresenter is
 * created through an MVVMContext and receives the Controller from the DocumentInfo tag.
 * SP_AxisVelocitySettingSubview becomes the data panel, shares that controller, and has its
 * control items redrawn at construction. Unlike the axis-limit view, it raises
 * ButtonVisableChanged once while being built. Visibility changes and RefreshFinish reload the
 * subview grid and expand its groups.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class SP_AxisVelocitySettingView : DataView, IAxisVelocitySettingView
    {
        private MVVMContext _mvvmContext;
        public SP_AxisVelocitySettingPresenter PresenterSpe;
        public SP_AxisVelocitySettingSubview Subview = null;
        public IPresenter<IView> Presenter
        {
            // Resolves the view model from _mvvmContext on each read, so it is usable only until
            // disposal sets the context to null.
            get { return _mvvmContext.GetViewModel<SP_AxisVelocitySettingPresenter>(); }
        }

        public event EventHandler ButtonVisableChanged = (c, d) => { };
        public SP_AxisVelocitySettingView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            // Must follow InitMvvmContext, because it pulls the presenter from that context.
            DoDataBind();
            InitPanel(param.Name, param.Text);
            PresenterSpe.Controller = param.Tag as Controller;
            DoAfterDisposed();
            Subview = new SP_AxisVelocitySettingSubview(this);
            // The subview receives the same Controller instance the presenter got from param.Tag.
            // If the tag is not a Controller, both receive null.
            Subview.Controller = PresenterSpe.Controller;
            Subview.InitControlItems();
            // refreshType is ignored. Each control item of the subview redraws from the controller
            // passed in.
            ViewShowRefresh(PresenterSpe.Controller, (UInt32)0);
            // Raises ButtonVisableChanged with a null sender and null args. Only handlers already
            // attached at this point receive it.
            SetButtonVisable();
            VisibleChanged += SP_AxisVelocitySettingView_VisibleChanged;

        }

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(SP_AxisVelocitySettingPresenter)
            };
        }

        public void DoDataBind()
        {
            PresenterSpe = _mvvmContext.GetViewModel<SP_AxisVelocitySettingPresenter>();
        }
        public void ViewShowRefresh(object controller, UInt32 refreshType)
        {
            foreach (var i in Subview.ListControlItem)
                i.RefreshShow(controller);
        }

        public void DoAfterDisposed()
        {
            // The context is disposed once with the view. The reset to null makes any later read
            // of Presenter fail, not reuse a disposed context.
            Disposed += (sender, args) =>
            {
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            };

        }

        public override Control CreateDataPanel()
        {
            return Subview;
        }

        public void SetButtonVisable()
        {
            ButtonVisableChanged(null, null);
        }

        #region 实时更新
        private void SP_AxisVelocitySettingView_VisibleChanged(object sender, EventArgs e)
        {
            // A hidden view skips the refresh. On show, the presenter reloads data first, then the
            // subview grid is rebound and its groups expanded.
            if (!Visible) return;
            PresenterSpe.RefreshData(this, EventArgs.Empty);
            Subview.UpdateDataSource();
            Subview.ExpandAllGroups();
        }

        protected override void RefreshFinish()
        {
            Subview.UpdateDataSource();
            Subview.ExpandAllGroups();
        }

        #endregion
    }
}
