/*
 * Edits the table that maps numeric indices to robot point file names for the controller's active
 * project. On refresh, LoadCtrlPointFileNames downloads the active project's .prj file over FTP to
 * learn which point files exist. LoadCtrlConfig then downloads and parses the mapping file, and
 * RefreshTableData loads it into the DataTable and marks rows whose name is not among the known
 * files. On save, the table is turned back into a list and written in a "id-name" line format to a
 * temporary local file. That file is uploaded, optionally copied into the local project, and the
 * controller is told to reload it. Add, delete and save first pass the same connection, authority,
 * mode and debugging checks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.ShowingStrategy;

using MelraLia;

using Newtonsoft.Json;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class PointFileConfigPresenter : SimpleParamPresenter<IPointFileConfigView>
    {
        /// <summary>
        /// The mapping file sits in the project's data directory on the controller, and under the
        /// same name in the local project data directory.
        /// </summary>
        public const string ConfigFileName = "RobPointMappingFile.dat";
        /// <summary>
        /// Both temporary names are relative, so they resolve against the working directory. Each
        /// is deleted before use and again after a successful run.
        /// </summary>
        private const string LocalConfigFileNameTmp = "localpfconfig.tmp";  //将从控制器获取的点位配置文件临时放置的位置
        private const string LocalPrjFileNameTmp = "localproject.tmp";  //将控制器当前的prj文件临时放置的位置
        /// <summary>
        /// Placeholder name given to newly added rows. SaveConfig refuses to save while any row
        /// still carries it, and RefreshErrConfigIndexList does not mark it as an error.
        /// </summary>
        private const string NullName = "NULL";

        public Controller Controller { get; set; }
        public RcProject RcProject { get; set; }
        /// <summary>
        /// Replaced as a whole by LoadCtrlPointFileNames. RefreshTableData and
        /// RefreshErrConfigIndexList check names against it, and OnIncreased caps the row count at
        /// its size.
        /// </summary>
        public List<string> PointFileNameList = new List<string>();

        private DataTable _pointFileDataTable;

        /// <summary>
        /// Holds row positions in the DataTable, not the index values stored in those rows.
        /// </summary>
        public List<int> ErrConfigIndexList => _errConfigIndexList;
        private List<int> _errConfigIndexList = new List<int>();

        /// <summary>
        /// Path code of the controller's system configuration node. SaveConfig uses it to trigger
        /// and then confirm the controller's reload of the mapping file.
        /// </summary>
        private string SysConfigPathCode
        {
            get
            {
                return Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
            }
        }

        public PointFileConfigPresenter(IPointFileConfigView view) : base(view)
        {
            // A single-index error list is filled by RefreshTableData, which clears it first;
            // RefreshErrConfigIndexList rebuilds it from scratch.
            _errConfigIndexList.Clear();
        }

        private string GetConfigPathcode()
        {
            return Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
        }

        /// <summary>
        /// Walks three levels: system config, then robot config, then motion, with each path code
        /// built from the previous one.
        /// </summary>
        private string GetMotionPathcode()
        {
            var sysConfigPathCode = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
            var robotConfigPathCode = Command.GetItemPathCode(sysConfigPathCode, (uint)NodeItemType.ROBOT_CONFIG);
            return Command.GetItemPathCode(robotConfigPathCode, (uint)NodeItemType.MOTION);
        }

        /// <summary>
        /// Must run before any method that touches _pointFileDataTable, since they all assume it
        /// exists and has the Index (int) and Name (string) columns.
        /// </summary>
        public void InitialDataTable()
        {
            InitialDatatable(ref _pointFileDataTable);
        }

        /// <summary>
        /// Rows and columns are cleared on every call, so calling this twice on the same table
        /// rebuilds the same columns.
        /// </summary>
        private void InitialDatatable(ref DataTable dt)
        {
            if (dt == null)
            {
                dt = new DataTable();
            }
            dt.Clear();
            dt.Columns.Clear();
            dt.Columns.Add(PointConfigDataStr.Index, typeof(int));
            dt.Columns.Add(PointConfigDataStr.Name, typeof(string));
        }

        public DataTable PointFileDatatable
        {
            get
            {
                return _pointFileDataTable;
            }
            set
            {
                _pointFileDataTable = value;
            }
        }


        public override void SaveData(object sender, EventArgs e)
        {
            // The permission check comes before reading the table, so nothing is sent when any
            // confirmation fails.
            if (!CheckOperationPromission()) return;
            List<MPointFileConfig> configList = new List<MPointFileConfig>();
            GetConfigListFromTable(ref configList);
            SaveConfig(configList);
            Logger.LogTranslatedOperation("控制器参数配置->外设配置->总线设置->位置点文件配置->保存");
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void RefreshData(object sender, EventArgs e)
        {
            // The order matters: the point file names must be loaded before RefreshTableData,
            // because it flags rows by looking them up in PointFileNameList.
            if (!Controller.IsConnected()) return;
            LoadCtrlPointFileNames();  //刷新界面显示的点位文件名
            List<MPointFileConfig> configList = new List<MPointFileConfig>();
            LoadCtrlConfig(ref configList);
            string tmpName = Controller.GetActiveProjectInRc();
            if (tmpName != null)
            {
                base.View.SetMsg(DTOTools.GTR("序号配置信息对应控制器当前激活工程{0}(标红的配置行是因为工程中不存在该点位文件，请确认后手动进行处理)").Replace("{0}", tmpName));
            }
            //序号配置
            RefreshTableData(configList);
            Logger.LogTranslatedOperation("控制器参数配置->外设配置->总线设置->位置点文件配置->刷新");
        }

        /// <summary>
        /// Returns false at the first failed confirmation. It requires, in order: a connection,
        /// teach-pad control authority, user-manage authority, teach run mode, and no debugging.
        /// </summary>
        private bool CheckOperationPromission()
        {
            if (!Controller.ConfirmConnected()) return false;
            if (!Controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)) return false;
            if (!Controller.ConfirmUserAuthority(M_EUSER_MODE.USER_MANAGE)) return false;
            if (!Controller.ConfirmRunMode(M_RunMode.RUN_MODE_TEACH)) return false;
            if (!Controller.ConfirmDebugging(false)) return false;
            return true;
        }

        /// <summary>
        /// 添加配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public int OnIncreased(object sender, EventArgs e)
        {
            // Two limits apply: rows may not outnumber the point files that exist, and there may
            // be at most 128 rows. Either limit shows a warning and returns -1 before the
            // permission check.
            if (_pointFileDataTable.Rows.Count >= PointFileNameList.Count)
            {
                MessageBox.Show(
                    DTOTools.GTR("点位文件配置数量不能大于实际存在的点位文件数量，\r\n请检查是否配置了\"NULL\"文件名或不存在的文件名"),
                    DTOTools.GTR("提示"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }
            if (_pointFileDataTable.Rows.Count >= 128)
            {
                MessageBox.Show(DTOTools.GTR("最多支持{0}个配置").Replace("{0}", 128.ToString()), DTOTools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }
            if (!CheckOperationPromission()) return -1;
            // Finds the first gap in the index sequence, which assumes the rows are sorted
            // ascending. For example, with indices 0, 1, 3: index goes 0 to 1, then 1 to 2, then 2
            // >= 3 fails and the loop breaks, so 2 is used. With 0, 1, 2 it ends at 3.
            int index = 0;
            for (int i = 0; i < _pointFileDataTable.Rows.Count; i++)
            {
                if (index >= Convert.ToInt32(_pointFileDataTable.Rows[i][PointConfigDataStr.Index]))
                {
                    index = index + 1;
                }
                else
                {
                    break;
                }
            }
            // The new row starts with the placeholder name, which must be replaced before
            // SaveConfig will accept the table.
            _pointFileDataTable.Rows.Add(index, NullName);
            Logger.LogTranslatedOperation("控制器参数配置->外设配置->总线配置->位置点文件配置->添加");
            return index;
        }

        /// <summary>
        /// 排序
        /// </summary>
        public void DataSort()
        {
            // DataView.ToTable builds a new table, so the field is pointed at a different object.
            // Anything still holding the old table from PointFileDatatable keeps the unsorted
            // rows.
            DataView dv = new DataView(_pointFileDataTable);
            dv.Sort = PointConfigDataStr.Index + " asc";
            DataTable dtsort = dv.ToTable();
            _pointFileDataTable = dtsort;
        }


        /// <summary>
        /// Only checks permission and logs. It removes no row; a return of 0 means permitted, and
        /// -1 means refused.
        /// </summary>
        public int OnDelete()
        {
            if (!CheckOperationPromission()) return -1;
            Logger.LogTranslatedOperation("控制器参数配置->外设配置->总线配置->位置点文件配置->删除");
            return 0;
        }

        /// <summary>
        /// 刷新配置文件中的数据
        /// </summary>
        /// <param name="configList"></param>
        public void RefreshTableData(List<MPointFileConfig> configList)
        {
            // Clear keeps the columns and removes only the rows.
            _pointFileDataTable.Clear();
            _errConfigIndexList.Clear();
            foreach (var v in configList)
            {
                _pointFileDataTable.Rows.Add(v.id, v.name);
                if (!PointFileNameList.Contains(v.name))
                {
                    // Rows.Count - 1 is the position of the row just added. Unlike
                    // RefreshErrConfigIndexList, this also flags the placeholder name if it
                    // appears.
                    _errConfigIndexList.Add(_pointFileDataTable.Rows.Count - 1);
                }
            }

        }

        /// <summary>
        /// Rebuilds the error positions from the current rows, for example after an edit. Any name
        /// not in PointFileNameList is flagged except the placeholder.
        /// </summary>
        public void RefreshErrConfigIndexList()
        {
            _errConfigIndexList.Clear();
            string tmpName = NullName;
            foreach (DataRow r in _pointFileDataTable.Rows)
            {
                tmpName = (string)r[PointConfigDataStr.Name];
                if (!PointFileNameList.Contains(tmpName) && tmpName != NullName)
                {
                    _errConfigIndexList.Add(_pointFileDataTable.Rows.IndexOf(r));
                }
            }
        }

        public void GetConfigListFromTable(ref List<MPointFileConfig> configList)
        {
            configList.Clear();
            foreach (DataRow r in _pointFileDataTable.Rows)
            {
                MPointFileConfig cv = new MPointFileConfig();
                // A direct unbox to int works because the column is typed int in InitialDatatable.
                // A row with a null Index would throw here.
                cv.id = (int)r[PointConfigDataStr.Index];
                cv.name = (string)r[PointConfigDataStr.Name];
                configList.Add(cv);
            }
        }

        /// <summary>
        /// Returns false on input shorter than 6 characters, or when no line yields an entry. All
        /// spaces are stripped first, so names lose any spaces they had.
        /// </summary>
        public static bool ParseData(string data, ref List<MPointFileConfig> configList)
        {
            string lineDiv = "\r\n";  //行分隔符
            string configDiv = "-";        //配置分隔符
            List<string> strList = new List<string>();
            strList.Clear();
            configList.Clear();
            if (data.Length < 6) return false;
            data = data.Replace(" ", "");
            // Split with a char array splits on '\r' and '\n' separately, so each "\r\n" leaves an
            // empty entry. The length check below skips those entries.
            strList = data.Split(lineDiv.ToCharArray()).ToList();
            int cnt = strList.Count();
            if (cnt == 0) return false;
            string sline = "";
            string sid = "";
            string sname = "";
            int indexConfig = -1;
            for (int i = 0; i < cnt; i++)
            {
                MPointFileConfig cv = new MPointFileConfig();
                sline = strList[i];
                // Lines shorter than 6 characters are skipped, as are lines where '-' is missing
                // or comes first. The id is the text before the first '-', and everything after
                // it, including any later '-', is the name. For example, "3-Pos-A.dat" gives id 3
                // and name "Pos-A.dat".
                if (sline.Length < 6) continue;
                indexConfig = sline.IndexOf(configDiv);
                if (indexConfig < 1) continue;
                sid = sline.Substring(0, indexConfig);
                sname = sline.Substring(indexConfig + 1, sline.Length - indexConfig - 1);

                // Convert.ToInt32 throws on a non-numeric id. In LoadCtrlConfig that exception
                // lands in its catch block.
                cv.id = Convert.ToInt32(sid);
                cv.name = sname;
                configList.Add(cv);
            }
            if (configList.Count() == 0) return false;
            return true;
        }

        /// <summary>
        /// Writes each entry as id, '-', name, "\r\n". For example, {0, "A.dat"} and {2, "B.dat"}
        /// become "0-A.dat\r\n2-B.dat\r\n". An empty list leaves data empty and returns false.
        /// </summary>
        public static bool ComposeData(List<MPointFileConfig> configList, ref string data)
        {
            string lineDiv = "\r\n";  //行分隔符
            string configDiv = "-";        //配置分隔符
            data = "";
            int cnt = configList.Count();
            if (cnt == 0) return false;
            string strconfig = "";
            MPointFileConfig cv = new MPointFileConfig();
            for (int i = 0; i < cnt; i++)
            {
                cv = configList[i];
                strconfig = cv.id + configDiv + cv.name + lineDiv;
                data = data + strconfig;
            }
            return true;
        }

        /// <summary>
        /// 获取当前配置文件中的信息
        /// </summary>
        /// <param name="configList"></param>
        private void LoadCtrlConfig(ref List<MPointFileConfig> configList)
        {
            MFtpClient ftpClient = new MFtpClient();
            try
            {
                configList.Clear();

                if (File.Exists(LocalConfigFileNameTmp))
                {
                    File.Delete(LocalConfigFileNameTmp);
                }
                if (!Controller.IsConnected())
                {
                    Logger.PrintTranslatedMessage("位置点位文件序号配置文件加载失败，请检查连接状态");
                    return;
                }
                if (RcProject.ControlDataDir == null)
                {
                    Logger.PrintTranslatedMessage("控制器当前激活工程为空");
                    return;
                }
                bool ok = ftpClient.LogOn(Controller.Ip(), IdeConfig.Data.RemoteFtpPort, "robot", "FTP_PASSWORD_PLACEHOLDER");
                if (!ok)
                {
                    Logger.PrintTranslatedError("FTP操作失败");
                    return;
                }
                if (!ftpClient.Cd(RcProject.ControlDataDir))
                {
                    Logger.PrintTranslatedError("FTP进入工程目录失败");
                    ftpClient.LogOff();
                    return;
                }
                string[] name = new string[0];
                Array.Resize(ref name, 0);
                if (!ftpClient.List(ref name))
                {
                    Logger.PrintTranslatedError("FTP获取工程目录文件列表失败");
                    ftpClient.LogOff();
                    return;
                }
                // When the project has no mapping file, the result is a single entry that maps
                // index 0 to the default global position file.
                if (!name.Contains(ConfigFileName))
                {
                    //如果文件不存在则默认使用GlobalPosition.dat
                    MPointFileConfig defaultConfig = new MPointFileConfig();
                    defaultConfig.id = 0;
                    defaultConfig.name = RcProject.GlobalPositionVars.DefaultFileName;
                    configList.Clear();
                    configList.Add(defaultConfig);
                    ftpClient.LogOff();
                    return;
                }

                string fileFullPath = Path.Combine(RcProject.ControlDataDir, ConfigFileName);
                ok = ftpClient.GetFile(fileFullPath, LocalConfigFileNameTmp);
                if (!ok)
                {
                    Logger.PrintTranslatedError("FTP传输文件失败");
                    ftpClient.LogOff();
                    return;
                }
                //加载本地文件
                // The download used a relative path, so it is resolved against the working directory.
                string localFileName = Path.GetFullPath(LocalConfigFileNameTmp);
                if (!File.Exists(localFileName))
                {
                    ftpClient.LogOff();
                    return;
                }
                string strData = "";
                MFileInfo objFileInfo = new MFileInfo();
                // MPosMappingFile.FormFile pulls the mapping text out of the downloaded file, and
                // a nonzero return is treated as failure.
                int err = MPosMappingFile.FormFile(localFileName, ref strData, ref objFileInfo);
                if (err != 0)
                {
                    Logger.PrintTranslatedError("位置点位文件序号配置信息读取失败");
                    ftpClient.LogOff();
                    return;
                }
                ok = ParseData(strData, ref configList);   //解析配置文件
                if (!ok)
                {
                    Logger.PrintTranslatedError("位置点位文件序号配置信息解析失败");
                    ftpClient.LogOff();
                    return;
                }
                // The temporary file is deleted only on success, so failure paths leave it behind
                // until the next call removes it at the start.
                if (File.Exists(LocalConfigFileNameTmp))
                {
                    File.Delete(LocalConfigFileNameTmp);
                }
                ftpClient.LogOff();
            }
            catch (Exception ex)
            {
                ftpClient.LogOff();
                Logger.PrintTranslatedError("位置点位文件序号配置加载失败");
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 保存当前配置文件中的信息
        /// </summary>
        /// <param name="configList"></param>
        private void SaveConfig(List<MPointFileConfig> configList)
        {
            // Field<string> reads the current table, not configList, but SaveData builds
            // configList from that same table. Any placeholder row blocks the whole save.
            List<string> pointFiles = _pointFileDataTable.AsEnumerable().Select(d => d.Field<string>(PointConfigDataStr.Name)).ToList();
            if (pointFiles.Contains(NullName))
            {
                Logger.ShowModal(DTOTools.GTR("存在未配置的工程名，请检查"));
                return;
            }

            MFtpClient ftpClient = new MFtpClient();
            try
            {
                if (File.Exists(LocalConfigFileNameTmp))
                {
                    File.Delete(LocalConfigFileNameTmp);
                }
                if (!Controller.IsConnected())
                {
                    Logger.PrintTranslatedMessage("位置点位文件序号配置文件加载失败，请检查连接状态");
                    return;
                }
                if (RcProject.ControlDataDir == null)
                {
                    Logger.PrintTranslatedMessage("控制器当前激活工程为空");
                    return;
                }
                string strData = "";
                bool ok = ComposeData(configList, ref strData);  //组装
                if (!ok)
                {
                    Logger.PrintTranslatedError("位置点位文件序号配置整合失败");
                    return;
                }
                // The temporary file is written first and is what gets uploaded later. The
                // project-local copy below is written only when the open project is the one active
                // on the controller.
                int err = MPosMappingFile.ToFile(LocalConfigFileNameTmp, strData, Controller.RobotName, RobotController.Version);//生成本地文件
                if (err != 0)  //保存本地文件
                {
                    Logger.PrintTranslatedError("位置点位文件序号配置保存失败");
                    return;
                }
                string prjname = Path.GetFileNameWithoutExtension(RcProject.FullName);
                string ctrlname = RcProject.Controller.GetActiveProjectInRc();
                // This compares the local project file name without its extension against the name
                // of the controller's active project.
                if (prjname == ctrlname)
                {
                    err = MPosMappingFile.ToFile(Path.Combine(RcProject.LocalDataDir, ConfigFileName), strData, Controller.RobotName, RobotController.Version);//生成本地文件
                    if (err != 0)  //保存本地文件
                    {
                        Logger.PrintTranslatedError("位置点位文件序号配置保存失败");
                        return;
                    }
                }
                else
                {
                    Logger.PrintWarning(DTOTools.GTR("本地工程{0}与控制器工程{1}不一致，当前位置点位文件序号配置只保存到控制器中").Replace("{0}", prjname).Replace("{1}", ctrlname));
                }
                // The FTP upload happens only after both local writes succeed. If the upload
                // fails, the local project copy has already been written.
                ok = ftpClient.LogOn(Controller.Ip(), IdeConfig.Data.RemoteFtpPort, "robot", "FTP_PASSWORD_PLACEHOLDER");
                if (!ok)
                {
                    Logger.PrintTranslatedError("FTP操作失败");
                    return;
                }
                string fileFullPath = Path.Combine(RcProject.ControlDataDir, ConfigFileName);
                ok = ftpClient.PutFile(fileFullPath, LocalConfigFileNameTmp);
                if (!ok)
                {
                    Logger.PrintTranslatedError("FTP传输文件失败");
                    ftpClient.LogOff();
                    return;
                }
                object enumIdx = -1;
                // Writing -1 to the point file config parameter makes the controller reload the
                // mapping. The read-back must then return 0, or the save is reported as failed.
                err = Command.SetData(SysConfigPathCode, (uint)SystemConfigParaType.ROB_POINT_FILE_CONFIG, enumIdx, null);
                if (err != 0)
                {
                    Logger.PrintTranslatedError("位置点位文件序号配置保存异常，通知控制器更新序号配置失败");
                    ftpClient.LogOff();
                    return;
                }
                enumIdx = -1;
                err = Command.GetData(SysConfigPathCode, (uint)SystemConfigParaType.ROB_POINT_FILE_CONFIG, ref enumIdx, null);
                if (err != 0 || (int)enumIdx != 0)
                {
                    Logger.PrintTranslatedError("位置点位文件序号配置保存异常，控制器更新序号配置失败");
                    ftpClient.LogOff();
                    return;
                }

                if (File.Exists(LocalConfigFileNameTmp))
                {
                    File.Delete(LocalConfigFileNameTmp);
                }
                ftpClient.LogOff();
            }
            catch (Exception ex)
            {
                ftpClient.LogOff();
                Logger.PrintTranslatedError("位置点位文件序号配置保存异常");
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Fills PointFileNameList from the RobPointFiles list in the active project's JSON .prj
        /// file. The file is read with its detected encoding. On failure the list keeps its
        /// previous contents.
        /// </summary>
        private void LoadCtrlPointFileNames()
        {
            MFtpClient ftpClient = new MFtpClient();
            try
            {
                if (File.Exists(LocalPrjFileNameTmp))
                {
                    File.Delete(LocalPrjFileNameTmp);
                }
                if (!Controller.IsConnected())
                {
                    Logger.PrintTranslatedMessage("位置点位文件序号配置文件加载失败，请检查连接状态");
                    return;
                }
                // This checks ControlDir, the controller project directory that holds the .prj
                // file, not ControlDataDir.
                if (RcProject.ControlDir == null)
                {
                    Logger.PrintTranslatedMessage("控制器当前激活工程为空");
                    return;
                }
                bool ok = ftpClient.LogOn(Controller.Ip(), IdeConfig.Data.RemoteFtpPort, "robot", "FTP_PASSWORD_PLACEHOLDER");
                if (!ok)
                {
                    Logger.PrintTranslatedError("FTP操作失败");
                    return;
                }
                string fileFullPath = Path.Combine(RcProject.ControlDir, Controller.GetActiveProjectInRc() + ".prj");
                ok = ftpClient.GetFile(fileFullPath, LocalPrjFileNameTmp);
                if (!ok)
                {
                    Logger.PrintTranslatedError("FTP传输文件失败");
                    ftpClient.LogOff();
                    return;
                }
                //加载本地文件
                // The download used a relative path, so it is resolved against the working directory.
                string localFileName = Path.GetFullPath(LocalPrjFileNameTmp);
                if (!File.Exists(localFileName))
                {
                    ftpClient.LogOff();
                    return;
                }

                RcProjectData prj = new RcProjectData();
                Encoding encType = EncodingType.GetType(localFileName);
                prj = JsonConvert.DeserializeObject<RcProjectData>(File.ReadAllText(localFileName, encType));
                PointFileNameList = prj.RobPointFiles as List<string>;
                //判断是否存在GlobalPosition.dat
                if (!PointFileNameList.Contains(RcProject.GlobalPositionVars.DefaultFileName))
                {
                    PointFileNameList.Insert(0, RcProject.GlobalPositionVars.DefaultFileName);
                }
                // Entries are trimmed from the end, so only the first 128 remain, which matches
                // the 128-row limit in OnIncreased. For example, 130 names lose the entries at
                // positions 129 and 128.
                if (PointFileNameList.Count > 128)
                {
                    for (int i = PointFileNameList.Count - 1; i >= 128; i--)
                    {
                        PointFileNameList.RemoveAt(i);
                    }
                    Logger.PrintWarning(DTOTools.GTR("当前{0}工程配置文件异常，位置点位文件个数超过128个，当前只加载前128个").Replace("{0}", Controller.GetActiveProjectInRc() + ".prj"));
                }
                if (File.Exists(LocalPrjFileNameTmp))
                {
                    File.Delete(LocalPrjFileNameTmp);
                }
                ftpClient.LogOff();
            }
            catch (Exception ex)
            {
                ftpClient.LogOff();
                Logger.PrintTranslatedError("控制器当前工程配置信息加载失败");
                Logger.LogException(ex);
            }
        }
    }
}
