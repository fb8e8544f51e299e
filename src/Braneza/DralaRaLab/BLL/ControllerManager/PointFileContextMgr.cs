/*
 * Builds the right-click menu for a single position-point file node and supplies the executors
 * behind it. CreateContext records the focused node and its parent, then adds save, save-as, copy
 * and paste entries. Rename and delete are added only when the node is not the project's default
 * position file, so the default file cannot be renamed or deleted from this menu. UpdateContext
 * sets one shared Enable flag, taken from the base GetEnable, on every entry. Most executors pass
 * the clicked node's name to the matching RcProject method, so the name identifies which file they
 * act on.
 */
using Braneza.DralaRaLab.BLL;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class PointFileContextMgr : ContextManager
    {
        private readonly RcProject _rcProject;
        private WorkstationNodeData _focusNode;
        private WorkstationNodeData _parentNode;
        public PointFileContextMgr(RcProject rcProject)
        {
            _rcProject = rcProject;
        }

        /// <summary>
        /// 根据上下文状态生成相应的上下文熟悉
        /// </summary>
        protected override void CreateContext()
        {
            IWorkstationViewPresenterService service = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            // The focus node is kept in a field. When it is null the method returns before
            // Contexts is replaced, so the previous entries remain.
            _focusNode = service.GetFocusNodeData();
            if (_focusNode == null)
                return;
            string focusNodeName = _focusNode.Name;
            _parentNode = service.GetParentNodeData(_focusNode);

            Contexts = new Dictionary<string, ContextData>();
            // While the controller is debugging or running, the freshly created dictionary stays
            // empty.
            if (_rcProject.Controller.IsDebugging || _rcProject.Controller.IsRunning)
                return;
            Contexts.Add(DTOTools.GTR("保存"), new ContextData
            {
                Name = DTOTools.GTR("保存"),
                CmdName = "PointFileXqtSaveCmd",
                Executor = new PointFileXqtSave(_rcProject)
            });
            Contexts.Add(DTOTools.GTR("另存为"), new ContextData
            {
                Name = DTOTools.GTR("另存为"),
                CmdName = "PointFileXqtSaveAsCmd",
                Executor = new PointFileXqtSaveAs(_rcProject)
            });
            Contexts.Add(DTOTools.GTR("复制"), new ContextData
            {
                Name = DTOTools.GTR("复制"),
                CmdName = "PointFileXqtCopyCmd",
                Executor = new PointFileXqtCopy(_rcProject)
            });
            Contexts.Add(DTOTools.GTR("粘贴"), new ContextData
            {
                Name = DTOTools.GTR("粘贴"),
                CmdName = "PointFileXqtPasteCmd",
                Executor = new PointFileXqtPaste(_rcProject)
            });
            // The default file stops here with four entries; any other file name continues on to
            // get six.
            if (focusNodeName == _rcProject.GlobalPositionVars.DefaultFileName)
                return;
            // The rename executor is created without an RcProject because it calls a static
            // method.
            Contexts.Add(DTOTools.GTR("重命名"), new ContextData
            {
                Name = DTOTools.GTR("重命名"),
                CmdName = "PointFileXqtChangeToNodeEdittingCmd",
                Executor = new PointFileXqtChangeToNodeEditting()
            });
            Contexts.Add(DTOTools.GTR("删除"), new ContextData
            {
                Name = DTOTools.GTR("删除"),
                CmdName = "PointFileXqtDeleteCmd",
                Executor = new PointFileXqtDelete(_rcProject)
            });

        }
        protected override void UpdateContext()
        {
            // One flag is computed from the controller and applied to all entries alike.
            bool enable = GetEnable(_rcProject.Controller);
            foreach (var item in Contexts)
            {
                item.Value.Enable = enable;
            }
        }
    }

    /// <summary>
    /// 全局位置变量执行体--关联右键菜单的命令
    /// </summary>
    public class PointFileXqtSave : IContextExecutor
    {
        private readonly RcProject _rcProject;

        public PointFileXqtSave(RcProject rcProject)
        {
            _rcProject = rcProject;
        }

        public void Execute(WorkstationNodeData node)
        {
            Logger.LogOperation(DTOTools.GTR("右键位置点位文件保存[{0}]").Replace("{0}", node.Name));

            // The file to save is identified only by the clicked node's name.
            _rcProject.SaveRobPointFile(node.Name);
        }
    }
    /// <summary>
    /// 另存为执行体--关联右键菜单的命令
    /// </summary>
    public class PointFileXqtSaveAs : IContextExecutor
    {
        private readonly RcProject _rcProject;

        public PointFileXqtSaveAs(RcProject rcProject)
        {
            _rcProject = rcProject;
        }

        public void Execute(WorkstationNodeData node)
        {
            Logger.LogOperation(DTOTools.GTR("右键位置点位文件另存为[{0}]").Replace("{0}", node.Name));

            // Save-as also passes only the node's name.
            _rcProject.SaveAsRobPointFile(node.Name);
        }
    }
    /// <summary>
    /// 复制执行体--关联右键菜单的命令
    /// </summary>
    public class PointFileXqtCopy : IContextExecutor
    {
        private readonly RcProject _rcProject;

        public PointFileXqtCopy(RcProject rcProject)
        {
            _rcProject = rcProject;
        }

        public void Execute(WorkstationNodeData node)
        {
            Logger.LogOperation(DTOTools.GTR("右键位置点位文件复制[{0}]").Replace("{0}", node.Name));

            // Copy is keyed by the node's name, like save.
            _rcProject.CopyRobPointFile(node.Name);
        }
    }
    /// <summary>
    /// 粘贴执行体--关联右键菜单的命令
    /// </summary>
    public class PointFileXqtPaste : IContextExecutor
    {
        private readonly RcProject _rcProject;

        public PointFileXqtPaste(RcProject rcProject)
        {
            _rcProject = rcProject;
        }

        public void Execute(WorkstationNodeData node)
        {
            Logger.LogOperation(DTOTools.GTR("右键位置点位文件粘贴[{0}]").Replace("{0}", node.Name));

            // Paste takes no argument, so the clicked node's name is used only in the log text.
            _rcProject.PasteRobPointFile();
        }
    }
    /// <summary>
    /// 重命名执行体--关联右键菜单的命令
    /// </summary>
    public class PointFileXqtChangeToNodeEditting : IContextExecutor
    {
        public void Execute(WorkstationNodeData node)
        {
            Logger.LogOperation(DTOTools.GTR("右键位置点位文件重命名[{0}]").Replace("{0}", node.Name));

            // A static method with no arguments is called, so the clicked node affects only the
            // log line.
            RcProject.SwitchNodeToEdittingStatus();
        }
    }
    /// <summary>
    /// 全局位置变量执行体--关联右键菜单的命令
    /// </summary>
    public class PointFileXqtDelete : IContextExecutor
    {
        private readonly RcProject _rcProject;

        public PointFileXqtDelete(RcProject rcProject)
        {
            _rcProject = rcProject;
        }

        public void Execute(WorkstationNodeData node)
        {
            Logger.LogOperation(DTOTools.GTR("右键位置点位文件删除[{0}]").Replace("{0}", node.Name));

            // Deletion is by node name. CreateContext never offers this entry for the default
            // file.
            _rcProject.DelRobPointFile(node.Name);
        }
    }

}
