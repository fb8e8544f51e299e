/*
 * Maps a robot body UI type to the name of the view that shows it. The map is built on the first
 * lookup, and types missing from it yield an empty string.
 */
using System.Collections.Generic;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 机器人库树的节点的自定义数据
    /// </summary>
    public class RobotLibraryNodeCustom
    {
        static public IDictionary<RobotBodyUIType, string> ViewNames;

        static public string GetViewNameFrom(RobotBodyUIType nodeType)
        {
            // The map is built only while the field is null; because the field is public, a map
            // assigned earlier by other code is kept and its entries replace these defaults.
            if (ViewNames == null)
            {
                ViewNames = new Dictionary<RobotBodyUIType, string>
                {
                    { RobotBodyUIType.List, "RobotDataManagerView" },
                    { RobotBodyUIType.SCARA, "RobotParamManagerView" },
                    { RobotBodyUIType.ArticulatedArm, "RobotParamManagerView" },
                    { RobotBodyUIType.Test, "RobotParamManagerView" }
                };
            }

            if (ViewNames.ContainsKey(nodeType))
            {
                return ViewNames[nodeType];
            }

            return "";
        }
    }
}
