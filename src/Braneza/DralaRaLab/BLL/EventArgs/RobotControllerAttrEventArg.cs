using Braneza.DralaRaLab.DTO.Core;
using System;

namespace Braneza.DralaRaLab.BLL.EventArgs
{
    /// <summary>
    /// Carries a workstation node together with a controller address, all read-only after
    /// construction.
    /// </summary>
    public class RobotControllerAttrEventArg : System.EventArgs
    {
        /// <summary>
        /// 节点
        /// </summary>
        public WorkstationNodeData NodeData { get; private set; }

        /// <summary>
        /// 端口
        /// </summary>
        public int Port { get; private set; }

        /// <summary>
        /// IP
        /// </summary>
        public string Ip { get; private set; }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="nodeData">节点信息</param>
        /// <param name="port">端口</param>
        /// <param name="ip">IP</param>
        public RobotControllerAttrEventArg(WorkstationNodeData nodeData,
            int port, string ip)
        {
            // None of the three values is checked; a null node, empty address or any int port is
            // stored as given.
            NodeData = nodeData;
            Port = port;
            Ip = ip;
        }
    }
}
