/*
 * Presents the controller status tree. It builds a DataTable of group and leaf nodes that the view
 * binds by ID and ParentID. When a node is selected, it opens or reuses one docked document for
 * that node, filled with files found under the folder the user picked. OpenDir loads the mapping
 * from node names to folders and file patterns into SystemDiagnoseCfg, which nodeInfoAnalyse and
 * dealWithTracks read. _existNodes records each created panel with a stale flag, so after a new
 * folder is opened each panel reloads its file list the next time it is shown. The track window is
 * opened separately and first needs an encrypted config file that passes line-count, MAC and age
 * checks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.Windows.Forms;


using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Framework;
using DralaRa.Business;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;

using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 控制器状态 节点树 视图逻辑处理类
    /// </summary>
    public class ControllerStatusViewPresenter : Presenter<IControllerStatusView>, IViewShowRefresh, IFloatFormInterface
    {
        /// <summary>
        /// Decrypted track config text; after a successful ConfigFileAnalyse it holds only the body
        /// lines (third line on), which OnShowTrack passes to the track view.
        /// </summary>
        private string _configData;
        public Controller Controller { get; set; }
        public ControllerStatusViewPresenter(IControllerStatusView view) : base(view) { }

        #region 初始化数据

        public void OnDataInit(object sender, EventArgs e)
        {
            // The table must exist before InitParameterTree adds rows to it, and both must happen
            // before the view builds its tree.
            CreateDataTable();
            InitParameterTree();
            // 初始化tree
            View.InitTreeList();
        }

        private void CreateDataTable()
        {
            // 树数据表
            ParameterNodes = new DataTable();

            ParameterNodes.Columns.Add("ID", ParameterNodeCustom.KeyFieldType);
            ParameterNodes.Columns.Add("ParentID", ParameterNodeCustom.ParentFieldType);
            ParameterNodes.Columns.Add("Name", ParameterNodeCustom.SelfNameType);
            ParameterNodes.Columns.Add("NodeType", ParameterNodeCustom.NodeTypeType);
            ParameterNodes.Columns.Add("Tag", ParameterNodeCustom.TagType);
            // ID is the primary key, so adding a row whose ID is already present throws; every row
            // added in InitParameterTree gets a fresh Guid.
            ParameterNodes.PrimaryKey = new DataColumn[] { ParameterNodes.Columns["ID"] };

            // Column names the bound tree reads to link each row to its parent row.
            KeyFieldName = "ID";
            ParentFieldName = "ParentID";
        }

        /// <summary>
        /// Keys are the docked panel objects created in OnShowPanel; value 0 means the panel shows
        /// the current folder's files, 1 means a new folder was opened since and the panel is
        /// refreshed before it is shown.
        /// </summary>
        private Dictionary<object, int> _existNodes = new Dictionary<object, int>();

        /// <summary>
        /// Replaced through ref by OpenDir when a config file parses; every file lookup searches
        /// its NodeFolderMap by node name.
        /// </summary>
        public SystemDiagnoseFileFolder SystemDiagnoseCfg = new SystemDiagnoseFileFolder();

        private void InitParameterTree()
        {
            // Clearing drops every row together with the panel references kept in the Tag column,
            // and new Guids are issued, so earlier IDs do not survive a rebuild.
            ParameterNodes.Clear();

            Guid groupGuid001 = Guid.NewGuid();
            // Root rows carry a null ParentID; the Status leaf below hangs off this group by its
            // Guid.
            ParameterNodes.Rows.Add(groupGuid001, null, DTOTools.GTR("输入/输出"), ParameterNodeType.VirtualContainer, null);
            ParameterNodes.Rows.Add(Guid.NewGuid(), groupGuid001, ParameterNodeName.GetNodeDisplayName(ParameterNodeType.Status), ParameterNodeType.Status, null);//输入节点

            Guid groupGuid002 = Guid.NewGuid();
            ParameterNodes.Rows.Add(groupGuid002, null, DTOTools.GTR("系统历史"), ParameterNodeType.VirtualContainer, null);
            ParameterNodes.Rows.Add(Guid.NewGuid(), groupGuid002, ParameterNodeName.GetNodeDisplayName(ParameterNodeType.HistoricalAlarmRecords), ParameterNodeType.HistoricalAlarmRecords, null);//历史报警节点
            ParameterNodes.Rows.Add(Guid.NewGuid(), groupGuid002, ParameterNodeName.GetNodeDisplayName(ParameterNodeType.SoftwareVersion), ParameterNodeType.SoftwareVersion, null);//软件版本节点

            Guid groupGuid003 = Guid.NewGuid();
            // The track node is itself a root row with no group above it.
            ParameterNodes.Rows.Add(groupGuid003, null, ParameterNodeName.GetNodeDisplayName(ParameterNodeType.DSPTrack), ParameterNodeType.DSPTrack, null);//轨迹数据节点
        }
        #endregion

        #region 主菜单事件处理
        public void OnShowPanel(object sender, EventArgs e)
        {
            // The view passes the selected node's data as sender; any other sender is ignored.
            ParameterNodeData paraNodeData = sender as ParameterNodeData;

            if (paraNodeData == null)
            {
                return;
            }

            if(paraNodeData.Tag != null)
            {
                // A non-null Tag is a panel created earlier; when OpenDir has flagged it with 1,
                // its files are reloaded before it is shown.
                if (_existNodes[paraNodeData.Tag] == 1)
                {
                    RefreshChildView(paraNodeData);
                }
                View.ShowPanel(paraNodeData.Tag);
                return;
            }

            // Node types that map to no view name clear the panel area instead of creating a
            // document.
            string viewName = ParameterNodeCustom.GetViewNameFrom((ParameterNodeType)paraNodeData.ParameterType);
            if (string.IsNullOrWhiteSpace(viewName))
            {
                View.ShowPanel(null);
                return;
            }

            IDocumentService documentService = ServiceLocator.Instance().GetService<IDocumentService>();
            DocumentInfo documentInfo = new DocumentInfo
            {
                Tag = Controller,
                Name = paraNodeData.Caption
            };

            //系统目录信息解析
            ParameterNodeType nodeType = (ParameterNodeType)paraNodeData.ParameterType;
            List<string> fileList = new List<string>();
            string version = string.Empty;
            // nodeInfoAnalyse shows its own error, so a failure here only clears the panel area.
            bool ret = nodeInfoAnalyse(nodeType, ref version, ref fileList);
            if(!ret)
            {
                View.ShowPanel(null);
                return;
            }

            SystemDiagnoseFileInfo sysDiagInfo = new SystemDiagnoseFileInfo
            {
                Version = version,
                FileList = fileList,
            };
            documentInfo.ControllerStatusInfo = sysDiagInfo;

            // The created document is stored both on the node data and in its table row, so the
            // next selection of this node takes the Tag branch above instead of creating a second
            // document.
            object iDocked = documentService.CreateDocumentBy(viewName, documentInfo);
            paraNodeData.Tag = iDocked;
            RefreshNodeTag(paraNodeData);

            // A fresh panel already shows the current folder, so it starts as 0.
            _existNodes[iDocked] = 0;

            View.AddPanel(iDocked);
            View.ShowPanel(iDocked);
        }
        #endregion

        #region 系统诊断相关解析
        public void OnShowTrack(object sender, EventArgs e)
        {
            // The docked panel area is hidden before any check, so it stays hidden even when the
            // track window is not opened.
            View.ShowPanel(null);

            string moduleName = DTOTools.GTR("TRACK信息");
            IMainViewPresenterService mainViewPresenterService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            // When the track window is already open, nothing else is done.
            if (mainViewPresenterService.HasForm(moduleName, true))  return;

            //=================================配置文件查找-开始=====================
            string moduleErrTitle = DTOTools.GTR("轨迹信息");
            // Lookup order: the fixed file at the drive root first, then the copy under the
            // application's Config/SystemDiagnoseConfig folder; if neither exists an error is
            // shown.
            string configPath = @"C:\EncryptVisualConfiguration.ini";
            if (!File.Exists(configPath))
            {
                configPath = Path.Combine(Environment.CurrentDirectory, @"Config/SystemDiagnoseConfig", "EncryptVisualConfiguration.ini");
                if (!File.Exists(configPath))
                {
                    moduleErrTitle += DTOTools.GTR("配置文件不存在");
                    CommFunClass.ShowError(moduleErrTitle);
                    return;
                }
            }

            // popUp is false only for the drive-root file, so its failures are only logged and the
            // application-folder copy is tried next with pop-up errors (!isDefaultCfgFile is true
            // there); a failure of the application-folder copy itself shows its error and stops.
            bool isDefaultCfgFile = (configPath == @"C:\EncryptVisualConfiguration.ini") ? false : true;
            bool ret = ConfigFileAnalyse(configPath, isDefaultCfgFile);
            if (!ret)
            {
                if(configPath == @"C:\EncryptVisualConfiguration.ini")
                {
                    configPath = Path.Combine(Environment.CurrentDirectory, @"Config/SystemDiagnoseConfig", "EncryptVisualConfiguration.ini");
                    if (!File.Exists(configPath))
                    {
                        moduleErrTitle += DTOTools.GTR("配置文件不存在");
                        CommFunClass.ShowError(moduleErrTitle);
                        return;
                    }
                    ret = ConfigFileAnalyse(configPath, !isDefaultCfgFile);
                    if (!ret) return;
                }
                else return;
            }
            //=================================配置文件查找-结束=======================

            string desDirName = string.Empty;
            List<string> fileList = new List<string>();
            string version = string.Empty;
            // Main track files are collected first and a failure stops here with an error, while
            // the short-track files appended next by dealWithTracks are optional and silently
            // skipped when absent.
            ret = nodeInfoAnalyse(ParameterNodeType.DSPTrack, ref version, ref fileList);
            if (!ret) return;

            //处理轨迹
            dealWithTracks(desDirName, ref fileList);

            SystemDiagnoseFileInfo sysDiagInfo = new SystemDiagnoseFileInfo
            {
                Version = version,
                FileList = fileList,
                ConfigData = _configData
            };
            // The decrypted body goes along with the file list; the window is opened through the
            // active controller under moduleName, the same name HasForm checks above.
            ControllerManager.GetActiveController().OpenOnlyOneDocumentTag("DSPTrackView", moduleName, 0, 0, false, sysDiagInfo);
            Logger.LogMessage(DTOTools.GTR("打开轨迹信息窗口"));

        }

        /// <summary>
        /// Reads the version text from the FolderPath of the first SysVer entry in the loaded
        /// mapping, falling back to a fixed string when the mapping has no such entry.
        /// </summary>
        public string GetSysVersion()
        {
            string nodeName = "SysVer";
            var files = SystemDiagnoseCfg.NodeFolderMap.Where(tempObj => tempObj.NodeName.Equals(nodeName));
            if (files == null || (!files.Any())) return "V4R24C2";
            return files.FirstOrDefault().FolderPath;
        }

        /// <summary>
        /// Only the first NodeFolderMap entry whose NodeName matches is used: its FolderPath is
        /// joined to the folder chosen in the view and each FileList item is a GetFiles search
        /// pattern over that folder's top level, e.g. FolderPath Log with pattern *.txt yields
        /// every .txt directly inside selected\Log. Matches are appended to the caller's list and
        /// version is set from the entry; false is returned after an error pop-up when no entry
        /// matches, the folder is missing or no file matched.
        /// </summary>
        private bool nodeInfoAnalyse(ParameterNodeType nodeType, ref string version, ref List<string> fileList)
        {
            //文件查看
            string nodeName = ParameterNodeName.GetNodeName(nodeType);
            var files = SystemDiagnoseCfg.NodeFolderMap.Where(tempObj => tempObj.NodeName.Equals(nodeName));
            string errMsg = string.Empty;
            string DisplayName = ParameterNodeName.GetNodeDisplayName(nodeType);
            if (!files.Any())
            {
                errMsg = DisplayName + ":" + DTOTools.GTR("配置文件中未找到该节点对应的文件信息");
                CommFunClass.ShowError(errMsg);
                return false;
            }
            version = files.FirstOrDefault().Version;
            string desDirName =  Path.Combine(View.CurrentSelectPath, files.FirstOrDefault().FolderPath);
            if (!Directory.Exists(desDirName))
            {
                errMsg = DisplayName + ":" + DTOTools.GTR("未找到该节点可解析文件");
                CommFunClass.ShowError(errMsg);
                return false;
            }
            DirectoryInfo theFolder = new DirectoryInfo(desDirName);
            foreach (var item in files.FirstOrDefault().FileList)
            {
                FileInfo[] subFileInfo = theFolder.GetFiles(item);
                foreach (FileInfo k in subFileInfo)
                {
                    fileList.Add(k.FullName);
                }
            }
            if (fileList.Count == 0)
            {
                errMsg = DisplayName + ":" + DTOTools.GTR("未找到该节点可解析文件");
                CommFunClass.ShowError(errMsg);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Appends the short-track files with the same lookup as nodeInfoAnalyse, but returns
        /// silently when the entry or its folder is missing.
        /// </summary>
        private void dealWithTracks(string desDirName, ref List<string> fileList)
        {
            //------------------------------获取轨迹文件--------------------------
            string nodeName = ParameterNodeName.GetNodeName(ParameterNodeType.DSPTrackShort);
            var files = SystemDiagnoseCfg.NodeFolderMap.Where(tempObj => tempObj.NodeName.Equals(nodeName));
            if (!files.Any()) return;
            desDirName = Path.Combine(View.CurrentSelectPath, files.FirstOrDefault().FolderPath);
            if (!Directory.Exists(desDirName)) return;
            DirectoryInfo theFolder = new DirectoryInfo(desDirName);
            foreach (var item in files.FirstOrDefault().FileList)
            {
                FileInfo[] subFileInfo = theFolder.GetFiles(item);
                foreach (FileInfo k in subFileInfo)
                {
                    fileList.Add(k.FullName);
                }
            }
        }

        private bool ConfigFileAnalyse(string configFilePath, bool popUp=true)
        {
            // The file text is decrypted from Base64 AES; the plain text is split on
            // Environment.NewLine only, so text using another line ending stays one line and fails
            // the two-line check.
            string config = FileHelper.ReadFileData(configFilePath);
            _configData = AESHelper.AESDecryptFromBase64(config, "<AES_KEY>", "<AES_IV>");
            string[] array = _configData.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            // Expected layout: first line a timestamp, second line a MAC address text, third line
            // onward the body.
            if (array.Length < 2)
            {
                configFilePath += DTOTools.GTR("配置文件损坏");
                if(popUp)
                    CommFunClass.ShowError(configFilePath);
                else
                    Logger.PrintError(configFilePath);
                return false;
            }
            //00-00-00-00-00-00
            if (array[1] == "00-00-00-00-00-00")
            {
                _configData = string.Empty;
                // Body lines are rejoined with Environment.NewLine and no trailing line break,
                // e.g. lines a, b, c, d give c, a newline, then d.
                for (int i = 2; i < (array.Length - 1); i++)
                {
                    _configData = _configData + array[i] + Environment.NewLine;
                }
                _configData += array[array.Length - 1];
                return true;
            }
            List<string> macByIpList = MacAddressHelper.GetMacByIpList();
            int i2;
            // Linear search of the machine's MAC list for the second line; i2 ends equal to Count
            // when nothing matches.
            for (i2 = 0; i2 < macByIpList.Count && !(macByIpList[i2] == array[1]); i2++)
            {
            }
            if (i2 >= macByIpList.Count)
            {
                configFilePath += DTOTools.GTR("MAC地址不匹配");
                if (popUp)
                    CommFunClass.ShowError(configFilePath);
                else
                    Logger.PrintError(configFilePath);
                return false;
            }
            DateTime now = DateTime.Now;
            // The timestamp must match yyyy-MM-dd HH:mm:ss exactly.
            if (!DateTime.TryParseExact(array[0], "yyyy-MM-dd HH:mm:ss", null, System.Globalization.DateTimeStyles.None, out var result))
            {
                configFilePath += DTOTools.GTR("配置文件损坏");
                if (popUp)
                    CommFunClass.ShowError(configFilePath);
                else
                    Logger.PrintError(configFilePath);
                return false;
            }
            TimeSpan timeSpan = now - result;
            double totalMinutes = timeSpan.TotalMinutes;
            // The accepted window is zero to sixty minutes after the timestamp: written at 10:00,
            // now 10:45 gives 45 and passes, while now 11:01 gives 61 and now 09:59 gives -1, both
            // rejected.
            if (totalMinutes < 0.0 || totalMinutes > 60.0)
            {
                configFilePath += DTOTools.GTR("配置文件已失效");
                if (popUp)
                    CommFunClass.ShowError(configFilePath);
                else
                    Logger.PrintError(configFilePath);
                return false;
            }
            _configData = string.Empty;
            for (int i = 2; i < (array.Length - 1); i++)
            {
                _configData = _configData + array[i] + Environment.NewLine;
            }
            _configData += array[array.Length - 1];
            return true;
        }
        #endregion

        #region 数据树子节点实现接口

        /// <summary>
        /// Bound by the view as the tree's data source; rows come from InitParameterTree and Tags
        /// are updated by RefreshNodeTag.
        /// </summary>
        public DataTable ParameterNodes { get; set; }

        public string KeyFieldName { get; private set; }

        public string ParentFieldName { get; private set; }
        #endregion

        #region IParameterNodeDataOperate
        /// <summary>
        /// Always reports 0.
        /// </summary>
        public uint CurFocusedNode
        {
            get { return 0; }
        }

        public void OpenDir(object sender, EventArgs e)
        {
            //需要关闭Track信息窗口
            string moduleName = DTOTools.GTR("TRACK信息");
            IMainViewPresenterService mainViewPresenterService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            // An open track window is asked to close first; when IsCloseForm returns false, no new
            // folder is chosen.
            if (mainViewPresenterService.HasForm(moduleName, true))
            {
                if (!mainViewPresenterService.IsCloseForm(moduleName)) return;
            }

            string selectPath = string.Empty;
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = DTOTools.GTR("请选择系统诊断文件夹");
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                selectPath = dialog.SelectedPath;
            }
            // SystemDiagnoseCfg.jsn in the chosen folder takes precedence over the copy under the
            // application's Config/SystemDiagnoseConfig folder.
            string cfgFile = Path.Combine(selectPath, "SystemDiagnoseCfg.jsn");
            if (!File.Exists(cfgFile))
            {
                cfgFile = Path.Combine(Environment.CurrentDirectory, @"Config/SystemDiagnoseConfig", "SystemDiagnoseCfg.jsn");
                if (!File.Exists(cfgFile))
                {
                    CommFunClass.ShowError(DTOTools.GTR("系统诊断配置文件不存在"));
                    return;
                }
            }

            string exceptionInfo = string.Empty;
            // On success SystemDiagnoseCfg is replaced through ref, so later lookups use the new
            // mapping; on failure the parse error is shown with the config path.
            if (ControllerStatusVars.AnalyseCfgFile(cfgFile, ref SystemDiagnoseCfg, ref exceptionInfo))
            {
                DirectoryInfo dirInfo = new DirectoryInfo(selectPath);
                View.ControllerStatusDirInfo = new ControllerStatusDirInfo
                {
                    DirPath = selectPath,
                    FileUpdateTime = dirInfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"),
                    SystemDiagnoseFileFolder = SystemDiagnoseCfg
                };

                View.InitControls();

                // Every tracked panel is marked 1 in a new map, so each one reloads its files the
                // next time OnShowPanel shows it.
                Dictionary<object, int> tempNodes = new Dictionary<object, int>();
                foreach (KeyValuePair<object, int> item in _existNodes)
                {
                    tempNodes[item.Key] = 1;
                }
                _existNodes = tempNodes;
                View.Retrigger();
            }
            else
            {
                CommFunClass.ShowError(cfgFile + Environment.NewLine + exceptionInfo);
            }
        }

        /// <summary>
        /// Reloads an existing panel's files for the current folder. If the node no longer
        /// resolves, the panel is cleared, dropped from _existNodes and its Tag reset on both node
        /// and row, so the next selection creates a new document; on success only FileList is
        /// passed, without Version, and the panel is marked 0.
        /// </summary>
        public void RefreshChildView(ParameterNodeData nodeData)
        {
            ParameterNodeType NodeType = (ParameterNodeType)nodeData.ParameterType;
            string errMsg = string.Empty;

            //系统目录信息解析
            ParameterNodeType nodeType = NodeType;
            List<string> fileList = new List<string>();
            string version = string.Empty;
            bool ret = nodeInfoAnalyse(nodeType, ref version, ref fileList);
            if (!ret)
            {
                View.ClearPanel(nodeData.Tag);
                _existNodes.Remove(nodeData.Tag);
                nodeData.Tag = null;
                RefreshNodeTag(nodeData);
                return;
            }
            SystemDiagnoseFileInfo sysDiagInfo = new SystemDiagnoseFileInfo
            {
                FileList = fileList,
            };
            View.RefreshPanel(nodeData.Tag, sysDiagInfo);
            _existNodes[nodeData.Tag] = 0;
        }
        #endregion IParameterNodeDataOperate

        #region 绑定界面相应到整个系统
        /// <summary>
        /// Cancels closing this view when a track window is open and does not close.
        /// </summary>
        public void CloseEvent(object sender, FormClosingEventArgs e)
        {
            string moduleName = DTOTools.GTR("TRACK信息");
            IMainViewPresenterService mainViewPresenterService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            if (mainViewPresenterService.HasForm(moduleName, true))
            {
                if (!mainViewPresenterService.IsCloseForm(moduleName))
                {
                    e.Cancel = true;
                }
            }
        }

        private void RefreshNodeTag(ParameterNodeData nodeData)
        {
            // Finds the row by NodeType, so this relies on one row per node type; only the first
            // match is updated and a missing row is ignored.
            string filter = string.Format("{0} = '{1}'", "NodeType", nodeData.ParameterType);
            DataRow[] dataRows = ParameterNodes.Select(filter);
            if (dataRows.Length == 0) return; //不应该为空
            DataRow dr = dataRows[0];
            dr["Tag"] = nodeData.Tag;
        }

        /// <summary>
        /// 界面加载初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnViewLoad(object sender, EventArgs e)
        {
            // Registration here and removal in OnViewDestroyed stay paired, as do setting and
            // clearing Controller.ParameterSettingsView.
            AddShowRefresh(this);
            Controller.ParameterSettingsView = this;
        }

        /// <summary>
        /// 界面关闭处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            RemoveShowRefresh(this);
            Controller.ParameterSettingsView = null;
        }

        #endregion

        #region 固定浮窗接口实现
        /// <summary>
        /// Rebuilds rows with new IDs and empty Tags; _existNodes keeps its entries.
        /// </summary>
        public void RefreshNodes()
        {
            InitParameterTree();
        }

        public void FocusNode(uint nodeType)
        {
            View.FocusNode(nodeType);
        }

        public void BringToTop()
        {
            View.BringToTop();
        }

        public void Close()
        {
            View.Close();
        }

        #endregion
    }
}
