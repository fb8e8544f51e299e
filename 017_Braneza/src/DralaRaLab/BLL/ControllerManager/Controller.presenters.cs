using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// The checks and settings of the controller that the presenters call.
    /// </summary>
    public partial class Controller
    {
        /// <summary>
        /// True when the controller is not busy saving its parameters; showTips logs the refusal.
        /// </summary>
        public bool ConfirmCanWriteAndSaveParamFlag(bool showTips)
        {
            int flag = ReadValue<int>(RobotControllerParaType.WriteAndSaveParamFlag);
            if (flag < 1 || flag > 10) return true;
            if (showTips) Logger.PrintTranslatedMessage("控制器正在保存参数，请稍后");
            return false;
        }

        /// <summary>
        /// True when the program's running state is the one asked for; otherwise the refusal is
        /// logged when showTips is set.
        /// </summary>
        public bool ConfirmIsRunning(bool running, bool showTips = true)
        {
            if ((RunStatus == 1) == running) return true;
            if (showTips) Logger.PrintTranslatedMessage(running ? "程序未运行" : "程序正在运行，操作无效");
            return false;
        }

        /// <summary>
        /// True when the debugging state is the one asked for; otherwise the refusal is logged when
        /// showTips is set.
        /// </summary>
        public bool ConfirmDebugging(bool debugging, bool showTips = true)
        {
            if (IsDebugging == debugging) return true;
            if (showTips) Logger.PrintTranslatedMessage(debugging ? "程序未处于调试状态" : "程序正在调试，操作无效");
            return false;
        }

        /// <summary>
        /// Marks what must be synchronised to the controller (0: nothing).
        /// </summary>
        public void SetNeedSync(uint syncType)
        {
            Command.SetData(PathCode, (uint)RobotControllerParaType.NEED_SYNC, (int)syncType);
        }
    }
}
