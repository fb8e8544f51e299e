/*
 * Shows a torque-protection sub view inside a DataView, backed by a TorqueProtectionPresenter from
 * a DevExpress MVVMContext. The constructor itself initialises the sub view with the presenter and
 * asks the presenter for data, and no Controller is involved. Later refresh requests reach the sub
 * view through ViewShowRefresh.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars.Docking.Helpers;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class TorqueProtectionView : DataView, ITorqueProtectionView
    {
        #region MVVMContext生命周期方法

        MVVMContext _mvvmContext;

        TorqueProtectionPresenter _presenter;

        public IPresenter<IView> Presenter
        {
            get
            {
                // Looks the view model up from the context on every read instead of using the
                // _presenter field.
                return this._mvvmContext.GetViewModel<TorqueProtectionPresenter>();
            }
        }

        private TorqueProtectionSubview _subview = new TorqueProtectionSubview();
        public TorqueProtectionView(DocumentInfo param)
        {
            InitializeComponent();
            this.InitMvvmContext();
            // DoDataBind must run before initPanel, because initPanel hands _presenter to the sub
            // view and calls RefreshData on it.
            DoDataBind();
            initPanel(param.Name, param.Text);
            this.DoAfterDisposed();
        }

        public void InitMvvmContext()
        {
            this._mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(TorqueProtectionPresenter)
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<TorqueProtectionPresenter>();
        }
        #endregion
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Both arguments are ignored, and every call refreshes the sub view.
            _subview.ViewShowRefresh();
        }

        void initPanel(string name, string text)
        {
            base.Name = name;
            this.Text = text;

            _subview.Initial(_presenter);           
            // Both arguments are null, so this refresh runs during construction with no sender
            // view or argument.
            _presenter.RefreshData(null, null);
        }

        public void DoAfterDisposed()
        {
            this.Disposed += (sender, args) =>
            {
                this._mvvmContext?.Dispose();
                this._mvvmContext = null;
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
        /// The handler is empty, so loading triggers no refresh beyond the one the constructor
        /// already requested.
        /// </summary>
        private void TorqueProtectionView_Load(object sender, EventArgs e)
        {

        }
    }
}
