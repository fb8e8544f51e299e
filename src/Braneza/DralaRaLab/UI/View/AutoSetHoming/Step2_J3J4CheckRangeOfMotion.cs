/*
 * Step two of the homing wizard shows an image and three buttons, and relies on the parent view
 * for navigation. Back opens the joint selection page. Next opens the homing form, but only if the
 * parent's record check passes. Reset opens a parameter dialog for a user with management
 * authority. The parent drives the page through EnterView, ExitView and Editable.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View.AutoSetHoming
{
    public partial class Step2_J3J4CheckRangeOfMotion : DevExpress.XtraEditors.XtraUserControl, IAutoSetHomingSubViews
    {
        private SynchronizationContext _synContext;
        private AutoSetHomingSubView _parentView;
        public Controller  Controller { get; set; } = null;
        public Step2_J3J4CheckRangeOfMotion(AutoSetHomingSubView parentView)
        {
            // Captured on the constructing thread so EnterView's background task can post the
            // focus change back to it.
            _synContext = SynchronizationContext.Current;
            _parentView = parentView;
            InitializeComponent();
            // A missing or unreadable file is logged inside SetImage and leaves the picture empty
            // instead of failing construction.
            SetImage(Braneza.DralaRaLab.DTO.Core.ImageHelper.ImageHelper.HomingSetForJ3J4);
        }



        private void btnPreStep_Click(object sender, EventArgs e)
        {
            _parentView.OpenPage("Step1_JointSelect");
        }

        private void btnNextStep_Click(object sender, EventArgs e)
        {
            // When the parent's check fails, the click does nothing further here.
            if (!_parentView.CheckRecordFlag())
                return;
            _parentView.OpenHomingForm();
        }

        public async void EnterView()
        {
            // Set before the delay starts, because callers cannot await an async void method.
            IsOpening = true;
            await Task.Run(() => 
            {
                // Waits 200 ms off the UI thread, so focus moves to Next after the refresh.
                Thread.Sleep(200);
                _synContext.Post((object state) =>
                {
                    btnNextStep.Focus();
                }, null);
            });
        }

        public void ExitView()
        {
            IsOpening = false;
        }

        public bool Editable 
        { 
            set
            {
                // Only navigation is toggled; btnResetParam stays enabled either way.
                btnNextStep.Enabled = value;
                btnPreStep.Enabled = value;
            } 
        }

        public bool IsOpening { get; private set; }

        public void SetImage(string imageName)
        {
            try
            {
                pictureEdit1.Image = System.Drawing.Image.FromFile(imageName);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void btnResetParam_Click(object sender, EventArgs e)
        {
            Controller activeController = ControllerManager.GetActiveController();
            if (activeController == null)
            {
                // Without an active controller the reset click silently does nothing.
                return;
            }
            if (!activeController.ConfirmUserAuthority(M_EUSER_MODE.USER_MANAGE, true))
                return;
            // The using block disposes the modal dialog once ShowDialog returns.
            using (var resetParamForm = new ResetParamForm(_parentView))
            {
                resetParamForm.ShowDialog();
            }
        }
    }
}
