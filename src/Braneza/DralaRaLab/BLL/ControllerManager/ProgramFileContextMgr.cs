/*
 * Builds the right-click menu for a program-file node in the workstation tree and binds each entry
 * to an executor that logs the action and delegates to the shared RcProject. CreateContext reads
 * the focused node and its parent from the view presenter service, then adds entries in tiers:
 * viewing point data always, file operations only while the controller is neither debugging nor
 * running, and rename, delete and relocation only for files other than "main.pro". UpdateContext
 * later toggles the Enable flag of every entry except point-data viewing. Executors act only on
 * the node passed to Execute.
 */
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class ProgramFileContextMgr : ContextManager
    {
        /// <summary>
        /// Passed to every executor this manager creates; its Controller's debugging and running
        /// flags decide which entries exist and which are enabled.
        /// </summary>
        private readonly RcProject _rcProject;

        /// <summary>
        /// Captured in CreateContext; IsPublicModuleSub reads _parentNode, so it is only valid
        /// after CreateContext has passed the null focus check.
        /// </summary>
        private WorkstationNodeData _focusNode;
        private WorkstationNodeData _parentNode;

        public ProgramFileContextMgr(RcProject rcProject)
        {
            _rcProject = rcProject;
        }

        /// <summary>
        /// Rebuilds Contexts from scratch in fixed tiers, returning early at each tier boundary so
        /// later entries are left out.
        /// </summary>
        protected override void CreateContext()
        {
            var viewService = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            _focusNode = viewService.GetFocusNodeData();
            // With no focused node the method returns before Contexts is replaced, so any
            // dictionary from an earlier call stays in place.
            if (_focusNode == null)
            {
                return;
            }

            var nodeName = _focusNode.Name;

            _parentNode = viewService.GetParentNodeData(_focusNode);

            // A fresh dictionary per call; Add throws on a duplicate key, which the distinct label
            // passed to each Add avoids.
            this.Contexts = new Dictionary<string, ContextData>();

            this.Contexts.Add(
                DTOTools.GTR("查看点数据"),
                new ContextData
                {
                    Name = DTOTools.GTR("查看点数据"),
                    CmdName = "ProgramFileOpenPositionEditerCmd",
                    Executor = new ProgramFileOpenPositionEditer(_rcProject)
                });

            // While the controller is debugging or running, the menu holds only the point-data
            // entry.
            if (_rcProject.Controller.IsDebugging || _rcProject.Controller.IsRunning)
            {
                return;
            }

            this.Contexts.Add(
                 DTOTools.GTR("编译"),
                 new ContextData
                 {
                     Name = DTOTools.GTR("编译"),
                     CmdName = "ProgramFileXqtBuildCmd",
                     Executor = new ProgramFileXqtBuild(_rcProject)
                 });
            this.Contexts.Add(
                 DTOTools.GTR("保存"),
                 new ContextData
                 {
                     Name = DTOTools.GTR("保存"),
                     CmdName = "ProgramFileXqtSaveCmd",
                     Executor = new ProgramFileXqtSave(_rcProject)
                 });
            this.Contexts.Add(
                 DTOTools.GTR("另存为"),
                 new ContextData
                 {
                     Name = DTOTools.GTR("另存为"),
                     CmdName = "ProgramFileXqtSaveAsCmd",
                     Executor = new ProgramFileXqtSaveAs(_rcProject)
                 });
            this.Contexts.Add(
                 DTOTools.GTR("复制"),
                 new ContextData
                 {
                     Name = DTOTools.GTR("复制"),
                     CmdName = "ProgramFileXqtCopyCmd",
                     Executor = new ProgramFileXqtCopy(_rcProject)
                 });
            this.Contexts.Add(
                 DTOTools.GTR("粘贴"),
                 new ContextData
                 {
                     Name = DTOTools.GTR("粘贴"),
                     CmdName = "ProgramFileXqtPasteCmd",
                     Executor = new ProgramFileXqtPaste(_rcProject)
                 });
            // Exact, case-sensitive name match; for "main.pro" the menu stops after paste, with no
            // rename, delete, set-as-task or move-to-public entry.
            if (nodeName == "main.pro")
            {
                return;
            }

            this.Contexts.Add(
                 DTOTools.GTR("重命名"),
                 new ContextData
                 {
                     Name = DTOTools.GTR("重命名"),
                     CmdName = "ProgramFileXqtChangeToNodeEdittingCmd",
                     Executor = new ProgramFileXqtChangeToNodeEditting()
                 });
            this.Contexts.Add(
                 DTOTools.GTR("删除"),
                 new ContextData
                 {
                     Name = DTOTools.GTR("删除"),
                     CmdName = "ProgramFileXqtDeleteCmd",
                     Executor = new ProgramFileXqtDelete(_rcProject)
                 });

            // A file whose parent is the project's modules node gets "set as task"; any other file
            // gets "move to public" instead, so exactly one of the two appears.
            if (this.IsPublicModuleSub)
            {
                this.Contexts.Add(
                 DTOTools.GTR("设置为任务"),
                 new ContextData
                 {
                     Name = DTOTools.GTR("设置为任务"),
                     CmdName = "ProgramFileXqtDeleteCmd",
                     Executor = new ProgramFileXqtSetAsTask(_rcProject)
                 });
            }
            else
            {
                this.Contexts.Add(
                 DTOTools.GTR("转移到公共"),
                 new ContextData
                 {
                     Name = DTOTools.GTR("转移到公共"),
                     CmdName = "ProgramFileXqtDeleteCmd",
                     Executor = new ProgramFileXqtMoveToPublic(_rcProject)
                 });
            }
        }

        /// <summary>
        /// Applies the enable state from GetEnable for the project's controller to every entry, so
        /// all editing entries switch together.
        /// </summary>
        protected override void UpdateContext()
        {
            var nvEnable = this.GetEnable(_rcProject.Controller);

            foreach (var contextPair in this.Contexts)
            {
                // The point-data entry is matched by running its label through the same GTR call
                // used as its key, and keeps its current Enable value regardless of controller
                // state.
                if (contextPair.Key == DTOTools.GTR("查看点数据"))
                {
                    continue;
                }

                contextPair.Value.Enable = nvEnable;
            }
        }

        /// <summary>
        /// True when the focused node's parent has the same SelfId as the project's modules node.
        /// </summary>
        private bool IsPublicModuleSub
        {
            get
            {
                return _rcProject.ModulesNode.SelfId == _parentNode.SelfId;
            }
        }
    }

    /// <summary>
    /// Each executor below follows the same pattern: log the operation with the node name, then
    /// hand the node, or only its name, to a RcProject method.
    /// </summary>
    public class ProgramFileOpenPositionEditer : IContextExecutor
    {
        private readonly RcProject _rcProject;       

        public ProgramFileOpenPositionEditer(RcProject rcProject)
        {
            _rcProject = rcProject;
        }

        public void Execute(WorkstationNodeData node)
        {
            // The label's "{0}" placeholder is replaced by the node name; a null name is logged as
            // an empty string.
            Logger.LogOperation(DTOTools.GTR("右键查看点数据[{0}]").Replace("{0}", node.Name ?? ""));
            _rcProject.ProgramFilePositonEditor(node);
        }
    }

    public class ProgramFileXqtBuild : IContextExecutor
    {
        private readonly RcProject _rcProject;

        public ProgramFileXqtBuild(RcProject rcProject)
        {
            _rcProject = rcProject;
        }

        public void Execute(WorkstationNodeData node)
        {
            Logger.LogOperation(DTOTools.GTR("右键编译[{0}]").Replace("{0}", node.Name ?? ""));
            // Unlike the other executors, build receives only the file name, not the node.
            _rcProject.ProgramFileBuildWithResultShow(node.Name);
        }
    }

    public class ProgramFileXqtSave : IContextExecutor
    {
        private readonly RcProject _rcProject;

        public ProgramFileXqtSave(RcProject rcProject)
        {
            _rcProject = rcProject;
        }

        public void Execute(WorkstationNodeData node)
        {
            Logger.LogOperation(DTOTools.GTR("右键保存[{0}]").Replace("{0}", node.Name ?? ""));
            _rcProject.ProgramFileSave(node);
        }
    }

    public class ProgramFileXqtSaveAs : IContextExecutor
    {
        private readonly RcProject _rcProject;

        public ProgramFileXqtSaveAs(RcProject rcProject)
        {
            _rcProject = rcProject;
        }

        public void Execute(WorkstationNodeData node)
        {
            Logger.LogOperation(DTOTools.GTR("右键另存为[{0}]").Replace("{0}", node.Name ?? ""));
            _rcProject.ProgramFileSaveAs(node);
        }
    }

    public class ProgramFileXqtCopy : IContextExecutor
    {
        private readonly RcProject _rcProject;

        public ProgramFileXqtCopy(RcProject rcProject)
        {
            _rcProject = rcProject;
        }

        public void Execute(WorkstationNodeData node)
        {
            Logger.LogOperation(DTOTools.GTR("右键复制[{0}]").Replace("{0}", node.Name ?? ""));
            _rcProject.ProgramFileCopy(node);
        }
    }

    public class ProgramFileXqtPaste : IContextExecutor
    {
        private readonly RcProject _rcProject;

        public ProgramFileXqtPaste(RcProject rcProject)
        {
            _rcProject = rcProject;
        }

        public void Execute(WorkstationNodeData node)
        {
            Logger.LogOperation(DTOTools.GTR("右键粘贴[{0}]").Replace("{0}", node.Name ?? ""));
            _rcProject.ProgramFilePaste(node);
        }
    }

    /// <summary>
    /// Needs no project reference because the rename switch is a static RcProject call that takes
    /// no node.
    /// </summary>
    public class ProgramFileXqtChangeToNodeEditting : IContextExecutor
    {
        public void Execute(WorkstationNodeData node)
        {
            Logger.LogOperation(DTOTools.GTR("右键重命名[{0}]").Replace("{0}", node.Name ?? ""));
            RcProject.SwitchNodeToEdittingStatus();
        }
    }

    public class ProgramFileXqtDelete : IContextExecutor
    {
        private readonly RcProject _rcProject;

        public ProgramFileXqtDelete(RcProject rcProject)
        {
            _rcProject = rcProject;
        }

        public void Execute(WorkstationNodeData node)
        {
            Logger.LogOperation(DTOTools.GTR("右键删除[{0}]").Replace("{0}", node.Name ?? ""));
            _rcProject.ProgramFileDelete(node);
        }
    }

    public class ProgramFileXqtSetAsTask : IContextExecutor
    {
        private readonly RcProject _rcProject;

        public ProgramFileXqtSetAsTask(RcProject rcProject)
        {
            _rcProject = rcProject;
        }

        public void Execute(WorkstationNodeData node)
        {
            Logger.LogOperation(DTOTools.GTR("右键设置为任务[{0}]").Replace("{0}", node.Name ?? ""));
            // CurProgramFile must be set first because ProgramFileSetAsTask takes no argument and
            // works on the project's current file.
            _rcProject.CurProgramFile = node.Name;
            _rcProject.ProgramFileSetAsTask();
        }
    }

    public class ProgramFileXqtMoveToPublic : IContextExecutor
    {
        private readonly RcProject _rcProject;

        public ProgramFileXqtMoveToPublic(RcProject rcProject)
        {
            _rcProject = rcProject;
        }

        public void Execute(WorkstationNodeData node)
        {
            Logger.LogOperation(DTOTools.GTR("右键转移到公共[{0}]").Replace("{0}", node.Name ?? ""));
            _rcProject.ProgramFileMoveToPublic(node);
        }
    }
}
