/*
 * Builds the right-click menu for a program editor and supplies the executor objects behind each
 * entry. GetMenu reads the shared CodeEditorState, which holds the current line, the file name and
 * the token under the cursor. It sets the interpreter's run line, asks the interpreter and the
 * controller which tasks load this program and what the controller allows, and fills one reusable
 * list of MenuItem objects. Each executor keeps the manager and resolves the controller again
 * through GetController when clicked. Task-bound entries carry a task id, where -1 marks an entry
 * with no single task; the start-line executors then return without acting.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using TelveRia;
using MelraLia;
using System.IO;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 程序编辑器菜单管理类
    /// </summary>
    public class CodeEditorContextMgr
    {
        /// <summary>
        /// Shared editor snapshot that executors read through the manager when they run, so
        /// replacing it after the menu is built changes what most entries act on;
        /// ProgDocSetStartLineInTask instead copies the reference when it is constructed.
        /// </summary>
        public CodeEditorState CodeEditorState { get; set; }

        /// <summary>
        /// Cleared and refilled on every GetMenu call, and the same list instance is returned each
        /// time, so a caller holding an earlier result sees it change on the next call.
        /// </summary>
        private readonly IList<MenuItem> _menuItems;

        public CodeEditorContextMgr(CodeEditorState codeEditorState)
        {
            CodeEditorState = codeEditorState;
            _menuItems = new List<MenuItem>();
        }

        public IList<MenuItem> GetMenu()
        {
            // Editable and the task list each resolve the controller; both are read once here so
            // every item built below sees the same values.
            bool editable = Editable;
            int[] tasks = GetTaskList();
            _menuItems.Clear();
            //设置当前解释器行号
            RcInterpreter.SetRunLineNo(CodeEditorState.CurrentLine, Path.GetFileNameWithoutExtension(CodeEditorState.FullName));

            // The order of these calls fixes the order of the menu: set start line, back to start
            // line, open include or jump to function, the fixed editing entries, then the monitor
            // entries.
            AddSetStartLineItem(tasks);

            AddBackToStartLine(tasks);//返回到起始行

            AddGotoLineItem();

            // The point-data entry gets no Visible setting here, unlike the editing entries that
            // follow, which are shown only when Editable is true.
            _menuItems.Add(new MenuItem() { Name = DTOTools.GTR("查看点数据"), Executor = new OpenPosVarDoc(this)});
            _menuItems.Add(new MenuItem() { Name = DTOTools.GTR("注释"), Executor = new ProgDocComment(), Visible = editable });
            _menuItems.Add(new MenuItem() { Name = DTOTools.GTR("取消注释"), Executor = new ProgDocUnComment(), Visible = editable });
            _menuItems.Add(new MenuItem() { Name = DTOTools.GTR("撤销"), Executor = new ProgDocUnDo(), Visible = editable });
            _menuItems.Add(new MenuItem() { Name = DTOTools.GTR("重做"), Executor = new ProgDocReDo(), Visible = editable });
            _menuItems.Add(new MenuItem() { Name = DTOTools.GTR("复制"), Executor = new ProgDocCopy(), Visible = editable });
            _menuItems.Add(new MenuItem() { Name = DTOTools.GTR("剪切"), Executor = new ProgDocCut(), Visible = editable });
            _menuItems.Add(new MenuItem() { Name = DTOTools.GTR("粘贴"), Executor = new ProgDocPaste(), Visible = editable });

            // Visible only when both the document manager's current-point check and Editable are
            // true.
            _menuItems.Add(new MenuItem() { Name = "GetCurPos/JPos", Executor = new ProgDocGetCurPoint(), Visible = DocumentManager.DocumentIsCanGetCurPoint("") && editable });

            // Monitor entries are offered only when the cursor sits on a non-blank token.
            if (!string.IsNullOrWhiteSpace(CodeEditorState.CursorVarStr))
            {
                // The token must contain as many '[' as ']'. For example, 'a[i]' counts 1 and 1
                // and passes, while 'a[i' counts 1 and 0 and gets no monitor entries.
                int leftBrackets = 0;
                int rightBrackets = 0;
                for (int i = 0; i < CodeEditorState.CursorVarStr.Length; i++)
                {
                    if (CodeEditorState.CursorVarStr[i] == '[') leftBrackets++;
                    if (CodeEditorState.CursorVarStr[i] == ']') rightBrackets++;
                }
                // The first character must be an ASCII letter, so tokens such as '1x' or '_x' get
                // no monitor entries.
                if (Regex.IsMatch(CodeEditorState.CursorVarStr.Substring(0, 1), "[a-zA-Z]") && leftBrackets == rightBrackets)
                {
                    // The task-bound monitor entry is added before the global one, which is
                    // further limited to variables of scope type 0.
                    AddVarMonitorItem(tasks);

                    AddGlobalVarMonitorItem();
                }
            }

            return _menuItems;
        }

        /// <summary>
        /// 添加打开包含文件/跳转到函数菜单
        /// </summary>
        private void AddGotoLineItem()
        {
            // Nothing is added for a blank line or when the interpreter returns 0 for this model
            // and line.
            string lineStr = CodeEditorState.CurrentLineStr;
            if (string.IsNullOrWhiteSpace(lineStr)) return;

            string modelName = Path.GetFileNameWithoutExtension(CodeEditorState.FullName);
            string targetModel = "";
            int funcLineNo = 0;
            // The interpreter fills targetModel and funcLineNo by reference, and targetModel may
            // come back empty.
            int found = MInterpreter.MGetModelAndFuncLineNo(modelName, CodeEditorState.CurrentLine, ref targetModel, ref funcLineNo);
            if (found == 0) return;

            // A line starting exactly with 'Include ' gets an open-file entry named after
            // targetModel plus '.pro'. The check is case-sensitive and leading spaces are not
            // trimmed, and the entry is added only when a target model was returned.
            if (lineStr.StartsWith("Include "))
            {
                if (!string.IsNullOrWhiteSpace(targetModel))
                {
                    _menuItems.Add(new MenuItem() { Name = string.Format(DTOTools.GTR("打开文件({0})"), targetModel + ".pro"), Executor = new OpenIncludeFile(this, targetModel) });
                }
            }
            else
            {
                if (string.IsNullOrWhiteSpace(targetModel)) targetModel = modelName;
                _menuItems.Add(new MenuItem() { Name = DTOTools.GTR("跳转到函数"), Executor = new JumpToFunction(this, targetModel, funcLineNo) });
            }
        }

        /// <summary>
        /// 添加全局变量监控菜单，仅对全局变量有效
        /// </summary>
        private void AddGlobalVarMonitorItem()
        {
            // The variable name is cut from the cursor token using the cursor position within it;
            // a blank result adds nothing.
            string varName = StringHelper.GetMonitorVarName(CodeEditorState.CursorVarStr, CodeEditorState.CursorVarPos);
            if (string.IsNullOrWhiteSpace(varName)) return;
            int scopeType = RcInterpreter.GetVarScopeType(varName);
            // Only a scope type of 0 from the interpreter gets the global monitor entry; any other
            // value returns without adding.
            if (scopeType != 0) return;
            _menuItems.Add(new MenuItem() { Name = DTOTools.GTR("添加到全局变量监控"), Executor = new ProgDocAddGlobalVarMonitor(this, varName) });
        }

        /// <summary>
        /// Picks the target task in this order: the debugged task when its id is &gt;= 0, else the
        /// only task if exactly one loads this program, else -1 with one Task_N sub-item per task.
        /// For example, debugging task 2 gives the name with '(Task_2)' and no sub-items, while
        /// tasks {0,3} with no debug task give the bare name with sub-items Task_0 and Task_3.
        /// Unlike the start-line items, this entry is added even when no task loads the program,
        /// with task id -1.
        /// </summary>
        private void AddVarMonitorItem(int[] tasks)
        {
            int debugTaskId = CodeEditorState.DebuggingInfo.TaskId;
            string name = DTOTools.GTR("添加到监控");
            int taskId = -1;
            if (debugTaskId >= 0)
            {
                taskId = debugTaskId;
                name += string.Format("(Task_{0})", debugTaskId);
            }
            else if (tasks.Length == 1)
            {
                taskId = tasks[0];
                name += string.Format("(Task_{0})", tasks[0]);
            }

            // The parent and every sub-item share this one CanAddVarToMonitor value for Visible.
            bool canAdd = CanAddVarToMonitor;
            MenuItem item = new MenuItem() { Name = name, Executor = new ProgDocVarMonitor(this, taskId), Visible = canAdd };
            if (debugTaskId < 0 && tasks.Length > 1)
            {
                foreach (int task in tasks)
                {
                    item.SubItems.Add(new MenuItem() { Name = string.Format("Task_{0}", task), Parent = item, Executor = new ProgDocVarMonitor(this, task), Visible = canAdd });
                }
            }
            _menuItems.Add(item);
        }

        /// <summary>
        /// Uses the same task-selection rule as AddVarMonitorItem, but returns without adding
        /// anything when no task of the controller loads this program.
        /// </summary>
        private void AddSetStartLineItem(int[] tasks)
        {
            if (tasks.Length == 0) return;
            // CanSetStartLine resolves the controller again, and its result sets Visible on the
            // parent and all sub-items.
            bool canSet = CanSetStartLine;
            int debugTaskId = CodeEditorState.DebuggingInfo.TaskId;
            string name = DTOTools.GTR("设置为启动行");
            int taskId = -1;
            if (debugTaskId >= 0)
            {
                taskId = debugTaskId;
                name += string.Format("(Task_{0})", debugTaskId);
            }
            else if (tasks.Length == 1)
            {
                taskId = tasks[0];
                name += string.Format("(Task_{0})", tasks[0]);
            }

            MenuItem item = new MenuItem() { Name = name, Executor = new ProgDocSetStartLineInTask(this, taskId), Visible = canSet };
            if (debugTaskId < 0 && tasks.Length > 1)
            {
                foreach (int task in tasks)
                {
                    item.SubItems.Add(new MenuItem() { Name = string.Format("Task_{0}", task), Parent = item, Executor = new ProgDocSetStartLineInTask(this, task), Visible = canSet });
                }
            }
            _menuItems.Add(item);
        }

        /// <summary>
        /// Mirrors AddSetStartLineItem, including the exit on an empty task list and the
        /// CanSetStartLine visibility, but binds ProgDocTaskBackToStartLine.
        /// </summary>
        private void AddBackToStartLine(int[] tasks)
        {
            if (tasks.Length == 0) return;
            bool canSet = CanSetStartLine;
            int debugTaskId = CodeEditorState.DebuggingInfo.TaskId;
            string name = DTOTools.GTR("返回到任务的起始行");
            int taskId = -1;
            if (debugTaskId >= 0)
            {
                taskId = debugTaskId;
                name += string.Format("(Task_{0})", debugTaskId);
            }
            else if (tasks.Length == 1)
            {
                taskId = tasks[0];
                name += string.Format("(Task_{0})", tasks[0]);
            }

            MenuItem item = new MenuItem() { Name = name, Executor = new ProgDocTaskBackToStartLine(this, taskId), Visible = canSet };
            if (debugTaskId < 0 && tasks.Length > 1)
            {
                foreach (int task in tasks)
                {
                    item.SubItems.Add(new MenuItem() { Name = string.Format("Task_{0}", task), Parent = item, Executor = new ProgDocTaskBackToStartLine(this, task), Visible = canSet });
                }
            }
            _menuItems.Add(item);
        }

        /// <summary>
        /// 获取当前程序所属的控制器，找不到时返回当前活动控制器
        /// </summary>
        public Controller GetController()
        {
            // Any exception from the service lookup or the ancestor search is logged and answered
            // with the active controller; either path can still yield null, which the callers in
            // this class check only in some places.
            try
            {
                IWorkstationViewPresenterService svc = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
                WorkstationNodeData node = CodeEditorState.Node;
                WorkstationNodeData controllerNode = svc.GetAncestorNodeData(node, 0x10000000u); // 控制器节点
                if (controllerNode == null)
                {
                    return ControllerManager.GetActiveController();
                }
                // The controller is looked up by the ancestor node's PathCode.
                return ControllerManager.GetController(controllerNode.PathCode);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return ControllerManager.GetActiveController();
            }
        }

        /// <summary>
        /// 是否可编辑。包括可编辑的判断条件：
        /// 1.控制器未连接；
        /// 2.仿真模式下；
        /// 3.未在调试中/未在调试模式下；
        /// 4.当前控制权是远程控制权；
        /// </summary>
        /// <returns></returns>
        private bool Editable
        {
            get
            {
                Controller controller = GetController();
                // With no controller, or a disconnected one, the editor counts as editable and
                // none of the mode or authority checks below apply.
                if (controller == null) return true;
                if (!controller.IsConnected()) return true;
                bool editable = !controller.IsDebugging && //不能处于调试状态下
                                               controller.RunMode() != (int)RobotControllerRunMode.Auto && //不能处于在线模式下
                                               controller.CtrlAuthority.Authority == M_CTL_AUTHORITY.AUTHORITY_TEACHPAD; //只允许应用程序编辑，不允许示教器编辑.PC默认RemoteAuthority

                return editable;
            }
        }

        /// <summary>
        /// 是否可添加变量监控
        /// 1.控制器已连接；
        /// 2.程序未在运行状态下；
        /// 3.当前控制权是远程控制权；
        /// </summary>
        /// <returns></returns>
        private bool CanAddVarToMonitor
        {
            get
            {
                Controller controller = GetController();
                // Unlike Editable, a missing or disconnected controller yields false here.
                if (controller == null) return false;
                if (!controller.IsConnected()) return false;
                // Only the Running task state hides the entry; any other state goes on to the
                // authority check.
                if (controller.Debugger.TaskState == ETaskStatus.Running) return false;
                bool canaddvartomonitor = controller.CtrlAuthority.Authority == M_CTL_AUTHORITY.AUTHORITY_TEACHPAD; // 只允许应用程序编辑，不允许示教器编辑.PC默认RemoteAuthority
                return canaddvartomonitor;
            }
        }

        /// <summary>
        /// 是否可设置启动行
        /// 1.控制器已连接；
        /// 2.如果处于调试状态下，则不能是运行/调试状态；
        /// 3.工作模式不是远程操作模式；
        /// 4.当前控制权是远程控制权；
        /// </summary>
        /// <returns></returns>
        private bool CanSetStartLine
        {
            get
            {
                Controller controller = GetController();
                // A missing or disconnected controller yields false.
                if (controller == null) return false;
                if (!controller.IsConnected()) return false;

                // While debugging, only the Stop task state lets the check continue; outside
                // debugging the task state is not consulted.
                if (controller.IsDebugging)
                {
                    if (controller.Debugger.TaskState != ETaskStatus.Stop &&
                        controller.Debugger.TaskState != ETaskStatus.Stop &&
                        controller.Debugger.TaskState != ETaskStatus.Stop) return false;
                }

                bool canSetStartLine = controller.RunMode() != (int)RobotControllerRunMode.Auto && //不能处于在线模式下
                                controller.CtrlAuthority.Authority == M_CTL_AUTHORITY.AUTHORITY_TEACHPAD; //只允许应用程序编辑，不允许示教器编辑.PC默认RemoteAuthority
                return canSetStartLine;
            }
        }

        /// <summary>
        /// Returns the indexes in controller.TasksFileList whose file list contains this program's
        /// model name, taken as the file name with attributes removed and no extension. For
        /// example, lists [null, [main, util], [util]] with model 'util' give {1, 2}, and null
        /// entries are skipped. Matching uses List.Contains with default string equality, so it is
        /// exact and case-sensitive, and with no controller the result is empty.
        /// </summary>
        public int[] GetTaskList()
        {
            string modelname = System.IO.Path.GetFileNameWithoutExtension(StringHelper.RemoveAttrs(CodeEditorState.FullName));
            List<int> ret = new List<int>();

            Controller controller = GetController();
            if (controller == null)
            {
                return ret.ToArray();
            }

            int taskCount = 0;
            while (taskCount < controller.TasksFileList.Count)
            {
                List<string> taskFiles = controller.TasksFileList[taskCount];
                if (taskFiles == null)
                {
                    taskCount++;
                    continue;
                }

                if (taskFiles.Contains(modelname)) ret.Add(taskCount);
                taskCount++;
            }

            return ret.ToArray();
        }

        /// <summary>
        /// Reads the TaskID attribute from the full name. A blank attribute, or any failure such as
        /// a non-numeric value in Convert.ToInt32, gives -1.
        /// </summary>
        public int GetTaskAttr()
        {
            try
            {
                string docname = CodeEditorState.FullName;
                string attr = StringHelper.GetAttrStr(docname, "TaskID");
                if (string.IsNullOrWhiteSpace(attr)) return -1;
                return Convert.ToInt32(attr);
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }

    #region 菜单处理类

    /// <summary>
    /// Opens the point-data view for the program. With an editor node it goes through the
    /// controller's default project using the attribute-free name. Without a node it calls the
    /// static overload with null and swaps a trailing '.pro' for '.pts', e.g. 'main.pro' becomes
    /// 'main.pts', leaving other names unchanged.
    /// </summary>
    class OpenPosVarDoc : IExecutor //OpenPosVarDocument
    {
        private CodeEditorContextMgr _mgr;

        public OpenPosVarDoc(CodeEditorContextMgr mgr)
        {
            _mgr = mgr;
        }

        public void Execute(object param)
        {
            // The log text takes the node's Name through a ControlState cast, and a null node logs
            // an empty name; the other executors log the same way.
            Logger.LogOperation(DTOTools.GTR("右键查看点数据[{0}]").Replace("{0}", ((ControlState)_mgr.CodeEditorState.Node)?.Name ?? ""));
            string docname = StringHelper.RemoveAllAttrs(_mgr.CodeEditorState.FullName);
            if (_mgr.CodeEditorState.Node != null)
            {
                Controller controller = _mgr.GetController();
                if (controller == null) return;
                RcProject prj = controller.GetDefaultRcProject();
                prj.OpenPositionView(docname);
            }
            else
            {
                // 退路
                RcProject.OpenPositionView(null, docname.EndsWith(".pro") ? docname.Substring(0, docname.Length - 4) + ".pts" : docname);
            }
        }
    }

    /// <summary>
    /// Targets the global variable monitor tab whose key is the controller's PathCode plus
    /// '\MonitorGlobalVarView'. If that tab is absent it opens one, then activates it and hands the
    /// variable name to its presenter as the 'AddVar' value.
    /// </summary>
    internal class ProgDocAddGlobalVarMonitor : IExecutor
    {
        private CodeEditorContextMgr _mgr;
        private string _varName;

        public ProgDocAddGlobalVarMonitor(CodeEditorContextMgr mgr, string varName)
        {
            _mgr = mgr;
            _varName = varName;
        }

        public void Execute(object param)
        {
            Logger.LogOperation(DTOTools.GTR("右键添加到全局变量监控[{0}]").Replace("{0}", _varName ?? ""));

            Controller controller = _mgr.GetController();
            ITabbedControlViewPresenterService svc = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            if (svc == null) return;
            string varPath = controller.PathCode + "\\MonitorGlobalVarView";
            // The second HasName check sends the variable only when a tab under that key exists
            // after the open attempt.
            if (!svc.HasName(varPath))
                controller.OpenOnlyOneDocumentInTabView(DTOTools.GTR("MonitorGlobalVarView"), DTOTools.GTR("全局变量监控"), false);
            if (svc.HasName(varPath))
            {
                svc.SetDocumentActivate(varPath);
                IDocument doc = svc.GetPresenterOf(varPath)as IDocument;
                doc?.SetValue("AddVar", _varName);
            }
        }
    }

    /// <summary>
    /// Asks the controller's debugger to move the bound task back to its start. A task id of -1,
    /// from an entry with no single task, returns right after logging.
    /// </summary>
    public class ProgDocTaskBackToStartLine : IExecutor
    {
        private CodeEditorContextMgr _mgr;
        private int _taskId;

        public ProgDocTaskBackToStartLine(CodeEditorContextMgr mgr, int taskId)
        {
            _mgr = mgr;
            _taskId = taskId;
        }

        public void Execute(object param)
        {
            Logger.LogOperation(DTOTools.GTR("右键返回到任务的起始行[{0}]").Replace("{0}", ((ControlState)_mgr.CodeEditorState.Node)?.Name ?? ""));

            if (_taskId < 0) return;

            _mgr.GetController().Debugger.TaskBackToStart(_taskId);
        }
    }

    /// <summary>
    /// Adds the cursor token to the variable monitor for the bound task, together with the model
    /// name and the interpreter's name for the function containing the current line. When the
    /// monitor service returns true, the bottom dock switches to the variable monitor panel. The
    /// task id is passed through unchanged, including -1.
    /// </summary>
    public class ProgDocVarMonitor : IExecutor // ProgramDocVarMonitor
    {
        private CodeEditorContextMgr _mgr;
        private int _taskId;

        public ProgDocVarMonitor(CodeEditorContextMgr mgr, int taskId)
        {
            _mgr = mgr;
            _taskId = taskId;
        }

        public void Execute(object param)
        {
            Logger.LogOperation(DTOTools.GTR("右键添加到监控[{0}]").Replace("{0}", ((ControlState)_mgr.CodeEditorState.Node)?.Name ?? ""));

            if (string.IsNullOrWhiteSpace(_mgr.CodeEditorState.CursorVarStr)) return;
            IVariateMonitorPresenterService svc = ServiceLocator.Instance().GetService<IVariateMonitorPresenterService>();
            if (svc == null) return;

            string docName = StringHelper.RemoveAttrs(_mgr.CodeEditorState.FullName);
            string modelName = Path.GetFileNameWithoutExtension(docName);
            string funcName = MInterpreter.MGetFuncNameByLineNoForTeachLab(modelName, _mgr.CodeEditorState.CurrentLine);
            bool curtask = svc.AddVarStr(_mgr.CodeEditorState.CursorVarStr, _mgr.CodeEditorState.CursorVarPos, modelName, _taskId, funcName);
            if (curtask)
            {
                IMainViewPresenterService mainview = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
                mainview.SwitchBottomDockView("dockPanelVarMonitor_Container");
            }
        }
    }

    /// <summary>
    /// Logs, then delegates to the document manager; the copy, cut, redo, undo, comment and
    /// uncomment executors below follow the same log-then-delegate shape.
    /// </summary>
    public class ProgDocPaste : IExecutor
    {
        public void Execute(object param)
        {
            Logger.LogOperation($"右键 粘贴[{DocumentManager.GetDocument("").Name}]");
            DocumentManager.DocumentPaste("");
        }
    }

    public class ProgDocCut : IExecutor
    {
        public void Execute(object param)
        {
            Logger.LogOperation($"右键 剪切[{DocumentManager.GetDocument("").Name}]");
            DocumentManager.DocumentCut("");
        }
    }

    public class ProgDocCopy : IExecutor
    {
        public void Execute(object param)
        {
            Logger.LogOperation($"右键 复制[{DocumentManager.GetDocument("").Name}]");
            DocumentManager.DocumentCopy("");
        }
    }

    public class ProgDocReDo : IExecutor
    {
        public void Execute(object param)
        {
            Logger.LogOperation($"右键 重做[{DocumentManager.GetDocument("").Name}]");
            DocumentManager.DocumentRedo("");
        }
    }

    public class ProgDocUnDo : IExecutor
    {
        public void Execute(object param)
        {
            Logger.LogOperation($"右键 撤销[{DocumentManager.GetDocument("").Name}]");
            DocumentManager.DocumentUndo("");
        }
    }

    public class ProgDocUnComment : IExecutor
    {
        public void Execute(object param)
        {
            Logger.LogOperation($"右键 取消注释[{DocumentManager.GetDocument("").Name}]");
            DocumentManager.DocumentUnComment("");
        }
    }

    /// <summary>
    /// Sets the bound task's start line to the editor's current line, passing the file name
    /// stripped of its directory and attributes. After a successful set, if the interpreter reports
    /// a LoadPoints instruction in the project, a modal message box warns the user to check which
    /// point file is in use.
    /// </summary>
    public class ProgDocSetStartLineInTask : IExecutor
    {
        private CodeEditorContextMgr _mgr;
        private int _taskId;
        private CodeEditorState _editorState;

        public ProgDocSetStartLineInTask(CodeEditorContextMgr mgr, int taskId)
        {
            _mgr = mgr;
            _taskId = taskId;
            // The captured reference means Execute uses the state the menu was built with, even if
            // the manager's property is replaced later.
            _editorState = _mgr.CodeEditorState;
        }

        public void Execute(object param)
        {
            Logger.LogOperation(DTOTools.GTR("右键设置为启动行[{0}]").Replace("{0}", ((ControlState)_mgr.CodeEditorState.Node)?.Name ?? ""));

            // -1 means the entry had no single task, so nothing is set.
            if (_taskId < 0) return;

            Controller controller = _mgr.GetController();
            string filename = System.IO.Path.GetFileName(_editorState.FullName);
            bool set = controller.Debugger.SetStartLine(_taskId, StringHelper.RemoveAllAttrs(filename), _editorState.CurrentLine);

            if (set)
            {
                if (MInterpreter.MIsLoadPointsInPrj())
                {
                    System.Windows.Forms.MessageBox.Show(DTOTools.GTR("检测到程序中使用了切换点位文件LoadPoints指令，\n请注意当前使用点位文件是否正确，避免点位错误的风险！"), DTOTools.GTR("提示"), System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
        }
    }

    public class ProgDocComment : IExecutor
    {
        public void Execute(object param)
        {
            Logger.LogOperation($"右键 注释[{DocumentManager.GetDocument("").Name}]");
            DocumentManager.DocumentComment("");
        }
    }

    /// <summary>
    /// Opens '&lt;model&gt;.pro' from the current program's directory, but only after the
    /// controller's default project confirms that path belongs to it; otherwise it prints a message
    /// and stops. Exceptions, including one from a null controller, are logged and not rethrown.
    /// </summary>
    public class OpenIncludeFile : IExecutor
    {
        private readonly CodeEditorContextMgr _mgr;
        private readonly string _modelName;

        public OpenIncludeFile(CodeEditorContextMgr mgr, string modelName)
        {
            _mgr = mgr;
            _modelName = modelName;
        }

        public void Execute(object param)
        {
            try
            {
                var fileName = _modelName + ".pro";
                Logger.LogOperation(DTOTools.GTR("右键从程序文件中打开文件[{0}]").Replace("{0}", fileName));

                string currentNodePath = System.IO.Path.GetDirectoryName(_mgr.CodeEditorState.FullName);
                string includefile = System.IO.Path.Combine(currentNodePath, fileName);

                Controller controller = _mgr.GetController();
                var prj = controller.GetDefaultRcProject();
                if (!prj.IsProgramFileInProject(includefile))
                {
                    Logger.PrintTranslatedMessage("当前程序文件不属于工程，无法打开");
                    return;
                }

                // The project node is looked up by bare file name, while the file itself is opened
                // by its full path.
                var programNode = prj.GetProgramFileNode(fileName);
                DocumentOperator.OpenProgramFile(includefile, programNode);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }

    /// <summary>
    /// Opens the target program the same way as OpenIncludeFile, then finds its presenter in the
    /// tabbed view by full path and moves to the function's line. If that presenter is not an
    /// IProgramDocument, the file stays open and no jump happens.
    /// </summary>
    public class JumpToFunction : IExecutor
    {
        private readonly CodeEditorContextMgr _mgr;
        private readonly string _modelName;
        private readonly int _lineNo;

        public JumpToFunction(CodeEditorContextMgr mgr, string modelName, int lineNo)
        {
            _mgr = mgr;
            _modelName = modelName;
            _lineNo = lineNo;
        }

        public void Execute(object param)
        {
            try
            {
                var fileName = _modelName + ".pro";
                Logger.LogTranslatedOperation("右键 跳转到函数");

                string currentNodePath = System.IO.Path.GetDirectoryName(_mgr.CodeEditorState.FullName);
                string includefile = System.IO.Path.Combine(currentNodePath, fileName);

                Controller controller = _mgr.GetController();
                var prj = controller.GetDefaultRcProject();
                if (!prj.IsProgramFileInProject(includefile))
                {
                    Logger.PrintTranslatedMessage("当前程序文件不属于工程，无法跳转");
                    return;
                }

                var programNode = prj.GetProgramFileNode(fileName);
                DocumentOperator.OpenProgramFile(includefile, programNode);

                ITabbedControlViewPresenterService svc = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                var document = svc.GetPresenterOf(includefile) as IProgramDocument;
                document?.GotoLine(_lineNo);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }

    /// <summary>
    /// Logs, then hands the current-point action to the document manager, in the same shape as the
    /// editing executors.
    /// </summary>
    public class ProgDocGetCurPoint : IExecutor
    {
        public void Execute(object param)
        {
            Logger.LogOperation($"右键 GetCurPos/JPos[{DocumentManager.GetDocument("").Name}]");
            DocumentManager.DocumentGetCurPoint("");
        }
    }

    #endregion
}
