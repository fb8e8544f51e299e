/*
 * Builds the right-click menu for a multitask node in the workstation tree. CreateContext takes
 * the focused node from the workstation presenter service and derives a task id and a task type
 * from the node's name. It then fills Contexts with entries keyed by the translated label. Each
 * entry pairs a command name with an executor that holds the shared RcProject. Each entry also
 * gets an Enable flag, which is read from the controller once, when the entry is built. A
 * background task offers a switch to dynamic, while a dynamic task offers a switch to background
 * and a return to the start line.
 */
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class MultiTaskContextMgr : ContextManager
    {
        private readonly RcProject _rcProject;

        public MultiTaskContextMgr(RcProject rcProject)
        {
            _rcProject = rcProject;
        }

        /// <summary>
        /// 根据上下文状态生成相应的上下文熟悉
        /// </summary>
        protected override void CreateContext()
        {
            // The presenter service is looked up every time the menu is built, so the current
            // focus is always used.
            IWorkstationViewPresenterService service = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            WorkstationNodeData focusNodeData = service.GetFocusNodeData();
            // With no focused node the method returns before Contexts is replaced, so whatever
            // entries Contexts already held stay as they were.
            if (focusNodeData == null)
                return;
            // Both the id and the type are derived only from the node's display name, through
            // TaskType.
            int taskId = TaskType.GetTaskIdByName(focusNodeData.Name);
            uint taskType = TaskType.GetTaskTypeByName(focusNodeData.Name);

            // A fresh dictionary each time keeps entries from a previously focused task out of
            // this menu.
            Contexts = new Dictionary<string, ContextData>();
            // A task whose id is 100 gets an empty menu.
            if (taskId == 100)
                return;
            // Only the background and dynamic types add a switch entry, so a node of any other
            // type ends with an empty menu.
            if (taskType == MultiTaskType.BackgroundTask)
            {
                // The translated label serves as both the dictionary key and the shown Name, so
                // the lookup key and the menu text stay identical.
                Contexts.Add(DTOTools.GTR("设置为 动态任务"), new ContextData
                {
                    Name = DTOTools.GTR("设置为 动态任务"),
                    CmdName = "MultiTaskXqtSetAsDynamicTaskCmd",
                    Executor = new MultiTaskXqtSetAsDynamicTask(_rcProject),
                    Enable = CanSetTaskType
                });
            }
            else if (taskType == MultiTaskType.DynamicTask)
            {
                Contexts.Add(DTOTools.GTR("设置为 静态任务"), new ContextData
                {
                    Name = DTOTools.GTR("设置为 静态任务"),
                    CmdName = "MultiTaskXqtSetAtBackgroudTaskCmd",
                    Executor = new MultiTaskXqtSetAsBackgroudTask(_rcProject),
                    Enable = CanSetTaskType
                });
            }

            // This is tested separately from the else-if above, so a dynamic task gets both the
            // switch entry and this one; the executor captures taskId now.
            if (taskType == MultiTaskType.DynamicTask)
                Contexts.Add(DTOTools.GTR("返回到起始行"), new ContextData
                {
                    Name = DTOTools.GTR("返回到起始行"),
                    CmdName = "MultiTaskXqtSetBackToStartLineCmd",
                    Executor = new MultiTaskXqtSetBackToStartLine(_rcProject, taskId),
                    Enable = CanSetBackToStartLine
                });
        }
        /// <summary>
        /// 是否能够设置为动态任务或者静态任务
        /// </summary>
        private bool CanSetTaskType
        {
            // Returns true only when the controller is not debugging, the run mode is not Auto,
            // and the teach pendant holds control authority. For example, manual mode with pendant
            // authority gives true, but the same state while debugging gives false.
            get
            {
                Controller robotController = _rcProject.Controller;
                if (!robotController.IsDebugging && robotController.RunMode() != (int)RobotControllerRunMode.Auto && robotController.CtrlAuthority.Authority == MelraLia.M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
                    return true;
                return false;
            }
        }
        /// <summary>
        /// The checks run in order. Disconnected gives false. Debugging with a task state other
        /// than Stop or Finished gives false. Auto mode gives false. Otherwise the result is true,
        /// so a connected controller in manual mode that is debugging a stopped task gives true.
        /// </summary>
        private bool CanSetBackToStartLine
        {
            get
            {
                Controller robotController = _rcProject.Controller;
                if (!robotController.IsConnected())
                    return false;
                else if (robotController.IsDebugging && (robotController.Debugger.TaskState != ETaskStatus.Stop
                     && robotController.Debugger.TaskState != ETaskStatus.Finished)
                     )
                    return false;
                else if (robotController.RunMode() == (int)RobotControllerRunMode.Auto)
                    return false;
                else
                    return true;
            }
        }

    }

    /// <summary>
    /// 设置为静态任务执行体--关联右键菜单的命令
    /// </summary>
    public class MultiTaskXqtSetAsBackgroudTask : IContextExecutor
    {
        private readonly RcProject _rcProject;

        public MultiTaskXqtSetAsBackgroudTask(RcProject rcProject)
        {
            _rcProject = rcProject;
        }

        /// <summary>
        /// Writes the operation log with the node name substituted for {0}, then sets the clicked
        /// node to the background type.
        /// </summary>
        public void Execute(WorkstationNodeData node)
        {
            Logger.LogOperation(DTOTools.GTR("右键设置为静态任务[{0}]").Replace("{0}", node.Name));

            _rcProject.SetTaskType(node, MultiTaskType.BackgroundTask);
        }
    }

    /// <summary>
    /// 设置为动态任务执行体--关联右键菜单的命令
    /// </summary>
    public class MultiTaskXqtSetAsDynamicTask : IContextExecutor
    {
        private readonly RcProject _rcProject;

        public MultiTaskXqtSetAsDynamicTask(RcProject rcProject)
        {
            _rcProject = rcProject;
        }

        /// <summary>
        /// Same flow as the background executor, but sets the dynamic type.
        /// </summary>
        public void Execute(WorkstationNodeData node)
        {
            Logger.LogOperation(DTOTools.GTR("右键设置为动态任务[{0}]").Replace("{0}", node.Name));

            _rcProject.SetTaskType(node, MultiTaskType.DynamicTask);
        }
    }

    /// <summary>
    /// 设置为工控机任务执行体--关联右键菜单的命令
    /// </summary>
    public class MultiTaskXqtSetAsXqtTask : IContextExecutor
    {
        private readonly RcProject _rcProject;

        public MultiTaskXqtSetAsXqtTask(RcProject rcProject)
        {
            _rcProject = rcProject;
        }

        public void Execute(WorkstationNodeData node)
        {
            // Unlike the other executors here, this one changes the type without writing an
            // operation log entry.
            _rcProject.SetTaskType(node, MultiTaskType.XqtTask);
        }
    }

    /// <summary>
    /// 返回到起始行执行体--关联右键菜单的命令
    /// </summary>
    public class MultiTaskXqtSetBackToStartLine : IContextExecutor
    {
        private readonly RcProject _rcProject;
        /// <summary>
        /// The -1 initializer is always overwritten by the constructor argument.
        /// </summary>
        private int _taskId = -1;

        public MultiTaskXqtSetBackToStartLine(RcProject rcProject, int taskId)
        {
            _rcProject = rcProject;
            _taskId = taskId;
        }

        public void Execute(WorkstationNodeData node)
        {
            Logger.LogOperation(DTOTools.GTR("右键返回到起始行[{0}]").Replace("{0}", node.Name));

            // Uses the task id captured when the menu was built; the clicked node only supplies
            // the log text.
            _rcProject.Controller.Debugger.TaskBackToStart(_taskId);
        }
    }
}
