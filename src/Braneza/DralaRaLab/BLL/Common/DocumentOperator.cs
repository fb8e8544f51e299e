/*
 * Opens, finds, marks and closes program-file tabs through the tabbed-view service that
 * ServiceLocator supplies. A tab is tied to a debug task by DebuggingInfo.TaskId, where -1 means
 * unbound, and by a [TaskID=n] suffix on its title, and also on its Name when it was opened for a
 * task. Lookups strip such suffixes with StringHelper, so every tab of one file is found by its
 * plain full path. OpenDebuggingProgramFile and GetProgramDocWithTaskId bind tabs to tasks, the
 * Set and Clear methods move start-line and run-line marks on the bound tabs, and
 * CloseAllDebuggingProgramFileDoc unbinds them.
 */
namespace Braneza.DralaRaLab.BLL.Common
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using Framework;
    using Log;
    using Core;
    using DTO.Core;
    using Helper;

    public class DocumentOperator
    {

        public enum Mode : uint
        {
            Oringnal = 0,
            Debugging = 1
        }

        /// <summary>
        /// Attribute key written into titles as [TaskID=n] and read back by GetCurProgramDocTaskId.
        /// </summary>
        public const string TaskIdAttrName = "TaskID";
        public const string ModeAttrName = "Mode";

        #region 添加文档

        /// <summary>
        /// Opens a file in a plain editor tab with no task binding. A missing file only logs an
        /// error, and a file already open under its full path as tab name is brought to the front
        /// instead of getting a second tab. data becomes the document's Tag.
        /// </summary>
        public static void OpenProgramFile(string fileFullName, object data)
        {
            var tabService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();

            if (!File.Exists(fileFullName))
            {
                Logger.PrintError(DTOTools.GTR("程序文件{0}不存在，打开文件失败").Replace("{0}", fileFullName ?? ""));
                return;
            }

            if (tabService.HasName(fileFullName))
            {
                tabService.SetDocumentActivate(fileFullName);
                return;
            }

            var document = ServiceLocator.Instance().GetService<IDocumentService>().CreateDocumentBy("CodeEditorView", new DocumentInfo()
            {
                Name = fileFullName,
                Text = Path.GetFileName(fileFullName),
                Tag = data,
                DebuggingInfo = new DocumentDebuggingInfo
                {
                }
            });

            tabService.AddDocument(document, false, true);

        }

        /// <summary>
        /// Opens a program for debugging task taskId: the tab bound to the task (or an unbound tab of
        /// the file, which is claimed) is used, else the file opens in a new tab bound to the task
        /// ("name[TaskID=n]"; its node: the file's node under the project node pathCode names, else that
        /// project node). The tab comes to the front only for the task the debugger shows (isInTask);
        /// the others are only loaded so that their marks apply.
        /// </summary>
        public static void OpenDebuggingProgramFile(string pathCode, string fullFileName, int taskId, bool isInTask)
        {
            if (!File.Exists(fullFileName))
            {
                Logger.PrintError(DTOTools.GTR("程序文件{0}不存在，打开文件失败").Replace("{0}", fullFileName ?? ""));
                return;
            }
            var tabService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            IProgramDocument doc = GetProgramDocWithTaskId(fullFileName, taskId);
            if (doc != null)
            {
                if (isInTask) tabService.SetDocumentActivate(doc.Name);
                return;
            }

            var wsService = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            WorkstationNodeData projectNode = wsService?.GetNodeDataByPathCode(pathCode);
            // If the file has no child node under the project node, the project node itself
            // becomes the tag; an unknown pathCode gives a null tag.
            WorkstationNodeData node = projectNode == null ? null
                : wsService.GetChildNodeByName(projectNode, Path.GetFileName(fullFileName)) ?? projectNode;
            // For taskId 2 and D:\p\a.prg the tab is named D:\p\a.prg[TaskID=2] and titled
            // a.prg[TaskID=2], so its name differs from a plain tab of the same file.
            string taskAttr = $"[{TaskIdAttrName}={taskId}]";
            var document = ServiceLocator.Instance().GetService<IDocumentService>().CreateDocumentBy("CodeEditorView", new DocumentInfo()
            {
                Name = fullFileName + taskAttr,
                Text = Path.GetFileName(fullFileName) + taskAttr,
                Tag = node,
                DebuggingInfo = new DocumentDebuggingInfo
                {
                    TaskId = taskId,
                    StateMode = DocumentDebuggingStateMode.OringnalOpen
                }
            });
            tabService.AddDocument(document, false, isInTask);
        }

        #endregion

        #region  文档更新

        /// <summary>
        /// Closes the open editors of every document tab and then the workstation view's editor.
        /// Any exception is logged and ends the pass, so later tabs may be left with editors open.
        /// </summary>
        public static void CloseAllEditors()
        {
            try
            {
                var tabService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();

                var documents = tabService.GetAllDocumentPresenters();
                foreach (var document in documents)
                {
                    var da = document as IDocument;
                    da?.CloseEditors();

                }

                var wsService = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
                wsService.CloseEditor();


            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }

        }
        //设置所有程序文件的调试状态
        public static void CloseAllDebuggingProgramFileDoc()
        {
            var tabService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            // The unbinding is posted to the tab service's SynContext, so the work is queued to
            // that context instead of running inline here; with no tab service nothing happens.
            tabService?.SynContext.Post((state) =>
            {
                #region 设置文档信息

                var documents = tabService.GetAllDocumentPresenters();
                if (documents == null)
                {
                    return;
                }

                // Walks from the last tab to the first and handles each tab in its own try, so one
                // failing tab is logged and the rest are still processed.
                for (var i = documents.Length - 1; i >= 0; i--)
                {
                    try
                    {
                        if (!(documents[i] is IProgramDocument doc))
                        {


                            continue;
                        }

                        //查找文档的名称是否已经存在,存在代表另一个任务的文件文档，不存在代表当前文档文件文档，再处理
                        if (doc.DebuggingInfo.StateMode == DocumentDebuggingStateMode.DebuggingOpen)
                        {
                            //同一个文档不能被两个任务引用
                            if (GetProgramDocsByFullFileName( StringHelper.RemoveAllAttrs(doc.Name)).Length > 1)
                            {
                                doc.Close();
                            }
                            else
                            {
                                doc.Name = StringHelper.RemoveAllAttrs(doc.Name);
                                doc.Text = StringHelper.RemoveAttrs(doc.Text);
                                doc.DebuggingInfo.TaskId = -1;
                            }


                        }else if (doc.DebuggingInfo.StateMode == DocumentDebuggingStateMode.OringnalOpen)
                        {
                            doc.DebuggingInfo.StateMode = DocumentDebuggingStateMode.NotEnter;
                            doc.DebuggingInfo.TaskId = -1;
                            doc.Text = StringHelper.RemoveAttrs(doc.Text);

                        }

                    }
                    catch (Exception e)
                    {
                        Logger.LogException(e);
                    }


                    #endregion
                }
            }, null);

        }

        /// <summary>
        /// Sets the start-line mark on the tabs of the file that are already bound to taskId.
        /// Unlike SetProgramDocStartLineShow, it never claims an unbound tab, and it marks every
        /// matching tab, not just the first.
        /// </summary>
        public static void SetProgramFileStartLineMark(string fullFileName, int taskId, int startLine)
        {
            var tabService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();

            var list = tabService.GetAllDocumentPresenters();
            foreach (var obj in list)
            {
                if (!(obj is IProgramDocument doc))
                {
                    continue;
                }

                if (fullFileName != StringHelper.RemoveAttrs(doc.Name))
                {
                    continue;
                }

                if (doc.DebuggingInfo.TaskId == taskId)
                {
                    doc.SetStartLineMark(startLine);
                }
            }
        }

        /// <summary>
        /// Refreshes breakpoints on every tab of the file, whatever task the tab is bound to.
        /// </summary>
        public static void RefreshProgramFileBreakpoints(string fullFileName)
        {
            var tabService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();

            foreach (var obj in tabService.GetAllDocumentPresenters())
            {
                if (!(obj is IProgramDocument doc))
                {
                    continue;
                }

                if (fullFileName != StringHelper.RemoveAttrs(doc.Name))
                {
                    continue;
                }

                doc.RefreshBreakpoints();
            }
        }

        public static void ClearAllRunLineMarks()
        {
            var tabService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();

            foreach (var obj in tabService.GetAllDocumentPresenters())
            {
                if (!(obj is IProgramDocument docEditor))
                {
                    continue;
                }

                docEditor.SetStartLineMark(0);
                docEditor.SetRunLineMark(0);

            }
        }

        /// <summary>
        /// Marks the start line on the task's tab, claiming an unbound tab if needed. The tab comes
        /// to the front only when isActive is set and the current tab's title carries the same task
        /// ID. If no tab can be found or claimed, nothing happens.
        /// </summary>
        public static void SetProgramDocStartLineShow(string fullFileName,int taskId,int startLine,bool isActive=true)
        {
            var doc = GetProgramDocWithTaskId(fullFileName, taskId);
            if (doc == null)
            {
                return;
            }
            doc.SetStartLineMark(startLine);

            //处理当前文档是否处于激活状态
            if (isActive)
            {
                if (taskId == GetCurProgramDocTaskId())
                {
                    ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>().SetDocumentActivate(doc.Name);
                }
            }
        }

        /// <summary>
        /// Sets the run-line mark on the task's tab that GetProgramDocWithTaskId finds or claims;
        /// nothing happens when none is available.
        /// </summary>
        public static void SetProgramDocRunLineShow(string fullFileName, int taskId, int runLine)
        {
            var doc = GetProgramDocWithTaskId(fullFileName, taskId);

            if (doc == null)
            {
                return;
            }
            doc.SetRunLineMark(runLine);

        }


        /// <summary>
        /// Returns the tab bound to taskId, or claims the first unbound (TaskId -1) tab for it.
        /// Claiming adds [TaskID=n] to the title, for example "a.prg[TaskID=2]", and sets the
        /// OringnalOpen (debugging start-up) state. Returns null if the file is missing or every tab belongs to
        /// other tasks.
        /// </summary>
        public static IProgramDocument GetProgramDocWithTaskId(string fullFileName,int taskId)
        {
            if (!File.Exists(fullFileName))
            {
                return null;
            }

            var pedList = GetProgramDocsByFullFileName(fullFileName);

            var fileName = Path.GetFileName(fullFileName);

            // A tab already bound to the task is preferred over claiming an unbound one.
            foreach (var ped in pedList)
            {
                if (ped.DebuggingInfo.TaskId == taskId)
                {
                    return ped;
                }
            }

            // Only the first unbound tab is claimed, and only its title and debugging info change;
            // its Name is left as it was.
            foreach (var ped in pedList)
            {
                var tId = ped.DebuggingInfo.TaskId;

                if (tId == -1)
                {
                    ped.Text = fileName + $"[{TaskIdAttrName}={taskId}]";
                    ped.DebuggingInfo.StateMode = DocumentDebuggingStateMode.OringnalOpen;
                    ped.DebuggingInfo.TaskId = taskId;
                    return ped;
                }

                if (tId == taskId)
                {

                    return ped;
                }

    
            }

            return null;
        }
        /// <summary>
        /// Clears the start-line mark on every tab bound to taskId except the tabs of
        /// startLineProgFullName, so the task shows a start mark only in that file.
        /// </summary>
        public static void ClearStartLineMarkExculde(int taskId,string startLineProgFullName)
        {
            var tabService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();

            foreach (var obj in tabService.GetAllDocumentPresenters())
            {
                if(!(obj is IProgramDocument doc))
                {
                    continue;
                }

                if (taskId == doc.DebuggingInfo.TaskId && StringHelper.RemoveAttrs(doc.Name) != startLineProgFullName)
                {
                    doc.SetStartLineMark(0);
                }
            }
        }

        /// <summary>
        /// Same as ClearStartLineMarkExculde, applied to the run-line mark.
        /// </summary>
        public static void ClearRunLineMarkExculde(int taskId, string runLineProgFullName)
        {
            var tabService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();

            foreach (var obj in tabService.GetAllDocumentPresenters())
            {
                if (!(obj is IProgramDocument doc))
                {
                    continue;
                }

                if (taskId == doc.DebuggingInfo.TaskId && StringHelper.RemoveAttrs(doc.Name) != runLineProgFullName)
                {
                    doc.SetRunLineMark(0);
                }
            }
        }



        #endregion

        #region 获取文档

        /// <summary>
        /// Reads the task ID from the current tab's title rather than from DebuggingInfo. A title
        /// written here as a.prg[TaskID=2] yields 2, while a non-program tab or a title without the
        /// attribute yields -1. A non-numeric value makes Convert.ToInt32 throw.
        /// </summary>
        public static int GetCurProgramDocTaskId()
        {
            var tabService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();

            var curPgmDoc = tabService.GetCurrentDocument() as IProgramDocument;

            if (curPgmDoc == null)
            {
                return -1;
            }

            var taskId = StringHelper.GetAttrStr(curPgmDoc.Text, TaskIdAttrName);
            if (string.IsNullOrWhiteSpace(taskId))
            {
                return -1;
            }

            return Convert.ToInt32(taskId);

        }

        /// <summary>
        /// Collects every program tab whose name, with attributes removed, equals fullFileName. The
        /// comparison is ordinal and case-sensitive, so a path spelled with different case or
        /// separators is not matched.
        /// </summary>
        public static IProgramDocument[] GetProgramDocsByFullFileName(string fullFileName)
        {
            List<IProgramDocument> pgmFiles = new List<IProgramDocument>();

            var tabService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();

            var list = tabService.GetAllDocumentPresenters();
            foreach (var obj in list)
            {
                if (!(obj is IProgramDocument doc))
                {
                    continue;
                }

                if (StringHelper.RemoveAttrs(doc.Name) == fullFileName)
                {
                    pgmFiles.Add(doc);
                }
            }

            return pgmFiles.ToArray();
        }

        #endregion

        #region  关闭文档

        /// <summary>
        /// Always returns true, so closing is never cancelled here. An unmodified document closes
        /// at once. For a modified one, Yes saves it, while No sets the document's QuitSave value
        /// to null before the close goes on.
        /// </summary>
        public static bool DocumentAboutToClose(IDocument document)
        {

            if (!document.Modified)
            {
                return true;
            }

            if (ServiceLocator.Instance().GetService<IMessageBoxService>().ShowYesNoModal(document.Text + " " + DTOTools.GTR("已修改,是否保存？"), DTOTools.GTR("提示")))
            {
                document.Save();
            }
            else
            {
                document.SetValue("QuitSave", null);

            }

            return true;
        }



        /// <summary>
        /// Closes the tab registered under docName. An unknown name or a missing tab service does
        /// nothing, and any exception from the close is swallowed.
        /// </summary>
        public static void CloseDocument(string docName)
        {
            #region 关闭程序编辑器窗口
            try
            {
                var tabService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                if (tabService == null)
                {
                    return;
                }
                var document = tabService.GetPresenterOf(docName) as IDocument;
                document?.Close();
            }
            catch (Exception)
            {
            }

            #endregion
        }

        #endregion


    }
}
