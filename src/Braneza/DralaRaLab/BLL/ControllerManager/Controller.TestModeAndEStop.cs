using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public partial class Controller
    {
        /// <summary>The controller's test mode (0 outside any test mode).</summary>
        public int RobotTestMode => ReadValue<int>(RobotControllerParaType.ROBOT_TESTMODE);

        /// <summary>
        /// True while the emergency stop is on (what writing parameters needs); showTips logs the refusal.
        /// </summary>
        public bool ConfirmEmergenceState(bool showTips = true)
        {
            if (GetEmergenceState() != 0) return true;
            if (showTips) Logger.PrintTranslatedMessage("请先按下急停");
            return false;
        }
    }
}
