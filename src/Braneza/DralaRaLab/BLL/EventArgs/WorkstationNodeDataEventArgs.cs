/*
 * Event data carrying one workstation node data object, set in the constructor and read-only
 * afterwards.
 */
using Braneza.DralaRaLab.DTO.Core;
using System;

namespace Braneza.DralaRaLab.BLL.EventArgs
{
    public class WorkstationNodeDataEventArgs : System.EventArgs
    {
        /// <summary>
        /// 节点数据
        /// </summary>
        public WorkstationNodeData NodeData { get; private set; }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="nodeData">节点数据</param>
        public WorkstationNodeDataEventArgs(WorkstationNodeData nodeData)
        {
            // Stored as the same reference, with no null check.
            NodeData = nodeData;
        }
    }
}
