/*
 * Static helpers that open the simulator document and add workstation tree nodes, fetching their
 * services from ServiceLocator at each call. CreateWorkstation adds one root node of type 0 only
 * when none exists, using a path code from Command.CreateSubItem. CreateSimulator adds a node of
 * type 0x20000000 under a given parent with the path code it receives. Node names pass through
 * DTOTools.GTR, and icons come from WorkstationConfig's IconName list at indices 0 and 5.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Helper;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 工作站管理器
    /// </summary>
    public static class WorkstationManager
    {
        /// <summary>
        /// A single static instance that every caller shares.
        /// </summary>
        public static WorkstationContextManager ContextManager = new WorkstationContextManager();

        public static void OpenSimulator()
        {
            var tabbedMdiPresenterService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            var documentService = ServiceLocator.Instance().GetService<IDocumentService>();

            // An already open "Simulator" tab is brought to the front instead of a second one
            // being created.
            if (tabbedMdiPresenterService.HasName("Simulator"))
            {
                tabbedMdiPresenterService.SetDocumentActivate("Simulator");
            }
            else
            {
                var tempView = documentService.CreateDocumentBy("SimulatorView", new DocumentInfo { Name = "Simulator", Text = "Simulator" });
                tabbedMdiPresenterService.AddDocument(tempView, false, true);
            }
        }
        public static void CreateWorkstation()
        {
            IWorkstationViewPresenterService presenter = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            // When the presenter service is not registered, the call returns without doing
            // anything.
            if (presenter == null)
                return;
            IList<WorkstationNodeData> paramDatas = presenter.GetNodeDatasByType(0u);

            // Any existing type-0 node counts as the root, so repeated calls add no duplicate
            // root.
            if (paramDatas.Count > 0)
                return;

            string getPathCode = Command.CreateSubItem(null, null, 0u);
            WorkstationNodeData nodeSetupProject = new WorkstationNodeData()
            {
                SelfId = Guid.NewGuid(),
                ParentId = Guid.Empty,
                Name = DTOTools.GTR("工作站"),
                NodeType = 0u,
                PathCode = getPathCode,
                ImageIndex = WorkstationConfig.Instance().IconName[0],
                Tag = new WorkstationNodeDataTag
                {
                    Name = DTOTools.GTR("工作站"),
                }
            };

            presenter.AddWorkstationNode(nodeSetupProject);

        }

        /// <summary>
        /// parenetNode must not be null because its SelfId is read. No duplicate check is made, so
        /// each call adds another simulator node, and pathCode defaults to empty.
        /// </summary>
        public static void CreateSimulator(WorkstationNodeData parenetNode, string pathCode = "")
        {
            IWorkstationViewPresenterService presenter = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            if (presenter == null)
                return;

            WorkstationNodeData nodeSetupProject = new WorkstationNodeData()
            {
                SelfId = Guid.NewGuid(),
                ParentId = parenetNode.SelfId,
                Name = DTOTools.GTR("3D仿真"),
                NodeType = 0x20000000u,
                PathCode = pathCode,
                ImageIndex = WorkstationConfig.Instance().IconName[5],
                Tag = new WorkstationNodeDataTag
                {
                    Name = DTOTools.GTR("3D仿真"),
                }
            };
            presenter.AddWorkstationNode(nodeSetupProject);
        }
    };
}
