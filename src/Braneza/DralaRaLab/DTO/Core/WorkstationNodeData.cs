using DralaRa.Util;
using System;
using System.Data;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 工作站树结点 数据格式设计
    /// </summary>
    public partial class WorkstationNodeData : ControlState
    {
        /// <summary>
        /// Leaves every field at its default. SelfId and ParentId stay null, which is the root-node
        /// case.
        /// </summary>
        public WorkstationNodeData()
            : base()
        {}

        /// <summary>
        /// 使用workstationInfo 表格 初始化结点
        /// </summary>
        /// <param name="nodeDr">表格中的一行</param>
        public WorkstationNodeData(DataRow nodeDr)
        {
            // Each cast unboxes the cell directly, so a differently typed column throws
            // InvalidCastException. The Guid cells map DBNull to null; a DBNull in any other
            // cell still fails its cast.
            this.SelfId = nodeDr.IsNull(WorkstationNodeCustom.KeyFieldName) ? (Guid?)null : (Guid)nodeDr[WorkstationNodeCustom.KeyFieldName];
            this.ParentId = nodeDr.IsNull(WorkstationNodeCustom.ParentFieldName) ? (Guid?)null : (Guid)nodeDr[WorkstationNodeCustom.ParentFieldName];
            this.Name = (string)nodeDr[WorkstationNodeCustom.SelfName];
            // The column must hold a uint exactly. An int cell fails to unbox even when its value
            // fits.
            this.NodeType = (uint)nodeDr[WorkstationNodeCustom.NodeTypeName];
            this.PathCode = (string)nodeDr[WorkstationNodeCustom.PathCodeName];
            this.ImageIndex = (int)nodeDr[WorkstationNodeCustom.ImageIndexFieldName];
            this.Tag = (WorkstationNodeDataTag)nodeDr[WorkstationNodeCustom.TagName];
        }

        /// <summary>
        /// 本结点的ID
        /// 创建Root时为null
        /// </summary>
        public Guid? SelfId { get; set; }

        /// <summary>
        /// 父结点的ID
        /// 创建Root时为null
        /// </summary>
        public Guid? ParentId { get; set; }

        /// <summary>
        /// 节点类型
        /// </summary>
        public UInt32 NodeType { get; set; }

        /// <summary>
        /// 路径文件夹
        /// </summary>
        public string PathCode { get; set; }

        /// <summary>
        /// Stored per row in the Tag column, typed per WorkstationNodeCustom.TagType.
        /// </summary>
        public WorkstationNodeDataTag Tag { get; set; }
    }

    /// <summary>
    /// workstation结点标签
    /// </summary>
    public class WorkstationNodeDataTag
    {
        public string Name { get; set; }
    }
}
