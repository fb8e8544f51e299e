/*
 * A settings page that shows and edits four numeric values as text boxes, each read back as a
 * double and written with three decimals. The constructor creates an MVVMContext whose view model
 * is BoundarySettingForCirclePresenter, built with this page as its view. DoDataBind then
 * subscribes the presenter's handlers to private events. Page load, the three pick-point buttons,
 * edits to the boxes and the IStepPage calls only raise those events through EventTrigger. The
 * presenter's Authority flag decides whether the inputs and buttons are enabled, and disposing the
 * page disposes the context.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;

using Braneza.DralaRaLab.BLL.Core;

using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.ICore;

using Braneza.DralaRaLab.BLL.Common;



namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    /// <summary>
    /// 设置动态跟踪范围界面
    /// </summary>
    public partial class BoundarySettingForCirclePage : DevExpress.XtraEditors.XtraUserControl,
        IBoundarySettingForCirclePage, IView, IStepPage
    {
        /// <summary>
        /// The order matters: the context must exist before DoDataBind asks it for the presenter,
        /// and _presenter is only set by DoDataBind, so the controller can be assigned only after
        /// it. An argument that is not a Controller is assigned as null.
        /// </summary>
        public BoundarySettingForCirclePage(object controller)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            Load += OnViewLoad;
            _presenter.Controller = controller as Controller;
            DoAfterDisposed();
        }

        #region Events

        /// <summary>
        /// Raised only from OnViewLoad, which runs when the control's Load event fires.
        /// </summary>
        private event EventHandler ViewLoadEvent;

        /// <summary>
        /// 获取数据
        /// </summary>
        private event EventHandler RefreshDataEvent;
        /// <summary>
        /// 保存数据
        /// </summary>

        private event EventHandler SaveDataEvent;

        #region 获取点位 

        /// <summary>
        /// Each is raised by the click handler of its matching button, wired in
        /// InitializeComponent.
        /// </summary>
        private event EventHandler GetUpBoundaryEvent;        
        private event EventHandler GetDownBoundaryEvent;
        private event EventHandler GetPickDownBoundaryEvent;
       
        #endregion

        private event EventHandler SettingsChangedEvent;
        #endregion

        #region Properties
        public double UpEdge
        {
            get => Convert.ToDouble(editUpBoundary.Text);
            set => editUpBoundary.Text = string.Format("{0:F3}", value); 
        }

        public double DownEdge
        {
            get => Convert.ToDouble(editDownBoundary.Text);
            set => editDownBoundary.Text = string.Format("{0:F3}", value);
        }

        public double AcptEdge
        {
            get => Convert.ToDouble(editPickDownBoundary.Text);
            set => editPickDownBoundary.Text = string.Format("{0:F3}", value);
        }

        public double StopLength
        {
            get => Convert.ToDouble(editStopDistance.Text);
            set => editStopDistance.Text = string.Format("{0:F3}", value);
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// The event goes first, so the presenter handles the load before Authority is read to set
        /// the enabled state.
        /// </summary>
        private void OnViewLoad(object sender, System.EventArgs e)
        {
            EventTrigger.TriggerEvent(ViewLoadEvent, null, null);
            RefreshControlShow();
        }
        void Language()
        {
            this.labelControl1.Text = UITools.GTR("工作上界");
            this.labelControl2.Text = UITools.GTR("拾取下界");
            this.labelControl3.Text = UITools.GTR("工作下界");
            this.labelControl4.Text = UITools.GTR("停止距离");

            this.btnGetUpBoundaryPoint.Text = UITools.GTR("取当前点");
            this.btnGetPickDownBoundaryPoint.Text = UITools.GTR("取当前点");
            this.btnGetDownBoundaryPoint.Text = UITools.GTR("取当前点");
        }
        #endregion

        #region Implementation of IView
        /// <summary>
        /// 视图的逻辑业务实现类
        /// </summary>
        public IPresenter<IView> Presenter => _mvvmContext.GetViewModel<BoundarySettingForCirclePresenter>();

        /// <summary>
        /// Setting ViewModelConstructorParameter to this page is how the presenter receives its
        /// view.
        /// </summary>
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(BoundarySettingForCirclePresenter)
            };
        }

        /// <summary>
        /// Call this only after InitMvvmContext. A second call would add every subscription again,
        /// and each handler would then run twice per event.
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<BoundarySettingForCirclePresenter>();
            ViewLoadEvent += _presenter.OnViewLoad;
            RefreshDataEvent += _presenter.OnRefreshData;
            SaveDataEvent += _presenter.OnSaveData;
            GetUpBoundaryEvent += _presenter.OnGetUpBoundary;
            GetDownBoundaryEvent += _presenter.OnGetDownBoundary;
            GetPickDownBoundaryEvent += _presenter.OnGetPickDownBoundary;
            SettingsChangedEvent += _presenter.OnSettingsChanged;
        }

        /// <summary>
        /// Both arguments are ignored; the method only reapplies the Authority flag.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            RefreshControlShow();
        }
        public void DoAfterDisposed()
        {
            Disposed += (sender, args) =>
            {
                _mvvmContext?.Dispose();
                _mvvmContext = null;
            };
        }
        #endregion
        /// <summary>
        /// A single flag enables or disables all four edit boxes and all three pick buttons
        /// together.
        /// </summary>
        private void RefreshControlShow()
        {
            var flag = _presenter.Authority;

            editDownBoundary.Enabled = flag;
            editPickDownBoundary.Enabled = flag;
            editStopDistance.Enabled = flag;
            editUpBoundary.Enabled = flag;
            btnGetUpBoundaryPoint.Enabled = flag;
            btnGetDownBoundaryPoint.Enabled = flag;
            btnGetPickDownBoundaryPoint.Enabled = flag;
        }
        #region Implementation of IStepPage
        public void PageEnter()
        {
            EventTrigger.TriggerEvent(RefreshDataEvent, null, System.EventArgs.Empty);
        }

        /// <summary>
        /// Both flags travel as the sender in a bool array, with isForce at index 0 and
        /// isInquireSave at index 1. The presenter's handler must read them in that order.
        /// </summary>
        public void PageDataSave(bool isForce, bool isInquireSave)
        {
            bool[] array = new bool[] { isForce, isInquireSave };
            EventTrigger.TriggerEvent(SaveDataEvent, array, System.EventArgs.Empty);
        }

        /// <summary>
        /// Image.FromFile throws if the file is missing or is not a valid image.
        /// </summary>
        public void SetImage(string fileName)
        {
            pictureEdit.Image = System.Drawing.Image.FromFile(fileName);
        }

        #endregion

        #region 取点
        private void btnGetUpBoundaryPoint_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(GetUpBoundaryEvent, null, System.EventArgs.Empty);
        }
        private void btnGetPickDownBoundaryPoint_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(GetPickDownBoundaryEvent, null, System.EventArgs.Empty);
        }

        private void btnGetDownBoundaryPoint_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(GetDownBoundaryEvent, null, System.EventArgs.Empty);
        }
        #endregion
        /// <summary>
        /// All four edit boxes share this handler. It raises the event with a null sender, so the
        /// presenter cannot tell which box changed.
        /// </summary>
        private void OnSettingsChanged(object sender, System.EventArgs e)
        {
            EventTrigger.TriggerEvent(SettingsChangedEvent, null, System.EventArgs.Empty);
        }       
    }
}
