/*
 * Shows a controller's axis-limit settings in a DataView. The constructor creates an MVVMContext
 * whose view model is SP_AxisLimitSettingPresenter and gives that presenter the Controller from
 * the DocumentInfo tag. It then builds SP_AxisLimitSettingSubview as the data panel, copies the
 * same controller to it, and redraws its control items. Each time the view becomes visible, and in
 * the RefreshFinish override, the subview reloads its data source and expands its groups.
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
    public partial class SP_AxisLimitSettingView : DataView, IAxisLimitSettingsView
    {
        private MVVMContext _mvvmContext;
        public SP_AxisLimitSettingPresenter PresenterSpe;
        public SP_AxisLimitSettingSubview Subview = null;
        /// <summary>
        /// Reads the view model from _mvvmContext on every access, so it works only between
        /// InitMvvmContext and the disposal that clears the context.
        /// </summary>
        public IPresenter<IView> Presenter
        {
            get { return _mvvmContext.GetViewModel<SP_AxisLimitSettingPresenter>(); }
        }

        /// <summary>
        /// Starts with an empty handler so SetButtonVisable can raise the event without a null
        /// check.
        /// </summary>
        public event EventHandler ButtonVisableChanged = (c, d) => { };

        public SP_AxisLimitSettingView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            // DoDataBind reads the view model from the context, so it must follow InitMvvmContext.
            DoDataBind();
            InitPanel(param.Name, param.Text);
            PresenterSpe.Controller = param.Tag as Controller;
            DoAfterDisposed();
            // The presenter gets the controller before the subview exists, and the subview then
            // copies it. ViewShowRefresh iterates Subview.ListControlItem, so it must come after
            // the subview is created.
            Subview = new SP_AxisLimitSettingSubview(this);
            
            Subview.Controller = PresenterSpe.Controller;
            Subview.InitControlItems();
            ViewShowRefresh(PresenterSpe.Controller, (UInt32)0);
            // Subscribed last, so no visibility change during construction reaches the handler
            // before Subview is built.
            VisibleChanged += SP_AxisLimitSettingView_VisibleChanged;
        }

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(SP_AxisLimitSettingPresenter)
            };
        }

        public void DoDataBind()
        {
            PresenterSpe = _mvvmContext.GetViewModel<SP_AxisLimitSettingPresenter>();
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
            ButtonVisableChanged(null, null);
        }

        #region 实时刷新
        /// <summary>
        /// Does nothing while hidden. On show, the presenter refreshes with this view as sender
        /// before the grid reloads its data source.
        /// </summary>
        private void SP_AxisLimitSettingView_VisibleChanged(object sender, EventArgs e)
        {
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
