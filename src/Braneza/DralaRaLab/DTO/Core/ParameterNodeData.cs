using System;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// Holds one node of the parameter settings tree. Tag and Data are untyped, and the consumer
    /// decides their meaning.
    /// </summary>
    public class ParameterNodeData
    {
        /// <summary>
        /// 参数类型
        /// </summary>
        public UInt32 ParameterType { get; set; }

        /// <summary>
        /// 显示的名字
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// 标签
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// 数据
        /// </summary>
        public object Data { get; set; }
    }
}
