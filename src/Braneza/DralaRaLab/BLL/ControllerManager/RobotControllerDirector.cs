/*
 * Drives a RobotControllerBuilder through a fixed order of steps to build one controller's tree,
 * then exposes the builder's Controller and NodeList. It also subscribes to RobotController's
 * virtual-controller notification, which hides or shows groups of node types in the workstation
 * view through the service locator.
 */
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class RobotControllerDirector
    {
        private RobotControllerBuilder Builder { get; set; }

        public Controller Controller => Builder.Controller;
        public IList<WorkstationNodeData> NodeList=>Builder.NodeList;

        public RobotControllerDirector(RobotControllerBuilder builder)
        {
            Builder = builder;
        }

        /// <summary>
        /// Stops after the first step if the parent is rejected, leaving NodeList empty and
        /// Controller null. Otherwise adds the project, config, monitor, tool and resource branches
        /// in that order.
        /// </summary>
        public void BuildRobotController(WorkstationNodeData parentNode)
        {
            if (Builder == null)
                return;

            if (!Builder.BuildRobotControllerNode(parentNode))
                return;
            Builder.BuildProjectCollectNode();

            Builder.BuildConfigNode();

            Builder.BuildMonitorNode();

            Builder.BuildToolNode();

            Builder.BuildResourceNode();

            // The handler is static and removed before it is added, so however many controllers
            // are built it runs once per change.
            RobotController.IsVirtualControllerDelegate -= IsVirtualController;
            RobotController.IsVirtualControllerDelegate += IsVirtualController;
        }

        /// <summary>
        /// True hides the tool, AD monitor, connection status, conveyor monitor and system resource
        /// nodes. False shows them all again and also shows the I/O monitor nodes, which the true
        /// case leaves as they are.
        /// </summary>
        private static void IsVirtualController(bool val)
        {
            if (val)
            {
                SetNodeVisble(new NodeItemType[]{NodeItemType.TOOL,NodeItemType.MONITOR_AD,NodeItemType.MONITOR_CONNECT_STATUS,NodeItemType.MONITOR_DEVICE_CONNECT_STATUS,NodeItemType.MONITOR_BUS_CONNECT_STATUS,NodeItemType.MONITOR_CRAFTFOLLOW,NodeItemType.SYS_RESOURCE },false);
            }
            else
            {
                SetNodeVisble(new NodeItemType[] { NodeItemType.TOOL,NodeItemType.MONITOR_IO, NodeItemType.MONITOR_AD, NodeItemType.MONITOR_CONNECT_STATUS,NodeItemType.MONITOR_DEVICE_CONNECT_STATUS,NodeItemType.MONITOR_BUS_CONNECT_STATUS,NodeItemType.MONITOR_CRAFTFOLLOW,NodeItemType.SYS_RESOURCE },true);
            }
        }

        /// <summary>
        /// Does nothing when no workstation view presenter service is registered. Otherwise every
        /// node of each listed type is set to the given visibility through its SelfId.
        /// </summary>
        private static void SetNodeVisble(NodeItemType[] nodeItemTypes,bool val)
        {
            var wsVPService=ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            if (wsVPService == null) return;
            var visbleVal = val;
            foreach (var item in nodeItemTypes)
            {
                var nodeDatas = wsVPService.GetNodeDatasByType((uint)item);
                if (nodeDatas.Count > 0)
                {
                    foreach (var nodeData in nodeDatas)
                    {
                        wsVPService.SetNodeVisble(nodeData.SelfId.Value,visbleVal);
                    }
                }
            }
        }
    }
}
