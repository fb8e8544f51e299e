using System;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Step 6 of ZeroPointCalibrateViewMain: check that the collision sensor is connected.
    /// </summary>
    public class ZeroPointCalibrateView6 : ZeroPointCalibrateModelPage
    {
        public ZeroPointCalibrateView6()
            : base(null, "ZeroPointCalibrateView6", DTOTools.GTR("请连接碰撞传感器"))
        {
            ListenModelEvents();
        }

        public void UpdateView()
        {
            ShowStatus();
        }

        protected override void ShowStatus()
        {
            labelStatus.Text = _zeroPointCalibrate.GetSensorConnectionStatus() ? DTOTools.GTR("传感器已连接") : DTOTools.GTR("传感器未连接");
        }
    }
}
