/*
 * Hosts the EMMC configuration editor as a DataView and is built like ArmOffsetModeView. A
 * DevExpress MVVMContext creates EMMCConfigPresenter with this view as its constructor argument.
 * The Controller from the DocumentInfo tag is passed on to it, and the last step of construction
 * hooks disposal of the subview and the context. The EMMCConfigSubView is the data area, and
 * GetEMMCSelection and SetEMMC forward to it. DoDataBind wires the view's Load event straight to
 * the presenter's OnViewLoad.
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
    public partial class EMMCConfigView : DataView, IEMMCConfigView
    {
        private MVVMContext _mvvmContext;

        EMMCConfigPresenter _presenter;
        public IPresenter<IView> Presenter
        {
            get;
            private set;
        }
        public Controller Controller { get; set; }

        private EMMCConfigSubView _subview = new EMMCConfigSubView();

        /// <summary>
        /// InitMvvmContext must run before DoDataBind. Controller must be assigned before
        /// DoDataBind hands it to the presenter.
        /// </summary>
        public EMMCConfigView(DocumentInfo param)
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
                ViewModelConstructorParameter = (IEMMCConfigView)this,
                ViewModelType = typeof(EMMCConfigPresenter)
            };
        }

        /// <summary>
        /// 视图和逻辑绑定
        /// </summary>
        public void DoDataBind()
        {
            // The context builds the presenter with this view as its constructor argument.
            _presenter = _mvvmContext.GetViewModel<EMMCConfigPresenter>();
            Presenter = _presenter;
            _presenter.Controller = Controller;
            // Subscribed during construction, so the presenter receives Load when the control
            // first loads.
            Load += _presenter.OnViewLoad;
            HandleDestroyed += _presenter.OnViewDestroyed;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }

        public void DoAfterDisposed()
        {
            // Cleanup runs on Disposed. Exceptions from disposing the subview or the context are
            // logged, not rethrown.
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

        public EMMC GetEMMCSelection()
        {
            return this._subview.GetEMMCSelection();
        }
        /// <summary>
        /// Forwards the EMMC value unchanged to the subview, which owns the editing controls.
        /// </summary>
        public void SetEMMC(EMMC trigType)
        {
            this._subview.SetEMMC(trigType);
        }

    }
}
