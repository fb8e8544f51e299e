using System;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Step 1 of ZeroPointCalibrateViewMain: the guide before the calibration starts.
    /// </summary>
    public class ZeroPointCalibrateView1 : ZeroPointCalibrateModelPage
    {
        public ZeroPointCalibrateView1(ZeroPointCalibrateViewMain mainView)
            : base(mainView, "ZeroPointCalibrateView1", ZeroPointCalibrateModel.StandardModeInstruction1 + "\n" + ZeroPointCalibrateModel.StandardModeInstruction2)
        {
        }

        public void UpdateView()
        {
            ShowStatus();
        }
    }
}
