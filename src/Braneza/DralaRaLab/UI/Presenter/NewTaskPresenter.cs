/*
 * Backs the new-task dialog. On load it fills the table of unused entry programs and offers only
 * the task ids not already used in the project. On OK it builds a MultiTaskInfo from the chosen
 * id, type and entry file, adds it to the project, and closes the form. If anything fails, the
 * form stays open.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class NewTaskPresenter : Presenter<INewTaskView>
    {
        public RcProject RcProject { get; set; }
        public NewTaskFileListData Data;
        public enum Image
        {
            File,
        }
        public NewTaskPresenter(INewTaskView view)
            : base(view)
        {
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
            Data = new NewTaskFileListData(RcProject);

            //获取可选任务ID列表
            var existsTaskIds = new List<object>(RcProject.Data.MultiTaskInfos.Select(taskInfo => (object)taskInfo.TaskId));
            // The controller version read here decides whether ids 1 to 14 or only 1 and 2 are
            // offered. The full set is also used whenever the controller is disconnected.
            var version = FileHelper.GetControllerVersion("");
            version = FileHelper.GetVRCVersion(version, true);

            var allTaskIds = new List<object>();
            if (FileHelper.CheckVRCVersion(version, 4024, 2) || !RcProject.Controller.IsConnected())
            {
                object[] array1 = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14 };
                allTaskIds.AddRange(array1);
            }
            else
            {
                object[] array1 = { 1, 2 };
                allTaskIds.AddRange(array1);
            }
            var unusedTaskIds = new List<object>(allTaskIds);

            // Removes ids already used by tasks. For example, existing tasks 1 and 3 on the full
            // set leave 2 and 4 to 14 to choose from.
            foreach (var taskId in existsTaskIds.Where(taskId => unusedTaskIds.Contains(taskId)))
                unusedTaskIds.Remove(taskId);

            View.SetTaskIdItems(unusedTaskIds.ToArray());
            View.TreeListBindData();
        }

        public void OnTaskIdSelectedChanged(object sender, EventArgs e)
        {
            // The task-type choices are the dictionary's entries for keys 1 and 2, whichever id
            // was picked.
            View.SetTaskTypeItems(new object[] { TaskType.TaskTypeDict[1], TaskType.TaskTypeDict[2] });
        }

        public void OnOk(object sender, EventArgs e)
        {
            try
            {
                var taskId = View.TaskId;
                uint taskType = 0;

                //从选中的任务类型获取对应的控制器内部类型号
                foreach (var _ in TaskType.TaskTypeDict.Where(item => item.Value == View.TaskType))
                    taskType = _.Key;

                var enterProgramFile = View.Enterprogram;
                if (string.IsNullOrWhiteSpace(enterProgramFile))
                {
                    Logger.PrintTranslatedMessage("未选择入口程序");
                    return;
                }
                // A missing extension is added, e.g. "weld" becomes "weld.pro".
                if (!enterProgramFile.EndsWith(".pro"))
                    enterProgramFile += ".pro";

                //添加任务信息到工程对象
                var taskInfo = new MultiTaskInfo { TaskId = taskId, EnterProgramFile = enterProgramFile, TaskType = taskType };
                RcProject.NewTask(taskInfo);
            }
            catch (Exception ex)
            {
                // Any failure is shown and the form stays open, so the user can correct the input
                // and retry.
                Logger.PrintError(ex.Message);
                return;
            }

            View.CloseForm();
        }
    }
}
