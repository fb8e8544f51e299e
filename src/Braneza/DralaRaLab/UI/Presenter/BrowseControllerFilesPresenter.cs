/*
 * Lets the user browse the teach-program folder on the controller over FTP and pick either a file
 * or a folder name. OnInitShowEvent logs on, lists TeachProgram and resets _dirLevelList to that
 * root. OnItemDoubleClick then either hands a name back to the view or moves one level down or up.
 * No FTP connection is kept between events, so each event logs on again and replays the Cd path
 * stored in _dirLevelList. UpdateTreeListBoxContent pushes a filtered, sorted listing to the view,
 * and UpdateDirInfo joins the path segments into the text used both for display and for the
 * returned file name.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.Collections.Generic;
using System.Data;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class BrowseControllerFilesPresenter : Presenter<IBrowseControllerFilesView>
    {
        /// <summary>
        /// These column names are public, static and writable, and FormatTreeList reassigns them.
        /// Whatever the initializers say, every instance sees the values set by the most recent
        /// constructor.
        /// </summary>
        public static string KeyFieldName = "ID";
        public static string ImageFieldName = "ItemName";
        public static string FileFieldName = "ImageIndex";
        private string _dirInfoStr;
        /// <summary>
        /// Holds the current FTP directory as a stack of segments, with "TeachProgram" at index 0.
        /// A segment is pushed on descend and popped on "..", and a count of 1 means the view is at
        /// the root.
        /// </summary>
        private IList<string> _dirLevelList;
        private string _rcPathCode;

        public DataTable TreeListDataTable { get; private set; }
        public Controller Controller { get; set; } = null;

        /// <summary>
        /// Set from the init event argument. When true, entries with View.FileExt are hidden from
        /// listings, and any double-clicked name other than ".." is returned as the result.
        /// </summary>
        private bool _isSelectFolder = false;

        public BrowseControllerFilesPresenter(IBrowseControllerFilesView view) : base(view)
        {
            _dirLevelList = new List<string>();
            FormatTreeList();
        }

        private void FormatTreeList()
        {
            TreeListDataTable = new DataTable();
            // After these assignments FileFieldName is "ItemName" and ImageFieldName is
            // "ImageIndex". The columns below are created with those names.
            KeyFieldName = "ID";
            FileFieldName = "ItemName";
            ImageFieldName = "ImageIndex";
            TreeListDataTable.Columns.Add(KeyFieldName, typeof(int));
            TreeListDataTable.Columns.Add(FileFieldName, typeof(string));
            TreeListDataTable.Columns.Add(ImageFieldName, typeof(int));
            // The integer ID column is the primary key, so rows added to this table need unique
            // IDs.
            TreeListDataTable.PrimaryKey = new DataColumn[] { TreeListDataTable.Columns[KeyFieldName] };

            // At construction _dirLevelList is still empty, so the view first receives an empty
            // path string.
            UpdateDirInfo();
        }

        private void UpdateDirInfo()
        {
            _dirInfoStr = "";

            // Joins the segments with "/" and puts no trailing separator, e.g. ["TeachProgram",
            // "Sub"] gives "TeachProgram/Sub".
            int index = 0;
            foreach (string item in _dirLevelList)
            {
                index++;
                _dirInfoStr += item;
                if (index < _dirLevelList.Count)
                {
                    _dirInfoStr += "/";
                }
            }
            View.UpdataDirInfo(_dirInfoStr);
        }

        public void OnInitShowEvent(object sender, ObjectEventArgs e)
        {
            // sender must be a string and e.ObjArg a bool; the casts throw InvalidCastException
            // for any other type.
            _rcPathCode = (string)sender;
            _isSelectFolder = (bool)e.ObjArg;

            int nPort = RobotController.GetFtpPort(View.RcPathCode);
            string ip = Controller.Ip();
            string UserName = "robot";
            string Password = "<FTP_PASSWORD>";

            MFtpClient mFtpClient = new MFtpClient();

            // Every FTP failure in this method logs off and returns silently, so the view keeps
            // its previous listing and _dirLevelList is left unchanged.
            if (!mFtpClient.LogOn(ip, nPort, UserName, Password))
            {
                mFtpClient.LogOff();
                return;
            };

            if (!mFtpClient.Cd("TeachProgram"))
            {
                mFtpClient.LogOff();
                return;
            };

            string[] ss = new string[] { };
            if (!mFtpClient.List(ref ss))
            {
                mFtpClient.LogOff();
                return;
            };

            IList<string> list = new List<string>();
            // The string[] filled by List replaces the empty list created above. An array
            // implements IList<string> but is fixed-size.
            list = ss;

            // This branch runs only when List reports success yet leaves the array null. The user
            // is told and the view closes.
            if (list == null)
            {
                Logger.ShowModal(DTOTools.GTR("未能从控制器读取任何示教程序，请检查连接状态"));
                View.CloseView();

                mFtpClient.LogOff();
                return;
            }
            mFtpClient.LogOff();

            // The stack is reset to the root only after a successful listing, so the path shown
            // matches the entries shown.
            _dirLevelList.Clear();
            _dirLevelList.Add("TeachProgram");
            UpdateTreeListBoxContent(list);
        }

        private void UpdateTreeListBoxContent(IList<string> list)
        {
            if (list == null)
                return;

            // ".." is always added first with image index 0, even at the root. At the root a
            // double-click on it does nothing.
            View.ListItemClear();
            // The table is only cleared here; entries reach the view through ListItemAdd, not
            // through table rows.
            TreeListDataTable.Clear();
            View.ListItemAdd("..", 0);
            IList<string> folders = new List<string>();
            IList<string> files = new List<string>();

            // Copies the list first because a string[] passed in as IList throws
            // NotSupportedException on Remove. Remove deletes only the first match.
            list = new List<string>(list);
            if (list.Contains("RobDefaultProjectFolder"))
                list.Remove("RobDefaultProjectFolder");

            FoldersFilesSort(list, ref folders, ref files);

            foreach (var item in folders)
            {
                View.ListItemAdd(item, 0);
            }

            foreach (var item in files)
            {
                View.ListItemAdd(item, 1);
            }
        }

        /// <summary>
        /// Trims '\0' from both ends of each name, drops filtered entries, sorts with the default
        /// string comparer and splits the result. A name with no dot is a folder. A name with a dot
        /// is kept as a file only if it ends with View.FileExt: "Sub" is a folder, "Job" + FileExt
        /// is a file, and "a.txt" is dropped when FileExt differs.
        /// </summary>
        private void FoldersFilesSort(IList<string> list, ref IList<string> folders, ref IList<string> files)
        {
            List<string> sortList = new List<string>();
            foreach (var item in list)
            {
                string temp = item.Trim('\0');

                // In folder-selection mode, matching files are removed before sorting, so the
                // files list stays empty.
                if (_isSelectFolder && temp.EndsWith(View.FileExt))//需要选择目录时，保存当前文件同名的示教程序被点击的过滤掉
                {
                    continue;
                }
                sortList.Add(temp);
            }

            sortList.Sort();
            foreach (string item in sortList)
            {
                if (item.Contains("."))
                {
                    if (item.EndsWith(View.FileExt))
                        files.Add(item);
                }
                else
                {
                    folders.Add(item);
                }
            }
        }

        public void OnItemDoubleClick(object sender, EventArgs e)
        {
            IWorkstationViewPresenterService factory =
                        ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            // The service is used only as a guard; without it, double-clicks are ignored.
            if (factory == null)
                return;

            if (sender.GetType() != typeof(string))
                return;
            string strName = (string)sender;
            // Only trailing '\0' characters are removed; a name that is empty afterwards is
            // ignored.
            strName = strName.TrimEnd('\0');
            if (string.IsNullOrEmpty(strName))
                return;

            int nPort = RobotController.GetFtpPort(View.RcPathCode);
            string ip = Controller.Ip();
            string UserName = "robot";
            string Password = "<FTP_PASSWORD>";

            MFtpClient mFtpClient = new MFtpClient();

            if (!mFtpClient.LogOn(ip, nPort, UserName, Password))
            {
                mFtpClient.LogOff();
                return;
            }

            IList<string> list = new List<string>();
            // 返回
            if (strName == "..")
            {
                list.Clear();
                // At the root (count 1) there is no parent to show, so ".." is a no-op.
                if (_dirLevelList.Count == 1)
                {
                    mFtpClient.LogOff();
                    return;
                }

                // Replays the full path from the login directory, then steps up once, so the
                // listing is of the parent. For ["TeachProgram","A","B"] it changes into B, goes
                // up to A, lists A, and then pops "B".
                for (int i = 0; i < _dirLevelList.Count; ++i)
                {
                    if (!mFtpClient.Cd(_dirLevelList[i]))
                    {
                        mFtpClient.LogOff();
                        return;
                    }
                }
                if (!mFtpClient.CdUp())
                {
                    mFtpClient.LogOff();
                    return;
                };
                string[] ss = new string[] { };
                if (!mFtpClient.List(ref ss))
                {
                    mFtpClient.LogOff();
                    return;
                };
                list = ss;

                UpdateTreeListBoxContent(list);
                // The pop happens only after every FTP step has succeeded, keeping the stack in
                // line with the listing.
                _dirLevelList.RemoveAt(_dirLevelList.Count - 1);
                UpdateDirInfo();
                mFtpClient.LogOff();
                return;
            }
            else
            {
                if (_isSelectFolder)
                {
                    // In folder mode the bare name is returned without the path in _dirInfoStr.
                    View.SetResultFileName(strName);
                    View.CloseView();
                    mFtpClient.LogOff();
                    return;
                }
                else
                {
                    if (strName.EndsWith(View.FileExt))//不需要选择目录时，选中文件后关闭目录
                    {
                        string selectFileName;
                        // After a successful init, _dirInfoStr holds at least "TeachProgram", so
                        // the result looks like "TeachProgram/A/Job" + FileExt.
                        if (string.IsNullOrWhiteSpace(_dirInfoStr))
                        {
                            selectFileName = strName;
                        }
                        else
                        {
                            selectFileName = _dirInfoStr + "/" + strName;
                        }
                        View.SetResultFileName(selectFileName);
                        View.CloseView();
                        mFtpClient.LogOff();
                        return;
                    }
                }

                // 进入次目录
                list.Clear();
                // Reached for folders, and in file mode for any name not ending with FileExt. It
                // replays the stored path and then changes into the clicked entry.
                for (int i = 0; i < _dirLevelList.Count; ++i)
                {
                    if (!mFtpClient.Cd(_dirLevelList[i]))
                    {
                        mFtpClient.LogOff();
                        return;
                    }
                }
                if (!mFtpClient.Cd(strName))
                {
                    mFtpClient.LogOff();
                    return;
                };
                string[] ss = new string[] { };
                if (!mFtpClient.List(ref ss))
                {
                    mFtpClient.LogOff();
                    return;
                };
                list = ss;

                UpdateTreeListBoxContent(list);
                // The new segment is pushed only after Cd and List succeed; on failure the stack
                // and view stay as they were.
                _dirLevelList.Add(strName);
                UpdateDirInfo();
                mFtpClient.LogOff();
                return;
            }
        }
    }
}
