/*
 * Edits the table that maps project numbers to project names, which the controller keeps in a
 * mapping file reached over FTP. RefreshData first fills ProjectNameList from the folders under
 * TeachProgram. It then downloads the mapping file, parses its lines into _projectDataTable and
 * deletes the local copy. OnIncreased, OnDelete and DataSort change the table only in memory.
 * SaveData writes the table as a header line plus one "number-name" line per row, uploads it to
 * the same remote path and then sends a PROJECT_CONFIG command to the SYS_CONFIG node. SaveData,
 * OnIncreased and OnDelete each pass CheckOperationPromission first, and every FTP path reuses the
 * same local temporary file name.
 */
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using DralaRa.Business;
using DralaRa.EtherCAT;
using DralaRa.Model;
using DralaRa.Util;
using MelraLia;
using TelveRia;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class ProjectConfigPresenter : SimpleParamPresenter<IProjectConfigView>
    {
        /// <summary>
        /// Holds the first line of a downloaded file once one has been read; while it is empty,
        /// loadConfig treats the next line as the header instead of a mapping row.
        /// </summary>
        private string fileVersion = null;
        /// <summary>
        /// Name choices for a row: "NULL" first, then the sorted project folder names, so its count
        /// is always one more than the number of real projects, which OnIncreased relies on.
        /// </summary>
        public List<string> ProjectNameList = new List<string>() { "NULL" };
        /// <summary>
        /// Names of the rows accepted from the last successfully parsed file; cleared and refilled
        /// together with the table in loadConfig.
        /// </summary>
        private List<string> ProjectCfgList = new List<string>();

        public BLL.ControllerManager.Controller Controller { get; set; }
        public ProjectConfigPresenter(IProjectConfigView view) : base(view)
        {
        }

        /// <summary>
        /// Path code of the SYS_CONFIG node under this controller; saveConfig sends the
        /// PROJECT_CONFIG command to it after a successful upload.
        /// </summary>
        private string GetConfigPathcode()
        {
            string teachPathCode = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
            return teachPathCode;
        }

        /// <summary>
        /// Descends three levels, each built from its parent's code: SYS_CONFIG, then ROBOT_CONFIG,
        /// then MOTION.
        /// </summary>
        private string GetMotionPathcode()
        {
            string settingPathCode = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
            string systemPathCode = Command.GetItemPathCode(settingPathCode, (uint)NodeItemType.ROBOT_CONFIG);
            string motionPathcode = Command.GetItemPathCode(systemPathCode, (uint)NodeItemType.MOTION);
            return motionPathcode;
        }
        /// <summary>
        /// 初始化数据表
        /// </summary>
        private const string RemoteConfigFileName = "robotConfParameter/ProjMappingFile.dat";
        /// <summary>
        /// A relative path, so it resolves against the process's current directory; loadConfig and
        /// saveConfig both delete any leftover copy before using it.
        /// </summary>
        private const string LocalConfigFileNameTmp = "localconfig.tmp";
        /// <summary>
        /// Passes the field by ref so InitialDatatable can create the table when the field is still
        /// null.
        /// </summary>
        public void InitialDataTable()
        {
            // Because the column set is rebuilt, any data already in the bound table is lost.
            InitialDatatable(ref _projectDataTable);
        }

        /// <summary>
        /// Clears the rows and columns and adds the two columns, so calling it again on the same
        /// table rebuilds them.
        /// </summary>
        private void InitialDatatable(ref DataTable dt)
        {
            if (dt == null)
            {
                dt = new DataTable();
            }
            dt.Clear();
            dt.Columns.Clear();
            dt.Columns.Add(ProjectConfigDataStr.PrjNo, typeof(Int32));
            dt.Columns.Add(ProjectConfigDataStr.PrjName, typeof(String));
        }

        /// <summary>
        /// 工程配置Datagridview绑定数据源
        /// </summary>
        public DataTable ProjectDatatable
        {
            get { return _projectDataTable; }
            set { _projectDataTable = value; }
        }
        DataTable _projectDataTable;

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void SaveData(object sender, System.EventArgs e)
        {
            if (!CheckOperationPromission())
            {
                return;
            }
            // The operation is logged once saveConfig returns, including when saveConfig stopped
            // early on a NULL name or a failed transfer.
            saveConfig();
            Logger.LogTranslatedOperation("控制器参数配置->外设配置->总线设置->工程序号配置->保存");
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void RefreshData(object sender, System.EventArgs e)
        {
            // Returns without a message when disconnected; ProjectNameList is reloaded before the
            // table, and each loader catches its own exceptions, so a failure in one does not stop
            // the other.
            if (!Controller.IsConnected()) { return; }
            loadPrjList();
            loadConfig();
            Logger.LogTranslatedOperation("控制器参数配置->外设配置->总线设置->工程序号配置->刷新");
        }

        /// <summary>
        /// 检查操作权限
        /// </summary>
        /// <returns></returns>
        private bool CheckOperationPromission()
        {
            // Checks run in this order and stop at the first one that fails: connection, teach-pad
            // control authority, edit user mode, teach run mode, and not debugging.
            if (!Controller.ConfirmConnected(true, true)) return false;
            if (!Controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, true)) return false;
            if (!Controller.ConfirmUserAuthority(M_EUSER_MODE.USER_EDIT, true)) return false;
            if (!Controller.ConfirmRunMode(M_RunMode.RUN_MODE_TEACH, true)) return false;
            if (!Controller.ConfirmDebugging(false, true)) return false;// 调试状态禁止添加

            return true;
        }
        /// <summary>
        /// 增加
        /// </summary>
        public int OnIncreased(object sender, System.EventArgs e)
        {
            // ProjectNameList holds "NULL" plus one name per project, so this is true when there
            // is already one row per project; with 3 projects the Count is 4, and a new row is
            // refused once 3 rows exist.
            if (_projectDataTable.Rows.Count + 1 == ProjectNameList.Count)
            {
                MessageBox.Show(DTOTools.GTR("工程配置数量已经达到实际存在的工程数量"), DTOTools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }
            else if (_projectDataTable.Rows.Count + 1 > ProjectNameList.Count)
            {
                MessageBox.Show(DTOTools.GTR("工程配置数量不能大于实际存在的工程数量，\r\n请检查是否配置了\"NULL\"工程名或不存在的工程名"), DTOTools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }
            else if (_projectDataTable.Rows.Count >= 256)
            {
                MessageBox.Show(DTOTools.GTR("最多支持256个配置"), DTOTools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }

            // The permission check comes after the count checks, so the count warnings appear even
            // without authority.
            if (!CheckOperationPromission())
            {
                return -1;
            }

            // Picks the smallest free number, assuming the rows are in ascending order (see
            // DataSort); rows 1, 2, 4 give 1→2 at row 1, 2→3 at row 2, then 3 < 4 breaks, so newID
            // = 3; rows 1, 2, 3 give 4.
            int newID = 1;
            for (int i = 0; i < _projectDataTable.Rows.Count; i++)
            {
                if (newID >= Convert.ToInt32(_projectDataTable.Rows[i][ProjectConfigDataStr.PrjNo]))
                {
                    newID++;
                    continue;
                }
                break;
            }

            // A new row starts with the name "NULL", and saveConfig refuses to save until every
            // such row has been given a real name.
            _projectDataTable.Rows.Add(newID, "NULL");
            Logger.LogTranslatedOperation("控制器参数配置->外设配置->总线配置->工程序号配置->添加");
            return newID;
        }

        /// <summary>
        /// Builds a sorted copy and replaces the field with it; anything still holding the old
        /// table keeps the unsorted rows until it reads ProjectDatatable again.
        /// </summary>
        public void DataSort()
        {
            DataView dv = new DataView(_projectDataTable);
            dv.Sort = ProjectConfigDataStr.PrjNo + " asc";
            DataTable dtSorted = dv.ToTable();
            _projectDataTable = dtSorted;
        }

        /// <summary>
        /// 删除
        /// </summary>
        public int OnDelete(bool needDelete = false, DataRow dataRow = null)
        {
            if (!CheckOperationPromission())
            {
                return -1;
            }
            // Removes a row only when asked to and given one; otherwise only the permission check
            // and the logging happen, and 0 is still returned, so -1 means only that the
            // permission check failed.
            if (needDelete && dataRow != null)
            {
                _projectDataTable.Rows.Remove(dataRow);
            }
            Logger.LogTranslatedOperation("控制器参数配置->外设配置->总线配置->工程序号配置->删除");
            return 0;
        }

        /// <summary>
        /// 加载工程序号
        /// 1、更改工程序号时不必重复连接；且FTP连接不稳定
        /// </summary>
        private void loadConfig()
        {
            try
            {
                //1、删除本地临时文件
                if (File.Exists(LocalConfigFileNameTmp))
                {
                    // Removes a copy left behind by an earlier load or save before downloading a
                    // new one.
                    File.Delete(LocalConfigFileNameTmp);
                }
                //2、检查是否连接控制器
                if (!Controller.IsConnected())
                {
                    Logger.ShowModal(DTOTools.GTR("加载工程序号配置文件失败，请检查连接状态"));
                    return;
                }

                //3、ftp连接控制器
                MFtpClient ftpClient = new MFtpClient();
                // Logs on with the same fixed account that loadPrjList and saveConfig use.
                bool nResult = ftpClient.LogOn(Controller.Ip(), IdeConfig.Data.RemoteFtpPort, "robot", "<FTP_PASSWORD>");//robot是特权用户
                if (!nResult)
                {
                    Logger.ShowModal(DTOTools.GTR("FTP操作失败"));
                    return;
                }

                //4、传输
                nResult = ftpClient.GetFile(RemoteConfigFileName, LocalConfigFileNameTmp);
                if (!nResult)
                {
                    ftpClient.LogOff();
                    return;
                }

                //5、检查本地文件
                string pathtmp = Path.GetFullPath(LocalConfigFileNameTmp);
                // The file is read back from the same path it was downloaded to. If it is missing,
                // the load stops here after closing the FTP session.
                if (!File.Exists(pathtmp))
                {
                    ftpClient.LogOff();
                    return;
                }

                //6、把传过来的文件中内容加载显示 
                var fileCoding = EncodingType.GetType(pathtmp);
                var contentText = File.ReadAllText(pathtmp, fileCoding);
                // Splitting on the separate '\r' and '\n' characters leaves an empty entry inside
                // each CRLF pair; those entries fail the '-' test below and are skipped.
                string[] textRow = contentText.Split(Environment.NewLine.ToCharArray());

                //7、datagridview中加载
                _projectDataTable.Clear();
                ProjectCfgList.Clear();

                int index = 0;
                string strIndex = string.Empty;
                string strPrjName = string.Empty;
                foreach (string s in textRow)
                {
                    // The first line, while fileVersion is still empty, is stored as the header
                    // and not parsed as a mapping.
                    if (string.IsNullOrWhiteSpace(fileVersion))
                    {
                        fileVersion = s;
                        continue;
                    }
                    var v = s.Split('-');
                    if (v.Length < 2)
                    {
                        continue;
                    }
                    // Only the first '-' separates the two parts, so "12-Weld-A" gives number "12"
                    // and name "Weld-A".
                    strIndex = s.Split('-').First(); strPrjName = s.Substring(s.IndexOf('-') + 1);

                    if (StringHelper.IsInteger(strIndex) && strPrjName.Length > 0)
                    {
                        index = Convert.ToInt32(strIndex);
                        // Numbers outside 1..256, numbers that are not integers, and empty names
                        // are dropped silently; duplicate numbers are not checked and are all
                        // added.
                        if (index >= 1 && index <= 256)
                        {
                            _projectDataTable.Rows.Add(index, strPrjName);
                            ProjectCfgList.Add(strPrjName);
                        }
                    }
                }

                // The temporary file is cleaned up only on this path; earlier returns leave it
                // behind for the next load or save to delete when it starts.
                if (File.Exists(LocalConfigFileNameTmp))
                {
                    File.Delete(LocalConfigFileNameTmp);
                }

                ftpClient.LogOff();
            }
            catch (Exception exception)
            {
                Logger.PrintTranslatedWarning("工程序号配置加载失败");
                Logger.LogException(exception);
            }
        }

        private void loadPrjList()
        {
            try
            {
                if (!Controller.IsConnected())
                {
                    Logger.ShowModal(DTOTools.GTR("获取工程列表失败，请检查连接状态"));
                    return;
                }

                //1.Ftp连接，url到TeachProgram
                MFtpClient ftpClient = new MFtpClient();
                // The session only lists TeachProgram and is closed straight after the listing,
                // before any parsing.
                bool nResult = ftpClient.LogOn(Controller.Ip(), IdeConfig.Data.RemoteFtpPort, "robot", "<FTP_PASSWORD>");//robot是特权用户
                if (!nResult)
                {
                    Logger.ShowModal(DTOTools.GTR("FTP操作失败，无法获取工程列表"));
                    return;
                }
                // If TeachProgram cannot be entered, the method returns without a message and
                // ProjectNameList keeps its old contents.
                nResult = ftpClient.Cd("TeachProgram");
                if (!nResult)
                {
                    ftpClient.LogOff();
                    return;
                }

                //2.读取所有项目列表 NameList
                string[] fileWithAttrs = new string[0];
                if (!ftpClient.ListWithAttr(ref fileWithAttrs))
                {
                    ftpClient.LogOff();
                    return;
                }
                ftpClient.LogOff();

                List<string> fileList = fileWithAttrs.ToList();

                // 3、规整化文件table，去掉解压或下载用临时文件
                List<FileWithAttr> lstFileWithAttributes = fileList.Select(fileItem => new FileWithAttr(fileItem)).ToList();

                List<string> lstFileNames = new List<string>();
                lstFileNames.Clear();
                //now get the names of all folders
                foreach (FileWithAttr item in lstFileWithAttributes)
                {
                    lstFileNames.Add(item.FileName);
                }
                //sort strings because they might be unsorted
                lstFileNames.Sort();

                // 4、项目名称下拉框
                ProjectNameList.Clear(); // 防串扰
                // "NULL" is put in front after sorting, so it always stays first.
                ProjectNameList = new List<string>() { "NULL" }.Concat(lstFileNames).ToList();
            }
            catch (Exception exception)
            {
                Logger.PrintWarning(DTOTools.GTR("工程列表加载失败:{0}").Replace("{0}", exception.ToString()));
                Logger.LogException(exception);
            }
        }

        /// <summary>
        /// 保存工程序号
        /// 1、写文件到本地：此文件不纳入bak管理
        /// 2、行写std
        /// </summary>
        private void saveConfig()
        {
            //1、保存前 行工程名称检查
            var lstProjNames = ProjectDatatable.AsEnumerable().Select(d => d.Field<string>(ProjectConfigDataStr.PrjName)).ToList();
            // A single row still named "NULL" blocks the save before any file or FTP work is done.
            if (lstProjNames.Contains("NULL"))
            {
                Logger.ShowModal(DTOTools.GTR("存在未配置的工程名，请检查"));
                return;
            }

            //2、写文件到ini
            StringBuilder strIniContent = new StringBuilder();
            strIniContent.Clear();
            // Writes the header followed by "number-name" lines in the table's current row order,
            // which is the same form loadConfig parses.
            strIniContent.Append("S03.21-projmappingVer 1.0\r\n");
            MFtpClient ftpClient = new MFtpClient();
            try
            {
                for (int i = 0; i < _projectDataTable.Rows.Count; i++)
                {
                    // Columns are read by position: 0 is PrjNo and 1 is PrjName, in the order
                    // InitialDatatable creates them.
                    strIniContent.Append(_projectDataTable.Rows[i][0]?.ToString() + "-" + _projectDataTable.Rows[i][1]?.ToString() + "\r\n");
                }
                if (File.Exists(LocalConfigFileNameTmp))
                {
                    File.Delete(LocalConfigFileNameTmp);
                }

                // 1、新建空的文件
                FileHelper.Create(LocalConfigFileNameTmp);
                // 2、写内容
                File.WriteAllText(LocalConfigFileNameTmp, strIniContent.ToString(), Encoding.ASCII);

                //3、Ftp连接，url到TeachProgram
                if (!ftpClient.LogOn(Controller.Ip(), IdeConfig.Data.RemoteFtpPort, "robot", "<FTP_PASSWORD>"))//robot是特权用户
                {
                    Logger.ShowModal(DTOTools.GTR("FTP操作失败"));
                    // Returns after the message, leaving the local temporary file for the next
                    // load or save to delete.
                    return;
                }

                // Uploads to the same remote path that loadConfig downloads, replacing the mapping
                // there.
                if (!ftpClient.PutFile(RemoteConfigFileName, LocalConfigFileNameTmp))
                {
                    Logger.LogTranslatedError("文件传输失败");
                    ftpClient.LogOff();
                    return;
                }

                if (File.Exists(LocalConfigFileNameTmp))
                {
                    File.Delete(LocalConfigFileNameTmp);
                }

                //4、ftp退出
                ftpClient.LogOff();

                // The command is sent only after the upload has succeeded, and a negative result
                // counts as failure.
                int nRes = Command.SendCommand(GetConfigPathcode(), (uint)BLL.Core.CommandType.PROJECT_CONFIG, 0, 0);
                if (nRes < 0)
                {
                    Logger.PrintTranslatedError("请求工程序号配置失败");
                    return;
                }
            }
            catch (Exception exception)
            {
                // LogOff is also called here when the exception happened before or during LogOn.
                ftpClient.LogOff();
                Logger.ShowModal(DTOTools.GTR("工程序号配置保存失败"));
                Logger.LogException(exception);
            }
        }
    }
}
