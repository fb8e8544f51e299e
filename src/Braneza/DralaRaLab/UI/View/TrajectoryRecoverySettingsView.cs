/*
 * Hosts the trajectory-recovery settings screen as a DataView document. It wires a
 * TrajecotryRecoveryPresenter view model to a TrajectoryRecoverySettingsSubview, which is returned
 * as the data panel. The constructor creates the MVVM context and takes the presenter from it. It
 * then gives the presenter the controller from the document's Tag, and only after that builds the
 * subview around that presenter. Parameter values pass through ViewParam, while Load forwards to
 * the presenter and ViewShowRefresh forwards to the subview.
 */
using DevExpress.Utils.Implementation;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class TrajectoryRecoverySettingsView : DataView, ITrajectoryRecoverySettingsView
    {
        #region Member

        private MVVMContext _mvvmContext = null;
        private TrajecotryRecoveryPresenter _presenter = null;

        TrajectoryRecoverySettingsSubview _subView;

        #region ITrajectoryRecoverySettingsView
        public IPresenter<IView> Presenter { get; private set; } = null;
        public Controller Controller { get; set; }
        #endregion


        /// <summary>
        /// Nothing is cached: each get reads the current values from the subview and each set
        /// pushes values into it, so this works only after the constructor has created _subView.
        /// </summary>
        public MelraLia.M_TrajRecoveryParam ViewParam
        {
            get
            {
                return _subView.GetTrajectoryRecoveryParaFromView();
            }
            set
            {
                _subView.SetTrajectoryRecoveryParaFromView(value);
            }
        }

        #endregion Member

        #region Constructor

        public TrajectoryRecoverySettingsView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();

            // Controller has to be assigned before DoDataBind copies it to the presenter.
            this.Controller = (Controller)param.Tag;
            this.DoDataBind();
            this.InitPanel(param.Name, param.Text);

            // The subview is created after DoDataBind because its constructor takes _presenter,
            // which is null until then.
            _subView = new TrajectoryRecoverySettingsSubview(_presenter);
            DoAfterDisposed();
        }

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(TrajecotryRecoveryPresenter),
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<TrajecotryRecoveryPresenter>();
            Presenter = _presenter;
            _presenter.Controller = Controller;
        }

        #endregion Constructor

        #region Methods
        /// <summary>
        /// Both arguments are ignored; every call only asks the subview to refresh itself.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            _subView.ViewShowRefresh();
        }

        public void DoAfterDisposed()
        {
            // Cleanup runs after the control is disposed: the subview first, then the MVVM
            // context, which is also nulled.
            this.Disposed += (sender, args) =>
            {
                try
                {
                    if (_subView != null)
                    {
                        _subView.Dispose();
                    }
                    _mvvmContext?.Dispose();
                    _mvvmContext = null;
                }
                catch (Exception e)
                {
                    // Errors are logged and not rethrown; if the subview's Dispose throws, the
                    // MVVM context is left undisposed.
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
            return _subView;
        }

        public override Control CreateWizardPanel()
        {
            return null;
        }
        #endregion

        private void TrajectoryRecoverySettingsView_Load(object sender, EventArgs e)
        {
            _presenter.OnViewLoad(sender, e);
        }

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

        /// <summary>
        /// panelData is sized 474×314 inside a 474×369 view, and the Load handler attached here
        /// forwards to the presenter's OnViewLoad.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.panelData.Size = new System.Drawing.Size(474, 314);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "TrajectoryRecoverySettingsView";
            this.Size = new System.Drawing.Size(474, 369);
            this.Load += new EventHandler(this.TrajectoryRecoverySettingsView_Load);
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
