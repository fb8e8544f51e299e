namespace DralaRa.CANopen
{
    /// <summary>
    /// One entry of an EDS data dictionary, kept as strings; entries point to their parent through
    /// ParentID.
    /// </summary>
    public class EDSDataDictionary
    {
        /// <summary>
        /// Guid
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 父Guid
        /// </summary>
        public string ParentID { get; set; }

        /// <summary>
        /// Index
        /// </summary>
        public string Index { get; set; }

        /// <summary>
        /// 参数名
        /// </summary>
        public string ParameterName { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
        public string DataType { get; set; }

        /// <summary>
        /// 数据长度
        /// </summary>
        public string DataLength { get; set; }

        /// <summary>
        /// access 类型
        /// </summary>
        public string AccessType { get; set; }

        /// <summary>
        /// 默认数值
        /// </summary>
        public string DefaultValue { get; set; }

        /// <summary>
        /// PDOMapping
        /// </summary>
        public string PDOMapping { get; set; }
    }
}
