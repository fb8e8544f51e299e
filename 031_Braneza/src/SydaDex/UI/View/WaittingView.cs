using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Core;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// The workstation's waiting window: a caption, a description and, when the model asks for
    /// it, a cancel button that runs the model's disconnect action. Callers show and close it from
    /// any thread, so with ownThread the window runs its own message loop on a thread of its own.
    /// </summary>
    public class WaittingView : XtraForm
    {
        private readonly InoLabelControl labelCaption = new InoLabelControl();
        private readonly InoLabelControl labelDescription = new InoLabelControl();
        private readonly InoSimpleButton btnCancel = new InoSimpleButton();
        private readonly ManualResetEvent _shown = new ManualResetEvent(false);
        private Action _disConnectAction;

        /// <summary>
        /// Set once the window is told to end; a closed window is not shown again.
        /// </summary>
        public bool IsClosed { get; set; }

        public WaittingView(bool ownThread, ShowWaittingModel model)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            Size = new Size(360, 150);
            labelCaption.Location = new Point(20, 15);
            labelCaption.AutoSize = true;
            labelDescription.Location = new Point(20, 45);
            labelDescription.AutoSize = true;
            btnCancel.Location = new Point(250, 75);
            btnCancel.Size = new Size(80, 25);
            btnCancel.Text = UITools.GTR("取消");
            btnCancel.Click += (sender, e) => _disConnectAction?.Invoke();
            Controls.Add(labelCaption);
            Controls.Add(labelDescription);
            Controls.Add(btnCancel);
            SetViewInfo(model);
            Shown += (sender, e) => _shown.Set();

            if (ownThread)
            {
                var thread = new Thread(() => Application.Run(this)) { IsBackground = true };
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                _shown.WaitOne(5000);
            }
            else
            {
                Show();
            }
        }

        public void SetViewInfo(ShowWaittingModel model)
        {
            OnUi(() =>
            {
                labelCaption.Text = model.Caption;
                labelDescription.Text = model.Description;
                btnCancel.Visible = model.IsCancelBtnVisible;
                _disConnectAction = model.DisConnectAction;
            });
        }

        public void UpdateDescription(string description)
        {
            OnUi(() => labelDescription.Text = description);
        }

        /// <summary>
        /// Closes the window; its message loop ends with it.
        /// </summary>
        public void End()
        {
            IsClosed = true;
            OnUi(Close);
        }

        private void OnUi(Action action)
        {
            if (IsHandleCreated && InvokeRequired)
                BeginInvoke(action);
            else
                action();
        }
    }
}
