/*
 * Runs a project-wide text search for the find-and-replace view and exposes it to other code as
 * the IFindAndReplaceService registered in ServiceLocator. Search first checks the condition and
 * records the key in the search history. It then rebuilds the active controller's project from its
 * file path, stores it on the workstation controller, and gathers SearchResultFile entries for the
 * chosen range. For program, point and global point sources it prefers an open editor, so unsaved
 * text is searched, and falls back to the rebuilt project data when no editor is open. The
 * collected files are turned into result items before returning, and each failure path shows a
 * message box and returns null.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DralaRa.Business;
using DralaRa.Business.Model.Project;
using DralaRa.Business.Model.Workstation;
using DralaRa.Model;
using DralaRa.Util;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using type = System.Collections.Generic.KeyValuePair<string, DralaRa.Business.Model.Project.IProgramFile>;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// One instance is both the presenter of the find-and-replace view and the service other code
    /// fetches from ServiceLocator; all search logic lives in Search, and the view is only driven
    /// here through TabActive.
    /// </summary>
    public class FindAndReplacePresenter : Presenter<IFindAndReplaceView>, IFindAndReplaceService
    {
        public FindAndReplacePresenter(IFindAndReplaceView view)
            : base(view)
        {
            // Registering in the constructor makes this instance the search service; RemoveService
            // must be called to unregister it.
            ServiceLocator.Instance().AddService<IFindAndReplaceService>(this);
        }

        /// <summary>
        /// RemoveService takes no instance argument, so the removal is keyed only on the
        /// IFindAndReplaceService type, not on this particular presenter.
        /// </summary>
        public void RemoveService()
        {
            ServiceLocator.Instance().RemoveService<IFindAndReplaceService>();
        }

        public void StartUp()
        {
        }

        public void TearDown()
        {
        }

        /// <summary>
        /// The flag is passed through to the view unchanged; the presenter keeps no tab state of
        /// its own.
        /// </summary>
        public void TabActive(bool isActiveReplace)
        {
            View.TabActive(isActiveReplace);
        }

        /// <summary>
        /// Each searched source adds at most one SearchResultFile, and a source whose search
        /// returns null is left out. The method returns null after a message box on a missing key,
        /// no open project, a failed rebuild, a missing document or selection, failed conversion,
        /// or any exception.
        /// </summary>
        public SearchResult Search(SearchCondition condition)
        {
            // The catch below turns any exception, including one from the service lookups or the
            // project rebuild, into a prompt and a logged exception, after which execution falls
            // through to the final return null.
            try
            {
                // A null or empty key stops the search with a prompt; every failure path returns
                // null rather than an empty result.
                if (condition == null
                    || string.IsNullOrEmpty(condition.SearchKey))
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, DTOTools.GTR("请输入查找关键字"), DTOTools.GTR("提示"), MessageBoxButtons.OK);
                    return null;
                }

                //记录查找历史
                BusinessHelper.Workstation.SearchHistoryAdd(condition.SearchKey);

                // The project must be open and have a non-blank path, since it is rebuilt from
                // that path.
                var rcProject = ControllerManager.GetActiveController().GetDefaultRcProject();
                // The checks short-circuit, so IsProjectEmpty and FullName are only read on a
                // non-null project; a FullName whose TrimNull result is empty counts the same as
                // no project.
                if (rcProject == null || rcProject.IsProjectEmpty()
                    || rcProject.FullName.TrimNull().Length == 0)
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, DTOTools.GTR("请先打开一个工程"), DTOTools.GTR("提示"), MessageBoxButtons.OK);
                    return null;
                }

                //获取当前工程数据
                var localR = BusinessHelper.ProjectBuild(rcProject.FullName, false);
                // Any non-zero code is a failure; its message is logged and the user sees a
                // generic prompt.
                if (localR.Code != ResultCode.Succ)
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, DTOTools.GTR("数据初始化失败"), DTOTools.GTR("提示"), MessageBoxButtons.OK);
                    Logger.LogError(localR.Message);
                    return null;
                }
                // The rebuilt project replaces the workstation controller's Project, and every
                // later project-data search in this method reads that property, so it sees this
                // fresh copy. The global point file list and the Read calls further down still go
                // through rcProject.
                BusinessHelper.Workstation.Controller.Project = localR.Data;

                // Condition is stored on the result, and the switch below reads the range through
                // result.Condition, which is the same object as condition.
                var result = new SearchResult
                {
                    Condition = condition,
                    ResultFiles = new List<SearchResultFile>()
                };
                // Open documents are preferred over disk data throughout, so unsaved editor text
                // is what gets searched.
                var serviceLocator = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                // All open document presenters are fetched once here and filtered by type inside
                // each range branch.
                var documentPresenters = serviceLocator.GetAllDocumentPresenters();
                //所有文件范围和当前文件范围
                switch (result.Condition.SearchRange)
                {
                    // SelectedProgram searches only the highlighted span of the active program
                    // editor, so a plain cursor with nothing selected is rejected.
                    case SearchRange.SelectedProgram:
                    {
                        //当前查找
                        var prgDocument = serviceLocator.GetCurrentDocument() as IProgramDocument;
                        if (prgDocument == null)
                        {
                            XtraMessageBox.Show(UserLookAndFeel.Default, DTOTools.GTR("请选择程序文件内容"), DTOTools.GTR("提示"), MessageBoxButtons.OK);
                            return null;
                        }

                        var pos = prgDocument.GetSelectedPos();
                        // The current-file search needs exactly a start and end position with a
                        // non-empty selection; an end of 0 or equal ends count as no selection.
                        if (pos == null || pos.Length != 2 || pos[1] == 0 || pos[0] == pos[1])
                        {
                            XtraMessageBox.Show(UserLookAndFeel.Default, DTOTools.GTR("请选择程序文件内容"), DTOTools.GTR("提示"), MessageBoxButtons.OK);
                            return null;
                        }

                        // Text comes from the editor, so unsaved edits are searched; an editor
                        // with no text adds no result but is not treated as an error.
                        var prgFile = prgDocument.GetCode();
                        if (prgFile != null && !string.IsNullOrEmpty(prgFile.Text))
                        {
                            // The selection start and end are passed to limit the search to that
                            // span. For example, a selection from 10 to 25 gives pos[0] = 10 and
                            // pos[1] = 25. The whole-file calls elsewhere pass 0 and 0 instead.
                            var sr = DralaRa.Business.Tools.SearchProgramFile(prgDocument.Name,
                                                            prgFile.Text,
                                                            condition.SearchKey,
                                                            condition.IsCaseSensitive,
                                                            condition.IsMatchWhole,
                                                            pos[0],
                                                            pos[1]);
                            if (sr != null) result.ResultFiles.Add(sr);
                        }
                        break;
                    }
                    // CurrentProgram works on a program and points pair: the program side runs
                    // when IsRangeProgram is set and the points side when IsRangeProgramPoint is
                    // set, each on its own, from whichever half is active.
                    case SearchRange.CurrentProgram:
                        //获取当前文件
                        var currentPrgDoc = serviceLocator.GetCurrentDocument() as IProgramDocument;
                        // The current document can be a program file or a points file; the other
                        // side of the pair is found by swapping the extension.
                        var currentPrgPtsDoc = serviceLocator.GetCurrentDocument() as IProgramPointDocument;
                        // After this check at least one of the two is non-null, so each else
                        // branch below can read Name from the other document without a further
                        // test.
                        if (currentPrgDoc == null && currentPrgPtsDoc == null)
                        {
                            XtraMessageBox.Show(UserLookAndFeel.Default, DTOTools.GTR("请选择或打开一个程序文件"), DTOTools.GTR("提示"), MessageBoxButtons.OK);
                            return null;
                        }

                        //模块这里 程序和点位有对应性 如果程序和
                        //点位都选那他们两个就不具有对应性了
                        //程序
                        if (condition.IsRangeProgram)
                        {
                            if (currentPrgDoc != null)
                            {
                                var prgFileTmp = currentPrgDoc.GetCode();
                                if (prgFileTmp != null && !string.IsNullOrEmpty(prgFileTmp.Text))
                                {
                                    var sr = DralaRa.Business.Tools.SearchProgramFile(currentPrgDoc.Name,
                                                                     prgFileTmp.Text,
                                                                     condition.SearchKey,
                                                                     condition.IsCaseSensitive,
                                                                     condition.IsMatchWhole,
                                                                     0, 0);
                                    if (sr != null) result.ResultFiles.Add(sr);
                                }
                            }
                            else
                            {
                                // With a points file active, the matching program is looked up
                                // among open editors first, then in the project by file name.
                                var prgDocuments = documentPresenters.OfType<IProgramDocument>();
                                // Path.GetFileName drops any directory so the name matches editor
                                // names and project keys. For example, a points file named
                                // main.pts gives main.pro.
                                string programFileName = Path.GetFileName(currentPrgPtsDoc.Name);
                                // Replace swaps every ".pts" in the name, not just the suffix.
                                programFileName = programFileName.Replace(".pts", ".pro");
                                // Names are compared without case through Text.EqualsIgnoreCase,
                                // and FirstOrDefault takes the first editor if several share the
                                // same file name.
                                var prgDocument = prgDocuments.Where(m => Text.EqualsIgnoreCase(Path.GetFileName(m.Name), programFileName)).FirstOrDefault();
                                if (prgDocument != null)
                                {
                                    var prgFileTmp = prgDocument.GetCode();
                                    if (prgFileTmp != null && !string.IsNullOrEmpty(prgFileTmp.Text))
                                    {
                                        var sr = DralaRa.Business.Tools.SearchProgramFile(prgDocument.Name,
                                                                         prgFileTmp.Text,
                                                                         condition.SearchKey,
                                                                         condition.IsCaseSensitive,
                                                                         condition.IsMatchWhole,
                                                                         0, 0);
                                        if (sr != null) result.ResultFiles.Add(sr);
                                    }
                                }
                                else
                                {
                                    // The lookup key is the bare file name, so project keys must
                                    // be file names without directories.
                                    if (BusinessHelper.Workstation.Controller.Project.ProgramFiles.ContainsKey(programFileName))
                                    {
                                        // SearchCode runs on the stored program in the project
                                        // just rebuilt from disk, so it reflects saved content
                                        // rather than any editor.
                                        var sr = BusinessHelper.Workstation.Controller.Project.ProgramFiles[programFileName]
                                                               .SearchCode(
                                                                          condition.SearchKey,
                                                                          condition.IsCaseSensitive,
                                                                          condition.IsMatchWhole);
                                        if (sr != null) result.ResultFiles.Add(sr);
                                    }
                                }
                            }
                        }

                        //点位
                        if (condition.IsRangeProgramPoint)
                        {
                            // An open points editor searches its own points directly, with no
                            // lookup of the matching program.
                            if (currentPrgPtsDoc != null)
                            {
                                var sr = currentPrgPtsDoc.ProgramPointsSearch(
                                    condition.SearchKey,
                                    condition.IsCaseSensitive,
                                    condition.IsMatchWhole);
                                if (sr != null) result.ResultFiles.Add(sr);
                            }
                            else
                            {
                                // With a program file active, the matching points file is looked
                                // up among open point editors, then in the project.
                                var prgDocuments = documentPresenters.OfType<PositionVarInProgramFilePresenter>();
                                // currentPrgDoc is non-null here, because this branch runs only
                                // when currentPrgPtsDoc is null and the earlier check returned
                                // when both were. For example, main.pro becomes main.pts.
                                string programFileName = Path.GetFileName(currentPrgDoc.Name);
                                programFileName = programFileName.Replace(".pro", ".pts");
                                // Open points editors are found as
                                // PositionVarInProgramFilePresenter instances, not through the
                                // IProgramPointDocument interface used to detect the active
                                // document.
                                var prgDocument = prgDocuments.Where(m => Text.EqualsIgnoreCase(Path.GetFileName(m.Name), programFileName)).FirstOrDefault();
                                if (prgDocument != null)
                                {
                                    var sr = prgDocument.ProgramPointsSearch(
                                                                             condition.SearchKey,
                                                                             condition.IsCaseSensitive,
                                                                             condition.IsMatchWhole);
                                    if (sr != null) result.ResultFiles.Add(sr);
                                }
                                else
                                {
                                    // The fallback searches the points stored in the .pro entry
                                    // itself, using the program file name as the key.
                                    string sFileName = Path.GetFileName(currentPrgDoc.Name);
                                    // The key is the program file name, not the .pts name, because
                                    // the stored program entry carries its own points.
                                    if (BusinessHelper.Workstation.Controller.Project.ProgramFiles.ContainsKey(sFileName))
                                    {
                                        // ContainsKey alone does not rule out a null value, so the
                                        // entry is checked before SearchPoint is called on it.
                                        if (BusinessHelper.Workstation.Controller.Project.ProgramFiles[sFileName] != null)
                                        {
                                            var sr = BusinessHelper.Workstation.Controller.Project.ProgramFiles[sFileName]
                                                                    .SearchPoint(
                                                                                 condition.SearchKey,
                                                                                 condition.IsCaseSensitive,
                                                                                 condition.IsMatchWhole);
                                            if (sr != null) result.ResultFiles.Add(sr);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    default:
                        // Any range other than current file or module searches every program in
                        // the project.
                        if (BusinessHelper.Workstation.Controller.Project.ProgramFiles != null
                            && BusinessHelper.Workstation.Controller.Project.ProgramFiles.Count > 0)
                        {
                            // Both editor lists are deferred LINQ queries over documentPresenters,
                            // so they are enumerated again for each project file inside the loop.
                            var prgDocuments = documentPresenters.OfType<IProgramDocument>();
                            var prgPointDocuments = documentPresenters.OfType<PositionVarInProgramFilePresenter>();
                            // Each entry pairs a file-name key with its IProgramFile, through the
                            // type alias declared with the usings.
                            foreach (type programFile in BusinessHelper.Workstation.Controller.Project.ProgramFiles)
                            {
                                //是否搜索所有程序
                                if (condition.IsRangeProgram)
                                {
                                    // Each project file is matched to an open editor by name,
                                    // ignoring case; if none is open, the stored project copy is
                                    // searched.
                                    var prgDocument = prgDocuments.Where(m => Text.EqualsIgnoreCase(Path.GetFileName(m.Name), programFile.Key)).FirstOrDefault();
                                    // Only one source is used per file: an open editor's text if
                                    // one matches, otherwise the stored copy, so a program is
                                    // never reported twice.
                                    if (prgDocument != null)
                                    {
                                        var prgFile = prgDocument.GetCode();
                                        if (prgFile != null && !string.IsNullOrEmpty(prgFile.Text))
                                        {
                                            var sr = DralaRa.Business.Tools.SearchProgramFile(prgDocument.Name,
                                                                             prgFile.Text,
                                                                             condition.SearchKey,
                                                                             condition.IsCaseSensitive,
                                                                             condition.IsMatchWhole,
                                                                             0, 0);
                                            if (sr != null) result.ResultFiles.Add(sr);
                                        }

                                    }
                                    else
                                    {
                                        // SearchCode on the project entry covers programs that are
                                        // not open in any editor.
                                        var sr = programFile.Value.SearchCode(
                                            condition.SearchKey,
                                            condition.IsCaseSensitive,
                                            condition.IsMatchWhole);
                                        if (sr != null) result.ResultFiles.Add(sr);
                                    }
                                }

                                //点位
                                if (condition.IsRangeProgramPoint)
                                {
                                    // Point files are named after their program by swapping ".pro"
                                    // for ".pts".
                                    string programFilePointName = programFile.Key.Replace(".pro", ".pts");
                                    // For example, the key main.pro becomes main.pts, which is
                                    // compared without case against the names of open points
                                    // editors.
                                    var ptsDocument = prgPointDocuments.Where(m => Text.EqualsIgnoreCase(Path.GetFileName(m.Name), programFilePointName)).FirstOrDefault();
                                    if (ptsDocument != null)
                                    {
                                        var sr = ptsDocument.ProgramPointsSearch(
                                                                                 condition.SearchKey,
                                                                                 condition.IsCaseSensitive,
                                                                                 condition.IsMatchWhole);
                                        if (sr != null) result.ResultFiles.Add(sr);
                                    }
                                    else
                                    {
                                        // The fallback calls SearchPoint on the program entry
                                        // itself, the same source the current-file branch uses
                                        // when no points editor is open.
                                        var sr = programFile.Value.SearchPoint(
                                            condition.SearchKey,
                                            condition.IsCaseSensitive,
                                            condition.IsMatchWhole);
                                        if (sr != null) result.ResultFiles.Add(sr);
                                    }
                                }
                            }
                        }
                        //关节坐标和空间坐标
                        if (condition.IsRangePoint)
                        {
                            //获取全局点位
                            string[] locGlobalRobPosFiles = new string[rcProject.Data.RobPointFiles.Count];
                            // The copy lets the list of files still to be read shrink as open
                            // editors are found, without changing rcProject.Data.RobPointFiles.
                            rcProject.Data.RobPointFiles.CopyTo(locGlobalRobPosFiles, 0);

                            GlobalRobPosVarPresenter globalRobPosPresenter = null;
                            // Every open GlobalRobPosVarPresenter is searched, even one whose
                            // FileName is not in the project's list; only files that are in the
                            // list are dropped from the disk pass.
                            foreach (var document in documentPresenters)
                            {
                                globalRobPosPresenter = document as GlobalRobPosVarPresenter;
                                if (globalRobPosPresenter != null)
                                {
                                    if (locGlobalRobPosFiles.Contains(globalRobPosPresenter.FileName))
                                    {
                                        // Files already searched in an open editor are removed so
                                        // the file-based pass below does not report them again.
                                        locGlobalRobPosFiles = locGlobalRobPosFiles
                                                               .Where(val => val != globalRobPosPresenter.FileName)
                                                               .ToArray();
                                    }

                                    var sr = globalRobPosPresenter.GlobalPointsSearch(
                                        condition.SearchKey,
                                        condition.IsCaseSensitive,
                                        condition.IsMatchWhole);
                                    if (sr != null) result.ResultFiles.Add(sr);
                                }
                            }
                            //全局点位空间坐标 -----  rcProject.Data.RobPointFiles文件还未打开

                            var robotPoints = new List<MelraLia.M_RobPosItemV22>();
                            // Only global point files not open in an editor are read from disk.
                            foreach (var locGlobalRobPosFile in locGlobalRobPosFiles)
                            {
                                if (robotPoints != null)
                                {
                                    robotPoints.Clear();
                                }

                                // Each remaining file is read through rcProject, while the search
                                // itself runs on the workstation controller's rebuilt project,
                                // with the file name passed alongside the points.
                                robotPoints = rcProject.GlobalPositionVars.Read(locGlobalRobPosFile);
                                // Unreadable or empty files are skipped.
                                if (robotPoints == null || robotPoints.Count == 0)
                                {
                                    continue;
                                }

                                var sr = BusinessHelper.Workstation.Controller.Project
                                    .GlobalRobotPointsSearch(robotPoints, locGlobalRobPosFile,
                                          condition.SearchKey, condition.IsCaseSensitive, condition.IsMatchWhole);
                                if (sr != null) result.ResultFiles.Add(sr);
                            }
                            
                            // 全局点位关节坐标
                            GlobalJPosVarPresenter globalJPosPresenter = null;
                            // The loop stops at the first GlobalJPosVarPresenter it finds, so at
                            // most one joint point editor is searched even if several are open.
                            foreach (var document in documentPresenters)
                            {
                                globalJPosPresenter = document as GlobalJPosVarPresenter;
                                if (globalJPosPresenter != null)
                                {
                                    break;
                                }
                            }
                            // 如果已经打开's.dat文件
                            if (globalJPosPresenter != null)
                            {
                                var sr = globalJPosPresenter.GlobalPointsSearch(
                                    condition.SearchKey, condition.IsCaseSensitive, condition.IsMatchWhole);
                                if (sr != null) result.ResultFiles.Add(sr);
                            }
                            else // 还未打开's.dat文件
                            {
                                // With no joint point editor open, the joint points are searched
                                // from project data instead, so exactly one of the two joint paths
                                // runs.
                                var sr = BusinessHelper.Workstation.Controller.Project.GlobalJointPointsSearch(condition.SearchKey,
                                      condition.IsCaseSensitive, condition.IsMatchWhole);
                                if (sr != null) result.ResultFiles.Add(sr);
                            }
                        }
                        // Labels and alarms are always searched from project data, since no editor
                        // variant is checked.
                        if (condition.IsRangeLabel)
                        {
                            var sr = BusinessHelper.Workstation.Controller.Project.LabelsSearch(
                                condition.SearchKey,
                                condition.IsCaseSensitive,
                                condition.IsMatchWhole);
                            if (sr != null) result.ResultFiles.Add(sr);
                        }

                        //警告搜索
                        if (condition.IsRangeWarning)
                        {
                            var sr = BusinessHelper.Workstation.Controller.Project.CustomAlarmsSearch(
                                condition.SearchKey,
                                condition.IsCaseSensitive,
                                condition.IsMatchWhole);
                            if (sr != null) result.ResultFiles.Add(sr);
                        }

                        // Every range branch that does not return early breaks to the shared
                        // conversion step below, so results from any range pass through
                        // ResultFilesToResultItems.
                        break;
                }

                // Returns null with a prompt if converting files to result items fails, so callers
                // never get a half-built result.
                var resFlag = result.ResultFilesToResultItems();
                if (!resFlag)
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, DTOTools.GTR("数据处理失败"), DTOTools.GTR("提示"), MessageBoxButtons.OK);
                    return null;
                }

                // When nothing matched, the result still comes back non-null as long as the
                // conversion reports success, which keeps "nothing found" apart from the null
                // returned on failure.
                return result;
            }
            catch (Exception ex)
            {
                // The prompt is shown before the exception is logged, and control then leaves the
                // catch and reaches the final return null.
                XtraMessageBox.Show(UserLookAndFeel.Default, DTOTools.GTR("查找发生异常"), DTOTools.GTR("提示"), MessageBoxButtons.OK);
                Logger.LogException(ex);
            }

            return null;
        }

    }
}
