/*
 * Sets a controller's need-sync flag: the given path is resolved to its controller node, the value
 * is written there, and a negative result is reported through the error parser.
 */
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class RobotControllerOperator
    {
        /// <summary>
        /// 设置控制器是否需要同步程序的标志
        /// </summary>
        /// <param name="pathCode"></param>
        public static void SetRobotControllerNeedSync(string pathCode,int modified=1)
        {
            string controllerPathCode = WorkstationNodeQueryer.GetSpecificPathCode(pathCode, (uint)WorkstationNodeCategoryFlag.RC);
            int res = Command.SetData(controllerPathCode, (uint)RobotControllerParaType.NEED_SYNC, modified);
            // Only a negative result counts as failure here.
            if (res < 0)
            {
                ErrorAnalyser.Parse(controllerPathCode, DTOTools.GTR("控制器修改状态设置失败"));
            }
        }
        
    }
}
