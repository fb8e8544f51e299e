/*
 * Static checks used before and during calibration moves. IsCalibration refuses the operation and
 * logs a translated reason when the controller is in run mode 2, is not enabled, or has emergency
 * state 1. WatchRunFinish reports arrival at a target only when the controller is connected and
 * enabled, has emergency state 0 and both motion states read 0. It then leaves the decision to
 * CalclateDistance, which needs a distance below 2.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;
using Braneza.DralaRaLab.BLL.Common;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class CalibrationCommom
    {
        /// <summary>
        /// 条件允许性校验
        /// </summary>
        public static bool IsCalibration(Controller Controller)
        {
            int runMode = Controller.RunMode();//运行模式
            int emergenceState = Controller.GetEmergenceState();//急停状态，0无急停
            bool isEnable = Controller.IsEnabled();//是否使能
            // Run mode is checked first, so a controller that is both in mode 2 and disabled logs
            // only the automatic-mode message.
            if (runMode == 2)//等于2 远程运行
            {
                Logger.PrintMessage( DTOTools.GTR("自动模式不允许此操作"));
                return false;
            }
            else if (!isEnable || emergenceState == 1)
            {
                Logger.PrintMessage(DTOTools.GTR("设备未使能"));
                return false;
            }
            return true;
        }
        /// <summary>
        /// 到达目标点
        /// </summary>
        public static bool WatchRunFinish(Controller controller, M_JPos tagetPosition)
        {
            // All five states are read before any is tested; inMotionState and motionState start
            // at 0 and are filled by the manager through ref.
            int emergenceState = controller.GetEmergenceState();
            bool isEnable = controller.IsEnabled();

            int inMotionState = 0;
            bool isConnected = controller.IsConnected();
            VisionCaliManager.Instance.GetInMotion(ref inMotionState);

            //获取性能模块运动状态
            short motionState = 0;
            VisionCaliManager.Instance.GetDSPMotionState(ref motionState);
            if (isConnected && inMotionState == 0 && motionState == 0 && isEnable && emergenceState == 0)
            {
                return CalclateDistance(controller, tagetPosition);
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// 计算两点之间的距离
        /// </summary>
        private static bool CalclateDistance(Controller controller, MelraLia.M_JPos tagetPosition)
        {
            // A null joint position reading counts as not arrived.
            MelraLia.M_JPos curPosition = RobotPositionReader.ReadCurrentJPosFor(controller.PathCode);

            if (curPosition == null)
            {
                return false;
            }
            MelraLia.M_RobPos returnPosition = new MelraLia.M_RobPos();
            MelraLia.M_RobPos curRebPosition = new MelraLia.M_RobPos();
            double diffDistance = (Math.Sqrt(Math.Pow((curRebPosition.RPosData[0] - returnPosition.RPosData[0]), 2) + Math.Pow((curRebPosition.RPosData[1] - returnPosition.RPosData[1]), 2) + Math.Pow((curRebPosition.RPosData[2] - returnPosition.RPosData[2]), 2)));
            // The Euclidean distance over the first three position values must be below 2; e.g.
            // differences of 1, 1 and 1 give about 1.73, which passes.
            if (diffDistance < 2)
                return true;
            return false;
        }
    }
}
