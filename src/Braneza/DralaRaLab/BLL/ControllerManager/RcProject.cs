using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.ControllerManager.CoordSysParam;
using MelraLia;
using Newtonsoft.Json;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 控制器的工程：the project a controller works with, kept as a ".prj" file (RcProjectData as
    /// JSON) in the project folder with the program files beside it and the point, label, coordinate
    /// and load files under "Data". An empty project has no file (FullName is empty).
    /// </summary>
    public partial class RcProject
    {
        /// <summary>
        /// What happened to a point file, so that the workstation tree can follow.
        /// </summary>
        public enum RefreshRobPointFileNodesType
        {
            RP_NEW,
            RP_DELETE,
            RP_PASTE,
            RP_LOAD,
            RP_RENAME
        }

        public const string ProjectExtension = ".prj";

        public RcProject(Controller controller)
        {
            Controller = controller;
            SelfId = Guid.NewGuid();
            Data = new RcProjectData();
            FullName = string.Empty;
            LabelSettings = new LabelSettings(this);
            ToolParam = new ToolParam(this);
            WobjParam = new WobjParam(this);
            LoadParam = new LoadParam(this);
            GripLoadParam = new GripLoadParam(this);
            ToolCsParam = new ToolCsParam(this);
            UserCsParam = new UserCsParam(this);
            GlobalPositionVars = new GlobalRobPosVars(this);
            GlobalJPosVars = new GlobalJPosVars(this);
            UserDefineWarings = new UserDefineWarings(this);
            ProjectContext = new ProjectContextMgr(this);
            ProgramFileContext = new ProgramFileContextMgr(this);
            PointFileContext = new PointFileContextMgr(this);
            PointContext = new PointContextMgr(this);
            MultiTaskContext = new MultiTaskContextMgr(this);
            ModulesContext = new ModulesContextMgr(this);
            MainTaskContext = new MainTaskContextMgr(this);
        }

        /// <summary>
        /// Program file copied in the workstation tree, waiting to be pasted.
        /// </summary>
        private string _copiedProgramFile;

        /// <summary>
        /// The program file the tree's context menu was opened on.
        /// </summary>
        public string CurProgramFile { get; set; }

        /// <summary>
        /// Set while the upgrade runs on its own (on open), so that "already newest" stays quiet.
        /// </summary>
        public bool IsAutoUpgrade { get; private set; }

        /// <summary>The workstation tree; null without one (its callers ask with ?.).</summary>
        private static IWorkstationViewPresenterService Workstation =>
            ServiceLocator.Instance().ContainsService<IWorkstationViewPresenterService>()
                ? ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>() : null;

        /// <summary>
        /// The project's node in the workstation tree.
        /// </summary>
        public WorkstationNodeData NodeData => SelfId.HasValue ? Workstation?.GetNodeDataByGuid(SelfId.Value) : null;

        /// <summary>
        /// The node under the project that holds its program files (modules).
        /// </summary>
        public WorkstationNodeData ModulesNode
        {
            get
            {
                WorkstationNodeData node = NodeData;
                return node == null ? null : Workstation.GetChildNodeDataBy(node, (uint)NodeItemType.MODULES);
            }
        }

        /// <summary>The node of one of the project's programs, under 公共, the main task or a task.</summary>
        public WorkstationNodeData GetProgramFileNode(string fileName)
        {
            WorkstationNodeData project = NodeData;
            return project == null ? null : Workstation.GetAllNodesFromRoot(project).FirstOrDefault(n =>
                n.NodeType == (uint)NodeItemType.PROGRAM_FILE && n.Name == Path.GetFileName(fileName));
        }

        /// <summary>
        /// True when the file is one of the project's program files (by full path).
        /// </summary>
        public bool IsProgramFileInProject(string fullFileName)
        {
            if (IsProjectEmpty()) return false;
            string full = Path.GetFullPath(fullFileName);
            return Data.ProgramFiles.Any(f => string.Equals(Path.GetFullPath(Path.Combine(Dir, f)), full, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Cleared when a program file changed after the last sync to the controller, set by a sync that sends them:
        /// the sync dialog ticks 程序文件 while it is clear.
        /// </summary>
        public bool ProgramFilesSynchronized { get; set; }

        /// <summary>True when a program file of that name belongs to the project.</summary>
        public bool IsContainFileName(string fileName)
        {
            if (IsProjectEmpty() || string.IsNullOrEmpty(fileName)) return false;
            string name = Path.GetFileName(fileName);
            return Data.ProgramFiles.Any(f => string.Equals(f, name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The ids of the tasks that run: 0 while the main task is active, then the active extra tasks.</summary>
        public IList<int> GetActiveTaskIds()
        {
            var ids = new List<int>();
            if (Data.IsMainActive) ids.Add(0);
            ids.AddRange(Data.MultiTaskInfos.Where(t => t.IsActive).Select(t => t.TaskId));
            return ids;
        }

        /// <summary>
        /// Switches a task on or off (0 is the main task); false for an unknown task or when the
        /// project cannot be saved. The controller needs a new sync afterwards.
        /// </summary>
        public bool SetTaskActive(int taskId, bool active)
        {
            if (IsProjectEmpty()) return false;
            if (taskId == 0) Data.IsMainActive = active;
            else
            {
                MultiTaskInfo task = Data.MultiTaskInfos.FirstOrDefault(t => t.TaskId == taskId);
                if (task == null) return false;
                task.IsActive = active;
            }
            if (!SaveData()) return false;
            SetAllItemsNeedSync();
            return true;
        }

        /// <summary>
        /// The project's labels (label to original name) for the editor's completion list.
        /// </summary>
        public Dictionary<string, string> GetAllLabelNames(uint contain)
        {
            return IsProjectEmpty() || contain == 0 ? new Dictionary<string, string>() : LabelSettings.AllLabelNames;
        }

        /// <summary>Task 0 is the main task; the others are the configured extra tasks.</summary>
        public bool IsExsitTaskId(int taskId)
        {
            if (taskId == 0) return Data.IsMainActive;
            return Data.MultiTaskInfos.Any(t => t.TaskId == taskId);
        }

        /// <summary>True when the task runs on the industrial PC (XqtTask) rather than the controller.</summary>
        public bool IsXqtTask(int taskId)
        {
            return Data.MultiTaskInfos.Any(t => t.TaskId == taskId && t.TaskType == MultiTaskType.XqtTask);
        }

        /// <summary>Sets the type of the task whose entry program is the node's file.</summary>
        public void SetTaskType(WorkstationNodeData node, uint type)
        {
            MultiTaskInfo task = Data.MultiTaskInfos.FirstOrDefault(t => t.EnterProgramFile == node.Name);
            if (task == null) return;
            task.TaskType = type;
            SaveData();
            SetAllItemsNeedSync();
        }

        /// <summary>
        /// Asks for a program name and adds the new program file, holding only its header, to the project.
        /// </summary>
        public bool NewProgramFile()
        {
            string name = AskName(DTOTools.GTR("新建程序"));
            return !string.IsNullOrEmpty(name) && AddNewProgramFile(name);
        }

        private bool AddNewProgramFile(string name)
        {
            if (IsProjectEmpty()) return false;
            if (!name.EndsWith(".pro", StringComparison.OrdinalIgnoreCase)) name += ".pro";
            if (Data.ProgramFiles.Contains(name))
            {
                Logger.PrintTranslatedError("程序文件已存在");
                return false;
            }
            string path = Path.Combine(Dir, name);
            if (!File.Exists(path)) File.WriteAllText(path, FileInfoCreatorFactory.Create(), new System.Text.UTF8Encoding(false));
            Data.ProgramFiles.Add(name);
            return SaveData();
        }

        /// <summary>
        /// Asks for a program name and adds it as the entry of a new task (next free task id).
        /// </summary>
        public bool NewTask()
        {
            string name = AskName(DTOTools.GTR("新建任务"));
            if (string.IsNullOrEmpty(name) || !AddNewProgramFile(name)) return false;
            return AddTask(name.EndsWith(".pro", StringComparison.OrdinalIgnoreCase) ? name : name + ".pro");
        }

        /// <summary>Makes the current program file the entry of a new task.</summary>
        public bool ProgramFileSetAsTask()
        {
            if (string.IsNullOrEmpty(CurProgramFile) || !Data.ProgramFiles.Contains(CurProgramFile)) return false;
            if (Data.MultiTaskInfos.Any(t => t.EnterProgramFile == CurProgramFile)) return false;
            return AddTask(CurProgramFile);
        }

        private bool AddTask(string enterProgram)
        {
            int id = 1;
            while (Data.MultiTaskInfos.Any(t => t.TaskId == id)) id++;
            if (id >= 16)
            {
                Logger.PrintTranslatedError("任务数已达上限");
                return false;
            }
            Data.MultiTaskInfos.Add(new MultiTaskInfo { TaskId = id, EnterProgramFile = enterProgram });
            return SaveData();
        }

        public void ProgramFileCopy(WorkstationNodeData node)
        {
            _copiedProgramFile = Path.Combine(Dir, node.Name);
        }

        /// <summary>
        /// Pastes the copied program file as "name_copy[n].pro".
        /// </summary>
        public bool ProgramFilePaste(WorkstationNodeData node)
        {
            if (IsProjectEmpty() || string.IsNullOrEmpty(_copiedProgramFile) || !File.Exists(_copiedProgramFile)) return false;
            string baseName = Path.GetFileNameWithoutExtension(_copiedProgramFile) + "_copy";
            string name = baseName + ".pro";
            for (int i = 1; Data.ProgramFiles.Contains(name); i++) name = baseName + i + ".pro";
            File.Copy(_copiedProgramFile, Path.Combine(Dir, name));
            Data.ProgramFiles.Add(name);
            return SaveData();
        }

        /// <summary>Saves the program's open editor.</summary>
        public void ProgramFileSave(WorkstationNodeData node)
        {
            var tabs = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            string path = Path.Combine(Dir, node.Name);
            if (tabs != null && tabs.HasName(path))
                (tabs.GetPresenterOf(path) as IDocument)?.Save();
        }

        /// <summary>Copies the program file to a chosen place.</summary>
        public void ProgramFileSaveAs(WorkstationNodeData node)
        {
            ProgramFileSave(node);
            string target = AskFileName(true, DTOTools.GTR("另存为"), ".pro");
            if (!string.IsNullOrEmpty(target)) File.Copy(Path.Combine(Dir, node.Name), target, true);
        }

        /// <summary>
        /// Moves a task's program into the common modules, so that it is no task entry any more.
        /// </summary>
        public void ProgramFileMoveToPublic(WorkstationNodeData node)
        {
            MultiTaskInfo task = Data.MultiTaskInfos.FirstOrDefault(t => t.EnterProgramFile == node.Name);
            if (task == null) return;
            Data.MultiTaskInfos.Remove(task);
            SaveData();
        }

        public void ProgramFilePositonEditor(WorkstationNodeData node)
        {
            OpenPositionView(node.Name);
        }

        /// <summary>
        /// Parses one program with the interpreter and logs the result.
        /// </summary>
        public bool ProgramFileBuildWithResultShow(string fileName)
        {
            TelveRia.M_PraseInfo info = new TelveRia.M_PraseInfo();
            bool ok = RcInterpreter.PraseAProgram(Path.Combine(Dir, fileName), ref info);
            if (ok) Logger.PrintTranslatedMessage("编译成功");
            else Logger.PrintTranslatedError("编译失败");
            return ok;
        }

        /// <summary>
        /// Adds program files chosen on this computer: they are copied into the project folder.
        /// </summary>
        public void AddLocalProgramFiles()
        {
            var mainView = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            if (mainView == null || IsProjectEmpty()) return;
            using (IInoFileDlg dlg = mainView.CreateOpenFileDlg())
            {
                dlg.Caption = DTOTools.GTR("添加本地文件");
                dlg.FileFilters = new List<string> { DTOTools.GTR("文件") + "(.pro)" };
                if (dlg.ShowDialog() != DialogResult.OK) return;
                AddLocalProgramFilesByList(ChosenFiles(dlg));
            }
        }

        public void AddLocalProgramFilesByList(IList<string> files)
        {
            foreach (string file in files)
            {
                string name = Path.GetFileName(file);
                if (Data.ProgramFiles.Contains(name)) continue;
                string target = Path.Combine(Dir, name);
                if (!string.Equals(Path.GetFullPath(file), Path.GetFullPath(target), StringComparison.OrdinalIgnoreCase))
                    File.Copy(file, target, true);
                Data.ProgramFiles.Add(name);
            }
            SaveData();
        }

        /// <summary>
        /// Adds a program file fetched from the controller (the workstation view asks for it and
        /// brings it into the project folder).
        /// </summary>
        public void AddControllerProgramFile()
        {
            if (!Controller.ConfirmConnected()) return;
            string file = Workstation?.GetProgramFormControllerByView(Controller.PathCode, ".pro");
            if (!string.IsNullOrEmpty(file) && File.Exists(file))
                AddLocalProgramFilesByList(new List<string> { file });
        }

        public void NewRobPointFile()
        {
            string name = AskName(DTOTools.GTR("新建点位文件"));
            if (!string.IsNullOrEmpty(name)) GlobalPositionVars.New(name.EndsWith(".pts") ? name : name + ".pts");
        }

        public void SaveRobPointFile(string fileName)
        {
            GlobalPositionVars.Write(GlobalPositionVars.Read(fileName), fileName);
        }

        public void SaveAsRobPointFile(string fileName)
        {
            string target = AskFileName(true, DTOTools.GTR("另存为"), ".pts");
            if (!string.IsNullOrEmpty(target))
                File.Copy(Path.Combine(Dir, Core.Project.DataFolderName, fileName), target, true);
        }

        public void CopyRobPointFile(string fileName)
        {
            _copiedRobPointFile = fileName;
            GlobalPositionVars.Copy(fileName);
        }

        /// <summary>Pastes the point file copied last (nothing before a copy).</summary>
        public void PasteRobPointFile()
        {
            if (!string.IsNullOrEmpty(_copiedRobPointFile)) GlobalPositionVars.Paste(_copiedRobPointFile);
        }

        private string _copiedRobPointFile;

        public void DelRobPointFile(string fileName)
        {
            GlobalPositionVars.Del(fileName, true);
        }

        public void RenameRobPointFile(string oldFileName, string newFileName)
        {
            GlobalPositionVars.Rename(oldFileName, newFileName);
        }

        /// <summary>Loads point files chosen on this computer into the project.</summary>
        public void LoadLocalRobPointFiles()
        {
            string file = AskFileName(false, DTOTools.GTR("加载本地点位文件"), ".pts");
            if (!string.IsNullOrEmpty(file)) GlobalPositionVars.Load(file);
        }

        /// <summary>Loads a point file fetched from the controller into the project.</summary>
        public void LoadCtrlRobPointFiles()
        {
            if (!Controller.ConfirmConnected()) return;
            string file = Workstation?.GetProgramFormControllerByView(Controller.PathCode, ".pts");
            if (!string.IsNullOrEmpty(file) && File.Exists(file)) GlobalPositionVars.Load(file);
        }

        /// <summary>
        /// Hangs the project's files under its tree node: the point files (the default P.pts first) under
        /// 全局位置点位, the main program under the main task, each task's entry program under its task node
        /// (Task_n[...]) and the other programs under 公共; nodes of files the project no longer has go.
        /// </summary>
        public void RefreshProramFileNodes()
        {
            WorkstationNodeData project = NodeData;
            if (project != null && !IsProjectEmpty())
            {
                Workstation.SetNodeName(project.SelfId.Value, ProjectName + DTOTools.GTR("[工程]"));
                string main = Core.Project.DEFAULT_MAIN_PROGRAM_FILE_NAME;
                SetFileNodes(Workstation.GetChildNodeDataBy(project, (uint)NodeItemType.GLOBAL_ROBOT_POINTS),
                    (uint)NodeItemType.GLOBAL_ROBOT_POINTS_FILE, new[] { GlobalPositionVars.DefaultFileName }.Union(Data.RobPointFiles), 26);
                SetFileNodes(Workstation.GetChildNodeDataBy(project, (uint)NodeItemType.MAIN_TASK),
                    (uint)NodeItemType.PROGRAM_FILE, Data.ProgramFiles.Where(f => f == main), 4);
                foreach (WorkstationNodeData task in Workstation.GetChildNodeDatas(project).Where(n => n.NodeType == (uint)NodeItemType.PLC_TASK))
                    SetFileNodes(task, (uint)NodeItemType.PROGRAM_FILE, Data.MultiTaskInfos
                        .Where(t => task.Name.StartsWith("Task_" + t.TaskId + "[")).Select(t => t.EnterProgramFile), 4);
                SetFileNodes(ModulesNode, (uint)NodeItemType.PROGRAM_FILE, Data.ProgramFiles
                    .Where(f => f != main && Data.MultiTaskInfos.All(t => t.EnterProgramFile != f)), 4);
            }
            Workstation?.Refresh();
        }

        private static void SetFileNodes(WorkstationNodeData parent, uint type, IEnumerable<string> names, int imageIndex)
        {
            if (parent == null) return;
            List<string> missing = names.ToList();
            foreach (WorkstationNodeData child in Workstation.GetChildNodeDatas(parent).Where(n => n.NodeType == type))
                if (!missing.Remove(child.Name)) Workstation.DeleteWorkstationNode(child);
            Workstation.AddWorkstationMultiNode(missing.Select(name => new WorkstationNodeData
            {
                Name = name, NodeType = type, PathCode = "", SelfId = Guid.NewGuid(), ParentId = parent.SelfId,
                ImageIndex = imageIndex, Tag = new WorkstationNodeDataTag { Name = name }
            }).ToList());
        }

        /// <summary>Writes the project's labels to a chosen file.</summary>
        public void ExportLabel()
        {
            if (!LabelSettings.FileExistCheck()) return;
            string target = AskFileName(true, DTOTools.GTR("导出标签"), ".jsn");
            if (!string.IsNullOrEmpty(target))
                File.Copy(Path.Combine(Dir, LabelSettings.RelativeFileName), target, true);
        }

        /// <summary>Closes the project and deletes its folder.</summary>
        public bool Delete()
        {
            if (IsProjectEmpty()) return false;
            string dir = Dir;
            Config.IdeConfig.ClearThisItem(FullName);
            if (!Close(false)) return false;
            Directory.Delete(dir, true);
            return true;
        }

        /// <summary>The names of the tabs OpenOnlyOneDocumentInTabView opened, which Close closes.</summary>
        private readonly HashSet<string> _openedViews = new HashSet<string>();

        /// <summary>
        /// Opens a view of this project as a tab named PathCode\viewName (the name its callers look it up by), or
        /// activates it; the view gets the project as its DocumentInfo.Tag.
        /// </summary>
        public void OpenOnlyOneDocumentInTabView(string viewName, string caption, bool isFloat = false)
        {
            var tabs = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            var documents = ServiceLocator.Instance().GetService<IDocumentService>();
            if (tabs == null || documents == null) return;
            string name = NodeData.PathCode + "\\" + viewName;
            if (tabs.HasName(name))
            {
                tabs.SetDocumentActivate(name);
                return;
            }
            object view = documents.CreateDocumentBy(viewName, new DocumentInfo { Name = name, Text = caption, Tag = this });
            tabs.AddDocument(view, isFloat, true);
            _openedViews.Add(name);
        }

        /// <summary>The breakpoints the program's open editor shows.</summary>
        public BreakPointsInProgram GetBreakPointsInProgramFromView(string fullFileNameWithAttr)
        {
            var result = new BreakPointsInProgram { FileName = Path.GetFileName(fullFileNameWithAttr) };
            var tabs = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            if (tabs != null && tabs.HasName(fullFileNameWithAttr)
                && tabs.GetPresenterOf(fullFileNameWithAttr) is IProgramDocument doc)
                result.BreakLines = new List<int>(doc.BreakPoints);
            result.BreakCount = result.BreakLines.Count;
            return result;
        }

        public bool SetBreakpoint(string programFile, int lineNum)
        {
            if (!Controller.Debugger.CheckCanChangeBreakPoints()) return false;
            IList<int> lines = Controller.BreakPoints.GetProgBreaks(Path.Combine(Dir, programFile));
            if (!lines.Contains(lineNum)) lines.Add(lineNum);
            return Controller.BreakPoints.SaveData();
        }

        public bool DeleteBreakpoint(string programFile, int lineNum)
        {
            if (!Controller.Debugger.CheckCanChangeBreakPoints()) return false;
            IList<int> lines = Controller.BreakPoints.GetProgBreaks(Path.Combine(Dir, programFile));
            lines.Remove(lineNum);
            return Controller.BreakPoints.SaveData();
        }

        /// <summary>
        /// Sends the chosen parts of the project (flags, one per part, see Project.SynToController)
        /// to the controller through the core's project item; state gets the controller's parse
        /// result afterwards.
        /// </summary>
        public bool SynProjectToController(sbyte[] flags, ref M_RcProjectParseState state)
        {
            if (IsProjectEmpty() || !Controller.ConfirmConnected()) return false;
            if (!Save(false)) return false;
            string collect = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.PROJECT_COLLECT);
            // The core's item of this project (by its folder; another project opened before has its own).
            string project = Command.GetItemsPathCodeList(collect, (uint)NodeItemType.PROJECT)?.FirstOrDefault(p =>
            {
                object dir = null;
                return Command.GetData(p, (uint)ProjectParaType.DIRECTORY, ref dir) == 0 && dir is string d
                    && string.Equals(Path.GetFullPath(d).TrimEnd(Path.DirectorySeparatorChar), Dir, StringComparison.OrdinalIgnoreCase);
            });
            if (string.IsNullOrEmpty(project))
                project = Command.CreateSubItem(collect, FullName);
            Command.SetData(project, (uint)ProjectParaType.ROBOT_POINT_FILES_TEMP, Data.RobPointFiles.ToList());
            if (Command.SendCommand(project, (uint)CommandType.SynToController, flags) != 0)
            {
                Logger.PrintTranslatedError("同步工程到控制器失败");
                return false;
            }
            state = (M_RcProjectParseState)Controller.GetProjectParserInfo();
            if (flags[1] != 0) ProgramFilesSynchronized = true;
            Command.SetData(Controller.PathCode, (uint)RobotControllerParaType.NEED_SYNC, 0);
            return true;
        }

        public event Action<RcProject> ProjectOpenedEvent = p => { };

        public event Action<RcProject> ProjectClosedEvent = p => { };

        public Controller Controller { get; private set; }

        /// <summary>
        /// Id of the project node in the workstation tree.
        /// </summary>
        public Guid? SelfId { get; private set; }

        /// <summary>
        /// Full path of the ".prj" file; empty while no project is open.
        /// </summary>
        public string FullName { get; private set; }

        /// <summary>
        /// The project folder (the folder of the ".prj" file).
        /// </summary>
        public string Dir => IsProjectEmpty() ? string.Empty : Path.GetDirectoryName(FullName);

        public string ProjectName => IsProjectEmpty() ? string.Empty : Path.GetFileNameWithoutExtension(FullName);

        public RcProjectData Data { get; private set; }

        public bool Modified { get; set; }

        public LabelSettings LabelSettings { get; private set; }

        public ToolParam ToolParam { get; private set; }

        public WobjParam WobjParam { get; private set; }

        public LoadParam LoadParam { get; private set; }

        public GripLoadParam GripLoadParam { get; private set; }

        public ToolCsParam ToolCsParam { get; private set; }

        public UserCsParam UserCsParam { get; private set; }

        /// <summary>The project's robot point files (P.pts and the others in Data).</summary>
        public GlobalRobPosVars GlobalPositionVars { get; private set; }

        public GlobalJPosVars GlobalJPosVars { get; private set; }

        public UserDefineWarings UserDefineWarings { get; private set; }

        public ProjectContextMgr ProjectContext { get; private set; }

        public ProgramFileContextMgr ProgramFileContext { get; private set; }

        public PointFileContextMgr PointFileContext { get; private set; }

        public PointContextMgr PointContext { get; private set; }

        public MultiTaskContextMgr MultiTaskContext { get; private set; }

        public ModulesContextMgr ModulesContext { get; private set; }

        public MainTaskContextMgr MainTaskContext { get; private set; }

        public bool IsProjectEmpty()
        {
            return string.IsNullOrEmpty(FullName);
        }

        /// <summary>
        /// Writes the project data to the ".prj" file. False for an empty project or when the
        /// file cannot be written.
        /// </summary>
        public bool SaveData()
        {
            if (IsProjectEmpty()) return false;
            try
            {
                Data.ProgramFilesCount = Data.ProgramFiles.Count;
                Data.RobPointFilesCount = Data.RobPointFiles.Count;
                Data.MultiTaskCount = Data.MultiTaskInfos.Count;
                File.WriteAllText(FullName, JsonConvert.SerializeObject(Data, Formatting.Indented));
                Modified = false;
                RefreshProramFileNodes();
                return true;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                Logger.PrintTranslatedError("保存工程文件失败");
                return false;
            }
        }

        /// <summary>
        /// Asks for the new project's file and creates it with a main program, its data files and
        /// the ".prj" file; the current project is closed first.
        /// </summary>
        public bool New()
        {
            string fullName = AskFileName(true, DTOTools.GTR("新建工程"));
            if (string.IsNullOrEmpty(fullName)) return false;
            return Create(fullName);
        }

        /// <summary>The ".prj" file of that name in a folder of its own name, as a new or saved-as project gets;
        /// null when that folder holds a project already, under any name (工程已存在).</summary>
        private static string InOwnFolder(string fullName)
        {
            if (!fullName.EndsWith(ProjectExtension, StringComparison.OrdinalIgnoreCase))
                fullName += ProjectExtension;
            string name = Path.GetFileNameWithoutExtension(fullName);
            if (Path.GetFileName(Path.GetDirectoryName(fullName)) != name)
                fullName = Path.Combine(Path.GetDirectoryName(fullName), name, Path.GetFileName(fullName));
            string dir = Path.GetDirectoryName(fullName);
            if (!Directory.Exists(dir) || !Directory.EnumerateFiles(dir, "*" + ProjectExtension).Any()) return fullName;
            Logger.PrintTranslatedError("工程已存在");
            return null;
        }

        private bool Create(string fullName)
        {
            fullName = InOwnFolder(fullName);
            if (fullName == null) return false;
            if (!IsProjectEmpty() && !Close(true)) return false;
            try
            {
                string dir = Path.GetDirectoryName(fullName);
                Directory.CreateDirectory(Path.Combine(dir, Core.Project.DataFolderName));
                Data = new RcProjectData();
                FullName = fullName;
                string mainProgram = Core.Project.DEFAULT_MAIN_PROGRAM_FILE_NAME;
                string mainPath = Path.Combine(dir, mainProgram);
                if (!File.Exists(mainPath))
                    File.WriteAllText(mainPath, FileInfoCreatorFactory.Create(), new System.Text.UTF8Encoding(false));
                Data.ProgramFiles.Add(mainProgram);
                GlobalPositionVars.New(GlobalPositionVars.DefaultFileName);
                GlobalJPosVars.New();
                LabelSettings.New();
                Controller.BreakPoints.RefreshData();
                UserDefineWarings.New();
                if (!SaveData())
                {
                    FullName = string.Empty;
                    return false;
                }
                Config.IdeConfig.ChangeSolution(FullName);
                ProjectOpenedEvent(this);
                UpdateMonitorPages();
                return true;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                FullName = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// Asks for a ".prj" file and opens it.
        /// </summary>
        public bool Open()
        {
            string fullName = AskFileName(false, DTOTools.GTR("打开工程"));
            if (string.IsNullOrEmpty(fullName)) return false;
            return Open(fullName);
        }

        /// <summary>
        /// Opens the project of the ".prj" file; false when the file is missing or not a project
        /// file (its FileType must be RobotProjectConfigFile). The project's own files are read
        /// after the data, and an older project version is offered for upgrade.
        /// </summary>
        public bool Open(string fullName)
        {
            if (string.IsNullOrEmpty(fullName) || !File.Exists(fullName)
                || !fullName.EndsWith(ProjectExtension, StringComparison.OrdinalIgnoreCase))
            {
                Logger.PrintTranslatedError("工程文件不存在");
                return false;
            }
            RcProjectData data;
            try
            {
                data = JsonConvert.DeserializeObject<RcProjectData>(File.ReadAllText(fullName));
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                data = null;
            }
            if (data == null || data.FileType != new RcProjectData().FileType)
            {
                Logger.PrintTranslatedError("工程文件格式错误");
                return false;
            }
            if (!IsProjectEmpty() && !Close(true)) return false;
            Data = data;
            FullName = Path.GetFullPath(fullName);
            Modified = false;
            if (GlobalPositionVars.DefaultFileExistCheck()) GlobalPositionVars.Read();
            if (LabelSettings.FileExistCheck()) LabelSettings.RefreshData();
            Controller.BreakPoints.RefreshData();
            if (UserDefineWarings.FileExistCheck()) UserDefineWarings.RefreshData();
            UpgradeRcProject(true);
            RefreshProramFileNodes();
            Config.IdeConfig.ChangeSolution(FullName);
            ProjectOpenedEvent(this);
            Parse();
            return true;
        }

        /// <summary>
        /// Saves the project data and its label and alarm files.
        /// </summary>
        public bool Save(bool showTips = true)
        {
            if (IsProjectEmpty())
            {
                if (showTips) Logger.PrintTranslatedError("工程为空");
                return false;
            }
            bool ok = SaveData() && LabelSettings.SaveData() && UserDefineWarings.SaveData();
            if (showTips && ok) Logger.PrintTranslatedMessage("工程保存成功");
            return ok;
        }

        /// <summary>
        /// Saves the open documents, as 保存全部 does, copies the project folder to a folder of the newly chosen
        /// ".prj" file's name and goes on with the copy as 打开 opens it: the old folder's tabs close, and the
        /// title and the recent lists name the copy.
        /// </summary>
        public bool SaveAs(bool showTips = true)
        {
            if (IsProjectEmpty()) return false;
            string fullName = AskFileName(true, DTOTools.GTR("另存为"));
            if (string.IsNullOrEmpty(fullName)) return false;
            fullName = InOwnFolder(fullName);
            if (fullName == null) return false;
            foreach (IDocument document in ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>().GetAllDocumentPresenters().OfType<IDocument>())
                document.Save();
            if (!Save(false)) return false;
            string newDir = Path.GetDirectoryName(fullName);
            CopyDirectory(Dir, newDir);
            string copied = Path.Combine(newDir, Path.GetFileName(FullName));
            if (File.Exists(copied) && !string.Equals(copied, fullName, StringComparison.OrdinalIgnoreCase))
                File.Move(copied, fullName);
            bool ok = Open(fullName);
            if (showTips && ok) Logger.PrintTranslatedMessage("工程另存成功");
            return ok;
        }

        /// <summary>
        /// Closes the project; with save set, a modified project is saved first, and each modified document of it is
        /// asked to be saved.
        /// </summary>
        public bool Close(bool save = true)
        {
            if (IsProjectEmpty()) return true;
            if (save && Modified && !SaveData()) return false;
            // The project's own files' tabs close (those in its folder and below), and the pages it opened (its labels,
            // alarms, points, ...), which hold the project; the start page and settings stay.
            string folder = Path.GetDirectoryName(FullName);
            if (ServiceLocator.Instance().ContainsService<ITabbedControlViewPresenterService>())
            {
                var tabs = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                List<string> dirs = Directory.Exists(folder) ? Directory.GetDirectories(folder, "*", SearchOption.AllDirectories).Prepend(folder).ToList() : new List<string>();
                // With save set, each of those asks first, as closing its tab does: a modified one is saved or dropped.
                if (save)
                    foreach (IDocument document in tabs.GetAllDocumentPresenters().OfType<IDocument>()
                        .Where(d => dirs.Contains(Path.GetDirectoryName(d.Name)) || _openedViews.Contains(d.Name)))
                        document.AboutToClose();
                foreach (string dir in dirs)
                    tabs.CloseDocumentsThatMatch(dir);
                foreach (string name in _openedViews.Where(tabs.HasName))
                    tabs.CloseDocument(name);
            }
            _openedViews.Clear();
            FullName = string.Empty;
            Data = new RcProjectData();
            // Its labels leave memory too (with no project open, nothing is written).
            LabelSettings.New();
            Modified = false;
            Config.IdeConfig.ChangeSolution(string.Empty);
            ProjectClosedEvent(this);
            UpdateMonitorPages();
            return true;
        }

        /// <summary>The controller's open global variable, I/O and AD monitor pages reload the items of the project now open.</summary>
        private void UpdateMonitorPages()
        {
            if (!ServiceLocator.Instance().ContainsService<ITabbedControlViewPresenterService>()) return;
            var tabs = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            foreach (string view in new[] { "MonitorGlobalVarView", "MonitorIoView", "MonitorAdView" })
                if (tabs.HasName(Controller.PathCode + "\\" + view))
                    (tabs.GetPresenterOf(Controller.PathCode + "\\" + view) as IDocument)?.SetValue("UpdateProjectItems", null);
        }

        /// <summary>
        /// Parses the project's tasks with the interpreter; true when it found no error. The open monitor pages then reload
        /// their items, which the variable monitor takes only when the interpreter knows them: so a project opened is parsed
        /// too (a project made has no variables).
        /// </summary>
        private bool Parse()
        {
            var enterPrograms = new List<string>();
            foreach (string program in Data.ProgramFiles)
                enterPrograms.Add(Path.Combine(Dir, program));
            TelveRia.M_ProjectInfo info = new TelveRia.M_ProjectInfo();
            bool ok = RcInterpreter.PraseProject(enterPrograms, ref info);
            UpdateMonitorPages();
            return ok;
        }

        /// <summary>Parses the project (Parse) and says whether it built.</summary>
        public bool Build()
        {
            if (IsProjectEmpty()) return false;
            bool ok = Parse();
            if (ok) Logger.PrintTranslatedMessage("编译成功");
            else Logger.PrintTranslatedError("编译失败");
            return ok;
        }

        /// <summary>
        /// Runs the converters from the project's version up to the current one, one step at a
        /// time; stops at the first step that fails or has no converter.
        /// </summary>
        public bool UpgradeRcProject(bool silent)
        {
            if (IsProjectEmpty()) return false;
            IsAutoUpgrade = silent;
            var current = new RcProjectData();
            while (Data.MajorVersion * 100 + Data.MinorVersion < current.MajorVersion * 100 + current.MinorVersion)
            {
                IRcProjectConvert convert = RcProjectConvertFactory.Create(string.Format("{0}_{1}_{2}_{3}",
                    Data.MajorVersion, Data.MinorVersion, current.MajorVersion, current.MinorVersion));
                if (convert is InvalidRcProjectConvert)
                    convert = FindNextConvert();
                if (convert == null || !convert.Excute(this))
                {
                    if (!silent) Logger.PrintTranslatedError("工程升级失败");
                    return false;
                }
            }
            return true;
        }

        private IRcProjectConvert FindNextConvert()
        {
            foreach (Type t in typeof(RcProject).Assembly.GetTypes())
            {
                if (!typeof(IRcProjectConvert).IsAssignableFrom(t) || t.IsAbstract || t == typeof(InvalidRcProjectConvert)) continue;
                var c = (IRcProjectConvert)Activator.CreateInstance(t);
                if (c.SrcMajorV == Data.MajorVersion && c.SrcMinorV == Data.MinorVersion) return c;
            }
            return null;
        }

        public void RefreshRobPointFileNodes(RefreshRobPointFileNodesType type, string fileName)
        {
            Modified = true;
            var service = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            service?.Refresh();
        }

        /// <summary>
        /// Hands the project's labels to the interpreter after labels of the given kinds
        /// (ProjectResourceType bits) changed; the interpreter's list is replaced as a whole.
        /// </summary>
        public void UpdateLabelToInterpreter(uint labelTypes)
        {
            if (IsProjectEmpty() || labelTypes == 0) return;
            RcInterpreter.UpdateLabels(LabelSettings.AllLabelNames);
        }

        /// <summary>
        /// Puts the focused workstation node into in-place edit mode (rename).
        /// </summary>
        public static void SwitchNodeToEdittingStatus()
        {
            ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>()?.WorkstationNodeSwitchToEditMode();
        }

        /// <summary>
        /// Marks every synchronised part as needing a new sync to the controller.
        /// </summary>
        public void SetAllItemsNeedSync()
        {
            LabelSettings.Synchronized = false;
            ToolParam.Synchronized = false;
            ToolCsParam.Synchronized = false;
            GlobalPositionVars.Synchronized = false;
            UserDefineWarings.Synchronized = false;
        }

        public void OpenPositionView(string programFileName)
        {
            string pts = Path.Combine(Dir, Core.Project.DataFolderName,
                Path.GetFileNameWithoutExtension(programFileName) + ".pts");
            new GlobalRobPosVars(this).OpenPositionView(Controller, pts);
        }

        /// <summary>
        /// Opens the position view of a point file outside any project: the fallback for a program
        /// that has no node in the workstation. controller may be null.
        /// </summary>
        public static void OpenPositionView(Controller controller, string pointFileName)
        {
            new GlobalRobPosVars(null).OpenPositionView(controller, pointFileName);
        }

        public void OpenOnlyOneDocumentFloat(string viewName, string caption, int width, int height, bool isModal)
        {
            var mainView = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            var documents = ServiceLocator.Instance().GetService<IDocumentService>();
            if (mainView == null || documents == null) return;
            if (mainView.HasForm(caption)) return;
            object view = documents.CreateDocumentBy(viewName, new DocumentInfo { Name = viewName, Text = caption, Tag = this });
            mainView.ShowForm(view, caption, width, height, isModal);
        }

        /// <summary>
        /// Copies the project folder to a time-stamped "Backup" folder beside it.
        /// </summary>
        public bool BackupActiveProject()
        {
            if (IsProjectEmpty()) return false;
            string backup = Path.Combine(Path.GetDirectoryName(Dir) ?? Dir, "Backup",
                ProjectName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss"));
            CopyDirectory(Dir, backup);
            return true;
        }

        /// <summary>
        /// After the program's breakpoints were dropped, its open editor shows them again.
        /// </summary>
        public void DeleteProgramBreakPointsInView(string fullFileName)
        {
            var tabs = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            if (tabs == null || !tabs.HasName(fullFileName)) return;
            (tabs.GetPresenterOf(fullFileName) as Core.IProgramDocument)?.RefreshBreakpoints();
        }

        public void ProgramFileDelete(WorkstationNodeData node)
        {
            string fileName = node.Name;
            if (!Data.ProgramFiles.Remove(fileName)) return;
            string path = Path.Combine(Dir, fileName);
            if (File.Exists(path)) File.Delete(path);
            SaveData();
        }

        public void OpenSyncToRcView()
        {
            OpenOnlyOneDocumentFloat("SynchronizeToRcView", DTOTools.GTR("同步到控制器"), 0, 0, true);
        }

        /// <summary>
        /// Asks which project of the controller to take and where ("name,local .prj path"), then fetches it
        /// there and opens it.
        /// </summary>
        public void LoadFromRc()
        {
            if (!Controller.ConfirmConnected()) return;
            string picked = Workstation?.GetPrjFromControllerByView(Controller.PathCode);
            if (string.IsNullOrEmpty(picked)) return;
            int comma = picked.IndexOf(',');
            LoadProjFromRc(picked.Substring(0, comma), picked.Substring(comma + 1));
        }

        /// <summary>
        /// Folder new and fetched projects go to: the last project path of the IDE settings, else
        /// the user's documents.
        /// </summary>
        public static string GetDefaultProjectDir()
        {
            string dir = Config.IdeConfig.Data.DefaultPath;
            if (!string.IsNullOrEmpty(dir) && File.Exists(dir)) dir = Path.GetDirectoryName(dir);
            return string.IsNullOrEmpty(dir) ? Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) : dir;
        }

        /// <summary>
        /// Takes the project the controller uses back from it (programs, project file, point and
        /// label data) and opens it: into the open project's folder, whose files it replaces, or
        /// with no project open into a folder of its name under the default project folder.
        /// </summary>
        public bool LoadTheUsingProjFromRc()
        {
            if (!Controller.ConfirmConnected()) return false;
            object active = null;
            if (Command.GetData(Controller.PathCode, (uint)RobotControllerParaType.ActiveProjectDir, ref active) != 0
                || string.IsNullOrEmpty(active as string))
            {
                Logger.PrintTranslatedError("获取控制器当前工程失败");
                return false;
            }
            string name = Path.GetFileName(((string)active).TrimEnd('/', '\\'));
            string dir = IsProjectEmpty() ? Path.Combine(GetDefaultProjectDir(), name) : Dir;
            return LoadProjFromRc(name, Path.Combine(dir, name + ProjectExtension));
        }

        private bool LoadProjFromRc(string name, string fullName)
        {
            if (!Close(true)) return false;
            if (Command.SendCommand(Controller.PathCode, (uint)CommandType.LoadProjectFromRc, new[] { fullName, name }) != 0)
            {
                Logger.PrintTranslatedError("从控制器上传工程失败");
                return false;
            }
            return Open(fullName);
        }

        private string AskName(string caption)
        {
            if (IsProjectEmpty()) return null;
            string name = Workstation?.ShowStringInputView(caption, string.Empty);
            return string.IsNullOrWhiteSpace(name) ? null : name.Trim();
        }

        private string AskFileName(bool save, string caption, string extension = ProjectExtension)
        {
            var mainView = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            if (mainView == null) return null;
            using (IInoFileDlg dlg = save ? mainView.CreateSaveFileDlg() : mainView.CreateOpenFileDlg())
            {
                dlg.Caption = caption;
                dlg.FileFilters = new List<string> { DTOTools.GTR("文件") + "(" + extension + ")" };
                if (dlg.ShowDialog() != DialogResult.OK) return null;
                return ChosenFiles(dlg).FirstOrDefault();
            }
        }

        /// <summary>The files chosen in a file dialog, full paths with its folder (the dialog gives the bare names, and
        /// no folder when its own is missing); none when no name is chosen.</summary>
        private static List<string> ChosenFiles(IInoFileDlg dlg)
        {
            List<string> names = dlg.FileNameList?.Count > 0 ? dlg.FileNameList : new List<string> { dlg.FileName };
            return names.Where(n => !string.IsNullOrWhiteSpace(n?.Trim('"')))
                .Select(n => Path.GetFullPath(Path.Combine(dlg.CurDiertory, n.Trim('"')))).ToList();
        }

        private static void CopyDirectory(string src, string dest)
        {
            Directory.CreateDirectory(dest);
            foreach (string file in Directory.GetFiles(src))
                File.Copy(file, Path.Combine(dest, Path.GetFileName(file)), true);
            foreach (string dir in Directory.GetDirectories(src))
            {
                if (string.Equals(Path.GetFullPath(dir), Path.GetFullPath(dest), StringComparison.OrdinalIgnoreCase)) continue;
                CopyDirectory(dir, Path.Combine(dest, Path.GetFileName(dir)));
            }
        }
    }
}
