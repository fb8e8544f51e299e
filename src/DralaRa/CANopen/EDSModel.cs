using System.Collections.Generic;

namespace DralaRa.CANopen
{
    /// <summary>
    /// One EDS object or sub-entry. Index, SubIndex and DataLength are text, and callers parse
    /// SubIndex as hex and DataLength as a bit count.
    /// </summary>
    public class EDSModel
    {
        /// <summary>
        /// 索引号  5位长度：0x1800 0x1BFF
        /// </summary>
        public string Index { get; set; }

        /// <summary>
        /// Sub索引号
        /// </summary>
        public string SubIndex { get; set; }

        /// <summary>
        /// 参数名称    
        /// </summary>
        public string ParameterName { get; set; }

        /// <summary>
        /// 参数类型    7
        /// </summary>
        public int ObjectType { get; set; }

        /// <summary>
        /// 数据长度
        /// </summary>
        public string DataLength { get; set; }

        /// <summary>
        /// 数据类型    16位长度:unsigned16
        /// </summary>
        public string DataType { get; set; }

        /// <summary>
        /// 访问类型   16位长度:const|rw|wo|ro
        /// </summary>
        public string AccessType { get; set; }

        /// <summary>
        /// 默认值   
        /// </summary>
        public string DefaultValue { get; set; }

        /// <summary>
        /// PDO映射  
        /// </summary>
        public string PDOMapping { get; set; }

        /// <summary>
        /// PDO类型
        /// </summary>
        public PdoType PdoType { get; set; }

        /// <summary>
        /// IO映射
        /// </summary>
        public EDSModel IoMapping { get; set; } 

        /// <summary>
        /// 映射参数
        /// </summary>
        public List<EDSModel> MappingParas { get; set; }

        /// <summary>
        /// PDO参数
        /// </summary>
        public PDOProperties PDOProperties { get; set; }

        public string Remark { get; set; }
    }

    /// <summary>
    /// Communication settings of one PDO; COB_ID is kept as hex text and given a prefix when
    /// copied.
    /// </summary>
    public class PDOProperties
    {
        /// <summary>
        /// 配置地址
        /// </summary>
        public string COB_ID { get; set; }

        /// <summary>
        /// 传输类型
        /// </summary>
        public int TransmissionType { get; set; }

        /// <summary>
        /// 抑制时间
        /// </summary>
        public int InhibitTime { get; set; }

        /// <summary>
        /// 事件周期
        /// </summary>
        public int EventTimer { get; set; }
    }
}
