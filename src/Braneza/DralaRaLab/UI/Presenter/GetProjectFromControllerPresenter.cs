/*
 * Lists the project folders stored on a robot controller and lets the user pick one and choose a
 * local path for it. Loading the view first builds a four-column table keyed on ID. It then checks
 * the controller connection, logs on over FTP, lists the TeachProgram directory with attributes
 * and adds one table row per folder entry. Picking a project fills in a default local path.
 * Confirming checks that path, may ask before overwriting, and only then marks the view valid and
 * closes it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class GetProjectFromControllerPresenter : Presenter<IGetProjectFromControllerView>
    {
        /// <summary>
        /// Column names shared with the view. The two text columns take their names from
        /// DTOTools.GTR when the type is initialized.
        /// </summary>
        public const string KeyIdName = "ID";
        public const string ImageFieldName = "ImageIndex";
        public static readonly string ProjectName = DTOTools.GTR("工程名");
        public static readonly string LastModifyTime = DTOTools.GTR("修改时间");
        public Controller Controller { get; set; }

        /// <summary>
        /// Holds no columns until OnViewLoad adds them, so rows can only be added after that method
        /// has run.
        /// </summary>
        public DataTable TreeListDataTable = new DataTable();

        public GetProjectFromControllerPresenter(IGetProjectFromControllerView view)
            : base(view)
        {
            Controller = View.Controller;
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
            TreeListDataTable.Columns.Add(KeyIdName, System.Type.GetType("System.Int32"));
            TreeListDataTable.Columns.Add(ProjectName, System.Type.GetType("System.String"));
            TreeListDataTable.Columns.Add(ImageFieldName, System.Type.GetType("System.Int32"));
            TreeListDataTable.Columns.Add(LastModifyTime, System.Type.GetType("System.String"));
            // With ID as the primary key, every row needs a distinct ID. UpdateTreeListBoxContent
            // supplies 0, 1, 2 and so on.
            TreeListDataTable.PrimaryKey = new DataColumn[] { TreeListDataTable.Columns[KeyIdName] };

            try
            {
                if (!Controller.IsConnected())
                {
                    Logger.ShowModal(DTOTools.GTR("打开控制器工程列表失败，请检查连接状态"));

                    View.CloseView();
                    return;
                }

                MFtpClient client = new MFtpClient();
                bool result = client.LogOn(Controller.Ip(), IdeConfig.Data.RemoteFtpPort, "robot", "<ftp-password>");
                if (!result)
                {
                    Logger.ShowModal(DTOTools.GTR("FTP操作失败，无法控制器工程列表"));
                    View.CloseView();
                    return;
                }

                // If the directory change or the listing fails, the session is logged off and the
                // method returns before InitControls, leaving the table empty.
                result = client.Cd("TeachProgram");
                if (!result)
                {
                    client.LogOff();
                    return;
                }

                var str = new string[] { };
                // Fills str by reference. Each entry is then parsed by the FileWithAttr
                // constructor.
                result = client.ListWithAttr(ref str);
                if (!result)
                {
                    client.LogOff();
                    return;
                }

                client.LogOff();
                List<string> list = str.ToList();
                List<FileWithAttr> listWithAttr = list.Select(fileItem => new FileWithAttr(fileItem)).ToList();
                UpdateTreeListBoxContent(listWithAttr);

                View.InitControls();
            }
            catch (Exception)
            {
                Logger.PrintTranslatedWarning("页面加载失败");
                View.CloseView();
            }
        }

        public void OnConfirmSelect(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(View.LocalFullName))
            {
                Logger.PrintTranslatedMessage("请浏览并输入工程名称");
                return;
            }

            // Tests the parent folder of LocalFullName, not the .prj file. For example, with
            // projectDir D:\P and project A the path is D:\P\A\A.prj, so D:\P\A is checked.
            if (Directory.Exists(Path.GetDirectoryName(View.LocalFullName)))
            {
                if (!Logger.ShowYesNoModal(DTOTools.GTR("文件夹已存在，是否覆盖"), DTOTools.GTR("提示")))
                {
                    Logger.PrintTranslatedMessage("选择了\"否\"或者关闭，可以点击\"浏览\"选择其他路径");
                    return;
                }
            }

            // IsValid is set only on this path; the earlier returns leave it unchanged.
            View.IsValid = true;
            View.CloseView();
        }

        private void UpdateTreeListBoxContent(IList<FileWithAttr> list)
        {
            if (list == null)
            {
                return;
            }

            // Clearing first restarts IDs at 0 without clashing with the primary key of old rows.
            TreeListDataTable.Rows.Clear();

            IList<FileWithAttr> folders = new List<FileWithAttr>();
            IList<FileWithAttr> files = new List<FileWithAttr>();

            FoldersFilesSort(list, ref folders, ref files);

            int index = 0;
            // Only folders become rows, each with ImageIndex 0. Plain files are collected but not
            // shown.
            foreach (var folder in folders)
            {
                TreeListDataTable.Rows.Add(index, folder.FileName, 0, folder.ModifyTime);
                index++;
            }
        }

        private void FoldersFilesSort(IList<FileWithAttr> list, ref IList<FileWithAttr> folders, ref IList<FileWithAttr> files)
        {
            foreach (FileWithAttr file in list)
            {
                // Entries with a blank Type are dropped from both lists.
                if (string.IsNullOrWhiteSpace(file.Type))
                {
                    continue;
                }

                // A Type starting with "d" counts as a folder. Any other non-blank Type counts as
                // a file.
                if (file.Type.StartsWith("d"))
                {
                    // This exact, case-sensitive name is left out of the folder list.
                    if (file.FileName == "RobDefaultProjectFolder")
                    {
                        continue;
                    }
                    folders.Add(file);
                    continue;
                }

                files.Add(file);
            }
        }

        public void OnSelectedProjectChanged(object sender, EventArgs e)
        {
            string projectDir = RcProject.GetDefaultProjectDir();
            string projectName = View.ProjectName;
            // The project name is used both as the folder name and as the .prj file name.
            View.LocalFullName = Path.Combine(projectDir, projectName, View.ProjectName + ".prj");
        }
    }
}
