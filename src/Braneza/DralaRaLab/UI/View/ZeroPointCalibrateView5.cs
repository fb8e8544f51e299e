using System;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Step 5 of ZeroPointCalibrateViewMain: mount the collision tool as shown; the main view reads
    /// the collision mode and asks for confirmation on Next.
    /// </summary>
    public class ZeroPointCalibrateView5 : ZeroPointCalibrateModelPage
    {
        public ZeroPointCalibrateView5()
            : base(null, "ZeroPointCalibrateView5", DTOTools.GTR("请按图示安装碰撞工具"))
        {
        }

        public void UpdateView()
        {
            ShowStatus();
        }
    }
}
