/*
 * Keeps a static registry of robot controllers keyed by node path code and keeps it in step with
 * the workstation view service taken from the ServiceLocator. Creation has a builder and director
 * make the controller and its nodes, adds the nodes to the workstation, registers the controller
 * and then raises ControllerAdded. Deletion disconnects the controller and asks the parent node to
 * delete it by command; only when that succeeds does it drop the registry entry and the
 * workstation records. Each operation returns early, with null, false or nothing, when no service
 * is registered.
 */
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Controller = Braneza.DralaRaLab.BLL.ControllerManager.Controller;
using MTimer = System.Threading.Timer;
using Braneza.DralaRaLab.BLL.Common;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public static class ControllerManager
    {
        /// <summary>
        /// Written only by CreateRobotController and DeleteRobotController here;
        /// GetActiveController looks up the workstation's activated path code in it.
        /// </summary>
        public static readonly IDictionary<string, Controller> RobotControllers = new Dictionary<string, Controller>();

        /// <summary>
        /// Both events start with an empty handler, so raising them needs no null check even when
        /// nothing is subscribed.
        /// </summary>
        public static event ControllerChange ControllerAdded = (Controller a) => { };

        public static event ControllerChange ControllerDeleted = (Controller a) => { };

        public static Controller GetController(string pathCode)
        {
            // Returns null rather than throwing for a path code that is not registered.
            if (RobotControllers == null || RobotControllers.Count == 0 || !RobotControllers.ContainsKey(pathCode))
            {
                return null;
            }

            return RobotControllers[pathCode];
        }

        public static void CreateRobotController(WorkstationNodeData parentNode, string name = "")
        {
            IWorkstationViewPresenterService workstationserver = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            if (workstationserver == null)
                return;
            var robotControllerBuilder = new RobotControllerBuilder();
            var robotControllerDirector = new RobotControllerDirector(robotControllerBuilder);
            // NodeList[0] is used as the controller's own node: its path code keys the registry
            // and the workstation's controller record.
            robotControllerDirector.BuildRobotController(parentNode);
            var nodeList = robotControllerDirector.NodeList;
            if (nodeList.Count == 0)
                return;

            var node = nodeList[0];
            workstationserver.AddWorkstationNode(node);
            // Removing the first node leaves only the other nodes for the multi-node add, so the
            // controller node is not added twice.
            nodeList.RemoveAt(0);
            workstationserver.AddRobotController(node.PathCode);
            workstationserver.AddWorkstationMultiNode(nodeList);

            // Dictionary.Add throws on a path code that is already registered; by this point the
            // nodes are already in the workstation.
            RobotControllers.Add(node.PathCode, robotControllerDirector.Controller);

            // Raised after registration, so handlers can already find the controller with
            // GetController.
            ControllerAdded(robotControllerDirector.Controller);
        }


        public static void DeleteRobotController(string pathCode)
        {
            IWorkstationViewPresenterService workstationserver = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            if (workstationserver == null)
                return;
            // Deletion is refused while one or no nodes of this type code exist, so at least one
            // stays.
            var rcNodes = workstationserver.GetNodeDatasByType(268435456u);

            if (rcNodes.Count <= 1)
            {
                Logger.PrintTranslatedMessage("唯一的控制器节点不能删除");
                return;
            }

            if (!RobotControllers.ContainsKey(pathCode))
            {
                return;
            }

            // Disconnects before the delete command is sent; if the command then fails, the
            // controller stays registered but disconnected.
            RobotControllers[pathCode].Disconnect(true);

            var node = workstationserver.GetNodeDataByPathCode(pathCode);
            // Without a tree node there is nothing to remove from the workstation, so only the
            // registry entry is dropped.
            if (node == null)
            {
                ControllerDeleted(RobotControllers[pathCode]);
                RobotControllers.Remove(pathCode);
                return;
            }

            var parentNode = workstationserver.GetParentNodeData(node);
            // If the parent rejects the delete, the entry stays in RobotControllers, listeners
            // are not told, and the tree node and the workstation's controller record stay.
            int ret = Command.SendCommand(parentNode.PathCode, (uint)CommandType.DELETE_NODE, pathCode, 0u);
            if (ret < 0)
            {
                ErrorAnalyser.Parse(parentNode.PathCode, DTOTools.GTR("控制器节点删除失败"));
                return;
            }
            // Listeners are told before the entry is removed, so they can still look the
            // controller up by path code.
            ControllerDeleted(RobotControllers[pathCode]);
            RobotControllers.Remove(pathCode);
            workstationserver.DeleteWorkstationNode(node);
            workstationserver.DeleteRobotController(pathCode);
        }

        /// <summary>
        /// 获取当前活动的控制器
        /// </summary>
        /// <returns></returns>
        public static Controller GetActiveController()
        {
            IWorkstationViewPresenterService workstationserver = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            if (workstationserver == null)
                return null;

            if (String.IsNullOrWhiteSpace(workstationserver.CurActivatedRcPathCode))
                return null;

            // Unlike GetController this uses the indexer, which throws KeyNotFoundException for an
            // activated code that is not registered.
            return RobotControllers[workstationserver.CurActivatedRcPathCode];
        }

        public static bool IsActiveController(string pathCode)
        {
            IWorkstationViewPresenterService workstationserver = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            if (workstationserver == null)
                return false;

            // Ordinal, case-sensitive string comparison; a null pathCode matches only when the
            // activated code is null too.
            return pathCode == workstationserver.CurActivatedRcPathCode;
        }
    }
}
