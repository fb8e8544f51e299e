using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Common part of the ZeroPointCalibrateViewMain steps: a guide text and a status line over the
    /// controller's zero-point calibration model; the steps that follow the model listen to its
    /// signals until ReleaseModelEvents.
    /// </summary>
    public class ZeroPointCalibrateModelPage : XtraUserControl
    {
        protected readonly ZeroPointCalibrateViewMain _mainView;
        protected readonly MZeroPointCalibrate _zeroPointCalibrate;
        /// <summary>The main view's presenter (null for the steps built without the main view).</summary>
        protected ZeroPointCalibratePresenter Presenter => _mainView?.Presenter as ZeroPointCalibratePresenter;
        protected InoLabelControl labelGuide;
        protected InoLabelControl labelStatus;
        protected FlowLayoutPanel panelButtons;
        private bool _listening;

        public ZeroPointCalibrateModelPage(ZeroPointCalibrateViewMain mainView, string name, string guide)
        {
            _mainView = mainView;
            _zeroPointCalibrate = MController.GetInstance().GetZeroPointCalibrate();
            Name = name;
            labelGuide = new InoLabelControl { Name = "labelGuide", Text = guide, Dock = DockStyle.Top, AutoSize = true };
            labelStatus = new InoLabelControl { Name = "labelStatus", Dock = DockStyle.Top, AutoSize = true };
            panelButtons = new FlowLayoutPanel { Name = "panelButtons", Dock = DockStyle.Top, AutoSize = true };
            Controls.Add(panelButtons);
            Controls.Add(labelStatus);
            Controls.Add(labelGuide);
            Size = new Size(400, 300);
        }

        protected InoSimpleButton AddButton(string name, string text, EventHandler click)
        {
            var button = new InoSimpleButton { Name = name, Text = text, MinimumSize = new Size(80, 30) };
            button.Click += click;
            panelButtons.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Follows the model's state and success signals with UpdateView.
        /// </summary>
        protected void ListenModelEvents()
        {
            if (_listening)
                return;
            _zeroPointCalibrate.SignalZeroPointStateChanged += OnModelChanged;
            _zeroPointCalibrate.SignalZeroPointCalibrateIsSuccessed += OnModelChanged;
            _listening = true;
        }

        public void ReleaseModelEvents()
        {
            if (!_listening)
                return;
            _zeroPointCalibrate.SignalZeroPointStateChanged -= OnModelChanged;
            _zeroPointCalibrate.SignalZeroPointCalibrateIsSuccessed -= OnModelChanged;
            _listening = false;
        }

        private void OnModelChanged(object sender, EventArgs e)
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
                BeginInvoke(new Action(Refresh));
            else
                Refresh();
        }

        public override void Refresh()
        {
            ShowStatus();
            base.Refresh();
        }

        /// <summary>
        /// Shows the calibrating axis's state.
        /// </summary>
        protected virtual void ShowStatus()
        {
            int axisNo = _zeroPointCalibrate.GetCalibratingAxisNo();
            labelStatus.Text = string.Format(DTOTools.GTR("轴{0}") + ": {1}", axisNo + 1,
                _zeroPointCalibrate.ThreadIsRunning() ? DTOTools.GTR("运动中")
                : _zeroPointCalibrate.GetCalibrateIsSuccess(axisNo) ? DTOTools.GTR("校准成功") : ZeroPointCalibrateModel.DEFAULT_STATUS);
        }
    }
}
