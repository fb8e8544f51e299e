/*
 * Hosts the program-count sub view inside a DataView and connects it to a
 * SetProgramMaxNumPresenter created through a DevExpress MVVMContext. The constructor takes the
 * Controller from the document's Tag, builds the presenter, hands it that Controller and registers
 * cleanup. On Load the presenter refreshes data only when the Controller is connected.
 * GetProgramMaxNum and SetProgramMaxNum pass the value straight to and from the sub view's
 * ProgramNum.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars.Docking2010.Views;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class SetProgramMaxNumView : DataView, ISetProgramMaxNumView
    {
        MVVMContext _mvvmContext;

        SetProgramMaxNumPresenter _presenter;

        public IPresenter<IView> Presenter
        {
            get;
            private set;
        }
        public Controller Controller { get; set; }

        private readonly SetProgramMaxNumSubView _subview = new SetProgramMaxNumSubView();

        public SetProgramMaxNumView(DocumentInfo param)
        {
            InitializeComponent();
            // The context must exist before DoDataBind, and Controller must be set before it too,
            // because DoDataBind copies Controller into the presenter. A Tag that is not a
            // Controller makes the cast throw.
            this.InitMvvmContext();
            Controller = (Controller)param.Tag;
            DoDataBind();
            InitPanel(param.Name, param.Text);
            this.DoAfterDisposed();
        }

        public void InitMvvmContext()
        {
            // Passing this view as the constructor parameter lets the created presenter receive
            // the view.
            this._mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(SetProgramMaxNumPresenter)
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<SetProgramMaxNumPresenter>();
            Presenter = _presenter;
            _presenter.Controller = Controller;
        }
        /// <summary>
        /// 不支持该功能
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {

        }

        public void DoAfterDisposed()
        {
            // The sub view and the context are both released when this view is disposed. An
            // exception here is logged rather than propagated.
            this.Disposed += (sender, args) =>
            {
                try
                {
                    this._subview?.Dispose();
                    this._mvvmContext?.Dispose();
                    this._mvvmContext = null;
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            };
        }

        public override Control CreateDataPanel()
        {
            // Returns the same sub view instance on every call.
            return this._subview;
        }

        public override Control CreateWizardPanel()
        {
            return null;
        }

        public ushort GetProgramMaxNum()
        {
            return _subview.ProgramNum;
        }

        public void SetProgramMaxNum(ushort programNum)
        {
            _subview.ProgramNum = programNum;
        }
        private void RunLineResetView_Load(object sender, EventArgs e)
        {
            if (Controller == null || !Controller.IsConnected()) return;
            _presenter.RefreshData(this, null);
        }
    }
}
