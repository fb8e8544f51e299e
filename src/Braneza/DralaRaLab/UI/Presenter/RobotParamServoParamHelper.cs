/*
 * Static wrappers that send servo monitoring commands to the current robot of a controller through
 * its robot parameter manager. Start serializes the servo condition list to JSON with Json.NET,
 * stop sends an empty payload and logs the return code, and the current-data read passes null and
 * gets its result through the ref argument. Each method returns the manager's integer code
 * unchanged.
 */
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Config;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Log;
using Newtonsoft.Json;
using Braneza.DralaRaLab.BLL.Common;
using System.Drawing.Printing;
using System.Resources;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class RobotParamServoParamHelper
    {
        public static int ServoMonitorStart(BLL.ControllerManager.Controller controller,List<ServoCondition> servoConditionList)
        {
            return controller.RobotCollect.CurrentRobot.GetRobotParamManager().SendDataWithMonitor(
              JsonConvert.SerializeObject(servoConditionList), BLL.Core.RobotParamCommandType.ServoMonitorStart);
        }
        public static int ServoMonitorStop(BLL.ControllerManager.Controller controller)
        {
            var ret = controller.RobotCollect.CurrentRobot.GetRobotParamManager().SendDataWithMonitor(
                string.Empty, BLL.Core.RobotParamCommandType.ServoMonitorStop);

            Logger.LogMessage(DTOTools.GTR("停止监控返回值") + " :" + ret.ToString());
            return ret;
        }

        public static int GetServoCurrentData(BLL.ControllerManager.Controller controller,ref object json)
        {
            return controller.RobotCollect.CurrentRobot.GetRobotParamManager().GetDataWithMonitor(null,
                BLL.Core.RobotParamCommandType.ServoCurrentData,ref json);
        }
    }
}
