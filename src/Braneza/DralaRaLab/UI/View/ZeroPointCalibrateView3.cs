using System;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Step 3 of ZeroPointCalibrateViewMain: choose the axes to calibrate (the main view holds the
    /// zero mode switch).
    /// </summary>
    public class ZeroPointCalibrateView3 : ZeroPointCalibrateModelPage
    {
        private readonly InoCheckEdit[] _axisChecks = new InoCheckEdit[ZeroPointCalibrateModel.AXIS_NUM_SIX];
        private bool _updating;

        public ZeroPointCalibrateView3(ZeroPointCalibrateViewMain mainView)
            : base(mainView, "ZeroPointCalibrateView3", DTOTools.GTR("请开启零点模式并选择需要校准的轴"))
        {
            for (int i = 0; i < _axisChecks.Length; i++)
            {
                int axis = i;
                _axisChecks[i] = new InoCheckEdit { Name = "checkAxis" + (i + 1), Text = string.Format(DTOTools.GTR("轴{0}"), i + 1) };
                _axisChecks[i].CheckedChanged += (sender, e) =>
                {
                    if (!_updating)
                        Presenter.SetAxisIsChecked(axis, _axisChecks[axis].Checked);
                };
                panelButtons.Controls.Add(_axisChecks[i]);
            }
            ListenModelEvents();
        }

        /// <summary>
        /// Shows each axis's choice and result; refreshParam reads them from the controller first.
        /// </summary>
        public void UpdateView(bool refreshParam)
        {
            if (refreshParam)
                Presenter.RefreshParameterStruct();
            ShowStatus();
        }

        protected override void ShowStatus()
        {
            _updating = true;
            string status = "";
            for (int i = 0; i < _axisChecks.Length; i++)
            {
                _axisChecks[i].Checked = _zeroPointCalibrate.GetAxisIsChecked(i);
                if (_zeroPointCalibrate.GetCalibrateIsSuccess(i))
                    status += string.Format(DTOTools.GTR("轴{0}"), i + 1) + ": " + DTOTools.GTR("校准成功") + "  ";
            }
            _updating = false;
            labelStatus.Text = status;
        }
    }
}
