/*
 * Drives the controller's system backup and update page. Each button handler first checks the
 * connection and asks the user to confirm. It then sends an asynchronous command to the
 * controller's system-configuration item: memory card format, factory restore, system upgrade,
 * config backup or config load. It also registers item callbacks that move a progress view until a
 * finish callback ends it as finished or failed. System downgrade goes instead through the
 * MController singleton and a progress event that the handler unsubscribes once a final state
 * arrives. Loading a point file checks over FTP for a file with the same name, then writes the
 * file to the controller on a worker task behind a waiting view.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using TelveRia;
using MelraLia;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Config;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Presenter for ISystemBackupAndUpdateView; it also registers itself for show refresh between
    /// OnViewLoad and OnViewDestroyed.
    /// </summary>
    public class SystemBackupAndUpdatePresenter : ParamPresenter<ISystemBackupAndUpdateView>, IViewShowRefresh
    {
        public List<CoordParam> CoordParams;

        #region 枚举类变量

        /// <summary>
        /// 本体存储卡初始化错误与否
        /// </summary>
        private enum MemCardInitErrRet
        {
            /// <summary>
            /// Values match the keys of _memCardInitErrDic: CreatePartitionErr, FailToFormat and
            /// FailToMount take 13, 14 and 15 by counting on from 12.
            /// </summary>
            Default = -1,
            NoneRootUser = 12,
            CreatePartitionErr,
            FailToFormat,
            FailToMount
        };


        #endregion


        #region 成员变量

        /// <summary>
        /// Target controller; CheckConnection and SysConfigPathCode dereference it, so it must be
        /// assigned before any click handler runs.
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// Full local path of the backup file, always ending in .cfg.bk, chosen by GetBackupPath
        /// and then sent as the BACKUP_CONFIGURE parameter; it keeps its last value between
        /// backups.
        /// </summary>
        private string _tgtDirName = "";

        /// <summary>
        /// Maps the finish code of a memory card format to a message; keys are the
        /// MemCardInitErrRet values, and the -1 entry is the fallback text for any code not listed.
        /// </summary>
        private Dictionary<int, string> _memCardInitErrDic = new Dictionary<int, string>()
        {
            { -1,  DTOTools.GTR("运行异常")},
            { 12,  DTOTools.GTR("没有在root用户下操作")},
            { 13,  DTOTools.GTR("创建分区失败") },
            { 14,  DTOTools.GTR("格式化存储卡成EXT3失败") },
            { 15,  DTOTools.GTR("重新挂载存储卡失败")},
        };
        /// <summary>
        /// Counts LoadAndRestoreFinish callbacks since the last LoadConfigFile; only the callback
        /// that finds it at 0 updates the progress view.
        /// </summary>
        private int returnCount = 0;

        #endregion


        #region 构造析构函数

        public SystemBackupAndUpdatePresenter(ISystemBackupAndUpdateView view) : base(view)
        {
        }

        /// <summary>
        /// Runs only when the garbage collector finalizes the object, not when the view closes; it
        /// calls RegisterItemCallback once for each of the seven item callbacks this presenter
        /// registers, each time with the item index OR'd with the high bit 0x80000000.
        /// </summary>
        ~SystemBackupAndUpdatePresenter()
        {
            Command.RegisterItemCallback(SysConfigPathCode, (uint)Command.ItemIndex.SdCardFormat | 0x80000000u,
                OnCallBackSdCardFormat);
            Command.RegisterItemCallback(SysConfigPathCode, (uint)Command.ItemIndex.SdCardFormatFinish | 0x80000000u,
                OnCallBackSdCardFormatFinish);

            Command.RegisterItemCallback(SysConfigPathCode, (uint)Command.ItemIndex.SystemUpdate | 0x80000000u,
                OnCallBackSystemUpdate);
            Command.RegisterItemCallback(SysConfigPathCode, (uint)Command.ItemIndex.SystemUpdateFinish | 0x80000000u,
                OnCallBackSystemUpdateFinish);
            Command.RegisterItemCallback(SysConfigPathCode, (uint)Command.ItemIndex.SystemRestoreFinish | 0x80000000u,
                OnCallBackSystemRestore);
            Command.RegisterItemCallback(SysConfigPathCode, (uint)Command.ItemIndex.BackupFinish | 0x80000000u,
                OnCallBackBackupFinish);
            Command.RegisterItemCallback(SysConfigPathCode, (uint)Command.ItemIndex.LoadAndRestoreFinish | 0x80000000u,
                OnCallBackLoadFinish);
        }

        #endregion


        /// <summary>
        /// Empty overrides: calls from the base presenter to clear, save or refresh do nothing
        /// here, and the page works only through its button handlers.
        /// </summary>
        protected override void ClearParameters()
        {
        }

        public override void SaveData(object sender, EventArgs e)
        {
        }

        public override void RefreshData(object sender, EventArgs e)
        {
        }

        #region 各种事件

        /// <summary>
        /// Recomputed on every read from Controller.PathCode and the SysConfig module index, so it
        /// follows whichever controller is assigned at that moment; every command and callback
        /// registration on this page uses it.
        /// </summary>
        private string SysConfigPathCode
        {
            get
            {
                string controlPathCode = Command.GetItemPathCode(Controller.PathCode,
                    (uint) Command.ModuleIndex.SysConfig);
                return controlPathCode;
            }
        }

        
        /// <summary>
        /// 备份配置文件
        /// </summary>
        public void OnBackupConfigFileClick(object sender, EventArgs e)
        {
            // Each button handler that sends a command starts with this check; without a
            // connection it logs a prompt and does nothing else.
            if (!CheckConnection()) return;
            BackupConfigFile();
        }

        /// <summary>
        /// 加载配置文件
        /// </summary>
        public void OnLoadConfigFileClick(object sender, EventArgs e)
        {
            if (!CheckConnection()) return;
            LoadConfigFile();
        }

        /// <summary>
        /// 执行系统升级
        /// </summary>
        public void OnSystemUpdateClick(object sender, EventArgs e)
        {
            if (!CheckConnection()) return;
            // The warning names the body as well as the controller when the body hardware reports
            // version 2.0 or higher.
            string strInfo = (IsGyroVersion2() ? DTOTools.GTR("系统升级会覆盖控制器和本体中的机型参数") : DTOTools.GTR("系统升级会覆盖控制器中的机型参数")) + Environment.NewLine + DTOTools.GTR("确定要系统升级？");
            DialogResult result= MessageBox.Show(strInfo,DTOTools.GTR("系统升级"),MessageBoxButtons.OKCancel,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button2);
            // Only OK on this first warning leads to the second question; Cancel stops without
            // sending anything.
            if (result == DialogResult.OK)
            {
                // The second answer sets the base-system flag: Yes passes true, so SystemUpdate
                // adds "1" to the command parameters; any other answer passes false and "0".
                strInfo = DTOTools.GTR("请确认是否要更新底层系统镜像？\n(此操作会执行底层系统更新，常规更新不推荐勾选！)");
                result = MessageBox.Show(strInfo, DTOTools.GTR("系统升级策略确认"), MessageBoxButtons.YesNo, MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Yes)
                {
                    SystemUpdate(true);
                }
                else
                {
                    SystemUpdate(false);
                }
            }
           
            
        }

        /// <summary>
        /// 判断原来本体硬件版本是否为gyro2.0
        /// </summary>
        /// <returns></returns>
        private bool IsGyroVersion2()
        {
            // Every failure ends in false: a failed read, a null or unparsable JSON reply, a null
            // version string (its Length throws and is caught) or a non-numeric version.
            try
            {
                object objReadMatchData = new object();
                string strCmdCode = Command.GetItemPathCode(ControllerManager.GetActiveController().PathCode, (uint)Command.ModuleIndex.Servo);
                // Reads match info from the Servo module of the active controller taken from
                // ControllerManager, not from the Controller property; 0 means the read worked and
                // the object holds JSON text.
                int iRet = Command.GetData(strCmdCode, (uint)Command.ItemIndex.GetMatchInfo, ref objReadMatchData);
                if (iRet == 0 && objReadMatchData != null)
                {
                    string strDataAscii = objReadMatchData.ToString();
                    RobotParamMatchInfo paramItems =
                        Newtonsoft.Json.JsonConvert.DeserializeObject<RobotParamMatchInfo>(strDataAscii);
                    // Deserializing the text "null" yields null, which counts as not version 2.
                    if (paramItems == null)
                    {
                        return false;
                    }
                    string strBodyVer = paramItems.BodyHardwareVersion;
                    // Dots are removed and the digits read as one integer: "2.0" gives 20 and
                    // passes, while "1.5" gives 15 and fails. Strings shorter than three
                    // characters, such as "2", are never converted and give false.
                    if (strBodyVer.Length >= 3)
                    {
                        strBodyVer = strBodyVer.Replace(".", "");
                        if (Convert.ToInt32(strBodyVer) >= 20)
                        {
                            return true;
                        }
                    }


                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;

        }
        
        /// <summary>
        /// 系统降级
        /// </summary>
        public void OnSystemDegradeClick(object sender, EventArgs e)
        {
            DialogResult result= MessageBox.Show(DTOTools.GTR("确定要系统降级？"), DTOTools.GTR("系统降级"), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button2);
            if (result == DialogResult.OK)
            {
                Logger.LogTranslatedOperation("控制器参数配置->系统设置->系统备份与加载->系统降级");
                // The progress handler is attached only after SystemDegrade returns true, so a
                // refused start shows no progress view and subscribes nothing.
                if (MController.GetInstance().SystemDegrade())
                {
                    View.ShowProgressView(DTOTools.GTR("系统降级"), DTOTools.GTR("系统降级中..."), 0);
                    MController.GetInstance().SystemDegradeProgressRefreshed +=
                        new EventHandler(systemDegradeProgressRefreshed);
                }
            }
        }

        /// <summary>
        /// Handles the downgrade progress event; the sender carries an int state. 0 means new
        /// progress can be read, 1 a broken network link and 2 a timeout. Every final outcome
        /// unsubscribes the handler. Removing a new EventHandler over the same method works because
        /// delegates compare equal by target and method.
        /// </summary>
        private void systemDegradeProgressRefreshed(object upperState, System.EventArgs nothing)
        {
            int nUpperState = (int)upperState;

            switch (nUpperState)
            {
                case 0:
                    MelraLia.M_SysMaintenanceInfo curState =
                        MController.GetInstance().GetSystemDegradeProgress();
                    // A null progress read leaves the handler subscribed, so the next event tries
                    // again.
                    if (curState != null)
                    {
                        // Status 0 only moves the bar and 1 is success. Any other value is a
                        // failure code placed into the message; for example, status 3 replaces {0}
                        // with "3" in the view, the printed log and the error log.
                        switch (curState.Status)
                        {
                            case 0:
                                View.UpdateProgressPosition((int)curState.Progress);
                                break;
                            case 1:
                                View.UpdateProgressPosition((int)curState.Progress);
                                MController.GetInstance().SystemDegradeProgressRefreshed -=
                                    new EventHandler(systemDegradeProgressRefreshed);
                                View.UpdateProgressMsgInfo(DTOTools.GTR("系统降级成功，请重启电柜"));
                                View.FinishProgressView();
                                break;
                            default:
                                MController.GetInstance().SystemDegradeProgressRefreshed -=
                                    new EventHandler(systemDegradeProgressRefreshed);
                                View.UpdateProgressMsgInfo(DTOTools.GTR("系统降级失败，错误码{0}").Replace("{0}", curState.Status.ToString()));
                                Logger.PrintMessage(DTOTools.GTR("系统降级失败，错误码{0}").Replace("{0}", curState.Status.ToString()));
                                Logger.LogError(DTOTools.GTR("系统降级失败，错误码{0}").Replace("{0}", curState.Status.ToString()));
                                View.EndProgress();
                                break;
                        }
                    }
                    break;
                // States 1 and 2 end the downgrade without reading progress; the message is logged
                // and the view ended as failed.
                case 1:
                    MController.GetInstance().SystemDegradeProgressRefreshed -=
                        new EventHandler(systemDegradeProgressRefreshed);
                    View.UpdateProgressMsgInfo(DTOTools.GTR("网络连接中断或异常，请10分钟后重启电柜并确认降级是否成功"));
                    Logger.PrintTranslatedMessage("网络连接中断或异常，请10分钟后重启电柜并确认降级是否成功");
                    View.EndProgress();
                    break;
                case 2:
                    MController.GetInstance().SystemDegradeProgressRefreshed -=
                        new EventHandler(systemDegradeProgressRefreshed);
                    View.UpdateProgressMsgInfo(DTOTools.GTR("系统降级超时失败"));
                    Logger.PrintTranslatedMessage("系统降级超时失败");
                    View.EndProgress();
                    break;
            }
        }
        /// <summary>
        /// 系统恢复出厂设置
        /// </summary>
        public void OnRestoreClick(object sender, EventArgs e)
        {
            if (!CheckConnection()) return;
            DialogResult result = MessageBox.Show(DTOTools.GTR("确定要恢复出厂设置？"), DTOTools.GTR("恢复出厂设置"), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button2);
            if (result == DialogResult.OK)
            {
                // Safety parameters are checked only after the user confirms; if the view rejects
                // them, no restore command is sent.
                if (!View.CheckSafePara()) return;
                Restore();
            }
        }

        /// <summary>
        /// 存储卡重新格式化
        /// </summary>
        public void OnSdCardReform(object sender, EventArgs e)
        {
            if (!CheckConnection()) return;
            string strInfo = DTOTools.GTR("存储卡格式化将会清空已有的用户工程与用户配置，是否继续操作？") +
                             Environment.NewLine + DTOTools.GTR("(若有机械单元配置，请在格式化完成后，重新进行配置或导入备份文件)");
            DialogResult result = MessageBox.Show(strInfo, DTOTools.GTR("存储卡格式化"), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button2);
            if (result == DialogResult.OK)
            {
                FormatSdCard();
            }
        }


        /// <summary>
        /// async void event handler, so exceptions must be caught here; the catch closes the
        /// waiting view and logs the exception.
        /// </summary>
        public async void OnLoadPtsFile(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器系统配置->系统设置->系统备份与加载->加载点文件");
            IWorkstationViewPresenterService workstationSvr = ServiceLocator.Instance()
                .GetService<IWorkstationViewPresenterService>();
            // Without the workstation service there is no waiting view to show, so the handler
            // stops before opening any dialog.
            if (null == workstationSvr) return;
            try
            {
                //==1==选择点文件路径
                string strFileName = GetSelectedPtsFile();
                // null means the dialog was cancelled; an empty or invalid file name throws
                // instead and lands in the catch below.
                if (null == strFileName) return;

                //==2==检查文件（判重，写控制器）
                bool bContinue = CheckFileRepeat(strFileName);
                // False both when the user refuses to replace a file with the same name and when
                // any FTP step fails, so an FTP error stops the load without a message.
                if (!bContinue) return;

                // The upload target is the absolute /robot/PalletInfo/ path plus the bare file
                // name, while the duplicate check lists the FTP-relative ./PalletInfo/ folder.
                string remotePath = _remotePtFileMappingPath + Path.GetFileName(strFileName);
                DataSerManage dataSvrManage = RobotController.GetDataSvrManage(SysConfigPathCode);
                if (null == dataSvrManage) return;
                workstationSvr.ShowWaittingView(new ShowWaittingModel(DTOTools.GTR("加载点文件"),
                    DTOTools.GTR("正在加载..."), false, null));
                // The write runs on a thread-pool task so the UI thread stays free while the
                // waiting view is shown; a result of 0 means success and any other value is logged
                // with the number.
                int nRet = await Task.Run(() => { return dataSvrManage.MWriteFileOthers(strFileName, remotePath); });
                workstationSvr.CloseWaittingView();
                if (0 == nRet)
                {
                    Logger.PrintTranslatedMessage("加载点文件成功");
                }
                else
                {
                    Logger.PrintTranslatedMessage(string.Format("加载点文件失败，返回值={0}", nRet));
                }
            }
            catch (Exception ex)
            {
                workstationSvr.CloseWaittingView();
                Logger.PrintTranslatedMessage("加载点文件失败，点位文件异常");
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 获取文件存储路径
        /// </summary>
        /// <returns></returns>
        private string GetDefaultDir(bool isProject)
        {
            // The Personal folder is the result for a blank setting, a missing directory or any
            // exception.
            string defaultPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            try
            {
                var dir = isProject ? IdeConfig.Data.DefaultPath : IdeConfig.Data.DefaultFilePath;
                if (string.IsNullOrWhiteSpace(dir)) return defaultPath;
                // A file path is cut to its folder, and for a project the cut is done twice:
                // C:\Work\Proj\main.x gives C:\Work\Proj for files and C:\Work for projects.
                var moduleDir = Path.GetDirectoryName(dir);
                if (isProject) moduleDir = Path.GetDirectoryName(moduleDir);
                if (!Directory.Exists(moduleDir)) return defaultPath;
                return moduleDir;
            }
            catch (Exception)
            {
            }
            return defaultPath;
        }
        /// <summary>
        /// Opens the host's open-file dialog at the default file directory with a .pt filter. It
        /// returns the joined full path, or null on cancel. It throws when the name is empty or
        /// fails StringHelper.IsValidPtFileName, whose reason comes back in commInfo and becomes
        /// the exception message.
        /// </summary>
        private string GetSelectedPtsFile()
        {
            string defaultTaskDir = GetDefaultDir(false);
            IMainViewPresenterService mainSvr = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            using (IInoFileDlg dlg = mainSvr.CreateOpenFileDlg())
            {
                dlg.Caption = DTOTools.GTR("加载");
                dlg.ButtonOpenText = DTOTools.GTR("加载点文件");
                dlg.FileFilters = new List<string>() { DTOTools.GTR("点文件(.pt)") };
                dlg.DefaultDirectory = defaultTaskDir;
                if (dlg.ShowDialog() != DialogResult.OK)
                    return null;
                if (string.IsNullOrEmpty(dlg.FileName)) throw new NullReferenceException($" {DTOTools.GTR("获取文件全路径名称为空")}");
                string commInfo = "";
                if (!StringHelper.IsValidPtFileName(Path.GetFileName(dlg.FileName), ref commInfo))
                    throw new Exception(commInfo);
                // The dialog gives the folder and the name separately, so they are joined here.
                return Path.Combine(dlg.CurDiertory, dlg.FileName);
            }
        }

        private const string _remotePtFileMappingPath = "/robot/PalletInfo/";
        private const string _remotePtFileFtpPath = "./PalletInfo/";
        /// <summary>
        /// Logs on to the controller's FTP server at its IP and the configured port, changes to the
        /// point folder and lists it. It logs off before any dialog is shown, and every failed step
        /// logs off and returns false.
        /// </summary>
        private bool CheckFileRepeat(string localFileName)
        {
            string ctrlIP = this.Controller.Ip();
            int port = IdeConfig.Data.RemoteFtpPort;
            string remoteFileName = $"{_remotePtFileFtpPath}{Path.GetFileName(localFileName)}";

            // 登陆播放点FTP文件系统
            MelraLia.MFtpClient ftp = new MelraLia.MFtpClient();
            if (!ftp.LogOn(ctrlIP, port, "robot", "<FTP_PASSWORD>"))
            {
                ftp.LogOff();
                return false;
            }

            // 进入文件系统到程序目录
            if (!ftp.Cd(_remotePtFileFtpPath))
            {
                ftp.LogOff();
                return false;
            }

            // 获取远程目录下的文件
            string[] strExistFiles = new string[0];
            if (!ftp.List(ref strExistFiles))
            {
                ftp.LogOff();
                return false;
            }

            ftp.LogOff();
            // Exact, case-sensitive match on the bare file name; a match asks whether to replace,
            // and any answer but Yes returns false.
            var repeatList = from file in strExistFiles where file.Equals(Path.GetFileName(localFileName)) select file;
            if (repeatList.Any())
            {
                DialogResult result = MessageBox.Show(DTOTools.GTR("存在重名点文件，是否替换？"), DTOTools.GTR("警告"), MessageBoxButtons.YesNo);
                if (result != DialogResult.Yes)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion


        #region 方法

        /// <summary>
        /// 检查当前连接
        /// </summary>
        /// <returns>是否已经连接</returns>
        private bool CheckConnection()
        {
            if (Controller.IsConnected()) return true;
            Logger.PrintTranslatedMessage("请先连接控制器");
            return false;
        }

        /// <summary>
        /// 执行存储卡格式化
        /// </summary>
        private void FormatSdCard()
        {
            // In ASYNC mode a 0 result only means the command was accepted; progress and the
            // result arrive later through the item callbacks registered below.
            int errCode = Command.SendCommand(SysConfigPathCode, (uint)CommandType.FORMAT_SD_CARD, null, (uint)CommandXqtMode.ASYNC);
            if (errCode != 0)
            {
                ErrorAnalyser.Parse(SysConfigPathCode, DTOTools.GTR("执行存储卡格式化失败"));
                return;
            }

            Logger.PrintTranslatedMessage("正在执行存储卡格式化");
            // Callbacks are registered only after the command was accepted, so a failed send
            // leaves no handlers and no progress view.
            Command.RegisterItemCallback(SysConfigPathCode, (uint)Command.ItemIndex.SdCardFormat, OnCallBackSdCardFormat);
            Command.RegisterItemCallback(SysConfigPathCode, (uint)Command.ItemIndex.SdCardFormatFinish, OnCallBackSdCardFormatFinish);
            View.ShowProgressView(DTOTools.GTR("存储卡格式化"), DTOTools.GTR("存储卡格式化中..."));
        }

        /// <summary>
        /// The finish argument is an int code. 0 is success and asks for a power cycle. Codes 12 to
        /// 15 take their text from _memCardInitErrDic, and any other code, for example 7, falls
        /// back to the -1 text. Success finishes the progress view, any error ends it as failed,
        /// and the text goes to both the log and the view.
        /// </summary>
        private void OnCallBackSdCardFormatFinish(object sender, ObjectEventArgs e)
        {
            int nRozot = (int)e.ObjArg;
            string strErrInfo = _memCardInitErrDic[(int)MemCardInitErrRet.Default];
            if (_memCardInitErrDic.ContainsKey(nRozot)) strErrInfo = _memCardInitErrDic[nRozot];
            string sLog = nRozot == 0 ? DTOTools.GTR("存储卡格式化完成，请将控制器重上电") : DTOTools.GTR("存储卡格式化： {0}").Replace("{0}", strErrInfo);
            if (nRozot == 0)
            {
                View.FinishProgressView();
            }
            else
            {
                View.EndProgress();
            }

            Logger.PrintMessage(sLog);
            View.UpdateProgressMsgInfo(sLog);
        }

        /// <summary>
        /// The argument is an M_SysMaintenanceInfo. Its Progress sets the bar, and its Msg sbyte
        /// array is turned into text, with a null text shown as empty.
        /// </summary>
        private void OnCallBackSdCardFormat(object sender, ObjectEventArgs e)
        {
            MelraLia.M_SysMaintenanceInfo objUpgradeInfo =
                (MelraLia.M_SysMaintenanceInfo)e.ObjArg;
            View.UpdateProgressPosition((int)objUpgradeInfo.Progress);
            View.UpdateProgressMsgInfo(DTOTools.GTR("存储卡格式化中...{0}").Replace("{0}", StringHelper.SByteArrToString(objUpgradeInfo.Msg) ?? ""));
        }


        /// <summary>
        /// 执行系统恢复出厂设置
        /// </summary>
        private void Restore()
        {
            // Same send-then-register order as FormatSdCard, but only a finish callback is
            // registered.
            int errCode = Command.SendCommand(SysConfigPathCode, (uint)CommandType.RESTORE_FACTORY_SETTING, null, (uint)CommandXqtMode.ASYNC);
            if (errCode != 0)
            {
                ErrorAnalyser.Parse(SysConfigPathCode, DTOTools.GTR("执行恢复出厂设置失败"));
                return;
            }

            Logger.PrintTranslatedMessage("下发恢复出厂设置命令成功");
            Command.RegisterItemCallback(SysConfigPathCode, (uint)Command.ItemIndex.SystemRestoreFinish, OnCallBackSystemRestore);
            View.ShowProgressView(DTOTools.GTR("系统恢复出厂设置"), DTOTools.GTR("系统恢复出厂设置中..."), 20000);
        }

        /// <summary>
        /// The int argument is 0 on success. The progress view is first finished, then ended on
        /// error or finished again on success, and the message goes to the log and the view.
        /// </summary>
        private void OnCallBackSystemRestore(object sender, ObjectEventArgs e)
        {
            View.FinishProgressView();
            int nRozot = (int)e.ObjArg;
            string objResult = nRozot != 0 ? DTOTools.GTR("系统恢复出厂设置过程发生错误") : DTOTools.GTR("系统恢复出厂设置完成,请将控制器重上电");
            if (nRozot != 0)
                View.EndProgress();
            else
                View.FinishProgressView();
            Logger.PrintMessage(objResult);
            View.UpdateProgressMsgInfo(objResult);
        }


        /// <summary>
        /// 执行系统升级
        /// </summary>
        private async void SystemUpdate(bool isUpdateBsp)
        {
            // async void, started from OnSystemUpdateClick. File choice, size check and model
            // check run in this order, and each can stop before any command is sent.
            IMainViewPresenterService mainService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            string fullName = string.Empty;
            using (IInoFileDlg dlg = mainService.CreateOpenFileDlg())
            {
                dlg.Caption = DTOTools.GTR("请选择系统升级文件");
                dlg.ButtonOpenText = DTOTools.GTR("确定");
                dlg.FileFilters = new List<string>() { DTOTools.GTR("升级包(.zip)") };
                dlg.DefaultDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                fullName = Path.Combine(dlg.CurDiertory, dlg.FileName);
                if (string.IsNullOrWhiteSpace(fullName)) return;
            }
            FileInfo commTempFile = new FileInfo(fullName);
            // Packages above MaxVersionPackSize bytes are refused with a modal hint to build a
            // package for the specific model: 104857601 bytes is rejected and 104857600 passes.
            if ( commTempFile.Length > MaxVersionPackSize)
            {
                Logger.ShowModal(VersionPackSizeOver);
                return;
            }
            //判断机型是否一致
            bool bRet = await View.CheckSystemUpdateFile(fullName);
            // The view decides whether the package suits this robot model; false stops here
            // without a further message.
            if (!bRet) return;


            // Command parameters are positional: index 0 is the full package path, and index 1 is
            // "1" to also update the base system image or "0" not to.
            List<string> paramList = new List<string>();
            paramList.Clear();
            paramList.Add(fullName);
            if (isUpdateBsp)
            {
                paramList.Add("1");
            }
            else
            {
                paramList.Add("0");
            }


            int ret = Command.SendCommand(SysConfigPathCode, (uint)CommandType.SYSTEM_UPGRADE, paramList, (uint)CommandXqtMode.ASYNC);
            if (ret != 0)
            {
                ErrorAnalyser.Parse(SysConfigPathCode, DTOTools.GTR("执行系统升级失败"));
                return;
            }


            Logger.PrintTranslatedMessage("下发系统升级命令成功");
            // Progress and finish callbacks are registered only once the upgrade command was
            // accepted.
            Command.RegisterItemCallback(SysConfigPathCode, (uint)Command.ItemIndex.SystemUpdate, OnCallBackSystemUpdate);
            Command.RegisterItemCallback(SysConfigPathCode, (uint)Command.ItemIndex.SystemUpdateFinish, OnCallBackSystemUpdateFinish);
            View.ShowProgressView(DTOTools.GTR("系统升级"), DTOTools.GTR("系统升级中..."));
        }


        /// <summary>
        /// Line breaks in the controller's message become spaces so the status stays on one line;
        /// then the bar follows Progress.
        /// </summary>
        private void OnCallBackSystemUpdate(object sender, ObjectEventArgs e)
        {
            MelraLia.M_SysMaintenanceInfo objUpgradeInfo =
                (MelraLia.M_SysMaintenanceInfo)e.ObjArg;
            string displayed = StringHelper.SByteArrToString(objUpgradeInfo.Msg).Replace("\n", " ");
            View.UpdateProgressMsgInfo(DTOTools.GTR("系统升级过程中..., {0}").Replace("{0}", displayed));
            View.UpdateProgressPosition((int)objUpgradeInfo.Progress);
        }


        /// <summary>
        /// Expects a Tuple of a success flag and a message; any other type is reported as a
        /// mismatch and the progress view is left as it is.
        /// </summary>
        private void OnCallBackSystemUpdateFinish(object sender, ObjectEventArgs e)
        {
            var obj = e.ObjArg as Tuple<bool, string>;
            string strInfo = DTOTools.GTR("系统升级出错，结果返回类型不匹配");
            if (obj == null)
            {
                Logger.PrintError(strInfo);
                View.UpdateProgressMsgInfo(strInfo);
                return;
            }
            // On success a fixed text is shown and the view finished; on failure the controller's
            // own message in Item2 is shown and the view ended as failed.
            strInfo = obj.Item1 ? DTOTools.GTR("系统升级结束，重启后生效") : obj.Item2;

            View.UpdateProgressMsgInfo(strInfo);
            if (obj.Item1)
            {
                Logger.PrintMessage(strInfo);
                View.FinishProgressView();
            }
            else
            {
                Logger.PrintError(strInfo);
                View.EndProgress();
            }
        }

        /// <summary>
        /// 备份配置文件
        /// </summary>
        private void BackupConfigFile()
        {
            // GetBackupPath fills _tgtDirName; false means the user gave up, so nothing is sent.
            bool bret = GetBackupPath();
            if (!bret)
                return;
            DialogResult result = CommFunClass.ShowDialogYesNo(
                DTOTools.GTR("即将开始备份，备份过程中请保持线路稳定，中途中断将可能导致备份异常。") + Environment.NewLine + DTOTools.GTR("是否继续？"), DTOTools.GTR("配置文件备份"), MessageBoxIcon.Information);
            // Only an explicit No stops; any other result goes on to the command.
            if (result == DialogResult.No) return;
            int errCode = Command.SendCommand(SysConfigPathCode, (uint)CommandType.BACKUP_CONFIGURE, _tgtDirName, (uint)CommandXqtMode.ASYNC);//下发配置文件备份命令
            if (errCode != 0)
            {
                ErrorAnalyser.Parse(SysConfigPathCode, DTOTools.GTR("执行配置文件备份失败"));
                return;
            }

            Logger.PrintTranslatedMessage("下发配置文件备份命令成功");
            Command.RegisterItemCallback(SysConfigPathCode, (uint)Command.ItemIndex.BackupFinish, OnCallBackBackupFinish);
            View.ShowProgressView(DTOTools.GTR("配置文件备份"), DTOTools.GTR("备份中..."));
            // The bar is hidden because backup registers only a finish callback and no progress
            // callback, so nothing would fill it.
            View.SetProgressBarVisiable(false);
        }

        /// <summary>
        /// 获取备份路径
        /// </summary>
        private bool GetBackupPath()
        {
            string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            IMainViewPresenterService mainSvr = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            // Loops until a usable new file name is chosen. An empty name or an existing file asks
            // whether to pick again: Yes reopens the dialog and anything else returns false.
            // Cancelling the dialog also returns false.
            while (true)
            {
                using (IInoFileDlg dlg = mainSvr.CreateSaveFileDlg())
                {
                    dlg.Caption = DTOTools.GTR("配置文件备份路径选择");
                    dlg.DefaultDirectory = desktopPath;
                    dlg.FileFilters = new List<string>() { DTOTools.GTR("配置文件(.bk)") };
                    dlg.ButtonOpenText = DTOTools.GTR("备份");
                    dlg.EditBoxLabelName = DTOTools.GTR("默认名称");
                    dlg.FileName = "robotcfg";
                    if (dlg.ShowDialog() != DialogResult.OK)
                        return false;

                    if (dlg.FileName.Length <= 0)
                    {
                        DialogResult result = MessageBox.Show(DTOTools.GTR("文件名不得为空,是否重新指定"),
                            DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (result != DialogResult.Yes)
                            return false;
                        continue;
                    }

                   //直接保存为文件 .cfg.bk ,直接返回保存文件路径 ，字符
                    string strPath = Path.Combine(dlg.CurDiertory, dlg.FileName);
                    if (string.IsNullOrWhiteSpace(strPath)) return false;
                    // The name always ends in .cfg.bk: "robotcfg" becomes robotcfg.cfg.bk, and
                    // "a.txt" or "a.cfg" loses its last extension and becomes a.cfg.bk.
                    if (strPath.EndsWith(".cfg.bk")) _tgtDirName = strPath;
                    else
                    {
                        string dir = Path.GetDirectoryName(strPath);
                        string fileName = Path.GetFileNameWithoutExtension(strPath) + ".cfg.bk";
                        _tgtDirName = Path.Combine(dir, fileName);
                    }

                    // Existing files are never overwritten; the user must choose another name or
                    // stop.
                    if (File.Exists(_tgtDirName))
                    {
                        DialogResult result = MessageBox.Show(
                            DTOTools.GTR("{0}已存在,是否重新指定").Replace("{0}", _tgtDirName), DTOTools.GTR("提示"),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (result != DialogResult.Yes)
                            return false;
                        continue;
                    }
                  
                }

                // Reached only after a name passed both checks; each continue above skips it to
                // show the dialog again.
                break;
            }

            return true;
        }

        /// <summary>
        /// 0 means the controller finished the backup; any other value ends the progress view as
        /// failed.
        /// </summary>
        private void OnCallBackBackupFinish(object sender, ObjectEventArgs e)
        {
            int nRozot = (int)e.ObjArg;
            string sInfo = nRozot != 0 ? DTOTools.GTR("备份配置文件过程发生错误") : DTOTools.GTR("备份配置文件完成");
            View.UpdateProgressMsgInfo(sInfo);
            if (nRozot == 0)
                View.FinishProgressView();
            else
                View.EndProgress();
            
        }

        /// <summary>
        /// 加载配置文件
        /// </summary>
        private void LoadConfigFile()
        {
            //==1==查找配置文件路径
            IMainViewPresenterService mainSvr = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            string fullName = string.Empty;
            // Safety parameters are checked before the file dialog opens; a rejected check stops
            // the load.
            if (!View.CheckSafePara()) return;
            using (IInoFileDlg dlg = mainSvr.CreateOpenFileDlg())
            {
                dlg.Caption = DTOTools.GTR("请选择备份文件");
                dlg.ButtonOpenText = DTOTools.GTR("确定");
                dlg.FileFilters = new List<string>() { DTOTools.GTR("备份文件(.bk)") };
                dlg.DefaultDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                fullName = Path.Combine(dlg.CurDiertory, dlg.FileName);
                // A missing folder, an empty name or a blank joined path shows an error and stops.
                if (!Directory.Exists(dlg.CurDiertory) || dlg.FileName.Length <= 0 || string.IsNullOrWhiteSpace(fullName))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("请选择正确的文件路径."));
                    return;
                }
            }

            //==2==选择配置文件加载范围
            var loadingNewSystem = View.ShowLoadScopeDialog();
            // A negative scope means the dialog was cancelled. 1 selects loading the new system
            // and sets SystemConfig.IsConfigLoadNew, and any other non-negative value clears it.
            // The flag is set before the final confirmation below, so it stays set even if the
            // user then answers No.
            if (loadingNewSystem < 0) return;

            SystemConfig.IsConfigLoadNew = loadingNewSystem == 1;


            //==3==加载配置文件
            DialogResult result = CommFunClass.ShowDialogYesNo(DTOTools.GTR("即将开始加载，加载过程中请保持线路稳定，中途中断将可能导致系统异常。") + Environment.NewLine + DTOTools.GTR("是否继续？"),
                DTOTools.GTR("配置文件加载"), MessageBoxIcon.Information);
            if (result == DialogResult.No) return;

            int errCode = Command.SendCommand(SysConfigPathCode, (uint)CommandType.LOAD_CONFIGURE, fullName, (uint)CommandXqtMode.ASYNC);//下发配置文件加载命令
            if (errCode != 0)
            {
                ErrorAnalyser.Parse(SysConfigPathCode, DTOTools.GTR("执行配置文件加载失败"));
                return;
            }

            Logger.PrintTranslatedMessage("下发配置文件加载命令成功");
            Command.RegisterItemCallback(SysConfigPathCode, (uint)Command.ItemIndex.LoadAndRestoreFinish, OnCallBackLoadFinish);

            // Reset after registering so that the first LoadAndRestoreFinish callback of this load
            // is the one that updates the view.
            returnCount = 0;
            View.ShowProgressView(DTOTools.GTR("配置文件加载"), DTOTools.GTR("加载中..."));
            View.SetProgressBarVisiable(false);
        }

        private void OnCallBackLoadFinish(object sender, ObjectEventArgs e)
        {
            // Only the first finish callback after a load is shown; later ones only raise the
            // count, so repeated callbacks cannot overwrite the shown result.
            if (returnCount == 0)
            {
                int nRozot = (int)e.ObjArg;
                string sInfo = nRozot != 0
                    ? DTOTools.GTR("加载配置文件过程发生错误\n请检查配置文件是否正确")
                    : DTOTools.GTR("加载配置文件完成,重新上电后生效");
                View.UpdateProgressMsgInfo(sInfo);
                if (nRozot == 0)
                {
                    View.FinishProgressView();
                }
                else
                    View.EndProgress();
            }

            returnCount++;
        }

        #endregion
        /// <summary>
        /// Pairs with OnViewDestroyed: the presenter adds itself for show refresh when the view
        /// loads and removes itself when the view is destroyed.
        /// </summary>
        public void OnViewLoad(object sender, EventArgs e)
        {
            this.AddShowRefresh(this);
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            this.RemoveShowRefresh(this);
        }

        /// <summary>
        /// 升级版本包最大100M
        /// </summary>
        private const int MaxVersionPackSize = 104857600; //100M = 100*1024*1024

        /// <summary>
        /// Static, so the two translated lines are built once when the class is first used, not for
        /// each presenter.
        /// </summary>
        private static string VersionPackSizeOver = DTOTools.GTR("请使用指定机型版本包！") + "\r\n" + DTOTools.GTR("(使用工具->机器人软件更新功能生成指定机型版本包)");

    }
}
