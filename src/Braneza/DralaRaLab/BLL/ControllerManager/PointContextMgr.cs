/*
 * Builds the right-click menu for the global position-point node and supplies the executors behind
 * it. CreateContext adds entries for creating a new point file, adding a local file and adding a
 * controller file, and each entry's executor logs the action and calls one RcProject method.
 * UpdateContext then gives every entry the single Enable value that the base GetEnable returns for
 * the controller. While the controller is debugging or running, the menu is left empty.
 */
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Common;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class PointContextMgr : ContextManager
    {
        private readonly RcProject _rcProject;

        public PointContextMgr(RcProject rcProject)
        {
            _rcProject = rcProject;
        }

        /// <summary>
        /// 根据上下文状态生成相应的上下文熟悉
        /// </summary>
        protected override void CreateContext()
        {
            // The dictionary is replaced first, so the early return below leaves an empty menu
            // rather than stale entries.
            Contexts = new Dictionary<string, ContextData>();
            if (_rcProject.Controller.IsDebugging || _rcProject.Controller.IsRunning)
                return;
            // These entries set no Enable value here; UpdateContext assigns it.
            Contexts.Add(DTOTools.GTR("新建"), new ContextData
            {
                Name = DTOTools.GTR("新建"),
                CmdName = "PointXqtNewCmd",
                Executor = new PointXqtNew(_rcProject)
            });

            Contexts.Add(DTOTools.GTR("添加本地文件"), new ContextData
            {
                Name = DTOTools.GTR("添加本地文件"),
                CmdName = "PointXqtLoadLocalFileCmd",
                Executor = new PointXqtLoadLocalFile(_rcProject)
            });

            Contexts.Add(DTOTools.GTR("添加控制器文件"), new ContextData
            {
                Name = DTOTools.GTR("添加控制器文件"),
                CmdName = "PointXqtLoadControllerFileCmd",
                Executor = new PointXqtLoadControllerFile(_rcProject)
            });
        }

        protected override void UpdateContext()
        {
            bool enable = GetEnable(_rcProject.Controller);
            // Every entry receives the same flag, so all items are enabled or disabled together.
            foreach (var item in Contexts)
            {
                item.Value.Enable = enable;
            }
        }
    }


    /// <summary>
    /// 全局位置变量执行体--关联右键菜单的命令
    /// </summary>
    public class PointXqtRefresh : IContextExecutor
    {
        private readonly RcProject _rcProject;

        public PointXqtRefresh(RcProject rcProject)
        {
            _rcProject = rcProject;
        }

        public void Execute(WorkstationNodeData node)
        {
            // This executor writes no operation log, and the node argument plays no part in the
            // refresh.
            _rcProject.RefreshProramFileNodes();
        }
    }
    /// <summary>
    /// 全局位置变量执行体--关联右键菜单的命令
    /// </summary>
    public class PointXqtNew : IContextExecutor
    {
        private readonly RcProject _rcProject;

        public PointXqtNew(RcProject rcProject)
        {
            _rcProject = rcProject;
        }

        public void Execute(WorkstationNodeData node)
        {
            // NewRobPointFile takes no argument, so the clicked node's name appears only in the
            // log text.
            Logger.LogOperation(DTOTools.GTR("右键全局位置点位新建[{0}]").Replace("{0}", node.Name));

            _rcProject.NewRobPointFile();
        }
    }
    /// <summary>
    /// 全局位置变量执行体--关联右键菜单的命令
    /// </summary>
    public class PointXqtLoadLocalFile : IContextExecutor
    {
        private readonly RcProject _rcProject;

        public PointXqtLoadLocalFile(RcProject rcproject)
        {
            _rcProject = rcproject;
        }

        public void Execute(WorkstationNodeData node)
        {
            Logger.LogOperation(DTOTools.GTR("右键全局位置点位添加本地文件[{0}]").Replace("{0}", node.Name));

            // The clicked node's name appears only in the log; the load itself takes no argument.
            _rcProject.LoadLocalRobPointFiles();
        }
    }
    /// <summary>
    /// 添加控制器文件执行体--关联右键菜单的命令
    /// </summary>
    public class PointXqtLoadControllerFile : IContextExecutor
    {
        private readonly RcProject _rcproject;

        public PointXqtLoadControllerFile(RcProject rcproject)
        {
            _rcproject = rcproject;
        }

        public void Execute(WorkstationNodeData node)
        {
            Logger.LogOperation(DTOTools.GTR("右键全局位置点位添加控制器文件[{0}]").Replace("{0}", node.Name));

            // Loading from the controller is likewise independent of which node was clicked.
            _rcproject.LoadCtrlRobPointFiles();
        }
    }
}
