/*
 * Builds the document view for the safe low-speed settings and wires it to its presenter and
 * subview. The constructor creates a DevExpress MVVM context that builds the presenter with this
 * view as its argument. It hands the controller from the DocumentInfo tag to both presenter and
 * subview, places the subview in panelData and refreshes how every control item is shown. Each
 * time the view becomes visible, the presenter reloads its data and the subview copies it into its
 * controls. RefreshFinish repeats the show refresh and the copy, and disposal releases the MVVM
 * context.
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
    public partial class SPSafeLowSpeedSettingView : DataView, ISafeLowSpeedSettingView
    {
        private MVVMContext _mvvmContext = null;
        public IPresenter<IView> Presenter
        {
            // Asks the MVVM context for the view model each time it is read, so it works only
            // while _mvvmContext is set, which ends when the Disposed handler nulls it.
            get { return _mvvmContext.GetViewModel<SPSafeLowSpeedSettingPresenter>() as IPresenter<IView>; }
        }
        public SPSafeLowSpeedSettingPresenter PresenterSpe;
        public SPSafeLowSpeedSettingSubview Subview;
        public event EventHandler ButtonVisableChanged = delegate { };
        private System.ComponentModel.IContainer components = null;

        public SPSafeLowSpeedSettingView(DocumentInfo param)
        {
            InitializeComponent();
            // InitMvvmContext must run before DoDataBind, because DoDataBind reads _mvvmContext to
            // obtain PresenterSpe.
            InitMvvmContext();
            DoDataBind();
            InitPanel(param.Name, param.Text);
            // The tag is cast with 'as', so a tag that is not a Controller leaves the presenter's
            // controller null, and that null then flows into the subview and the first refresh.
            PresenterSpe.Controller = param.Tag as Controller;
            Subview = new SPSafeLowSpeedSettingSubview(this);
            Subview.Controller = PresenterSpe.Controller;
            Subview.Parent = (panelData as Control);
            // Control items must exist before ViewShowRefresh on the next line, which walks
            // Subview.ListControlItem.
            Subview.InitControlItems();
            ViewShowRefresh(PresenterSpe.Controller, 0);
            DoAfterDisposed();
            this.VisibleChanged += SPSafeLowSpeedSettingView_VisibleChanged;
        }

        #region MVVM

        public void DoAfterDisposed()
        {
            // Releasing the context on Disposed rather than in Dispose(bool) keeps the
            // designer-style Dispose override untouched; the handler nulls the field so later
            // reads see no context.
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
                ViewModelType = typeof(SPSafeLowSpeedSettingPresenter),
            };
        }

        public void DoDataBind()
        {
            PresenterSpe = _mvvmContext.GetViewModel<SPSafeLowSpeedSettingPresenter>();
        }
        public void SetButtonVisable()
        {
        }
        #endregion

        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Each item decides its own visibility from the controller; false is passed as the
            // second argument on every call from this view.
            foreach (ControlItemShowStrategy formatItem in Subview.ListControlItem)
                formatItem.RefreshShow(controller, false);
        }
        private void SPSafeLowSpeedSettingView_VisibleChanged(object sender, EventArgs e)
        {
            // A hidden view skips the reload, so data is fetched only when the page is actually
            // shown.
            if (!this.Visible) return;
            ((ParamPresenter<ISafeLowSpeedSettingView>)PresenterSpe).RefreshData(this, EventArgs.Empty);
            // Runs after the presenter refresh so the controls receive the freshly loaded values.
            Subview.UpdateDataToView();
        }

        protected override void RefreshFinish()
        {
            // Re-evaluates item visibility before copying data, so items shown or hidden by the
            // new controller state get correct values.
            ViewShowRefresh(PresenterSpe.Controller, 0);
            Subview.UpdateDataToView();
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.panelData.Size = new System.Drawing.Size(702, 589);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SPSafeLowSpeedSettingView";
            this.Size = new System.Drawing.Size(702, 644);
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Explicit IView member that maps the interface's Name onto the control's own Name.
        /// </summary>
        string IView.Name { get => base.Name; set => base.Name = value; }
    }
}
