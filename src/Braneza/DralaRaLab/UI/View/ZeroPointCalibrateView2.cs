using System;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Step 2 of ZeroPointCalibrateViewMain: align the axes with the zero slots; the main view
    /// records the position on Next.
    /// </summary>
    public class ZeroPointCalibrateView2 : ZeroPointCalibrateModelPage
    {
        public ZeroPointCalibrateView2()
            : base(null, "ZeroPointCalibrateView2", DTOTools.GTR("请将机器人各轴对准零点卡槽，下一步将记录当前位置"))
        {
        }
    }
}
