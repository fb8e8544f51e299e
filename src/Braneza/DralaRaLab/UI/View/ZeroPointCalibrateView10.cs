using System;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Step 10 of ZeroPointCalibrateViewMain: the calibrated values, applied to the controller.
    /// </summary>
    public class ZeroPointCalibrateView10 : ZeroPointCalibrateModelPage
    {
        public ZeroPointCalibrateView10(ZeroPointCalibrateViewMain mainView)
            : base(mainView, "ZeroPointCalibrateView10", DTOTools.GTR("校准完成，点击应用将校准值写入控制器"))
        {
            AddButton("btnApply", DTOTools.GTR("应用"), (sender, e) =>
            {
                if (!Presenter.CheckPermission())
                    return;
                Logger.PrintTranslatedMessage(Presenter.Apply() ? "应用成功" : "应用失败，请检查通讯状态！");
            });
        }

        /// <summary>
        /// Shows the value of each calibrated axis; refreshParam reads them from the controller first.
        /// </summary>
        public void UpdateView(bool refreshParam)
        {
            if (refreshParam)
                Presenter.RefreshParameterStruct();
            ShowStatus();
        }

        protected override void ShowStatus()
        {
            string text = "";
            for (int i = 0; i < ZeroPointCalibrateModel.AXIS_NUM_SIX; i++)
            {
                text += string.Format(DTOTools.GTR("轴{0}"), i + 1) + ": " + (_zeroPointCalibrate.GetCalibrateIsSuccess(i)
                    || _zeroPointCalibrate.GetIsCalibrated(i)
                    ? _zeroPointCalibrate.GetCalibrateValue(i).ToString() : ZeroPointCalibrateModel.DEFAULT_STATUS) + "\n";
            }
            labelStatus.Text = text;
        }
    }
}
