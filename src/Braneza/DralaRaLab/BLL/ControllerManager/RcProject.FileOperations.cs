using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// The project's members that the main window and the workstation tree call: closing checks,
    /// renames, file dialogs and point files.
    /// </summary>
    public partial class RcProject
    {
        /// <summary>
        /// The folder of the projects kept by the application itself (the project converters' copies);
        /// a project there is a temporary one.
        /// </summary>
        private static string TempProjectDir => Path.Combine(Application.StartupPath, "TempProject");

        private bool IsTempProject()
        {
            if (IsProjectEmpty()) return false;
            string temp = Path.GetFullPath(TempProjectDir).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(Dir).StartsWith(temp, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A temporary project is offered a "save as" before closing. False when the user cancels.
        /// </summary>
        public bool IsTempPrjSaveasHandled()
        {
            if (!IsTempProject()) return true;
            DialogResult ret = MessageBox.Show(DTOTools.GTR("当前工程为临时工程，是否另存？"), DTOTools.GTR("提示"),
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (ret == DialogResult.Cancel) return false;
            return ret != DialogResult.Yes || SaveAs();
        }

        /// <summary>
        /// A modified project is offered a save before closing. False when the user cancels or the
        /// save fails.
        /// </summary>
        public bool DoesSaveModifiedPrjHandled()
        {
            if (IsProjectEmpty() || !Modified) return true;
            DialogResult ret = MessageBox.Show(string.Format(DTOTools.GTR("工程{0}已修改，是否保存？"), ProjectName), DTOTools.GTR("提示"),
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (ret == DialogResult.Cancel) return false;
            return ret != DialogResult.Yes || Save();
        }

        /// <summary>
        /// The project is named after its file as it now is (a rename's): the tree, the title and
        /// the recent lists follow it.
        /// </summary>
        public void AutoUpdateProjectName()
        {
            if (IsProjectEmpty()) return;
            RefreshProramFileNodes();
            Config.IdeConfig.ChangeSolution(FullName);
        }

        /// <summary>Renames the project file; throws when the name is blank or taken.</summary>
        public void Rename(string name)
        {
            if (IsProjectEmpty()) return;
            if (string.IsNullOrWhiteSpace(name)) throw new Exception(DTOTools.GTR("名称不能为空"));
            name = name.Trim();
            if (name == ProjectName) return;
            string fullName = Path.Combine(Dir, name + ProjectExtension);
            if (File.Exists(fullName))
                throw new Exception(string.Format(DTOTools.GTR("工程{0}已存在"), name));
            File.Move(FullName, fullName);
            Config.IdeConfig.ClearThisItem(FullName);
            FullName = fullName;
            AutoUpdateProjectName();
        }

        /// <summary>Renames a program file of the project; throws when the name is taken.</summary>
        public void ProgramFileRename(string oldName, string newName)
        {
            if (IsProjectEmpty() || string.IsNullOrWhiteSpace(newName) || oldName == newName) return;
            if (Path.GetExtension(newName) != Path.GetExtension(oldName))
                newName += Path.GetExtension(oldName);
            if (IsContainFileName(newName) || File.Exists(Path.Combine(Dir, newName)))
                throw new Exception(string.Format(DTOTools.GTR("工程{0}中存在程序文件{1}"), ProjectName, newName));
            int index = Data.ProgramFiles.IndexOf(oldName);
            if (index < 0) return;
            File.Move(Path.Combine(Dir, oldName), Path.Combine(Dir, newName));
            Data.ProgramFiles[index] = newName;
            foreach (MultiTaskInfo task in Data.MultiTaskInfos.Where(t => t.EnterProgramFile == oldName))
                task.EnterProgramFile = newName;
            SaveData();
            ProgramFilesSynchronized = false;
            RefreshProramFileNodes();
        }

        /// <summary>True when a program file of that name belongs to the project.</summary>
        public bool IsProgramFileExistInProject(string fileName)
        {
            return IsContainFileName(fileName);
        }

        /// <summary>Loads the given point files into the project.</summary>
        public void LoadRobPointFiles(IList<string> paths)
        {
            if (IsProjectEmpty()) return;
            foreach (string path in paths)
                GlobalPositionVars.Load(path);
        }

        /// <summary>Opens the position view of one of the project's point files.</summary>
        public void OpenPointDocumentView(string pointFileName)
        {
            GlobalPositionVars.OpenPositionView(Controller, Path.Combine(Dir, Core.Project.DataFolderName, Path.GetFileName(pointFileName)));
        }

        /// <summary>
        /// The files chosen in an open-file dialog with the given caption, button text and
        /// extension; null when cancelled.
        /// </summary>
        public static List<string> GetOpenFileFullNameListWithDlg(string caption, string buttonText, string extension)
        {
            var mainView = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            if (mainView == null) return null;
            using (IInoFileDlg dlg = mainView.CreateOpenFileDlg())
            {
                dlg.Caption = caption;
                dlg.ButtonOpenText = buttonText;
                dlg.FileFilters = new List<string> { DTOTools.GTR("文件") + "(" + extension + ")" };
                if (dlg.ShowDialog() != DialogResult.OK) return null;
                return ChosenFiles(dlg);
            }
        }

        /// <summary>The project's local "Data" folder (point, label and mapping files).</summary>
        public string LocalDataDir => IsProjectEmpty() ? string.Empty : Path.Combine(Dir, Core.Project.DataFolderName);

        /// <summary>The folder of the project the controller uses (as FTP reaches it); null without one.</summary>
        public string ControlDir
        {
            get
            {
                object active = null;
                if (Command.GetData(Controller.PathCode, (uint)RobotControllerParaType.ActiveProjectDir, ref active) != 0
                    || string.IsNullOrEmpty(active as string))
                    return null;
                return (string)active;
            }
        }

        /// <summary>The "Data" folder of the project the controller uses; null without one.</summary>
        public string ControlDataDir
        {
            get
            {
                string dir = ControlDir;
                return dir == null ? null : Path.Combine(dir, Core.Project.DataFolderName);
            }
        }

        private string ProjectCollectPathCode => Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.PROJECT_COLLECT);

        /// <summary>Copies a project on the controller under a new name.</summary>
        public bool PasteProjectInRc(string sourceName, string newName)
        {
            if (!Controller.ConfirmConnected()) return false;
            return Command.SendCommand(ProjectCollectPathCode, (uint)CommandType.PASTE_PROJECT_IN_RC, new object[] { sourceName, newName }) == 0;
        }

        /// <summary>Renames a project on the controller.</summary>
        public bool RenameProjectInRc(string name, string newName)
        {
            if (!Controller.ConfirmConnected()) return false;
            return Command.SendCommand(ProjectCollectPathCode, (uint)CommandType.RENAME_PROJECT_IN_RC, new object[] { name, newName }) == 0;
        }

        /// <summary>Deletes a project on the controller.</summary>
        public bool DeleteProjectInRc(string name)
        {
            if (!Controller.ConfirmConnected()) return false;
            return Command.SendCommand(ProjectCollectPathCode, (uint)CommandType.DELETE_PROJECT_IN_RC, name) == 0;
        }

        /// <summary>
        /// Adds a task with the id, type and entry program chosen in the new-task dialog; the entry
        /// program joins the project when it is new. False when the id is taken.
        /// </summary>
        public bool NewTask(MultiTaskInfo taskInfo)
        {
            if (IsProjectEmpty() || taskInfo == null) return false;
            if (Data.MultiTaskInfos.Any(t => t.TaskId == taskInfo.TaskId))
            {
                Logger.PrintTranslatedError("任务已存在");
                return false;
            }
            if (!Data.ProgramFiles.Contains(taskInfo.EnterProgramFile) && !AddNewProgramFile(taskInfo.EnterProgramFile))
                return false;
            Data.MultiTaskInfos.Add(taskInfo);
            Data.MultiTaskCount = Data.MultiTaskInfos.Count;
            bool ok = SaveData();
            RefreshProramFileNodes();
            return ok;
        }
    }
}
