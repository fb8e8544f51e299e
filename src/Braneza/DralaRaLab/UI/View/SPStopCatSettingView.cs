/*
 * Stop category settings page that places a subview in the data panel of the DataView base and
 * keeps it in step with an SPStopCatSettingPresenter. An MVVMContext creates the presenter with
 * this view as its constructor parameter, and the controller taken from the DocumentInfo tag is
 * passed on to both the presenter and the subview. Showing the page reloads the parameters and
 * fills the subview. RefreshFinish reapplies the show rules and then pushes the values.
 */
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class SPStopCatSettingView : DataView, IStopCatSettingView
    {
        private MVVMContext _mvvmContext = null;
        public IPresenter<IView> Presenter
        {
            // If the view model does not implement IPresenter<IView>, the "as" cast returns null.
            // After disposal the context is null.
            get { return _mvvmContext.GetViewModel<SPStopCatSettingPresenter>() as IPresenter<IView>; }
        }
        public SPStopCatSettingPresenter PresenterSpe;
        public SPStopCatSettingSubview Subview;
        public event EventHandler ButtonVisableChanged = delegate { };
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Stop category page. Construction follows the same order as the reduced-speed page:
        /// controller, then subview, then item initialisation, then an initial show refresh.
        /// </summary>
        public SPStopCatSettingView(DocumentInfo param)
        {
            InitializeComponent();
            // DoDataBind relies on the context created here, so these two calls cannot swap
            // places.
            InitMvvmContext();
            DoDataBind();
            PresenterSpe.Controller = param.Tag as Controller;
            InitPanel(param.Name, param.Text);
            // The disposal handler is registered before the subview exists. It only touches the
            // MVVM context, so that order is harmless.
            DoAfterDisposed();
            Subview = new SPStopCatSettingSubview(this);
            Subview.Parent = (panelData as Control);
            Subview.Controller = PresenterSpe.Controller;
            // Builds the subview items from the controller set on the line above.
            Subview.InitControlItems();
            // Runs after InitControlItems, because it iterates the subview's item list, which
            // InitControlItems fills.
            ViewShowRefresh(PresenterSpe.Controller, 0);
            this.VisibleChanged += SPStopCat0SettingView_VisibleChanged;
        }

        #region MVVM

        public void DoAfterDisposed()
        {
            this.Disposed += new System.EventHandler((sender, args) =>
            {
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            });
        }
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(SPStopCatSettingPresenter),
            };
        }

        public void DoDataBind()
        {
            PresenterSpe = _mvvmContext.GetViewModel<SPStopCatSettingPresenter>();
        }
        public void SetButtonVisable()
        {
        }
        #endregion

        public void ViewShowRefresh(object controller, uint refreshType)
        {
            foreach (ControlItemShowStrategy formatItem in Subview.ListControlItem)
                formatItem.RefreshShow(controller, false);
        }
        /// <summary>
        /// Reloads the parameters and updates the subview each time the page becomes visible.
        /// </summary>
        private void SPStopCat0SettingView_VisibleChanged(object sender, EventArgs e)
        {
            // A hide event returns at once, so the parameters are reloaded only on the way to
            // being shown.
            if (!this.Visible) return;
            ((ParamPresenter<IStopCatSettingView>)PresenterSpe).RefreshData(this, EventArgs.Empty);
            Subview.UpdateDataToView();
        }

        /// <summary>
        /// Visibility rules are reapplied before the data is pushed into the subview.
        /// </summary>
        protected override void RefreshFinish()
        {
            ViewShowRefresh(PresenterSpe.Controller, 0);
            Subview.UpdateDataToView();
        }
        
        #region 释放资源
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.panelData.Size = new System.Drawing.Size(700, 495);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SPStopCatSettingView";
            this.ResumeLayout(false);

        }
        #endregion
        string IView.Name { get => base.Name; set => base.Name = value; }
    }
}
