/*
 * Builds the modules-node right-click menu and runs its commands against an RcProject.
 * CreateContext rebuilds Contexts from scratch and leaves it empty while the controller is
 * debugging or running. Otherwise it registers three entries, each keyed by its translated label
 * and pairing a command name with an executor. UpdateContext then gives every entry the same
 * Enable value from GetEnable. Each executor logs the action with the node name, then forwards to
 * one RcProject method.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class ModulesContextMgr : ContextManager
    {
        private readonly RcProject _rcProject;

        public ModulesContextMgr(RcProject rcProject)
        {
            _rcProject = rcProject;
        }

        protected override void CreateContext()
        {
            Contexts = new Dictionary<string, ContextData>();

            if (_rcProject.Controller.IsDebugging || _rcProject.Controller.IsRunning)
            {
                return;
            }

            // Keys are the translated labels, so two labels that translate to the same text would
            // make Dictionary.Add throw ArgumentException.
            Contexts.Add(DTOTools.GTR("新建"), new ContextData
            {
                Name = DTOTools.GTR("新建"),
                CmdName = "PublicModuleXqtNewCmd",
                Executor = new ModulesXqtNew(_rcProject)
            });

            Contexts.Add(DTOTools.GTR("添加本地文件"), new ContextData
            {
                Name = DTOTools.GTR("添加本地文件"),
                CmdName = "PublicModuleXqtAddLocalProgramFileCmd",
                Executor = new ModuleXqtAddLocalProgramFile(_rcProject)
            });

            Contexts.Add(DTOTools.GTR("添加控制器文件"), new ContextData
            {
                Name = DTOTools.GTR("添加控制器文件"),
                CmdName = "PublicModuleXqtAddControllerProgramFileCmd",
                Executor = new ModuleXqtAddControllerProgramFile(_rcProject)
            });



        }

        protected override void UpdateContext()
        {
            var enable = GetEnable(_rcProject.Controller);

            foreach (var menu in Contexts)
            {
                menu.Value.Enable = enable;
            }
        }

    }

    /// <summary>
    /// Reloads the program-file nodes through RcProject and, unlike the other executors, writes no
    /// operation log.
    /// </summary>
    public class ModulesXqtRefresh : IContextExecutor
    {
        private readonly RcProject _rcProject;

        public ModulesXqtRefresh(RcProject rcProject)
        {
            _rcProject = rcProject;
        }

        public void Execute(WorkstationNodeData node)
        {
            _rcProject.RefreshProramFileNodes();
        }
    }

    public class ModulesXqtNew : IContextExecutor
    {
        private readonly RcProject _rcProject;

        public ModulesXqtNew(RcProject rcProject)
        {
            _rcProject = rcProject;
        }


        public void Execute(WorkstationNodeData node)
        {
            // The "{0}" placeholder is replaced after translation, so the translated text must
            // keep it; a null node name is logged as empty brackets.
            Logger.LogOperation(DTOTools.GTR("右键新建[{0}]").Replace("{0}", node.Name ?? ""));

            _rcProject.NewProgramFile();
        }
    }
    public class ModuleXqtAddLocalProgramFile : IContextExecutor
    {
        private readonly RcProject _rcProject;
        public ModuleXqtAddLocalProgramFile(RcProject rcproject)
        {
            _rcProject = rcproject;
        }

        public void Execute(WorkstationNodeData node)
        {
            Logger.LogOperation(DTOTools.GTR("右键添加本地文件[{0}]").Replace("{0}", node.Name ?? ""));

            _rcProject.AddLocalProgramFiles();
        }
    }
    public class ModuleXqtAddControllerProgramFile : IContextExecutor
    {
        private readonly RcProject _rcproject;


        public ModuleXqtAddControllerProgramFile(RcProject rcproject)
        {
            _rcproject = rcproject;
        }

        public void Execute(WorkstationNodeData node)
        {
            Logger.LogOperation(DTOTools.GTR("右键添加控制器文件[{0}]").Replace("{0}", node.Name ?? ""));
            _rcproject.AddControllerProgramFile();
        }
    }

}
