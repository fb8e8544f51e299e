/*
 * Per-axis result lists shaped like ServoCondition, but each item carries its value as a string
 * and its type as ServoResultItemDataType. item_total is stored apart from items, so nothing keeps
 * them equal.
 */
using System;

namespace Braneza.DralaRaLab.DTO.Core
{
    public class ServoResult
    {
        /// <summary>
        /// 伺服标号， 从0开始
        /// </summary>
        public int axis_index { get; set; }

        public int item_total { get; set; }

        public ServoResultItem[] items { get; set; }
    }
    
    public class ServoResultItem
    {
        public ushort index { get; set; }
        public ushort subindex { get; set; }

        public uint targetsize { get; set; }

        /// <summary>
        /// 8: int; 16：float; 32:String
        /// </summary>
        public ServoResultItemDataType datatype { get; set; }

        /// <summary>
        /// 条件值
        /// </summary>
        public string value { get; set; }

    }
}
