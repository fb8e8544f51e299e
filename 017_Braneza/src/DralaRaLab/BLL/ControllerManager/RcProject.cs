using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.ControllerManager.CoordSysParam;
using Newtonsoft.Json;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 控制器的工程：the project a controller works with, kept as a ".prj" file (RcProjectData as
    /// JSON) in the project folder with the program files beside it and the point, label, coordinate
    /// and load files under "Data". An empty project has no file (FullName is empty).
    /// </summary>
    public class RcProject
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
            GlobalPositionVars = new GlobalPositionVars(this);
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

        public GlobalPositionVars GlobalPositionVars { get; private set; }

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

        private bool Create(string fullName)
        {
            if (!fullName.EndsWith(ProjectExtension, StringComparison.OrdinalIgnoreCase))
                fullName += ProjectExtension;
            if (File.Exists(fullName))
            {
                Logger.PrintTranslatedError("工程已存在");
                return false;
            }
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
                    File.WriteAllText(mainPath, string.Empty);
                Data.ProgramFiles.Add(mainProgram);
                GlobalPositionVars.New();
                LabelSettings.New();
                UserDefineWarings.New();
                if (!SaveData())
                {
                    FullName = string.Empty;
                    return false;
                }
                ProjectOpenedEvent(this);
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
            if (GlobalPositionVars.FileExistCheck()) GlobalPositionVars.Read();
            if (LabelSettings.FileExistCheck()) LabelSettings.RefreshData();
            if (UserDefineWarings.FileExistCheck()) UserDefineWarings.RefreshData();
            UpgradeRcProject(true);
            ProjectOpenedEvent(this);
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
        /// Copies the project folder to the folder of a newly chosen ".prj" file and goes on with
        /// the copy.
        /// </summary>
        public bool SaveAs(bool showTips = true)
        {
            if (IsProjectEmpty()) return false;
            string fullName = AskFileName(true, DTOTools.GTR("另存为"));
            if (string.IsNullOrEmpty(fullName)) return false;
            if (!fullName.EndsWith(ProjectExtension, StringComparison.OrdinalIgnoreCase))
                fullName += ProjectExtension;
            if (!Save(false)) return false;
            string newDir = Path.GetDirectoryName(fullName);
            CopyDirectory(Dir, newDir);
            string copied = Path.Combine(newDir, Path.GetFileName(FullName));
            if (File.Exists(copied) && !string.Equals(copied, fullName, StringComparison.OrdinalIgnoreCase))
                File.Move(copied, fullName);
            FullName = fullName;
            bool ok = SaveData();
            if (showTips && ok) Logger.PrintTranslatedMessage("工程另存成功");
            return ok;
        }

        /// <summary>
        /// Closes the project; with save set, a modified project is saved first.
        /// </summary>
        public bool Close(bool save = true)
        {
            if (IsProjectEmpty()) return true;
            if (save && Modified && !SaveData()) return false;
            FullName = string.Empty;
            Data = new RcProjectData();
            Modified = false;
            ProjectClosedEvent(this);
            return true;
        }

        /// <summary>
        /// Parses the project's tasks with the interpreter; true when it found no error.
        /// </summary>
        public bool Build()
        {
            if (IsProjectEmpty()) return false;
            var enterPrograms = new List<string>();
            foreach (string program in Data.ProgramFiles)
                enterPrograms.Add(Path.Combine(Dir, program));
            MelraLia.M_ProjectInfo info = new MelraLia.M_ProjectInfo();
            bool ok = Interpreter.RcInterpreter.PraseProject(enterPrograms, ref info);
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
        /// Hands the labels of the given kinds (bit mask of LabelType) to the interpreter.
        /// </summary>
        public void UpdateLabelToInterpreter(uint labelTypes)
        {
            var labels = new Dictionary<string, string>();
            foreach (LabelItem item in LabelSettings.GetLabelItems(labelTypes))
                if (!string.IsNullOrEmpty(item.Label) && !labels.ContainsKey(item.Label))
                    labels.Add(item.Label, item.Name);
            Interpreter.RcInterpreter.UpdateLabels(labels);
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

        public void OpenOnlyOneDocumentFloat(string viewName, string caption, int width, int height, bool isModal)
        {
            var mainView = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            var documents = ServiceLocator.Instance().GetService<IDocumentService>();
            if (mainView == null || documents == null) return;
            if (mainView.HasForm(caption)) return;
            object view = documents.CreateDocumentBy(viewName, new DocumentInfo { Name = viewName, Text = caption, Tag = Controller });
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

        public void LoadFromRc()
        {
            if (!Controller.ConfirmConnected()) return;
            OpenOnlyOneDocumentFloat("GetProjectFromControllerView", DTOTools.GTR("打开控制器工程"), 0, 0, true);
        }

        private string AskFileName(bool save, string caption)
        {
            var mainView = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            if (mainView == null) return null;
            using (IInoFileDlg dlg = save ? mainView.CreateSaveFileDlg() : mainView.CreateOpenFileDlg())
            {
                dlg.Caption = caption;
                dlg.FileFilters = new List<string> { ProjectExtension };
                if (dlg.ShowDialog() != DialogResult.OK) return null;
                return dlg.FileName;
            }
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
