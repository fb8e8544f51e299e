using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Step 2 of the zero-point calibration wizard (ZeroPointCalibrateView); the wizard's own buttons
    /// drive the step.
    /// </summary>
    public class ZeroPointCalibrateSubView2 : XtraUserControl
    {
        public Controller Controller { get; set; }

        public ZeroPointCalibrateSubView2(Controller controller)
        {
            Controller = controller;
            Name = "ZeroPointCalibrateSubView2";
        }
    }
}
