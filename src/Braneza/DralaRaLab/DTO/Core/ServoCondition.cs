/*
 * Per-axis lists of servo parameters addressed by index and subindex, each with target size,
 * ServoDataType and reboot flag. item_total is stored apart from items, so nothing keeps it equal
 * to the array length.
 */
using System;

namespace Braneza.DralaRaLab.DTO.Core
{
    public class ServoCondition
    {
        /// <summary>
        /// 伺服标号， 从0开始
        /// </summary>
        public int axis_index { get ; set; }

        public int item_total { get ; set ; }

        public ServoConditionItem[] items { get ; set ; }
    }

    public class ServoConditionItem
    {
        public ushort index { get ; set ; }
        public ushort subindex { get; set; }

        public uint targetsize { get ; set; }

        /// <summary>
        /// 8: int; 16：float; 32:String
        /// </summary>
        public ServoDataType u8DataType { get; set; }

        /// <summary>
        /// 重启标志  0 ： 不需要重启， 1 : 需要重启伺服
        /// </summary>
        public int u8RebootFlag { get ; set ; }

    }
}
