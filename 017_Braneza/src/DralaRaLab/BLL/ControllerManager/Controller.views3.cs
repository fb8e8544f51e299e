using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public partial class Controller
    {
        /// <summary>
        /// True when the controller is not busy saving (its save flag is not 1..10); the busy
        /// message is shown only when asked for, so a caller can poll quietly.
        /// </summary>
        public bool ConfirmCanWriteAndSaveParamFlag(bool showMessage)
        {
            int flag = ReadValue<int>(RobotControllerParaType.WriteAndSaveParamFlag);
            if (flag < 1 || flag > 10) return true;
            if (showMessage) Logger.PrintTranslatedMessage("控制器正在保存参数，请稍后");
            return false;
        }
    }
}
