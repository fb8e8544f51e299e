/*
 * Builds the workstation tree for one robot controller and creates the Controller object that the
 * tree belongs to. The tree is a flat list of WorkstationNodeData, linked through SelfId and
 * ParentId. BuildRobotControllerNode must run first: it sets ControllerNode, which the later Build
 * methods use as their root, and AddNode returns null for a null parent. The later steps add the
 * project, configuration, monitor, tool and resource branches, and each node gets a path code from
 * Command for its type under its parent's path code. Callers read NodeList and Controller once the
 * steps have run.
 */
using System;
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class RobotControllerBuilder
    {
        /// <summary>
        /// Each node created, in build order with parents before their children; the list is only
        /// ever appended to.
        /// </summary>
        public readonly IList<WorkstationNodeData> NodeList;

        private WorkstationNodeData ControllerNode { get; set; }
        /// <summary>
        /// Set by BuildProjectCollectNode to its empty-project collection node.
        /// </summary>
        private WorkstationNodeData MainCollect { get; set; }
        /// <summary>
        /// Created by BuildRobotControllerNode; null until that call succeeds.
        /// </summary>
        public Controller Controller { get; private set; }


        public RobotControllerBuilder()
        {
            NodeList=new List<WorkstationNodeData>();
        }

        /// <summary>
        /// Returns false and builds nothing for a null parent or for a parent without a path code.
        /// Otherwise adds the controller node and creates the Controller for a new path code.
        /// </summary>
        public bool BuildRobotControllerNode(WorkstationNodeData parentNode)
        {
            if (parentNode == null || parentNode.PathCode == null)
            {

                Log.Logger.LogError("Null parent node when build robot controller.");
                return false;
            }

            // New sub-item path code under the parent; it becomes both the controller node's path
            // code and the one the Controller is built with.
            var pathCode=Command.CreateSubItem(parentNode.PathCode, null);
            object ipAddress=new object();
            string name=string.Empty;
            // The IP is looked up for the new path code, and a negative error code leaves the name
            // empty. On success, the translated not-connected label gets {0} replaced with the IP,
            // or with an empty string if the value is not a string.
            var errorCode=Command.GetData(pathCode,GlobalConstant.SearchOption.IpAddress,ref ipAddress);
            if (errorCode >=0)
            {
                name = $"{DTOTools.GTR("控制器[{0};未连接]")}".Replace("{0}", ipAddress as string ?? "");
            }


            ControllerNode = new WorkstationNodeData()
            {
                Name =name,
                NodeType = (int)NodeItemType.ROBOT_CONTROLLER,
                PathCode = pathCode,
                SelfId = Guid.NewGuid(),
                ParentId = parentNode.SelfId,
                ImageIndex = WorkstationConfig.Instance().IconName[1],
                Tag = new WorkstationNodeDataTag() { Name = name }
            };
            // The controller node is added before its children so the list stays parent-first.
            NodeList.Add(ControllerNode);

            // The Controller is given the same path code as its tree node.
            this.Controller = new Controller(pathCode);
            // The vision manager is set up once for it; its pages keep the coordinate made current.
            this.Controller.VisionCaliManager.Initial(this.Controller);
            return true;
        }

        public void BuildEmptySolution()
        {
        }

        /// <summary>
        /// Adds the collection node under the controller, then a project node under which all the
        /// project branches are built. The project node's SelfId is taken from the controller's
        /// default project rather than from a new Guid, so the tree node and the project share one
        /// identity.
        /// </summary>
        public void BuildProjectCollectNode()
        {
            //[空工程]
            var node1 = AddNode(ControllerNode, (uint) NodeItemType.PROJECT_COLLECT, $"{DTOTools.GTR("[空工程]")}", 2);
            MainCollect = node1;
            // Built directly rather than through AddNode so that it keeps that SelfId. Its path
            // code is empty, and its parent is the controller node, not the collection node.
            var node11 = new WorkstationNodeData             {
                Name = $"{DTOTools.GTR("程序[工程]")}",
                NodeType =(uint)NodeItemType.PROJECT,
                PathCode = "",
                SelfId = this.Controller.GetDefaultRcProject().SelfId,
                ParentId = ControllerNode.SelfId,
                ImageIndex = 27,
                Tag = new WorkstationNodeDataTag() { Name = $"{DTOTools.GTR("程序[工程]")}" }
            };
            NodeList.Add(node11);


            //全局位置点位
            BuildGlobalRobotPoints(node11);

            //全局关节点
            BuildGlobalJointPoints(node11);
            //标签设置
            BuildLabelSettingsNodes(node11);
            //主任务
            BuildMainTaskNodes(node11);

            //多任务
            BuildMultiTaskNodes(node11);
            // The public module node is added last, after the fifteen multi-task nodes.
            BuildPublicModuleNodes(node11);
        }

        private void BuildGlobalRobotPoints(WorkstationNodeData parentNode)
        {
            var node2 = AddNode(parentNode, (uint) NodeItemType.GLOBAL_ROBOT_POINTS, $"{DTOTools.GTR("全局位置点位")}", 9);
            // The points-file leaf's type is formed by adding 0x20000 to its branch's type.
            var node3 = AddNode(node2, (uint) NodeItemType.GLOBAL_ROBOT_POINTS + 0x20000, "P.pts", 26);
        }

        private void BuildGlobalJointPoints(WorkstationNodeData parentNode)
        {
            var node2 = AddNode(parentNode, (uint) NodeItemType.GLOBAL_JOINT_POINTS, $"{DTOTools.GTR("全局关节点位")}", 9);
            var node3 = AddNode(node2, (uint) NodeItemType.GLOBAL_JOINT_POINTS + 0x20000, "JP.pts", 26);
        }

        private void BuildPublicModuleNodes(WorkstationNodeData parentNode)
        {
            var node2 = AddNode(parentNode, (uint) NodeItemType.MODULES, $"{DTOTools.GTR("公共")}", 49);
        }

        private void BuildCoordSysNodes(WorkstationNodeData parentNode)
        {
            var node2 = AddNode(parentNode, (uint) NodeItemType.PROJECT_RESOURCE, $"{DTOTools.GTR("资源")}", 44);
            var node3 = AddNode(node2, (uint) NodeItemType.TOOL_PARAM, $"{DTOTools.GTR("工具参数")}", 45);

            var node4 = AddNode(node2, (uint) NodeItemType.USER_PARAM, $"{DTOTools.GTR("用户参数")}", 46);

            var node5 = AddNode(node2, (uint) NodeItemType.GRIP_LOAD_PARAM, $"{DTOTools.GTR("夹持负载参数")}", 47);
        }

        private void BuildMultiTaskNodes(WorkstationNodeData parentNode)
        {
            // Adds Task_1 through Task_15: fifteen nodes of the same PLC_TASK type, each named
            // with empty brackets.
            for (int i = 1; i <= 15; i++)
            {
                var name = $"Task_{i}[]";
                var node = AddNode(parentNode, (uint)NodeItemType.PLC_TASK, name, 48);
            }
        }

        /// <summary>
        /// Task_0 is given main.pro as its only child.
        /// </summary>
        private void BuildMainTaskNodes(WorkstationNodeData parentNode)
        {
            //主任务
            var node2 = AddNode(parentNode, (uint) NodeItemType.MAIN_TASK, $"{DTOTools.GTR("Task_0[主任务]")}", 48);

            //程序
            var node3 = AddNode(node2, (uint) NodeItemType.PROGRAM_FILE, "main.pro", 4);
        }

        private void BuildLabelSettingsNodes(WorkstationNodeData parentNode)
        {
            // The user-defined alarm node is a sibling of the label node; only the I/O, AD and BRD
            // nodes go under the label node.
            var node1 = AddNode(parentNode, (uint)NodeItemType.LABEL_WARNING_USER_DEFINE, $"{DTOTools.GTR("用户自定义报警")}", 39);
            //标签设置
            var node2 = AddNode(parentNode, (uint) NodeItemType.LABEL, $"{DTOTools.GTR("标签")}", 19);

            //相关的子节点
            //IO标签
            var node3 = AddNode(node2, (uint) NodeItemType.LABEL_IO, $"{DTOTools.GTR("I/O标签")}", 12);
            //AD标签
            var node4 = AddNode(node2, (uint) NodeItemType.LABEL_AD, $"{DTOTools.GTR("AD标签")}", 13);
            var node6 = AddNode(node2, (uint)NodeItemType.LABEL_BRD, $"{DTOTools.GTR("BRD标签")}", 14);
        }

        /// <summary>
        /// Adds a multi-task program node under the controller with three sub-task nodes. The image
        /// indexes here come from WorkstationConfig's IconName table instead of literals.
        /// </summary>
        public void BuildPlcTaskNode()
        {
            var plcProject = this.AddNode(ControllerNode, (uint) NodeItemType.PLC_TASK, $"{DTOTools.GTR("程序[多任务]")}",
                WorkstationConfig.Instance().IconName[34]);

            //多任务节点
            var plcTask1 = AddNode(plcProject, (uint) NodeItemType.PLC_TASK_SUB, $"[{"Task_1"}]", WorkstationConfig.Instance().IconName[48]);
            var plcTask2 = AddNode(plcProject, (uint) NodeItemType.PLC_TASK_SUB, $"[{"Task_2"}]", WorkstationConfig.Instance().IconName[48]);
            var plcTask3 = AddNode(plcProject, (uint) NodeItemType.PLC_TASK_SUB, $"[{"Task_3"}]", WorkstationConfig.Instance().IconName[48]);
        }

        /// <summary>
        /// Adds the configuration node, then asks Command to create the robot for the controller's
        /// path code.
        /// </summary>
        public void BuildConfigNode()
        {
            var node2 = AddNode(ControllerNode, (uint) NodeItemType.SYS_CONFIG, $"{DTOTools.GTR("控制器参数配置")}",
                WorkstationConfig.Instance().IconName[25]);
            Command.CreateRobot(ControllerNode.PathCode);
        }

        /// <summary>
        /// Monitor branch: I/O, AD, global variables, connection status (with device and bus
        /// children), working condition, query and conveyor nodes.
        /// </summary>
        public void BuildMonitorNode()
        {
            var node2 = AddNode(ControllerNode, (uint) NodeItemType.MONITOR, $"{DTOTools.GTR("监控")}", WorkstationConfig.Instance().IconName[23]);
            //i/o监控
            var node3 = AddNode(node2, (uint) NodeItemType.MONITOR_IO, $"{DTOTools.GTR("I/O监控")}", WorkstationConfig.Instance().IconName[15]);
            //AD监控
            var node4 = AddNode(node2, (uint) NodeItemType.MONITOR_AD, $"{DTOTools.GTR("AD监控")}", WorkstationConfig.Instance().IconName[16]);
            //全局变量监控
            var node5 = AddNode(node2, (uint) NodeItemType.MonitorGlobalVar, $"{DTOTools.GTR("全局变量监控")}", WorkstationConfig.Instance().IconName[17]);

            //连接状态监控
            var node6 = AddNode(node2,(uint)NodeItemType.MONITOR_CONNECT_STATUS,$"{DTOTools.GTR("连接状态监控")}",WorkstationConfig.Instance().IconName[8]);
            var node61 = AddNode(node6,(uint)NodeItemType.MONITOR_DEVICE_CONNECT_STATUS,$"{DTOTools.GTR("设备连接状态")}",WorkstationConfig.Instance().IconName[8]);
            var node62 = AddNode(node6,(uint)NodeItemType.MONITOR_BUS_CONNECT_STATUS,$"{DTOTools.GTR("总线连接状态")}",WorkstationConfig.Instance().IconName[8]);

            //工况监控
            var node10 = AddNode(node2, (uint) NodeItemType.MONITOR_WORKING_CONDITION, $"{DTOTools.GTR("工况监控")}", WorkstationConfig.Instance().IconName[18]);
            //查询
            var node11 = AddNode(node2, (uint) NodeItemType.MONITOR_LOAD, $"{DTOTools.GTR("查询")}", WorkstationConfig.Instance().IconName[23]);

            //传送带监控
            var node15 = AddNode(node2,(uint)NodeItemType.MONITOR_CRAFTFOLLOW,$"{DTOTools.GTR("传送带监控")}",WorkstationConfig.Instance().IconName[20]);
        }

        /// <summary>
        /// Tool branch with the axis panel, project manager, task manager, communication service
        /// manager and servo debug nodes.
        /// </summary>
        public void BuildToolNode()
        {
            var node2 = AddNode(ControllerNode, (uint) NodeItemType.TOOL, $"{DTOTools.GTR("工具")}", WorkstationConfig.Instance().IconName[36]);
            //轴面板
            var node5 = AddNode(node2, (uint) NodeItemType.TOOL_AXIS_CONTROL_PANEL, $"{DTOTools.GTR("轴控制面板")}", WorkstationConfig.Instance().IconName[6]);
            //工程管理
            var node6 = AddNode(node2, (uint) NodeItemType.TOOL_PROJECTS_MANAGER, $"{DTOTools.GTR("工程管理")}", WorkstationConfig.Instance().IconName[28]);
            //任务管理
            var node7 = AddNode(node2, (uint) NodeItemType.TOOL_TASK_MANAGER, $"{DTOTools.GTR("任务管理")}", WorkstationConfig.Instance().IconName[33]);
            var node8 = AddNode(node2, (uint) NodeItemType.TOOL_COMMUNICATION_MANAGER, $"{DTOTools.GTR("通讯服务管理")}", WorkstationConfig.Instance().IconName[7]);
            //伺服调试
            var node11 = AddNode(node2, (uint)NodeItemType.TOOL_SCOPE_VIEW, $"{DTOTools.GTR("伺服调试")}", WorkstationConfig.Instance().IconName[30]);
        }


        /// <summary>
        /// System resource branch; its craft module node holds the vision calibration and follow
        /// nodes.
        /// </summary>
        public void BuildResourceNode()
        {
            var node2 = AddNode(ControllerNode, (uint) NodeItemType.SYS_RESOURCE, $"{DTOTools.GTR("系统资源")}", WorkstationConfig.Instance().IconName[29]);
            //工艺模块
            var node3 = AddNode(node2, (uint) NodeItemType.CRAFT_MODULE, $"{DTOTools.GTR("工艺模块")}",WorkstationConfig.Instance().IconName[35]);
            var node4 = AddNode(node3, (uint)NodeItemType.CRAFT_VISION_CALIB, $"{DTOTools.GTR("视觉标定工艺")}", WorkstationConfig.Instance().IconName[37]);
            var node5 = AddNode(node3, (uint)NodeItemType.CraftFollow, $"{DTOTools.GTR("跟随工艺")}", WorkstationConfig.Instance().IconName[38]);
        }

        public void BuildTestNode()
        {
            var node2 = AddNode(ControllerNode, (uint)NodeItemType.TestNode, $"{DTOTools.GTR("测试")}", WorkstationConfig.Instance().IconName[3]);
        }

        #region private methods
        /// <summary>
        /// Creates a child of parentNode, appends it to NodeList and returns it; a null parent
        /// gives null and nothing is added.
        /// </summary>
        private WorkstationNodeData AddNode(WorkstationNodeData parentNode, uint nodeType, string name, int imageIndex, string pathCode = null,bool addToList=true)
        {
            if (parentNode == null)
                return null;

            // Without an explicit path code, one is requested from Command for this type under the
            // parent's path; a blank answer becomes an empty string.
            if (string.IsNullOrWhiteSpace(pathCode))
            {
                pathCode = Command.GetItemPathCode(parentNode.PathCode, nodeType);
                if (string.IsNullOrWhiteSpace(pathCode)) pathCode = "";
            }         
            // With addToList false, the path code is still resolved, but no node is made and null
            // is returned.
            if (!addToList) return null;
            // Each node gets a fresh Guid and its parent's SelfId, which is how the flat list
            // records the tree.
            var node = new WorkstationNodeData()
            {
                Name = name,
                NodeType = nodeType,
                PathCode = pathCode,
                SelfId = Guid.NewGuid(),
                ParentId = parentNode.SelfId,
                ImageIndex = imageIndex,
                Tag = new WorkstationNodeDataTag() { Name = name }
            };
            NodeList.Add(node);
            return node;
        }
        #endregion
    }
}
