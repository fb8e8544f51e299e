/*
 * Lists the project folders stored on the robot controller and lets the user copy, rename and
 * delete them. On view load the four-column table is built. RefreshList then logs on to the
 * controller over FTP, reads the TeachProgram directory with attributes, turns the folder entries
 * into rows of a scratch table and swaps that table in as the bound one. Copy, paste, rename and
 * delete check names against _prjList, which mirrors the listed names. They run through the
 * default RcProject and then refresh the whole list, so row IDs are reassigned after every change.
 * A timer call re-evaluates whether operations are enabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

using MelraLia;



namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 工程列表页面(columns：ID，工程名称，图片，修改时间)
    /// </summary>
    public class ProjectManagerPresenter : Presenter<IProjectsManagerView>
    {
        /// <summary>
        /// The view is handed to the base presenter; columns and data are only set up later, in
        /// OnViewLoad.
        /// </summary>
        public ProjectManagerPresenter(IProjectsManagerView view) : base(view) { }

        /// <summary>
        /// ID名称
        /// </summary>
        public const string KeyIdName = "ID";

        /// <summary>
        /// 工程名称
        /// </summary>
        public static string ProjectName = DTOTools.GTR("工程名");

        /// <summary>
        /// 图片
        /// </summary>
        public const string ImageFieldName = "ImageIndex";

        /// <summary>
        /// 修改时间
        /// </summary>
        public static string LastModifyTime = DTOTools.GTR("修改时间");

     

        /// <summary>
        /// 当前控制器
        /// </summary>
        private Controller Controller { get; set; }

        /// <summary>
        /// 当前默认的rc工程
        /// </summary>
        private RcProject RcProject { get; set; }

        /// <summary>
        /// 列表内容DT
        /// </summary>
        public System.Data.DataTable TreeListDataTable = new DataTable();

        /// <summary>
        /// 复制的工程名称
        /// </summary>
        private string _copyProjectName = null;

        /// <summary>
        /// 临时数据
        /// </summary>
        private DataTable _tempDt = null;

        /// <summary>
        /// Holds the names of the rows in the current table. It is cleared and refilled on every
        /// refresh and is the only source that paste and rename consult for existence checks.
        /// </summary>
        private IList<string> _prjList = new List<string>();

        /// <summary>
        /// 窗口加载，界面初始化
        /// </summary>
        public void OnViewLoad(object sender, EventArgs e)
        {
            // Columns must exist before RefreshList runs, because it copies this table's schema
            // and adds four-value rows to the copy.
            TreeListDataTable.Columns.Add(KeyIdName, typeof(Int32));
            TreeListDataTable.Columns.Add(ProjectName, typeof(String));
            TreeListDataTable.Columns.Add(ImageFieldName, typeof(Int32));
            TreeListDataTable.Columns.Add(LastModifyTime, typeof(String));
            // ID is the primary key, so IDs within one refresh must be unique;
            // UpdateTreeListBoxContent numbers rows 0, 1, 2 and so on.
            TreeListDataTable.PrimaryKey = new DataColumn[] { TreeListDataTable.Columns[KeyIdName] };
            View.InitControls();
            RefreshList();
        }

        /// <summary>
        /// 去Ftp站点获取列表
        /// </summary>
        private void RefreshList()
        {
            // Declared outside the try so the catch block can log off a client that is still
            // connected.
            MelraLia.MFtpClient mobjFtpClient = null;
            try
            {
                View.ActiveProject = null;
                // Copy duplicates schema and rows, and Clear then drops the rows, leaving an empty
                // table with the same columns to fill.
                _tempDt = TreeListDataTable.Copy();
                _tempDt.Clear();
                _prjList.Clear();
                // Controller and RcProject are re-read from the view on every refresh, and the
                // later operations use these cached references.
                Controller = View.Controller;
                RcProject = Controller.GetDefaultRcProject();

                //判断是否在线
                if (!Controller.IsConnected())
                {
                    // When offline the page shows a modal message and closes itself instead of
                    // showing an empty list.
                    Logger.ShowModal(DTOTools.GTR("打开控制器工程列表失败，请检查连接状态"));
                    View.CloseView();
                    return;
                }

                mobjFtpClient = new MelraLia.MFtpClient();

                bool bRes = false;

                // Connects to the controller's IP on the FTP port taken from IdeConfig.
                bRes = mobjFtpClient.LogOn(Controller.Ip(), IdeConfig.Data.RemoteFtpPort, "robot", "<FTP_PASSWORD>");

                if (!bRes)
                {
                    Logger.ShowModal(DTOTools.GTR("FTP操作失败，无法控制器工程列表"));
                    View.CloseView();
                    return;
                }

                // Projects are the subfolders of TeachProgram on the controller.
                bRes = mobjFtpClient.Cd("TeachProgram"); //切换到工程目录
                if (!bRes)
                {
                    mobjFtpClient.LogOff();
                    return;
                }

                string[] plistBuf = new string[] { };
                // ListWithAttr fills plistBuf through ref with one attribute-bearing line per
                // directory entry; on failure the session is closed and the displayed list is left
                // unchanged.
                if (!mobjFtpClient.ListWithAttr(ref plistBuf))
                {
                    mobjFtpClient.LogOff();
                    return;
                }

                mobjFtpClient.LogOff();
                // Clearing the reference stops the catch block from logging off a second time if
                // parsing or binding throws later.
                mobjFtpClient = null;

                // Each listing line is parsed into a FileWithAttr, which supplies the type, name
                // and modify time used for the rows.
                var list = plistBuf.ToList();
                var fileList =
                    list.Select(fileItem => new FileWithAttr(fileItem)).ToList();

                UpdateTreeListBoxContent(fileList);
                // The filled scratch table replaces the public table, and only then is it bound,
                // so the view never sees a half-filled table.
                TreeListDataTable = _tempDt;
                View.BindDt(TreeListDataTable);

            }
            catch (Exception ex)
            {
                // Any exception while loading is logged, the FTP session is closed if still open,
                // and the page closes.
                Logger.PrintTranslatedWarning("页面加载失败");
                Logger.LogException(ex);
                mobjFtpClient?.LogOff();
                View.CloseView();
            }
        }

        /// <summary>
        /// 更新列表
        /// </summary>
        /// <param name="list"></param>
        private void UpdateTreeListBoxContent(IList<FileWithAttr> list)
        {
            // A null list leaves both the table and _prjList untouched.
            if (null == list) return;
            _tempDt.Clear();
            IList<FileWithAttr> folders = new List<FileWithAttr>();
            IList<FileWithAttr> files = new List<FileWithAttr>();
            FoldersFilesSort(list, ref folders, ref files);
            // The active project is also pushed to the view so it can mark it.
            string activeProject = Controller.GetActiveProjectInRc();
            View.ActiveProject = activeProject;

            // IDs are assigned in insertion order. For folders A, B and C with B active, the rows
            // become B=0, A=1, C=2.
            int curId = 0;
            foreach (var folder in folders)
            {
                // The first pass only places the active project at the top and stops at its first
                // match; if no folder matches, nothing is added here.
                if (folder.FileName == activeProject)
                {
                    _tempDt.Rows.Add(new object[]
                    {
                        curId,
                        folder.FileName,
                        0,
                        folder.ModifyTime
                    });
                    _prjList.Add(folder.FileName);
                    curId++;
                    break;
                }
            }

            // The second pass adds every other folder in listing order and skips the active one so
            // it is not added twice.
            foreach (var folder in folders)
            {
                if (folder.FileName == activeProject)
                    continue;
                _tempDt.Rows.Add(new object[]
                {
                    curId,
                    folder.FileName,
                    0,
                    folder.ModifyTime
                });
                _prjList.Add(folder.FileName);
                curId++;
            }
        }


        /// <summary>
        /// 文件文件夹分离
        /// </summary>
        /// <param name="list"></param>
        /// <param name="folders"></param>
        /// <param name="files"></param>
        private void FoldersFilesSort(IList<FileWithAttr> list,
                    ref IList<FileWithAttr> folders,
                    ref IList<FileWithAttr> files)
        {
            // Only the folders list is filled from the parsed entries; a folder becomes a project
            // row while plain files go into the files list.
            var temp = new List<FileWithAttr>();
            temp.Sort();
            foreach (var item in list)
            {
                // Entries with an empty or whitespace type are neither folders nor files and are
                // dropped.
                if (string.IsNullOrWhiteSpace(item.Type))
                {
                    // nothing to do
                }
                else if (item.Type.StartsWith("d"))
                {
                    // A type starting with "d" marks a directory; the RobDefaultProjectFolder
                    // directory is kept out of the project list.
                    if (item.FileName == "RobDefaultProjectFolder")
                    {
                        continue;
                    }

                    folders.Add(item);
                }
                else
                    files.Add(item);
            }
        }

        /// <summary>
        /// 刷新列表
        /// </summary>
        public void OnRefreshShowList(object sender, EventArgs e)
        {
            RefreshList();
        }

        /// <summary>
        /// 点击复制
        /// </summary>
        public void OnCopy(object sender, EventArgs e)
        {
            // The selection is remembered between OnCopy and OnPaste, and a later paste uses
            // whatever name was stored here, even an empty one.
            _copyProjectName = View.CurrentSelectProject;
            if (string.IsNullOrWhiteSpace(_copyProjectName))
                return;
            Logger.PrintMessage(DTOTools.GTR("已选择复制工程{0}").Replace("{0}", _copyProjectName ?? ""));
        }

        /// <summary>
        /// 点击粘贴
        /// </summary>
        public void OnPaste(object sender, EventArgs e)
        {
            // The copied name must still be in the list built by the last refresh; a null or
            // deleted name stops the paste with a message.
            if (!_prjList.Contains(_copyProjectName))
            {
                Logger.PrintMessage(DTOTools.GTR("所复制的工程{0}，不存在列表中").Replace("{0}", _copyProjectName ?? ""));
                return;
            }

            // The target name arrives as the sender object, so a sender that is not a string
            // counts as empty.
            string newName = sender as string;
            if (string.IsNullOrWhiteSpace(newName))
            {
                return;
            }

            // Pasting onto an existing project name is refused, which keeps names unique in the
            // list and in the ID lookup.
            if (_prjList.Contains(newName))
            {
                Logger.PrintMessage(DTOTools.GTR("控制器中已存在工程{0}").Replace("{0}", newName ?? ""));
                return;
            }

            // 记录当前视图
            View.RecordTopIndex();

            // The copy happens through the RcProject cached by the last RefreshList, and a full
            // refresh follows so the new folder appears.
            RcProject.PasteProjectInRc(_copyProjectName, newName);
            RefreshList();

            // 恢复当前视图
            View.RestoreTopIndex();
            // The lookup has to run after RefreshList, because the refresh renumbers every row; -1
            // means the new name is not in the reloaded list and focus is left as it is.
            int index = GetIdByName(newName);
            if (index >= 0)
                View.SetNodeFocusById(index);
        }

        /// <summary>
        /// 重命名工程
        /// </summary>
        public void OnRename(object sender, EventArgs e)
        {
            // The sender is expected to be a two-element array of source name then target name.
            string[] arrayNames = sender as string[];

            // The active-project check uses the view's current selection rather than
            // arrayNames[0].
            if (!CheckIsActiveProject(View.CurrentSelectProject)) return;
            if (arrayNames.Length != 2)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(arrayNames[0]))
            {
                Logger.PrintTranslatedMessage("重命名的源工程名为空");
                return;
            }
            if (string.IsNullOrWhiteSpace(arrayNames[1]))
            {
                Logger.PrintTranslatedMessage("重命名的目标工程名为空");
                return;
            }

            // The source must exist and the target must not, both judged against the names from
            // the last refresh.
            if (!_prjList.Contains(arrayNames[0]))
            {
                Logger.PrintMessage(DTOTools.GTR("重命名的源工程{0}不存在列表中").Replace("{0}", arrayNames[0] ?? ""));
                return;
            }
            if (_prjList.Contains(arrayNames[1]))
            {
                Logger.PrintMessage(DTOTools.GTR("重命名的目标工程{0}存在列表中，粘贴失败").Replace("{0}", arrayNames[1] ?? ""));
                return;
            }

            // 记录当前视图
            View.RecordTopIndex();

            // After renaming, the list is reloaded and the scroll position is restored before the
            // renamed row is focused by its new ID.
            RcProject.RenameProjectInRc(arrayNames[0], arrayNames[1]);
            RefreshList();

            // 恢复当前视图
            View.RestoreTopIndex();
            int index = GetIdByName(arrayNames[1]);
            if (index >= 0)
                View.SetNodeFocusById(index);
        }

        /// <summary>
        /// 删除确认
        /// </summary>
        public void OnDelete(object sender, EventArgs e)
        {
            // The controller's active project cannot be deleted; any other selected project is
            // deleted without a further prompt here.
            if (!CheckIsActiveProject(View.CurrentSelectProject)) return;

            // 记录当前视图
            View.RecordTopIndex();

            // The selection is read before RefreshList, which replaces the table the selection
            // refers to.
            string strTmpSavePrName = View.CurrentSelectProject;
            RcProject.DeleteProjectInRc(strTmpSavePrName);
            RefreshList();

            // 恢复当前视图
            View.RestoreTopIndex();
        }

        /// <summary>
        /// 合法性查询
        /// </summary>
        /// <param name="projectName"></param>
        /// <returns></returns>
        private bool CheckIsActiveProject(string projectName)
        {
            // Asks the controller each time rather than using the cached View.ActiveProject, and
            // returns false, after logging, only when the name equals the active project.
            string activeProName = Controller.GetActiveProjectInRc();

            if (activeProName == projectName)
            {
                Logger.PrintMessage(DTOTools.GTR("工程{0}是控制器当前使用工程，操作不允许").Replace("{0}", projectName ?? ""));
                return false;
            }

            return true;
        }

        /// <summary>
        /// id转换到具体列名称
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private int GetIdByName(string name)
        {
            // Builds a DataTable.Select filter on the project-name column, doubling single quotes
            // so a name like O'Neil becomes 'O''Neil' inside the expression.
            string temp = string.Format("{0} = '{1}'", ProjectName, name?.Replace("'", "''"));
            // Several matches are not expected because names are unique after a listing, so the
            // first row's ID is returned; no match gives -1.
            DataRow[] rows = TreeListDataTable.Select(temp);
            if (rows.Length < 1)
                return -1;
            else
                return (int)rows[0][KeyIdName];
        }
        /// <summary>
        /// 是否可以操作
        /// </summary>
        private void RefrshEnableOp()
        {
            // Operations are allowed only while connected, idle (not debugging or running) and
            // while this software holds control. In any other case they are disabled.
            if (Controller.IsConnected() && !Controller.IsDebugging && !Controller.IsRunning)
            {
                // Control authority must be the teach-pad value for operations to be enabled.
                if (Controller.CtrlAuthority.GetAuthority() == M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
                {
                    View.EnableOp = true;
                    return;
                }
            }
            View.EnableOp = false;
        }

        /// <summary>
        /// 定时刷新操作使能
        /// </summary>
        public void OnTimer(object sender, EventArgs e)
        {
            // Each timer call re-evaluates the enable state from the controller's current status.
            RefrshEnableOp();
        }
    }
}
