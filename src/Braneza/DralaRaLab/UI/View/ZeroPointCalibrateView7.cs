using System;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Step 7 of ZeroPointCalibrateViewMain: the 校准 motion of the calibrating axis (the main
    /// view chose its motion type), started and stopped here.
    /// </summary>
    public class ZeroPointCalibrateView7 : ZeroPointCalibrateModelPage
    {
        public ZeroPointCalibrateView7(ZeroPointCalibrateViewMain mainView)
            : base(mainView, "ZeroPointCalibrateView7", DTOTools.GTR("点击开始，机器人将进行碰撞校准"))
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

        public void UpdateView(bool refreshParam)
        {
            if (refreshParam)
                Presenter.RefreshParameterStruct();
            ShowStatus();
        }
    }
}
