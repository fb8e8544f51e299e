/*
 * A robot model list in which each RobotType pairs a display Name with the cabinets it supports.
 * RobotTypes.Clear empties only Items and leaves each removed model's SupportedCabs untouched.
 */
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.Update
{
    /// <summary>
    /// 机型清单
    /// </summary>
    public class RobotTypes
    {
        public List<RobotType> Items;

        public RobotTypes()
        {
            // Lists are created in the constructors, so Items and SupportedCabs start empty rather
            // than null.
            this.Items = new List<RobotType>();
        }

        public void Clear()
        {
            this.Items.Clear();
        }
    }
    /// <summary>
    /// 机器人型号
    /// </summary>
    public class RobotType
    {
        /// <summary>
        /// 显示名称。 列表下拉框中显示的名字。
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 支持的机柜清单。
        /// </summary>
        public List<string> SupportedCabs;

        public RobotType()
        {
            SupportedCabs = new List<string>();
        }

        public void Clear()
        {
            this.SupportedCabs.Clear();
        }
    }
}
