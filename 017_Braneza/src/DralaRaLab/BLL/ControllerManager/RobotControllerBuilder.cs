using System;
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// Builds the flat node list for one controller; each node points to its parent by ParentId, so
    /// a parent must be created before its children.
    /// </summary>
    public class RobotControllerBuilder
    {
        public readonly IList<WorkstationNodeData> NodeList;

        private WorkstationNodeData ControllerNode { get; set; }
        private WorkstationNodeData MainCollect { get; set; }
        public Controller Controller { get; private set; }


        public RobotControllerBuilder()
        {
            NodeList=new List<WorkstationNodeData>();
        }

        /// <summary>
        /// Must run first: every later Build method hangs nodes under ControllerNode, and AddNode
        /// returns null while that is still null.
        /// </summary>
        public bool BuildRobotControllerNode(WorkstationNodeData parentNode)
        {
            if (parentNode == null || parentNode.PathCode == null)
            {

                Log.Logger.LogError("Null parent node when build robot controller.");
                return false;
            }

            var pathCode=Command.CreateSubItem(parentNode.PathCode);
            object ipAddress=new object();
            string name=string.Empty;
            // A negative error code leaves the name empty; the node is still created.
            var errorCode=Command.GetData(pathCode,GlobalConstant.SearchOption.IpAddress,ref ipAddress);
            if (errorCode >=0)
            {
                // The "{0}" placeholder in the translated text is replaced with the IP, or with an
                // empty string when the IP is not a string.
                name = $"{DTOTools.GTR("控制器[{0};未连接]")}".Replace("{0}", ipAddress as string ?? "");
            }


            // NodeType here is set from an int, while AddNode passes a uint for its nodes.
            ControllerNode = new WorkstationNodeData()
            {
                Name =name,
                NodeType = (int)NodeItemType.Controller,
                PathCode = pathCode,
                SelfId = Guid.NewGuid(),
                ParentId = parentNode.SelfId,
                ImageIndex = WorkstationConfig.Instance().IconName[1],
                Tag = new WorkstationNodeDataTag() { Name = name }
            };
            NodeList.Add(ControllerNode);

            // Controller is created only after the node succeeds, so it stays null if the parent
            // check fails.
            this.Controller = new Controller(pathCode);
            return true;
        }

        public void BuildEmptySolution()
        {
        }

        public void BuildProjectCollectNode()
        {
            //[空工程]
            var node1 = AddNode(ControllerNode, (uint) NodeItemType.ProjectCollect, $"{DTOTools.GTR("[空工程]")}", 2);
            MainCollect = node1;
            // Added directly rather than through AddNode: its SelfId comes from the default
            // project, so its children attach to that id, and PathCode is left empty.
            var node11 = new WorkstationNodeData             {
                Name = $"{DTOTools.GTR("程序[工程]")}",
                NodeType =(uint)NodeItemType.AllProject,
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
            // The order of these calls sets the order siblings appear in NodeList.
            BuildPublicModuleNodes(node11);
        }

        private void BuildGlobalRobotPoints(WorkstationNodeData parentNode)
        {
            var node2 = AddNode(parentNode, (uint) NodeItemType.RobotPoints, $"{DTOTools.GTR("全局位置点位")}", 9);
            // Adding 0x20000 to a type gives the type of its file child node, so the child's type
            // differs from its folder's.
            var node3 = AddNode(node2, (uint) NodeItemType.RobotPoints + 0x20000, "P.pts", 26);
        }

        private void BuildGlobalJointPoints(WorkstationNodeData parentNode)
        {
            var node2 = AddNode(parentNode, (uint) NodeItemType.JointPoints, $"{DTOTools.GTR("全局关节点位")}", 9);
            var node3 = AddNode(node2, (uint) NodeItemType.JointPoints + 0x20000, "JP.pts", 26);
        }

        private void BuildPublicModuleNodes(WorkstationNodeData parentNode)
        {
            var node2 = AddNode(parentNode, (uint) NodeItemType.PubModule, $"{DTOTools.GTR("公共")}", 49);
        }

        private void BuildCoordSysNodes(WorkstationNodeData parentNode)
        {
            var node2 = AddNode(parentNode, (uint) NodeItemType.ResourceSource, $"{DTOTools.GTR("资源")}", 44);
            var node3 = AddNode(node2, (uint) NodeItemType.ToolCoordSys, $"{DTOTools.GTR("工具参数")}", 45);

            var node4 = AddNode(node2, (uint) NodeItemType.UserCoordSys, $"{DTOTools.GTR("用户参数")}", 46);

            var node5 = AddNode(node2, (uint) NodeItemType.PayLoadCoordSys, $"{DTOTools.GTR("夹持负载参数")}", 47);
        }

        private void BuildMultiTaskNodes(WorkstationNodeData parentNode)
        {
            // Adds Task_1 to Task_15, since Task_0 is the main task; all share one type, so they
            // differ only by name.
            for (int i = 1; i <= 15; i++)
            {
                var name = $"Task_{i}[]";
                var node = AddNode(parentNode, (uint)NodeItemType.MultipleTask, name, 48);
            }
        }

        private void BuildMainTaskNodes(WorkstationNodeData parentNode)
        {
            //主任务
            var node2 = AddNode(parentNode, (uint) NodeItemType.MainTask, $"{DTOTools.GTR("Task_0[主任务]")}", 48);

            //程序
            var node3 = AddNode(node2, (uint) NodeItemType.MainProject, "main.pro", 4);
        }

        private void BuildLabelSettingsNodes(WorkstationNodeData parentNode)
        {
            var node1 = AddNode(parentNode, (uint)NodeItemType.CustomAlarmInfo, $"{DTOTools.GTR("用户自定义报警")}", 39);
            //标签设置
            var node2 = AddNode(parentNode, (uint) NodeItemType.LabelSetting, $"{DTOTools.GTR("标签")}", 19);

            //相关的子节点
            //IO标签
            var node3 = AddNode(node2, (uint) NodeItemType.IoLabel, $"{DTOTools.GTR("I/O标签")}", 12);
            //AD标签
            var node4 = AddNode(node2, (uint) NodeItemType.AdLabel, $"{DTOTools.GTR("AD标签")}", 13);
            var node6 = AddNode(node2, (uint)NodeItemType.BroadcastLabel, $"{DTOTools.GTR("BRD标签")}", 14);
        }

        public void BuildPlcTaskNode()
        {
            // Unlike the project tree, these pass icon values from WorkstationConfig instead of
            // raw indices.
            var plcProject = this.AddNode(ControllerNode, (uint) NodeItemType.MultipleTask, $"{DTOTools.GTR("程序[多任务]")}",
                WorkstationConfig.Instance().IconName[34]);

            //多任务节点
            var plcTask1 = AddNode(plcProject, (uint) NodeItemType.PlcTasks, $"[{"Task_1"}]", WorkstationConfig.Instance().IconName[48]);
            var plcTask2 = AddNode(plcProject, (uint) NodeItemType.PlcTasks, $"[{"Task_2"}]", WorkstationConfig.Instance().IconName[48]);
            var plcTask3 = AddNode(plcProject, (uint) NodeItemType.PlcTasks, $"[{"Task_3"}]", WorkstationConfig.Instance().IconName[48]);
        }

        public void BuildConfigNode()
        {
            var node2 = AddNode(ControllerNode, (uint) NodeItemType.Config, $"{DTOTools.GTR("控制器参数配置")}",
                WorkstationConfig.Instance().IconName[25]);
            // Called after the config node is added; it uses the controller's path code.
            Command.CreateRobot(ControllerNode.PathCode);
        }

        public void BuildMonitorNode()
        {
            var node2 = AddNode(ControllerNode, (uint) NodeItemType.Monitor, $"{DTOTools.GTR("监控")}", WorkstationConfig.Instance().IconName[23]);
            //i/o监控
            var node3 = AddNode(node2, (uint) NodeItemType.IoMonitor, $"{DTOTools.GTR("I/O监控")}", WorkstationConfig.Instance().IconName[15]);
            //AD监控
            var node4 = AddNode(node2, (uint) NodeItemType.AdMonitor, $"{DTOTools.GTR("AD监控")}", WorkstationConfig.Instance().IconName[16]);
            //全局变量监控
            var node5 = AddNode(node2, (uint) NodeItemType.GlobalVariableMonitor, $"{DTOTools.GTR("全局变量监控")}", WorkstationConfig.Instance().IconName[17]);

            //连接状态监控
            var node6 = AddNode(node2,(uint)NodeItemType.ConnectStateMonitor,$"{DTOTools.GTR("连接状态监控")}",WorkstationConfig.Instance().IconName[8]);
            var node61 = AddNode(node6,(uint)NodeItemType.DevConnectStateMonitor,$"{DTOTools.GTR("设备连接状态")}",WorkstationConfig.Instance().IconName[8]);
            var node62 = AddNode(node6,(uint)NodeItemType.BusConnectStateMonitor,$"{DTOTools.GTR("总线连接状态")}",WorkstationConfig.Instance().IconName[8]);

            //工况监控
            var node10 = AddNode(node2, (uint) NodeItemType.ExecEnvMonitor, $"{DTOTools.GTR("工况监控")}", WorkstationConfig.Instance().IconName[18]);
            //查询
            var node11 = AddNode(node2, (uint) NodeItemType.QueryMonitor, $"{DTOTools.GTR("查询")}", WorkstationConfig.Instance().IconName[23]);

            //传送带监控
            var node15 = AddNode(node2,(uint)NodeItemType.TransMonitor,$"{DTOTools.GTR("传送带监控")}",WorkstationConfig.Instance().IconName[20]);
        }

        public void BuildToolNode()
        {
            var node2 = AddNode(ControllerNode, (uint) NodeItemType.Tool, $"{DTOTools.GTR("工具")}", WorkstationConfig.Instance().IconName[36]);
            //轴面板
            var node5 = AddNode(node2, (uint) NodeItemType.AxisPanel, $"{DTOTools.GTR("轴控制面板")}", WorkstationConfig.Instance().IconName[6]);
            //工程管理
            var node6 = AddNode(node2, (uint) NodeItemType.ProjectManage, $"{DTOTools.GTR("工程管理")}", WorkstationConfig.Instance().IconName[28]);
            //任务管理
            var node7 = AddNode(node2, (uint) NodeItemType.Task, $"{DTOTools.GTR("任务管理")}", WorkstationConfig.Instance().IconName[33]);
            var node8 = AddNode(node2, (uint) NodeItemType.CommServiceManager, $"{DTOTools.GTR("通讯服务管理")}", WorkstationConfig.Instance().IconName[7]);
            //伺服调试
            var node11 = AddNode(node2, (uint)NodeItemType.ServoDebug, $"{DTOTools.GTR("伺服调试")}", WorkstationConfig.Instance().IconName[30]);
        }


        public void BuildResourceNode()
        {
            var node2 = AddNode(ControllerNode, (uint) NodeItemType.Resource, $"{DTOTools.GTR("系统资源")}", WorkstationConfig.Instance().IconName[29]);
            //工艺模块
            var node3 = AddNode(node2, (uint) NodeItemType.TechProcess, $"{DTOTools.GTR("工艺模块")}",WorkstationConfig.Instance().IconName[35]);
            var node4 = AddNode(node3, (uint)NodeItemType.VisionCalibProcess, $"{DTOTools.GTR("视觉标定工艺")}", WorkstationConfig.Instance().IconName[37]);
            var node5 = AddNode(node3, (uint)NodeItemType.FollowProcess, $"{DTOTools.GTR("跟随工艺")}", WorkstationConfig.Instance().IconName[38]);
        }

        public void BuildTestNode()
        {
            var node2 = AddNode(ControllerNode, (uint)NodeItemType.Test, $"{DTOTools.GTR("测试")}", WorkstationConfig.Instance().IconName[3]);
        }

        #region private methods
        /// <summary>
        /// Returns null when the parent is null or addToList is false, so chained calls down a
        /// missing branch produce no nodes.
        /// </summary>
        private WorkstationNodeData AddNode(WorkstationNodeData parentNode, uint nodeType, string name, int imageIndex, string pathCode = null,bool addToList=true)
        {
            if (parentNode == null)
                return null;

            if (string.IsNullOrWhiteSpace(pathCode))
            {
                // With no path code given, one is derived from the parent's path and the node
                // type; if that fails an empty string is used, so PathCode is never null.
                pathCode = Command.GetItemPathCode(parentNode.PathCode, nodeType);
                if (string.IsNullOrWhiteSpace(pathCode)) pathCode = "";
            }         
            if (!addToList) return null;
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
