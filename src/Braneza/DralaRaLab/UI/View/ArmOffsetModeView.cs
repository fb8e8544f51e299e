/*
 * Hosts the arm offset mode editor as a DataView. The constructor builds a DevExpress MVVMContext
 * that creates ArmOffsetModePresenter with this view as its constructor argument, gives the
 * presenter the Controller taken from the DocumentInfo tag, and hooks cleanup for when the view is
 * disposed. The data area is an ArmOffsetModeSubView, and GetArmOffsetMode, SetArmOffsetMode and
 * SetArmOffsetRadioVisible forward to it. When the view loads, the presenter is asked to refresh
 * its data.
 */
using DevExpress.Images;
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars.Docking;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.Helper;
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraSplashScreen;
using System.Drawing.Drawing2D;
using DevExpress.XtraEditors;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class ArmOffsetModeView : DataView, IArmOffsetModeView
    {
        private MVVMContext _mvvmContext;

        ArmOffsetModePresenter _presenter;
        public IPresenter<IView> Presenter
        {
            get;
            private set;
        }
        public Controller Controller { get; set; }

        /// <summary>
        /// Created along with the view so CreateDataPanel can return it, and disposed by the
        /// handler that DoAfterDisposed adds.
        /// </summary>
        private ArmOffsetModeSubView _subview = new ArmOffsetModeSubView();

        /// <summary>
        /// The order matters here. InitMvvmContext must run before DoDataBind, which reads
        /// _mvvmContext. Controller must be set from param.Tag before DoDataBind copies it to the
        /// presenter. A Tag that is not a Controller makes the cast throw.
        /// </summary>
        public ArmOffsetModeView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            this.Controller = (Controller)param.Tag;
            this.DoDataBind();
            this.InitPanel(param.Name, param.Text);
            this.DoAfterDisposed();
        }

        public void InitMvvmContext()
        {
            this._mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = (IArmOffsetModeView)this,
                ViewModelType = typeof(ArmOffsetModePresenter)
            };
        }

        /// <summary>
        /// 视图和逻辑绑定
        /// </summary>
        public void DoDataBind()
        {
            // The context creates the presenter and passes it this view, the constructor parameter
            // set in InitMvvmContext.
            _presenter = _mvvmContext.GetViewModel<ArmOffsetModePresenter>();
            Presenter = _presenter;
            _presenter.Controller = this.Controller;
            // Lets the presenter react when the window handle is destroyed. This is separate from
            // the Disposed cleanup below.
            this.HandleDestroyed += _presenter.OnViewDestroyed;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }

        public void DoAfterDisposed()
        {
            // When this view is disposed, the subview and the MVVM context are disposed too. Any
            // exception is logged rather than thrown out of the Disposed event.
            this.Disposed += (sender, args) =>
            {
                try
                {
                    if (_subview != null)
                    {
                        _subview.Dispose();
                    }
                    if (this._mvvmContext != null)
                        _mvvmContext.Dispose();
                    _mvvmContext = null;
                }
                catch (Exception exp)
                {
                    Logger.LogException(exp);
                }
            };
        }

        public override Control CreateDataPanel()
        {
            return this._subview;
        }
        public override Control CreateWizardPanel()
        {
            return null;
        }

        /// <summary>
        /// The value comes straight from the subview, with no conversion or range check here.
        /// </summary>
        public byte GetArmOffsetMode()
        {
            return this._subview.ArmOffsetMode;
        }
        public void SetArmOffsetMode(byte mode)
        {
            this._subview.ArmOffsetMode = mode;
        }

        public void SetArmOffsetRadioVisible(bool state)
        {
            this._subview.ArmOffsetRadioVisible = state;
        }

        private void ArmOffsetModeView_Load(object sender, EventArgs e)
        {
            // Starts the presenter's first data load when the view loads, with this view as the
            // sender.
            _presenter.RefreshData(this, EventArgs.Empty);
        }
    }
}
