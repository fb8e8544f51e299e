/*
 * Hosts the system backup and update panel and runs the checks an update package must pass before
 * use. The constructor creates a SystemBackupAndUpdatePresenter through an MVVMContext, gives it
 * the Controller from the DocumentInfo tag, binds the SystemBackupAndUpdateSubView to it and
 * captures the current SynchronizationContext. The rest implements ISystemBackupAndUpdateView. It
 * offers a safety password prompt, a single ProgressView driven by show, update, finish and end
 * calls, and a load scope dialog. It also provides CheckSystemUpdateFile, which unzips a package
 * into a scratch folder, checks its file list and version against local files, and deletes the
 * folder in the background.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;

using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class SystemBackupAndUpdateView : DataView, ISystemBackupAndUpdateView
    {
        private MVVMContext _mvvmContext;
        private SystemBackupAndUpdatePresenter _presenter;
        SystemBackupAndUpdateSubView _subView = new SystemBackupAndUpdateSubView();
        /// <summary>
        /// Captured in the constructor from the thread that builds the view, so callers can post
        /// work back to it. It is null if that thread has no current context.
        /// </summary>
        public SynchronizationContext SyncContext { get; set; }
        public SystemBackupAndUpdateView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            // The presenter is fetched here so its Controller is set before DoDataBind fetches the
            // view model from the same context again and binds the sub view to it.
            _presenter = _mvvmContext.GetViewModel<SystemBackupAndUpdatePresenter>();
            _presenter.Controller = param.Tag as Controller;
            DoDataBind();
            InitPanel(param.Name, param.Text);
            SyncContext = SynchronizationContext.Current;
            DoAfterDisposed();
        }
        public IPresenter<IView> Presenter { get; private set; }
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(SystemBackupAndUpdatePresenter),
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<SystemBackupAndUpdatePresenter>();
            Presenter = _presenter;
            _subView.BindData(_presenter);
        }
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            foreach (var ctItem in _subView.ListControlItem)
            {
                // Every item of the sub view is refreshed against the given controller with false
                // as the second argument. refreshType is not consulted.
                ctItem.RefreshShow(controller, false);
            }
        }
        public void DoAfterDisposed()
        {
            this.Disposed += (sender, args) =>
            {
                try
                {
                    _subView?.Dispose();
                    _mvvmContext?.Dispose();
                    _mvvmContext = null;
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            };
        }
        public bool CheckSafePara()
        {
            // The password prompt appears only when MQuerySafeParaCabinet returns 0. Any other
            // value returns true at once without asking.
            if (0 == MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MQuerySafeParaCabinet())
            {
                using (InputCheck inputCheck = new InputCheck())
                {
                    inputCheck.Caption = DTOTools.GTR("输入密码");
                    inputCheck.Info = DTOTools.GTR("请输入安全认证密码");
                    inputCheck.ErrText = DTOTools.GTR("密码错误, 请再次输入");
                    inputCheck.DelayTexts = new System.Collections.Generic.List<string> { DTOTools.GTR("验证功能安全密码"), DTOTools.GTR("正在验证功能安全密码中, 请稍后") };
                    inputCheck.TextEditInit(edit =>
                    {
                        // The regex mask and MaxLength together allow at most six digits, for
                        // example 123456, and the digits are shown as asterisks.
                        edit.Properties.Mask.EditMask = "[0-9]{0,6}";
                        edit.Properties.Mask.MaskType = MaskType.RegEx;
                        edit.Properties.MaxLength = 6;
                        edit.Properties.PasswordChar = '*';
                    });
                    inputCheck.CheckRule = str =>
                    {
                        // Input that does not parse as a uint yields -1 without reaching the
                        // controller. Otherwise the controller's password check result is returned
                        // as an int for InputCheck to judge.
                        uint nvalue;
                        if (!uint.TryParse(str, out nvalue))
                            return -1;
                        var nRet = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MCheckSafeParaPassword(ref nvalue);
                        return (int)nRet;
                    };
                    // Any dialog result other than OK, such as a cancel, makes the check fail. The
                    // using block disposes the dialog on both paths.
                    var dlgRes = inputCheck.ShowDialog();
                    if (dlgRes != DialogResult.OK)
                        return false;
                }
            }
            return true;
        }
        public override Control CreateDataPanel()
        {
            return _subView;
        }
        private void SystemBackupAndUpdateView_Load(object sender, EventArgs e)
        {
        }
        #region Impl of ISystemBackupAndUpdateView

        /// <summary>
        /// Holds the most recent ProgressView. Each ShowProgressView call replaces it, and the
        /// methods below act only on that latest instance.
        /// </summary>
        ProgressView _progressView;
        /// <summary>
        /// 展示进度条
        /// </summary>
        /// <param name="msgInfo">展示说明</param>
        /// <param name="totalTime">设置超时时间</param>
        public void ShowProgressView(string caption, string msgInfo = "", int totalTime = 0)
        {
            _progressView = new ProgressView(true, caption)
            {
                TotalTime = totalTime,
                IsTriggerByOutside = true,
                MsgInfo = msgInfo
            };

        }

        public void FinishProgressView()
        {
            _progressView?.Finish();
        }
        /// <summary>
        /// 更新进度条进度
        /// </summary>
        /// <param name="position">进度dengji</param>
        public void UpdateProgressPosition(int position)
        {
            // A call made before any ShowProgressView does nothing, because each progress method
            // checks the field for null first.
            if (_progressView != null)
            {
                _progressView.CurrentPosition = position;
            }
        }

        public void UpdateProgressMsgInfo(string msgInfo)
        {
            if (_progressView != null)
                _progressView.MsgInfo = msgInfo;
        }

        public void EndProgress()
        {
            _progressView?.End();
        }
        public void SetProgressBarVisiable(bool isVisiable)
        {
            _progressView?.SetProgressBarVisiable(isVisiable);
        }
        public int ShowLoadScopeDialog()
        {
            using (SystemBackupLoadDlg systemBackupLoadDlg = new SystemBackupLoadDlg())
            {
                DialogResult dialogResult = systemBackupLoadDlg.ShowDialog();
                // Anything but OK returns -1. Otherwise the scope chosen in the dialog is
                // returned.
                if (dialogResult != DialogResult.OK)
                    return -1;
                else
                    //备份范围：机器参数 运动、机械参数+机器参数 运动、机械参数+机器参数&算法参数  运动
                    return systemBackupLoadDlg.LoadScope;
            }

        }


        public async Task<bool> CheckSystemUpdateFile(string fullName)
        {
            try
            {
                // Extraction goes into a release folder under the application startup directory.
                // That folder is emptied first, so only files from this package are checked.
                string strReleasePath = Path.Combine(Application.StartupPath, RcInstallPathRule.VerReleasePath);
                //先删除
                FileHelper.DeleteAndCreateDirectory(strReleasePath);
                var waitForm = new WaitFormCustom(ParentForm);
                waitForm.ShowForm(UITools.GTR("升级包解压"), UITools.GTR("解压中..."));
                // Decompression runs on a pool thread while the UI thread awaits with the wait
                // form shown. An exception inside the task is logged and becomes false.
                bool bRet = await Task.Run(() =>
                {
                    try
                    {
                        return ZipHelper.Decompress(fullName, strReleasePath);
                    }
                    catch (Exception ex)
                    {
                        Logger.LogMessage(UITools.GTR("导入升级包，解析文件报错：{0}").Replace("{0}", ex?.ToString() ?? ""));
                        return false;
                    }
                });
                waitForm.CloseForm();
                // After a successful unzip, the package's top folder is checked: this is the first
                // directory in the release folder, as returned by FileHelper.GetFirstDirName. It
                // goes through the file list check and then the version check, and either failure
                // returns false at once after showing its own message.
                if (bRet)
                {
                    //1.检查文件是否完整


                    //2.检查版本是否匹配
                    if (!isRcFilesAllExist(Path.Combine(strReleasePath, FileHelper.GetFirstDirName(strReleasePath))))
                    {
                        return false;
                    }
                    if (!isRcVersionMatch(Path.Combine(strReleasePath, FileHelper.GetFirstDirName(strReleasePath))))//备份升级功能
                        return false;
                }
                else
                {
                    // On a failed unzip the user is told, the scratch folder is removed in the
                    // background, and false is returned.
                    CommFunClass.ShowDialogOK(UITools.GTR("升级包解析文件异常，请联系厂家处理！"), MessageBoxIcon.Information);
                    deleteDirAsync(strReleasePath);
                    return false;
                }
                // Reached only when both checks pass. The deletion is started but not awaited, so
                // true may be returned while it still runs.
                deleteDirAsync(strReleasePath);
            }
            catch (Exception ex)
            {
                // Any other exception, such as from the folder or dialog helpers, is logged and
                // reported as false.
                Logger.LogMessage(UITools.GTR("导入升级包，检查升级包文件报错：{0}").Replace("{0}", ex?.ToString() ?? ""));
                return false;
            }

            return true;
        }
        /// <summary>
        /// Compares the package version with the version recorded next to the executable, using
        /// only the first two numbers, after confirming the active controller is connected. Every
        /// failure shows an error box and returns false.
        /// </summary>
        private bool isRcVersionMatch(string strVerFilesFolder)
        {
            string strUpgradeVersion = string.Empty;
            string strVersionFilePath = Path.Combine(strVerFilesFolder, "version");
            if (!File.Exists(strVersionFilePath))
            {
                DevMessageboxHelper.ShowError(DTOTools.GTR("读取版本包的版本失败，请确认版本文件无误！"), DTOTools.GTR("文件有误"));
                return false;
            }
            string[] upgradeVersions = FileHelper.ReadTxtFile(strVersionFilePath);
            if (upgradeVersions != null)
            {
                // The package version comes from the first line starting with sys_ver, taking the
                // text GetSubBetween returns for ':' and ';'.
                var strVers = upgradeVersions.FirstOrDefault(p => p.StartsWith("sys_ver"));
                if (!string.IsNullOrWhiteSpace(strVers))
                {
                    strUpgradeVersion = strVers.GetSubBetween(':', ';');
                }
            }
            if (string.IsNullOrWhiteSpace(strUpgradeVersion))
            {
                DevMessageboxHelper.ShowError(DTOTools.GTR("读取版本包的版本失败，请确认版本文件无误！"), DTOTools.GTR("文件有误"));
                return false;
            }
            // A disconnected active controller stops the check here, before the local VerInfo.ini
            // is read.
            if (!ControllerManager.GetActiveController().IsConnected())
            {
                DevMessageboxHelper.ShowError(DTOTools.GTR("读取控制器版本失败，控制器未连接！"), DTOTools.GTR("版本信息读取失败"));
                return false;
            }
            string strControllerVer = string.Empty;
            string strCurrentPath = Application.ExecutablePath;
            string strCurrentDir = Path.GetDirectoryName(strCurrentPath);
            string strContVersionPath = Path.Combine(strCurrentDir, "VerInfo.ini");
            if (!File.Exists(strContVersionPath))
            {
                DevMessageboxHelper.ShowError(DTOTools.GTR("读取控制器的版本失败！"), DTOTools.GTR("版本信息读取失败"));
                return false;
            }
            var contVersions = FileHelper.ReadTxtFile(strContVersionPath);
            // Unlike the package lookup, this requires the sys_ver: prefix including its colon. If
            // several lines match, the last one wins, because the loop keeps overwriting.
            foreach (string contVer in contVersions)
            {
                if (contVer.StartsWith("sys_ver:"))
                    strControllerVer = contVer.GetSubBetween(':', ';');
            }
            if (string.IsNullOrWhiteSpace(strControllerVer))
            {
                DevMessageboxHelper.ShowError(DTOTools.GTR("读取控制器的版本失败！"), DTOTools.GTR("版本信息读取失败"));
                return false;
            }
            {
                // Every run of digits becomes one number, so 2.5.13 gives [2, 5, 13]. The
                // two-second timeout bounds each regex match.
                Regex r = new Regex(@"[0-9]+", RegexOptions.IgnoreCase | RegexOptions.Singleline, TimeSpan.FromSeconds(2));
                MatchCollection matches_upgradeVersion = r.Matches(strUpgradeVersion);
                List<int> matchNum_upgradeVersion = new List<int>();//版本号
                foreach (Match match in matches_upgradeVersion)
                {
                    var temp = match.Groups[0].Value;//匹配到的数值
                    matchNum_upgradeVersion.Add(int.Parse(temp));
                }
                MatchCollection matches_controllerVersion = r.Matches(strControllerVer);
                List<int> matchNum_controllerVersion = new List<int>();
                foreach (Match match in matches_controllerVersion)
                {
                    var temp = match.Groups[0].Value;
                    matchNum_controllerVersion.Add(int.Parse(temp));
                }
                // Fewer than two numbers on either side cannot be compared and counts as a
                // mismatch.
                if (matchNum_upgradeVersion.Count < 2 || matchNum_controllerVersion.Count < 2)
                {
                    DevMessageboxHelper.ShowError(DTOTools.GTR("请使用与控制器版本匹配的版本包进行操作！"), DTOTools.GTR("版本不匹配"));
                    return false;
                }
                // Only the first two numbers must agree. Package 2.5.13 against controller 2.5.20
                // passes, while 2.6.0 against 2.5.3 fails.
                if (matchNum_upgradeVersion[0] != matchNum_controllerVersion[0]
                    || matchNum_upgradeVersion[1] != matchNum_controllerVersion[1])
                {
                    DevMessageboxHelper.ShowError(DTOTools.GTR("请使用与控制器版本匹配的版本包进行操作！"), DTOTools.GTR("版本不匹配"));
                    return false;
                }
            }
            return true;

        }

        private void deleteDirAsync(string strReleasePath)
        {
            // Starts the recursive delete on the thread pool and returns without waiting, so
            // errors from it are not observed here.
            Task.Run(() =>
            {
                FileHelper.DeleteDir(strReleasePath, true);
            });
        }
        /// <summary>
        /// Checks that every name listed in sysupdate.list is a file directly inside the package
        /// folder. It then rejects a package holding an archive that does not fit the active
        /// controller's parameter layout.
        /// </summary>
        private bool isRcFilesAllExist(string verFolder)
        {
            // Directory.GetFiles is not recursive, so only top-level file names count, and the
            // Contains check below compares them case-sensitively.
            var files = Directory.GetFiles(verFolder).ToList();
            List<string> strRcFileName = new List<string>();
            foreach (var file in files)
            {
                strRcFileName.Add(Path.GetFileName(file));
            }
            // The list is read relative to the working directory, not the startup path used for
            // extraction, and its encoding is detected by EncodingType.GetType.
            string strPath = Path.Combine(Environment.CurrentDirectory, "Config\\UpdateConfig\\sysupdate.list");
            Encoding strEncoding = EncodingType.GetType(strPath);
            string strRc = File.ReadAllText(strPath, strEncoding);
            // Splitting on both CR and LF leaves an empty entry for each CRLF, which the blank
            // check skips. For example, "a.zip\r\nb.bin" gives a.zip, an empty entry, and b.bin.
            string[] rcFile = strRc.Split(Environment.NewLine.ToCharArray());
            foreach (string str in rcFile)
            {
                if (string.IsNullOrWhiteSpace(str))
                {
                    continue;
                }
                if (!strRcFileName.Contains(str))
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("指定的升级包有误，请导入正确的升级包"), UITools.GTR("系统升级"), MessageBoxIcon.Information);
                    return false;
                }
            }
            // A controller flagged IsRobotParamPFfile must not receive params_package.zip, and any
            // other controller must not receive machine_package.zip.
            if (ControllerManager.GetActiveController().IsRobotParamPFfile)//原来参数配置文件在其他文件夹 rciexpress\var\mpac
            {
                if (strRcFileName.Contains("params_package.zip"))
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("指定的升级包有误，请导入版本匹配的升级包"), UITools.GTR("系统升级"), MessageBoxIcon.Information);
                    return false;
                }
            }
            else
            {
                //现在集成在machine_package.zip中
                if (strRcFileName.Contains("machine_package.zip"))//现在集成在machine_package.zip中
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("指定的升级包有误，请导入版本匹配的升级包"), UITools.GTR("系统升级"), MessageBoxIcon.Information);
                    return false;
                }
            }
            return true;
        }
        #endregion

    }
}
