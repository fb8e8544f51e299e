/*
 * Maps a parameter value type to the view name that displays it, with a second, separate map used
 * when adding a parameter. Each map is filled on its own first lookup, and a type missing from a
 * map yields string.Empty. The maps differ: the add map covers only Simple, Array and TwoArray and
 * sends both array kinds to Add views, while the display map also covers the two servo kinds.
 */
using System;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 机器人库参数树的节点的自定义数据
    /// </summary>
    public class RobotParamNodeCustom
    {
        static public IDictionary<RobotParamValueType, string> ViewNames;


        /// <summary>
        /// 增加树节点使用
        /// </summary>
        static public IDictionary<RobotParamValueType, string> ViewNamesForAddParam;


        static public string GetViewNameFrom(RobotParamValueType nodeType)
        {
            // Because the field is public, a map assigned by other code before the first call is
            // kept, and its entries replace these defaults.
            if (ViewNames == null)
            {
                ViewNames = new Dictionary<RobotParamValueType, string>
                {
                    { RobotParamValueType.Simple, "RobotParamSimpleView" },
                    { RobotParamValueType.Array, "RobotParamArrayView" },
                    { RobotParamValueType.TwoArray, "RobotParamTwoArrayView" },
                    { RobotParamValueType.JsonServo, "RobotParamServoView" },
                    { RobotParamValueType.JsonServoUpload, "RobotParamServoUploadView" },
                };
            }

            if (ViewNames.ContainsKey(nodeType))
            {
                return ViewNames[nodeType];
            }

            return string.Empty;
        }



        /// <summary>
        /// Example: Array gives RobotParamAddArrayView here but RobotParamArrayView from
        /// GetViewNameFrom, and JsonServo gives string.Empty here but RobotParamServoView there.
        /// </summary>
        static public string GetViewNameFromForAddParam(RobotParamValueType nodeType)
        {
            if (ViewNamesForAddParam == null)
            {
                ViewNamesForAddParam = new Dictionary<RobotParamValueType, string>
                {
                    { RobotParamValueType.Simple, "RobotParamSimpleView" },
                    { RobotParamValueType.Array, "RobotParamAddArrayView" },
                    { RobotParamValueType.TwoArray, "RobotParamAddTwoArrayView" }
                };
            }

            if (ViewNamesForAddParam.ContainsKey(nodeType))
            {
                return ViewNamesForAddParam[nodeType];
            }

            return string.Empty;
        }
    }
}
