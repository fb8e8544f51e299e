using System;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Step 8 of ZeroPointCalibrateViewMain: verify the result with the dowel check.
    /// </summary>
    public class ZeroPointCalibrateView8 : ZeroPointCalibrateModelPage
    {
        public ZeroPointCalibrateView8(ZeroPointCalibrateViewMain mainView)
            : base(mainView, "ZeroPointCalibrateView8", DTOTools.GTR("点击开始验证，机器人将运动至零点卡槽进行验证"))
        {
            AddButton("btnStart", DTOTools.GTR("开始验证"), (sender, e) =>
            {
                if (!Presenter.CheckUserPermission())
                    return;
                // The check runs for the length of the call; Next is refused meanwhile.
                _zeroPointCalibrate.SetIsDowelChecking(true);
                if (_zeroPointCalibrate.DowelCheck() != 0)
                    Logger.PrintTranslatedMessage("开始验证失败，请检查通讯状态！");
                _zeroPointCalibrate.SetIsDowelChecking(false);
                ShowStatus();
            });
            AddButton("btnStop", DTOTools.GTR("停止"), (sender, e) =>
            {
                _zeroPointCalibrate.WriteStopDowelCheck();
                _zeroPointCalibrate.SetIsDowelChecking(false);
                ShowStatus();
            });
            ListenModelEvents();
        }

        public void UpdateView()
        {
            ShowStatus();
        }

        protected override void ShowStatus()
        {
            int axisNo = _zeroPointCalibrate.GetCalibratingAxisNo();
            labelStatus.Text = string.Format(DTOTools.GTR("轴{0}"), axisNo + 1) + ": " +
                (_zeroPointCalibrate.GetIsDowelChecking() ? DTOTools.GTR("验证中")
                : _zeroPointCalibrate.GetUiStatus(axisNo) == 0 ? DTOTools.GTR("验证通过") : DTOTools.GTR("验证未通过"));
        }
    }
}
