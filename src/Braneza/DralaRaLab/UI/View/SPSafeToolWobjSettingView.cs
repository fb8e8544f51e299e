/*
 * Settings page for tool and workpiece limits that hosts a subview inside the data panel of the
 * DataView base. The constructor creates a DevExpress MVVMContext that builds an
 * SPToolWobjSettingPresenter with this view as its constructor parameter, takes the controller
 * from the DocumentInfo tag, then builds the subview's items and applies their show rules once.
 * Each time the page is shown, the presenter reloads the parameters and the subview displays them.
 * RefreshFinish pushes the values again. Disposing the control releases the MVVM context.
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
    public partial class SPSafeToolWobjSettingView : DataView, ISafeToolWobjSettingView
    {
        /// <summary>
        /// Holds the context that owns the presenter. It is null once the page is disposed, so
        /// Presenter and DoDataBind cannot be used after that.
        /// </summary>
        private MVVMContext _mvvmContext = null;
        public IPresenter<IView> Presenter
        {
            // If the presenter does not implement IPresenter<IView>, the "as" cast returns null.
            get { return _mvvmContext.GetViewModel<SPToolWobjSettingPresenter>() as IPresenter<IView>; }
        }
        /// <summary>
        /// DoDataBind caches the presenter here, so later code reaches it without going through the
        /// context.
        /// </summary>
        public SPToolWobjSettingPresenter PresenterSpe;
        public SPSafeToolWobjSettingSubview Subview;
        public event EventHandler ButtonVisableChanged = delegate { };
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Tool and workpiece limits page. Here the controller is assigned before InitPanel, while
        /// the subview is parented before its controller is set.
        /// </summary>
        public SPSafeToolWobjSettingView(DocumentInfo param)
        {
            InitializeComponent();
            // Must run before DoDataBind, because DoDataBind reads the view model from the context
            // created here.
            InitMvvmContext();
            DoDataBind();
            // If Tag is not a Controller, the "as" cast leaves both the presenter and the subview
            // with a null controller.
            PresenterSpe.Controller = param.Tag as Controller;
            InitPanel(param.Name, param.Text);
            Subview = new SPSafeToolWobjSettingSubview(this);
            // The subview is placed inside panelData, the area InitializeComponent sizes.
            Subview.Parent = (panelData as Control);
            Subview.Controller = PresenterSpe.Controller;
            // Needs the Controller assigned just above it.
            Subview.InitControlItems();
            ViewShowRefresh(PresenterSpe.Controller, 0);
            DoAfterDisposed();
            this.VisibleChanged += SPSafeToolWobjSettingView_VisibleChanged;
        }

        #region MVVM

        public void DoAfterDisposed()
        {
            this.Disposed += new System.EventHandler((sender, args) =>
            {
                // The field is cleared after disposing, so a repeated Disposed notification finds
                // null and does nothing.
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            });
        }
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(SPToolWobjSettingPresenter),
            };
        }

        public void DoDataBind()
        {
            PresenterSpe = _mvvmContext.GetViewModel<SPToolWobjSettingPresenter>();
        }
        public void SetButtonVisable()
        {
        }
        #endregion

        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Each item re-evaluates its show state against the given controller, and every item
            // receives false as the second argument.
            foreach (ControlItemShowStrategy formatItem in Subview.ListControlItem)
                formatItem.RefreshShow(controller, false);
        }

        /// <summary>
        /// This has the same body as the VisibleChanged handler, but nothing in the constructor
        /// attaches it to an event.
        /// </summary>
        private void SPSafeToolWobjSettingView_Load(object sender, EventArgs e)
        {
            if (!this.Visible) return;
            ((ParamPresenter<ISafeToolWobjSettingView>)PresenterSpe).RefreshData(this, EventArgs.Empty);
            Subview.UpdateDataToView();
        }
        /// <summary>
        /// Reloads the data only when the page is shown.
        /// </summary>
        private void SPSafeToolWobjSettingView_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible) return;
            ((ParamPresenter<ISafeToolWobjSettingView>)PresenterSpe).RefreshData(this, EventArgs.Empty);
            Subview.UpdateDataToView();
        }

        /// <summary>
        /// Pushes values without re-running ViewShowRefresh, unlike the reduced-speed and
        /// stop-category pages.
        /// </summary>
        protected override void RefreshFinish()
        {
            Subview.UpdateDataToView();
        }
        
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this branch is skipped and only the
            // base disposal runs.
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
            this.panelData.Size = new System.Drawing.Size(717, 437);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SPSafeToolWobjSettingView";
            this.Size = new System.Drawing.Size(717, 492);
            this.ResumeLayout(false);

        }


        #endregion
        /// <summary>
        /// Maps IView.Name straight onto the control's Name, which InitializeComponent sets to the
        /// class name.
        /// </summary>
        string IView.Name { get => base.Name; set => base.Name = value; }
        
    }
}
