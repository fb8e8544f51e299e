/*
 * Builds the right-click menu for the project collection node, offering new project, open local
 * project and, on a physical controller, loading the project from the controller. CreateContext
 * decides which entries exist from the controller's debugging and running state and
 * RobotController.IsVritualController; UpdateContext then gives all of them the same enable flag.
 * Each executor logs the action and calls the matching method on the controller's default
 * RcProject.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class ProjectCollectContextMgr : ContextManager
    {
        /// <summary>
        /// Used both to decide the menu's contents and, by the executors, to reach the default
        /// RcProject.
        /// </summary>
        private Controller _controller;

        public ProjectCollectContextMgr(Controller controller)
        {
            _controller = controller;
        }

        protected override void CreateContext()
        {
            this.Contexts = new Dictionary<string, ContextData>();

            // The dictionary is replaced before this check, so while debugging or running the menu
            // is empty rather than stale.
            if (_controller.IsDebugging || _controller.IsRunning)
            {
                return;
            }

            this.Contexts.Add(
                DTOTools.GTR("新建工程"),
                new ContextData
                {
                    Name = DTOTools.GTR("新建工程"),
                    CmdName = "ProjectCollectXqtNewProjectCmd",
                    Executor = new ProjectCollectXqtNewProject(_controller)
                });
            this.Contexts.Add(
                DTOTools.GTR("打开本地工程"),
                new ContextData
                {
                    Name = DTOTools.GTR("打开本地工程"),
                    CmdName = "ProjectCollectXqtOpenProjectCmd",
                    Executor = new ProjectCollectXqtOpenProject(_controller)
                });

            // A static flag: the load-from-controller entry appears only when the controller is
            // not virtual.
            if (!RobotController.IsVritualController)
            {
                this.Contexts.Add(
                DTOTools.GTR("打开控制器工程"),
                new ContextData
                {
                    Name = DTOTools.GTR("打开控制器工程"),
                    CmdName = "ProjectCollectCreateNewProjectCmd",
                    Executor = new ProjectCollectXqtLoadControlerProject(_controller)
                });
            }
        }

        /// <summary>
        /// Unlike the program-file menu, no entry is exempt; every entry gets the GetEnable result.
        /// </summary>
        protected override void UpdateContext()
        {
            var nvEnable = this.GetEnable(_controller);

            foreach (var contextPair in this.Contexts)
            {
                contextPair.Value.Enable = nvEnable;
            }
        }
    }

    public class ProjectCollectXqtNewProject : IContextExecutor
    {
        private Controller _controller;

        public ProjectCollectXqtNewProject(Controller controller)
        {
            _controller = controller;
        }

        public void Execute(WorkstationNodeData node)
        {
            Logger.LogOperation(DTOTools.GTR("右键新建工程[{0}]").Replace("{0}", node.Name ?? ""));
            // The default project is looked up when the command runs, not when the executor is
            // built; the node is used only for the log text.
            _controller.GetDefaultRcProject().New();
        }
    }

    public class ProjectCollectXqtOpenProject : IContextExecutor
    {
        private Controller _controller;

        public ProjectCollectXqtOpenProject(Controller controller)
        {
            _controller = controller;
        }

        public void Execute(WorkstationNodeData node)
        {
            Logger.LogOperation(DTOTools.GTR("右键打开本地工程[{0}]").Replace("{0}", node.Name ?? ""));
            _controller.GetDefaultRcProject().Open();
        }
    }

    public class ProjectCollectXqtLoadControlerProject : IContextExecutor
    {
        private Controller _controller;

        public ProjectCollectXqtLoadControlerProject(Controller controller)
        {
            _controller = controller;
        }

        public void Execute(WorkstationNodeData node)
        {
            Logger.LogOperation(DTOTools.GTR("右键打开控制器工程[{0}]").Replace("{0}", node.Name ?? ""));
            _controller.GetDefaultRcProject().LoadFromRc();
        }
    }
}
