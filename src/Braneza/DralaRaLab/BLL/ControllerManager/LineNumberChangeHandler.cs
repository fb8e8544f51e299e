/*
 * On a line-number callback, takes the file and line from the event and resolves the project
 * directory of the active controller node in the workstation view. It joins that directory with
 * the event's file name to name the document. When the controller is not running, the document is
 * activated; while it runs, the line is updated only for a visible document. Either way, the
 * current run line is set when a program document is open under that name.
 */
using System.IO;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class LineNumberChangeHandler : BusinessEventHandler 
    {
        public LineNumberChangeHandler(Controller controller) : base(controller) 
        {
        }

        private int StartState
        {
            get;
            set;
        }

        private ProgramFileLine FileLineData
        {
            get;
            set;
        }

        private string ProjectDirPath
        {
            get;
            set;
        }

        public override void Handle(object eventParam)
        {
            try
            {
                // The event value must be a ProgramFileLine; a wrong type throws and is logged.
                FileLineData = (ProgramFileLine) eventParam;
                if (!GetProjectDirPath()) return;
                UpdateToFilePresenter();
            }
            catch (System.Exception exp)
            {
                Logger.PrintTranslatedError("行号信息无法更新到文件界面");
                Logger.LogException(exp);
            }
        }

        private bool GetProjectDirPath()
        {
            var workstationPersenter = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            // The project path is asked of the active controller node in the workstation view, not
            // of this handler's Controller.
            WorkstationNodeData rcNodeData = workstationPersenter.GetActivedRcOrSubNodeData((uint)NodeItemType.ROBOT_CONTROLLER);
            if (rcNodeData == null) return false;

            object objValue = new object();
            int dataSize = Command.GetData(rcNodeData.PathCode, CommandConstants.GetCommandsProjectPath, ref objValue);
            if (dataSize < 0)
            {
                ErrorAnalyser.Parse(rcNodeData.PathCode, DTOTools.GTR("获取工程路径失败"));
                return false;
            }

            ProjectDirPath = (string)objValue;
            return true;
        }

        private void UpdateToFilePresenter()
        {
            // The run status is read for this handler's Controller and kept in StartState for both
            // the check and the update.
            StartState = RobotControllerStateReader.GetRobotControllerRunStatus(Controller.PathCode);
            if (!NeedUpdateLineNumber()) return;
            UpdateLineNumber();
        }

        /// <summary>
        /// Returns true when running with the file visible, or whenever not running. Running with
        /// the file hidden returns false, as does any exception.
        /// </summary>
        private bool NeedUpdateLineNumber()
        {
            try
            {
                string fileName = GetFileName();
                if (RobotControllerStateReader.IsControllerStart(StartState) && IsFileVisible(fileName))
                {
                    return true;
                }

                if (!RobotControllerStateReader.IsControllerStart(StartState))
                {
                    return true;
                }

                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        private string GetFileName()
        {
            // Only the file-name part of the event's path is kept; e.g. project path C:\Proj and
            // event file D:\x\main.prg give C:\Proj\main.prg.
            return ProjectDirPath + @"\" + Path.GetFileName(FileLineData.FileName);
        }

        private static bool IsFileVisible(string fileName)
        {
            var tabDocuments = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            return tabDocuments.IsVisible(fileName);
        }

        private void UpdateLineNumber()
        {
            var tabDocuments = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            var filename = GetFileName();
            if (!RobotControllerStateReader.IsControllerStart(StartState))
            {
                // Activation happens only when not running, and before the name check. A stopped
                // controller brings the document forward; a running one never changes the active
                // tab.
                tabDocuments.SetDocumentActivate(filename);
            }
            if (!tabDocuments.HasName(filename)) return;
            var document = tabDocuments.GetPresenterOf(filename) as IProgramDocument;
            // The presenter may not be a program document, in which case the null-conditional call
            // does nothing.
            document?.RefreshCurrentRunLineNumber(FileLineData.LineNum);
        }
    }
}
