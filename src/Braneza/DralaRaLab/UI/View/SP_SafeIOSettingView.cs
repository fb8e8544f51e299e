/*
 * Builds the safe IO settings view, whose subview is returned as the data panel and shares the
 * presenter's controller. The constructor creates the presenter through a DevExpress MVVM context,
 * refreshes how each control item is shown and subscribes to SafeIOStatusChanged on the
 * safe-parameter settings manager singleton. Becoming visible reloads presenter data and turns on
 * real-time safe IO queries; becoming hidden turns them off. Status events reach the subview only
 * while the view is visible. The subscription is removed in the Disposed handler and again in the
 * finalizer, and the Disposed handler also releases the MVVM context.
 */
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.Services;
using DevExpress.Utils.Extensions.Helpers;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class SP_SafeIOSettingView : DataView, ISafeIOSettingView
    {
        private MVVMContext _mvvmContext = null;
        public IPresenter<IView> Presenter
        {
            get { return _mvvmContext.GetViewModel<SP_SafeIOSettingPresenter>() as IPresenter<IView>; }
        }
        public SP_SafeIOSettingPresenter PresenterSpe;
        public SP_SafeIOSettingSubview Subview;
        private System.ComponentModel.IContainer components = null;

        public SP_SafeIOSettingView(DTO.Core.DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            InitPanel(param.Name, param.Text);
            // A tag that is not a Controller becomes null through 'as' and is passed on to the
            // subview unchanged.
            PresenterSpe.Controller = param.Tag as Controller;
            DoAfterDisposed();
            Subview = new SP_SafeIOSettingSubview(this);
            Subview.Controller = PresenterSpe.Controller;
            ViewShowRefresh(PresenterSpe.Controller, 0);
            // Both handlers run on every visibility change, in subscription order: the data reload
            // first, then the real-time query switch.
            this.VisibleChanged += SP_SafeIOSettingView_Load;
            this.VisibleChanged += SP_SafeIOSettingView_VisibleChanged;
            // The singleton manager keeps a reference to this view through the handler until it is
            // removed again.
            MelraLia.MController.GetInstance().GetSafeParaSettingMgr().SafeIOStatusChanged += SP_SafeIOSettingSubview_SafeIOStatusChanged;
        }
        ~SP_SafeIOSettingView()
        {
            // Removes the same handler that the Disposed handler removes.
            MelraLia.MController.GetInstance().GetSafeParaSettingMgr().SafeIOStatusChanged -= SP_SafeIOSettingSubview_SafeIOStatusChanged;
        }

        /// <summary>
        /// Virtual so a subclass can build a different context; any override must still set
        /// _mvvmContext before DoDataBind reads it.
        /// </summary>
        public virtual void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(SP_SafeIOSettingPresenter),
            };
        }

        public void DoDataBind()
        {
            PresenterSpe = _mvvmContext.GetViewModel<SP_SafeIOSettingPresenter>();
        }
        public void DoAfterDisposed()
        {
            this.Disposed += new System.EventHandler((sender, args) =>
            {
                // Unsubscribing first stops status events from reaching a disposed view.
                MelraLia.MController.GetInstance().GetSafeParaSettingMgr().SafeIOStatusChanged -= SP_SafeIOSettingSubview_SafeIOStatusChanged;
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            });
        }
        public override Control CreateDataPanel()
        {
            // The base class takes the subview as its data panel, which is why Subview.Parent is
            // never set here.
            return Subview;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Each item re-evaluates its own visibility from the controller, always with false as
            // the second argument.
            foreach (ControlItemShowStrategy formatItem in Subview.ListControlItem)
                formatItem.RefreshShow(controller, false);
        }
        /// <summary>
        /// Refreshes item visibility, then lets the subview refresh its tail part; always returns
        /// 0.
        /// </summary>
        public int RefreshTail()
        {
            ViewShowRefresh(PresenterSpe.Controller, 0);
            Subview.RefreshTail();
            return 0;
        }
        private void SP_SafeIOSettingView_Load(object sender, EventArgs e)
        {
            // Only a view that has become visible reloads its data.
            if (!this.Visible) return;
            ((ParamPresenter<ISafeIOSettingView>)PresenterSpe).RefreshData(this, EventArgs.Empty);
        }
        private void SP_SafeIOSettingView_VisibleChanged(object sender, EventArgs e)
        {

            // Real-time querying stays on only while the page is shown, e.g. hiding the page
            // passes false and stops it.
            if (this.Visible)
                MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MQuerySafeIORealTime(true);
            else
                MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MQuerySafeIORealTime(false);

        }
        private void SP_SafeIOSettingSubview_SafeIOStatusChanged(object sender, EventArgs e)
        {
            // Hidden views ignore status updates, matching the query switch-off on hide.
            if (!this.Visible) return;

            // The sender carries the IO state; 'as' gives null for any other type, and that null
            // is passed to the subview as is.
            var _safeIO = sender as MelraLia.M_S_SAFEIO;

            Subview.UpdateIOSignal(_safeIO);

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.panelData.Size = new System.Drawing.Size(817, 522);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SP_SafeIOSettingView";
            this.Size = new System.Drawing.Size(817, 577);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Explicit IView member that maps the interface's Name onto the control's own Name.
        /// </summary>
        string IView.Name { get => base.Name; set => base.Name = value; }
    }
}
