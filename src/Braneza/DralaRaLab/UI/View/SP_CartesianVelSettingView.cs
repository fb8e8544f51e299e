/*
 * Shows a controller's Cartesian velocity settings in a DataView. SP_CartesianVelSettingPresenter
 * is obtained from an MVVMContext and given the Controller from the DocumentInfo tag.
 * SP_CartesianVelSettingSubview serves as the data panel with the same controller. Unlike its
 * sibling views, RefreshFinish also redraws every control item from the presenter's controller
 * before rebinding the grid. Becoming visible triggers a presenter refresh followed by a grid
 * reload.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars;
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
    public partial class SP_CartesianVelSettingView : DataView, ICartesianVelSettingView
    {
        private MVVMContext _mvvmContext;
        public SP_CartesianVelSettingPresenter PresenterSpe;
        public SP_CartesianVelSettingSubview Subview = null;
        public IPresenter<IView> Presenter
        {
            // Fetches the view model from _mvvmContext on every access, so it depends on
            // InitMvvmContext having run and on the view not yet being disposed.
            get { return _mvvmContext.GetViewModel<SP_CartesianVelSettingPresenter>(); }
        }

        public event EventHandler ButtonVisableChanged = (c, d) => { };
        public SP_CartesianVelSettingView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            InitPanel(param.Name, param.Text);
            // A DocumentInfo whose Tag is not a Controller leaves the presenter's controller null,
            // and the subview copies that null below.
            PresenterSpe.Controller = param.Tag as Controller;
            DoAfterDisposed();
            Subview = new SP_CartesianVelSettingSubview(this);
            Subview.Controller = PresenterSpe.Controller;
            Subview.InitControlItems();
            // Runs after InitControlItems so that ListControlItem is filled before each item
            // redraws.
            ViewShowRefresh(PresenterSpe.Controller, (UInt32)0);
            VisibleChanged += SP_CartesianVelSettingView_VisibleChanged;

        }


        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(SP_CartesianVelSettingPresenter)
            };
        }

        public void DoDataBind()
        {
            PresenterSpe = _mvvmContext.GetViewModel<SP_CartesianVelSettingPresenter>();
        }
        public void ViewShowRefresh(object controller, UInt32 refreshType)
        {
            foreach (var i in Subview.ListControlItem)
                i.RefreshShow(controller);
        }

        public void DoAfterDisposed()
        {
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
          
        }
        protected override void RefreshFinish()
        {
            // Control items redraw from the controller before the data source is rebound, so both
            // reflect the same refresh.
            ViewShowRefresh(PresenterSpe.Controller, (UInt32)0);
            Subview.UpdateDataSource();
            Subview.ExpandAllGroups();
        }
        #region 实时刷新
        private void SP_CartesianVelSettingView_VisibleChanged(object sender, EventArgs e)
        {
            // Only a change to visible triggers the work; hiding the view returns at once.
            if (!Visible) return;
            PresenterSpe.RefreshData(this, EventArgs.Empty);

            Subview.UpdateDataSource();
            Subview.ExpandAllGroups();
        }

        #endregion
    }
}
