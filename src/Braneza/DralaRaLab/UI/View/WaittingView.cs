using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// The workstation's waiting window: a caption, a description and, when the model asks for
    /// it, a cancel button that runs the model's disconnect action. Callers update and close it from
    /// any thread; it is shown on the thread that makes it (the workstation posts it to its window's thread).
    /// </summary>
    public class WaittingView : XtraForm
    {
        private readonly InoLabelControl labelCaption = new InoLabelControl();
        private readonly InoLabelControl labelDescription = new InoLabelControl();
        private readonly InoSimpleButton btnCancel = new InoSimpleButton();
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

            // Whatever the caller's flag (the workstation passes true): a message loop on a thread of its own made
            // X calls from a second thread, which hang or crash Mono's X11 driver (XIfEvent, XFilterEvent). Owned by the
            // main window, it stays above it, and a question asked meanwhile opens above both.
            Show(ServiceLocator.Instance().GetService<IMainViewPresenterService>().GetMainForm() as Form);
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
