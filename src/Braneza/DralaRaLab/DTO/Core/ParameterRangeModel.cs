using System.Collections.Generic;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 机器人参数阈值范围模型
    /// </summary>
    public class ParameterRangeModel
    {
        /// <summary>
        /// 结构名称
        /// </summary>
        public string StructureName { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        ///节点路径/// 
        /// </summary>
        public string NodePath { get; set; }

        /// <summary>
        /// 节点路径名
        /// </summary>
        public string NodePathName { get; set; }

        /// <summary>
        /// 参数值
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 最小值
        /// </summary>
        public string MinValue { get; set; }

        /// <summary>
        /// 最大值
        /// </summary>
        public string MaxValue { get; set; }

        /// <summary>
        /// 数组类型的参数
        /// </summary>
        public List<ParameterRangeModel> Items { get; set; }
    }
}
