using System;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Step 9 of ZeroPointCalibrateViewMain: the 回预校准位置 motion of the calibrating axis (the main
    /// view chose its motion type), started and stopped here.
    /// </summary>
    public class ZeroPointCalibrateView9 : ZeroPointCalibrateModelPage
    {
        public ZeroPointCalibrateView9(ZeroPointCalibrateViewMain mainView)
            : base(mainView, "ZeroPointCalibrateView9", DTOTools.GTR("点击开始，机器人将返回预校准位置"))
        {
            AddButton("btnStart", DTOTools.GTR("开始"), (sender, e) =>
            {
                if (!Presenter.CheckUserPermission())
                    return;
                Presenter.StartCalibrate();
                ShowStatus();
            });
            AddButton("btnStop", DTOTools.GTR("停止"), (sender, e) =>
            {
                Presenter.StopCalibrate();
                ShowStatus();
            });
            ListenModelEvents();
        }

        public void UpdateView()
        {
            ShowStatus();
        }
    }
}
