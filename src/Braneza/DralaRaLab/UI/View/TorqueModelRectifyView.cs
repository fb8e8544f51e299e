/*
 * Hosts the torque-model rectify screen as a DataView document. The constructor builds an MVVM
 * context whose view model is a TorqueModelRectifyPresenter constructed with this view. It then
 * takes that presenter and hands it the controller from the document's Tag. The data panel is a
 * TorqueModelRectifySubview, and the operate panel is a TorqueModelRectifySetView whose auto-learn
 * and apply-result events go to presenter handlers. On Load the presenter builds its table, the
 * subview is initialised with the presenter, and a first refresh runs.
 */
using DevExpress.Utils.Implementation;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class TorqueModelRectifyView : DataView, ITorqueModelRectifyView
    {
        #region Member

        private MVVMContext _mvvmContext = null;
        private TorqueModelRectifyPresenter _presenter = null;


        #region ITorqueModelRectifyView
        public IPresenter<IView> Presenter { get; private set; } = null;
        public Controller Controller { get; set; }
        #endregion

        /// <summary>
        /// Both panels exist from construction so CreateDataPanel and CreateOperatePanel can return
        /// them; they are disposed in the Disposed handler, not in Dispose(bool).
        /// </summary>
        private TorqueModelRectifySubview _subview = new TorqueModelRectifySubview();
        private TorqueModelRectifySetView _opPanel = new TorqueModelRectifySetView();

        #endregion Member

        private void TorqueModelRectifyView_Load(object sender, EventArgs e)
        {
            // The table is built before the subview is initialised with the presenter, and the
            // refresh comes last, once both are ready.
            _presenter.InitialDataTable();
            _subview.Initial(_presenter);

            _presenter.RefreshData(this, EventArgs.Empty);
        }

        #region Constructor

        public TorqueModelRectifyView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();

            // Controller must be set before DoDataBind, which copies it into the presenter; a Tag
            // of another type makes this cast throw, and a null Tag leaves Controller null.
            this.Controller = (Controller)param.Tag;
            this.DoDataBind();
            this.InitPanel(param.Name, param.Text);

            DoAfterDisposed();
        }

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(TorqueModelRectifyPresenter),
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<TorqueModelRectifyPresenter>();
            Presenter = _presenter;
            _presenter.Controller = Controller;
        }

        #endregion Constructor

        #region Methods

        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }

        public void DoAfterDisposed()
        {
            // Cleanup runs after the control is disposed: the subview, then the operate panel,
            // then the MVVM context, which is also nulled.
            this.Disposed += (sender, args) =>
            {
                try
                {
                    if (_subview != null)
                    {
                        _subview.Dispose();
                    }
                    if (_opPanel != null)
                    {
                        _opPanel.Dispose();
                    }
                    _mvvmContext?.Dispose();
                    _mvvmContext = null;
                }
                catch (Exception e)
                {
                    // Errors are logged rather than thrown out of the Disposed event; a failure
                    // partway skips the remaining cleanup steps.
                    Logger.LogException(e);
                }
            };
        }

        #endregion Methods

        #region DocumentOpenParcel
        /// <summary>
        /// 数据加载区
        /// </summary>
        public override Control CreateDataPanel()
        {
            return _subview;
        }

        public override Control CreateWizardPanel()
        {
            return null;
        }

        public override Control CreateOperatePanel()
        {
            // The panel is rebuilt if it is missing, and the presenter handlers are attached to
            // whichever instance is returned; this relies on _presenter having been set in the
            // constructor.
            if (_opPanel == null)
            {
                _opPanel = new TorqueModelRectifySetView();
            }
            _opPanel.AutoLearnEvent += _presenter.OnStartAutoLearn;
            _opPanel.ApplyLearnResultEvent += _presenter.OnApplyLearnResult;

            return _opPanel;
        }
        #endregion

        #region Designer

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "TorqueModelRectifyView";
            this.Size = new Size(442, 352);
            this.Load += new EventHandler(this.TorqueModelRectifyView_Load);
            this.ResumeLayout(false);
        }

        #endregion Designer

    }
}
