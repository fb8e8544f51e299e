using System;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 机器人参数节点
    /// </summary>
    public class RobotParamNode
    {
        /// <summary>
        /// 参数名ID
        /// </summary>
        public string ID;

        /// <summary>
        /// 父节点ID
        /// </summary>
        public string Parent;

        /// <summary>
        /// 是否为叶子节点
        /// </summary>
        public bool IsLeafParam;

        /// <summary>
        /// 默认参数名
        /// </summary>
        public string Definition { get; set; }

        /// <summary>
        /// 参数名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 默认参数名路径
        /// </summary>
        public string DefinitionPath { get; set; }

        /// <summary>
        /// 参数名路径
        /// </summary>
        public string NamePath { get; set; }

        /// <summary>
        /// 参数值
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// 最小值
        /// </summary>
        public string MinValue { get; set; }

        /// <summary>
        /// 最大值
        /// </summary>
        public string MaxValue { get; set; }

        /// <summary>
        /// 独有的索引
        /// </summary>
        public long Indexes = -1;

        /// <summary>
        /// 独有的子索引
        /// </summary>
        public long SubIndexes = -1;

        /// <summary>
        /// 参数类型
        /// </summary>
        public RobotParamObjectType ObjectType { get; set; }

        /// <summary>
        /// 参数长度
        /// </summary>
        public string DataLength { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
        public RobotParamDataType DataType { get; set; }

        /// <summary>
        /// 属性字段，R/W ：可读可写。
        /// Attribute description:R/W: Readable and writable 
        /// </summary>
        private RobotParamAccessType _accessType = RobotParamAccessType.RW;
        /// <summary>
        /// 属性字段，R/W ：可读可写。
        /// </summary>
        public RobotParamAccessType AccessType
        {
            // Defaults to RW, so a node that never sets AccessType is readable and writable.
            get
            {
                return _accessType;
            }

            set
            {
                _accessType = value;
            }
        }

        /// <summary>
        /// 是否允许升级。
        /// update:0---Upgrade nor allowed.
        /// 1---Upgrade allowed.
        /// </summary>
        private bool _update = true;
        /// <summary>
        /// Defaults to true, so a node built without this field can still be upgraded.
        /// </summary>
        public bool Update
        {
            get
            {
                return _update;
            }
            set
            {
                _update = value;
            }
        }

        /// <summary>
        /// 是否允许安装
        /// install:0---Installation nor allowed.
        /// 1---Installation allowed.
        /// </summary>
        private bool _install = true;
        /// <summary>
        /// Defaults to true, so a node built without this field can still be installed.
        /// </summary>
        public bool Install
        {
            get
            {
                return _install;
            }
            set
            {
                _install = value;
            }
        }

        /// <summary>
        /// 参数备注
        /// </summary>
        public string Remark { get; set; }


        /// <summary>
        /// 参数组名
        /// </summary>
        public string Group { get; set; } = string.Empty;


        /// <summary>
        /// 表示该节点在树节点中名称后面的特殊说明
        /// </summary>
        public RobotParamValueType RobotParamValueType { get; set; }

        /// <summary>
        /// 数组类
        /// </summary>
        public List<RobotParamNode> Items { get; set; }
    }
}
