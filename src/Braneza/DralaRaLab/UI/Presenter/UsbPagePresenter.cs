/*
 * Drives the page that turns a removable disk into a robot controller update card. OnCreatBootUsb
 * first checks that the chosen disk is still present and that the enabled channels are configured.
 * It then writes the install config file into the version folder and continues according to the
 * controller version. For IRCore it formats the card and copies the whole version folder to it.
 * For Iportal it hands an image to the burn library, and that library reports back through
 * BurnCardCallback, which marshals each report to UpdateBurnResult on the captured context; a
 * CARD_OK report then starts DoCopyUpdateFiles. _isCreating tells callers whether a run is under
 * way, and _isBurnError mutes further burn reports once an error has arrived.
 */
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using static Braneza.DralaRaLab.BLL.Update.BurnCardHelper;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Carries one burn-library report to UpdateBurnResult: the drive letter, the result kind cast
    /// from the raw message type, and the message text.
    /// </summary>
    public class BurnResponseModel
    {
        public char Disk { get; set; }
        public BurnResultType BrushRes { get; set; }
        public string Message { get; set; }
    }

    public class UsbPagePresenter
    {
        private IUsbPageView _view;

        /// <summary>
        /// 烧录回调函数变量
        /// </summary>
        private BurnCardHelper.MessageCallBackFunc _burnCallback;

        /// <summary>
        /// Captured when the presenter is constructed; BurnCardCallback uses it to run
        /// UpdateBurnResult on that context instead of on the caller's thread.
        /// </summary>
        private SynchronizationContext _syncContext;

        /// <summary>
        /// 烧录过程中出错标志
        /// </summary>
        private bool _isBurnError;

        /// <summary>
        /// 烧录库加载初始化情况
        /// </summary>
        private bool _isBurnLibOk;

        /// <summary>
        /// Set true at the start of OnCreatBootUsb and reset on each exit path, including a burn
        /// error and the end of the copy.
        /// </summary>
        private bool _isCreating;

        public bool IsCreating => _isCreating;

        /// <summary>
        /// Construct this on the UI thread. SynchronizationContext.Current is read here, and if it
        /// is null every Send in BurnCardCallback throws, is caught, and returns -1. The callback
        /// delegate is kept in a field so it stays reachable as long as the presenter, because the
        /// burn library calls it after OnInit has returned.
        /// </summary>
        public UsbPagePresenter(IUsbPageView view)
        {
            this._view = view;
            this._syncContext = SynchronizationContext.Current;
            //禁止回调函数被回收
            this._burnCallback = BurnCardCallback;
            //烧录初始化
            this._isBurnLibOk = BurnCardHelper.OnInit(_view.ViewHandle, _burnCallback);
            //禁止回调函数被回收
            GC.KeepAlive(_burnCallback);
            // _isBurnLibOk keeps whatever OnInit returned and is checked only on the Iportal path.
            this._isBurnError = false;
            this._isCreating = false;
        }

        public void OnPageActivated(object sender, EventArgs e)
        {
            // The disk list is re-read on every activation, so cards inserted after the page was
            // built show up.
            _view.UsbDiskList = UsbHelper.GetUsbDisk();
        }

        /// <summary>
        /// Runs on a pool thread from CopyFilesToUdisk. It calls FormatUsbDisk up to five times and
        /// stops at the first call that returns 0. For example, two failures followed by a success
        /// make three calls and return true; five non-zero results return false.
        /// </summary>
        private bool FormatSdCard()
        {
            char cDisk = '\0';
            cDisk = _view.UsbDiskName;
            int i = 0;
            int nRet = -1;
            while (i < 5 && nRet != 0)
            {
                nRet = UsbHelper.FormatUsbDisk(cDisk);
                i++;
            }
            return nRet == 0;
        }

        /// <summary>
        /// Each early return clears _isCreating. On the Iportal path the flag stays true after this
        /// method returns, until UpdateBurnResult or DoCopyUpdateFiles finishes the run.
        /// </summary>
        public void OnCreatBootUsb(object sender, EventArgs e)
        {
            _isCreating = true;
            if (!IsUsbDiskExisted())
            {
                DevMessageboxHelper.Show(DTOTools.GTR("请选择有效的USB"));
                _isCreating = false;
                return;
            }
            if (!CheckChnCfg())
            {
                _isCreating = false;
                return;
            }

            WizardManager.Instance.PopupWaitForm(DTOTools.GTR("正在生成更新配置文件"));
            // Both branches write the same config file. Only the else branch also checks the
            // channel 1 DSP firmware and copies parameter files.
            if (WizardManager.Instance.SoftPackageType == SoftPackageType.noParam)
            {
                //生成用户配置文件
                GenerateInstallCfgByUserCfg();
            }
            else
            {
                string message = string.Empty;
                //生成用户配置文件
                GenerateInstallCfgByUserCfgNew();

                string Ch1DspFw = _view.Ch1Fw.ToString();
                string Ch1DspPf = _view.Ch1Pf.ToString();

                // DSP firmware is checked only for IRCore. On failure the wait form is closed and
                // the text HandlerDspFw put into message is shown.
                if (RobotControllerVersion.Instance.Version == RobotControllerVersionType.IRCore)
                {
                    if (!PresenterHelper.HandlerDspFw(Ch1DspFw, out message, null))
                    {
                        WizardManager.Instance.CloseWaitForm();
                        DevMessageboxHelper.Show(message);
                        _isCreating = false;
                        return;
                    }
                }

                //如果有参数包，将参数文件拷贝到目标文件夹
                if (PresenterHelper.IsNewPackageWithParam())
                {
                    // Parameter files go under the version folder, so the later copy to the card
                    // picks them up with everything else.
                    var dfAutodetectPath = Path.Combine(WizardManager.Instance.VerFilesFolder, RcUpdatePathNew.RobotParamFolderName);
                    if (!PresenterHelper.CopyParamFileToTagetFolder(Ch1DspFw, Ch1DspPf, dfAutodetectPath, out message))
                    {
                        WizardManager.Instance.CloseWaitForm();
                        DevMessageboxHelper.Show(message);
                        _isCreating = false;
                        return;
                    }
                }
            }

            // IRCore copies files straight onto a freshly formatted card. Iportal burns an image
            // first, and the file copy then starts from the CARD_OK report.
            if (RobotControllerVersion.Instance.Version == RobotControllerVersionType.IRCore)
            {
                // 拷贝其他文件到目标文件夹
                CopyFilesToUdisk();
                _isCreating = false;
            }
            else if (RobotControllerVersion.Instance.Version == RobotControllerVersionType.Iportal)
            {
                // Without a working burn library the Iportal run cannot go on, so it ends here
                // with an error box.
                if (!_isBurnLibOk)
                {
                    WizardManager.Instance.CloseWaitForm();
                    DevMessageboxHelper.Show(DTOTools.GTR("Img镜像烧录库初始化失败，无法进行SD卡烧录制作"), DTOTools.GTR("错误"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _isCreating = false;
                    return;
                }

                //设置烧录镜像路径
                LogFile.Info(DTOTools.GTR("设置烧录img文件路径"));
                // The image is taken from the version folder under the fixed image file name.
                var strImgName = Path.Combine(WizardManager.Instance.VerFilesFolder, RcInstallPathRule.RobotImgFileName);
                // 返回0成功，非0失败
                int nRet = BurnCardHelper.SetImagePath(strImgName);
                if (nRet != 0)
                {
                    WizardManager.Instance.CloseWaitForm();
                    DevMessageboxHelper.Show(DTOTools.GTR("设置烧录img文件路径失败"));
                    _isCreating = false;
                    return;
                }
                // This is cleared before each burn because UpdateBurnResult ignores CARD_OK and
                // progress reports while it is set. Otherwise an error left over from an earlier
                // run would silence this one.
                _isBurnError = false;

                //开始烧录
                RunBurnCard();
            }
        }

        /// <summary>
        /// Only enabled channels are checked. A channel whose firmware or cabinet value equals the
        /// closed marker stops the run with a warning. A disabled channel passes even if both of
        /// its values are the closed marker.
        /// </summary>
        private bool CheckChnCfg()
        {
            if (_view.Ch0Enable)
            {
                if (_view.Ch0Fw == RcInstallRules.StrChClosed
                    || _view.Ch0Pf == RcInstallRules.StrChClosed)
                {
                    DevMessageboxHelper.Show(DTOTools.GTR("未配置机型或柜型"), DTOTools.GTR("提示"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            if (_view.Ch1Enable)
            {
                if (_view.Ch1Fw == RcInstallRules.StrChClosed
                    || _view.Ch1Pf == RcInstallRules.StrChClosed)
                {
                    DevMessageboxHelper.Show(DTOTools.GTR("未配置机型或柜型"), DTOTools.GTR("提示"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            return true;
        }

        //生成隐藏配置文件
        private void GenerateInstallCfgByUserCfg()
        {
            // Any existing config file is deleted and written again from the current view values.
            string strPath = Path.Combine(WizardManager.Instance.VerFilesFolder, RcInstallPathRule.LocalConfigFileName);
            if (File.Exists(strPath))
            {
                File.Delete(strPath);
            }

            // The streams are opened outside the try, so a failure to create the file propagates
            // to the caller.
            FileStream fs = new FileStream(strPath, FileMode.Create);
            StreamWriter writer = new StreamWriter(fs);
            try
            {
                //mode行
                writer.WriteLine(string.Format("MODE:{0};", _view.InstallType.ToString().ToUpper()));

                //CH0FW:FW_Z_X_Y;
                writer.WriteLine(string.Format("CH0FW:{0};",
                        _view.Ch0Fw == RcInstallRules.StrChClosed ?
                        RcInstallRules.StrChClosed : _view.Ch0Fw.ToString() + ".FW"));

                //CH1FW:FW_Z_X_Y;
                writer.WriteLine(string.Format("CH1FW:{0};",
                    _view.Ch1Fw == RcInstallRules.StrChClosed ?
                    RcInstallRules.StrChClosed : _view.Ch1Fw.ToString() + ".FW"));

                //CH0PF:PF_Z_X_Y;
                writer.WriteLine(string.Format("CH0PF:{0};",
                        _view.Ch0Fw == RcInstallRules.StrChClosed ?
                        RcInstallRules.StrChClosed : _view.Ch0Fw.ToString() + ".json"));

                // A channel set to the closed marker writes the marker itself in place of a file
                // name. For example, Ch1Fw "FW_1_2_3" gives "CH1FW:FW_1_2_3.FW;" and
                // "CH1PF:FW_1_2_3.json;".
                writer.WriteLine(string.Format("CH1PF:{0};",
                    _view.Ch1Fw == RcInstallRules.StrChClosed ?
                    RcInstallRules.StrChClosed : _view.Ch1Fw.ToString() + ".json"));

                // The FW and PF lines have no channel prefix and follow channel 1's value.
                writer.WriteLine(string.Format("FW:{0};", _view.Ch1Fw == RcInstallRules.StrChClosed ?
                        RcInstallRules.StrChClosed : _view.Ch1Fw.ToString() + ".FW"));

                writer.WriteLine(string.Format("PF:{0};", _view.Ch1Fw == RcInstallRules.StrChClosed ?
                        RcInstallRules.StrChClosed : _view.Ch1Fw.ToString() + ".json"));

                // Ch1Pf is written as it is, with no extension added.
                writer.WriteLine(string.Format("IRCB:{0};", _view.Ch1Pf));
                writer.Flush();
            }
            catch (Exception ex)
            {
                // Write errors are logged and swallowed, so the file can be left partly written
                // while the run carries on.
                Logger.LogException(ex);
            }
            writer.Close();
            fs.Close();
        }

        private async void CopyFilesToUdisk()
        {
            WizardManager.Instance.UpdateDescription(DTOTools.GTR("正在格式化卡"));

            // Formatting runs on a pool thread so the UI stays responsive while the wait form is
            // shown.
            Task<bool> taskRet = Task<bool>.Run(() =>
            {
                return FormatSdCard();
            });
            var bRet = await taskRet;
            // The wait form is closed whether formatting succeeded or not, and a second one is
            // opened for the copy.
            WizardManager.Instance.CloseWaitForm();
            if (!bRet)
            {
                DevMessageboxHelper.Show(DTOTools.GTR("SD卡格式化失败"));
                return;
            }

            WizardManager.Instance.PopupWaitForm(DTOTools.GTR("制作中"));
            FolderObj _fileObj = new FolderObj();
            _fileObj.CopyFileEvent += OnCopyFile;
            // Copies the whole version folder to the root of the selected drive, for example
            // "E:\". OnCopyFile reports progress as each file is copied.
            int ret = _fileObj.CopyToTargetPath(WizardManager.Instance.VerFilesFolder,
                string.Format(@"{0}:\", _view.UsbDiskName));
            WizardManager.Instance.CloseWaitForm();
            // Only a return of 0 counts as success. Any other value is shown to the user in the
            // error text.
            if (ret == 0)
            {
                DevMessageboxHelper.Show(DTOTools.GTR("机器人版本更新SD卡制作完成"));
                _view.PageCompleted();
            }
            else
            {
                DevMessageboxHelper.Show(DTOTools.GTR("机器人版本更新SD卡制作出错，返回值={0}")
                    .Replace("{0}", ret.ToString()));
            }
        }

        /// <summary>
        /// The sender is expected to be text. Anything else is passed on as null.
        /// </summary>
        public void OnCopyFile(object sender, EventArgs e)
        {
            WizardManager.Instance.UpdateDescription(sender as string);
        }

        private bool isUsbEmpty()
        {
            string pathHead = string.Format(@"{0}:\", _view.UsbDiskName);
            DirectoryInfo info = new DirectoryInfo(pathHead);
            if (info.GetFiles().Length + info.GetDirectories().Length == 0)
            {
                return true;
            }

            return false;
        }
        #region 新包处理

        /// <summary>
        /// Writes the same lines, in the same order, as GenerateInstallCfgByUserCfg. OnCreatBootUsb
        /// uses this one when the package type is not noParam.
        /// </summary>
        private void GenerateInstallCfgByUserCfgNew()
        {
            string strPath = Path.Combine(WizardManager.Instance.VerFilesFolder, RcInstallPathRule.LocalConfigFileName);
            if (File.Exists(strPath))
            {
                File.Delete(strPath);
            }

            FileStream fs = new FileStream(strPath, FileMode.Create);
            StreamWriter writer = new StreamWriter(fs);
            try
            {
                //mode行
                writer.WriteLine(string.Format("MODE:{0};", _view.InstallType.ToString().ToUpper()));

                //CH0FW:FW_Z_X_Y;
                writer.WriteLine(string.Format("CH0FW:{0};",
                        _view.Ch0Fw == RcInstallRules.StrChClosed ?
                        RcInstallRules.StrChClosed : _view.Ch0Fw.ToString() + ".FW"));

                //CH1FW:FW_Z_X_Y;
                writer.WriteLine(string.Format("CH1FW:{0};",
                    _view.Ch1Fw == RcInstallRules.StrChClosed ?
                    RcInstallRules.StrChClosed : _view.Ch1Fw.ToString() + ".FW"));

                //CH0PF:PF_Z_X_Y;
                writer.WriteLine(string.Format("CH0PF:{0};",
                        _view.Ch0Fw == RcInstallRules.StrChClosed ?
                        RcInstallRules.StrChClosed : _view.Ch0Fw.ToString() + ".json"));

                writer.WriteLine(string.Format("CH1PF:{0};",
                    _view.Ch1Fw == RcInstallRules.StrChClosed ?
                    RcInstallRules.StrChClosed : _view.Ch1Fw.ToString() + ".json"));

                writer.WriteLine(string.Format("FW:{0};", _view.Ch1Fw == RcInstallRules.StrChClosed ?
                        RcInstallRules.StrChClosed : _view.Ch1Fw.ToString() + ".FW"));

                writer.WriteLine(string.Format("PF:{0};", _view.Ch1Fw == RcInstallRules.StrChClosed ?
                        RcInstallRules.StrChClosed : _view.Ch1Fw.ToString() + ".json"));

                writer.WriteLine(string.Format("IRCB:{0};", _view.Ch1Pf));
                writer.Flush();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            writer.Close();
            fs.Close();
        }
        #endregion

        #region 烧img

        private bool CompressFilesAsImg()
        {
            try
            {
                //img.cfg相关
                string imgcfgTemplate = Path.Combine(Application.StartupPath, RcInstallPathRule.ImgModuleCfgFile);
                string addMsgFileName = Path.Combine(Application.StartupPath, RcInstallPathRule.AddFilesMsgFile);
                string packBatFile = Path.Combine(Application.StartupPath, RcInstallPathRule.ImgPackBatFile);
                string reNameBatFile = Path.Combine(Application.StartupPath, RcInstallPathRule.RenameBatFile2);

                var newImgName = Path.GetFileNameWithoutExtension(
                WizardManager.Instance.VerSrcPackName) + RcInstallPathRule.VerFileExt2;
                string cabFilesFolder = WizardManager.Instance.VerFilesFolder;
                string imgFilesFolder = WizardManager.Instance.VerFilesFolder;
                var bootPackFullName = Path.Combine(imgFilesFolder, newImgName);

                LogFile.Info(DTOTools.GTR("image.cfg配置文件生成"));
                if (!ImgHelper.HandleImageCfg(imgcfgTemplate, addMsgFileName, newImgName, cabFilesFolder))
                {
                    DevMessageboxHelper.Show(DTOTools.GTR("压缩img所依赖的配置文件生成失败"));
                    return false;
                }

                LogFile.Info(DTOTools.GTR("压缩img"));
                if (!ImgHelper.CompressAsImg(packBatFile, imgFilesFolder, imgFilesFolder))
                {
                    DevMessageboxHelper.Show(DTOTools.GTR("压缩img失败"));
                    return false;
                }
                if (!File.Exists(bootPackFullName))
                {
                    DevMessageboxHelper.Show(DTOTools.GTR("压缩img失败，目标img文件不存在"));
                    return false;
                }

                LogFile.Info(DTOTools.GTR("设置烧录img文件路径"));
                // 返回0成功，非0失败
                if (BurnCardHelper.SetImagePath(bootPackFullName) != 0)
                {
                    DevMessageboxHelper.Show(DTOTools.GTR("设置烧录img文件路径失败"));
                    return false;
                }

                LogFile.Info(DTOTools.GTR("重命名文件"));
                if (!ImgHelper.RenameFiles(reNameBatFile, imgFilesFolder))
                {
                    DevMessageboxHelper.Show(DTOTools.GTR("压缩完成，但重命名文件失败"));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.Exception(ex);
                throw;
            }
        }

        private void RunBurnCard()
        {
            try
            {
                // Burns to the drive currently selected in the view.
                var cDisk = _view.UsbDiskName;
                uint dwFilesystem = 0;

                WizardManager.Instance.UpdateDescription(DTOTools.GTR("开始烧录"));
                LogFile.Info(DTOTools.GTR("执行烧录函数"));
                // A true result only means the burn has started. Progress, completion and errors
                // arrive later through BurnCardCallback.
                if (!BurnCardHelper.BurnCard(cDisk, dwFilesystem))
                {
                    DevMessageboxHelper.Show(DTOTools.GTR("启动SD卡烧录失败，请稍候重试"));
                    WizardManager.Instance.CloseWaitForm();
                    _isCreating = false;
                    return;
                }
            }
            catch (Exception ex)
            {
                LogFile.Exception(ex);
                // Exceptions are logged and rethrown to OnCreatBootUsb.
                throw;
            }
        }

        /// <summary>
        /// 烧录回调信息处理
        /// </summary>
        /// <param name="disk"></param>
        /// <param name="lpMessage"></param>
        /// <param name="msgType"></param>
        /// <returns></returns>
        public int BurnCardCallback(char disk, string lpMessage, uint msgType)
        {
            try
            {
                // The raw msgType is cast to BurnResultType without a range check. Values that
                // match no case fall to the default branch of UpdateBurnResult.
                int nRet = 0;
                var rspModel = new BurnResponseModel()
                {
                    Disk = disk,
                    Message = lpMessage,
                    BrushRes = (BurnResultType)msgType
                };

                LogFile.Info(DTOTools.GTR("烧录回调信息发送"));
                // Send waits until UpdateBurnResult has finished on the captured context, so the
                // library gets 0 only after the report has been handled. Any exception caught here
                // makes the callback return -1.
                _syncContext.Send(UpdateBurnResult, rspModel);
                return nRet;
            }
            catch (Exception ex)
            {
                LogFile.Exception(ex);
                return -1;
            }
        }

        /// <summary>
        /// 在UI线程更新烧录结果信息
        /// </summary>
        /// <param name="message"></param>
        public void UpdateBurnResult(object message)
        {
            try
            {
                // Objects that are not a BurnResponseModel are ignored.
                if (message is BurnResponseModel)
                {
                    BurnResponseModel msg = message as BurnResponseModel;
                    switch (msg.BrushRes)
                    {

                        // Completion starts the file copy only when no error was reported during
                        // this run.
                        case BurnResultType.CARD_OK:
                            if (!_isBurnError)
                            {
                                LogFile.Info(DTOTools.GTR("烧录完成"));
                                WizardManager.Instance.UpdateDescription(DTOTools.GTR("烧录img进度：100%"));
                                DoCopyUpdateFiles();
                            }
                            break;
                        case BurnResultType.CARD_PROGRESS:
                            if (!string.IsNullOrEmpty(msg.Message) && !_isBurnError)
                            {
                                // Zero progress values "0" and "0%" are not shown. A value such as
                                // "45%" is logged and replaces the wait form text.
                                if (msg.Message != "0" && msg.Message != "0%")
                                {
                                    LogFile.Info(DTOTools.GTR("烧录img进度：{0}")
                                        .Replace("{0}", msg.Message));
                                    WizardManager.Instance.UpdateDescription(DTOTools.GTR("烧录img进度：{0}")
                                        .Replace("{0}", msg.Message));
                                }
                            }
                            break;
                        case BurnResultType.CARD_STEP:
                        case BurnResultType.CARD_INFO:
                        case BurnResultType.CARD_WARN:
                            // Step, info and warning texts are shown even after an error, since
                            // _isBurnError is not checked here.
                            Thread.Sleep(100);
                            LogFile.Info(msg.Message);
                            WizardManager.Instance.UpdateDescription(msg.Message);
                            break;

                        // 错误返回
                        case BurnResultType.CARD_ERROR:
                            // Setting the flag makes later CARD_OK and progress reports do
                            // nothing, so a failed burn never goes on to the copy.
                            _isBurnError = true;
                            LogFile.Info(msg.Message);
                            WizardManager.Instance.CloseWaitForm();
                            DevMessageboxHelper.Show(DTOTools.GTR("机器人版本更新SD卡制作出错，烧录img文件失败，异常信息：{0}")
                                .Replace("{0}", msg.Message));
                            _isCreating = false;
                            break;

                        // Unknown result kinds are ignored.
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.Exception(ex);
                throw;
            }
        }

        #endregion 烧img

        #region 拷贝
        /// <summary>
        /// 实施拷贝
        /// </summary>
        private void DoCopyUpdateFiles()
        {
            try
            {
                // The disk is checked again because the card may have been removed while the burn
                // was running.
                if (!IsUsbDiskExisted())
                {
                    WizardManager.Instance.CloseWaitForm();
                    DevMessageboxHelper.Show(DTOTools.GTR("请选择有效的USB"));
                    _isCreating = false;
                    return;
                }
                else
                {
                    //将dspfw_mapping.list拷贝到verfiles文件夹，再一起拷贝到U盘
                    string sourcePath = RcUpdatePathNew.DspFwMappingFilePath;
                    string fileName = Path.GetFileName(sourcePath);
                    string dFile = Path.Combine(WizardManager.Instance.VerFilesFolder, fileName);
                    // The mapping file is copied into the version folder only when it is not there
                    // yet. If neither the copy nor the source exists, the run stops.
                    if (!File.Exists(dFile))
                    {
                        if (File.Exists(sourcePath))
                        {
                            File.Copy(sourcePath, dFile, true);
                        }
                        else
                        {
                            WizardManager.Instance.CloseWaitForm();
                            DevMessageboxHelper.Show(DTOTools.GTR("机器人版本更新SD卡制作出错，Dsp相关文件缺失"));
                            _isCreating = false;
                            return;
                        }
                    }

                    LogFile.Info(DTOTools.GTR("开始向SD卡拷贝文件"));
                    WizardManager.Instance.UpdateDescription(DTOTools.GTR("开始向SD卡拷贝文件"));

                    List<string> fileNames = new List<string>();
                    // These names are copied from the version folder to the card root by the loop
                    // below.
                    fileNames.Add("config");
                    fileNames.Add("dspfw_mapping.list");
                    fileNames.Add("fpga.bin");
                    fileNames.Add("params_package.zip");
                    fileNames.Add("ROBOT.hex");
                    fileNames.Add("version");
                    // ROBOT_t.hex is added only for the Install type, so other install types never
                    // copy it.
                    if (_view.InstallType == RobotControllerInstallType.Install) fileNames.Add("ROBOT_t.hex");
                    fileNames.Add("CoreMCUEtherCATSlave.bin");
                    fileNames.Add("fpga_withoutecatslaver.bin");

                    string umPath = string.Format(@"{0}:\", _view.UsbDiskName);
                    FolderObj _fileObj = new FolderObj();
                    _fileObj.CopyFileEvent += OnCopyFile;

                    string commonPath = Path.Combine(WizardManager.Instance.VerFilesFolder, "common");
                    string servFilePath = Path.Combine(WizardManager.Instance.VerFilesFolder,
                    RcInstallPathRule.ServFilesName);
                    string teachFilePath = Path.Combine(WizardManager.Instance.VerFilesFolder,
                        RcInstallPathRule.TeachFilesName);

                    //拷贝文件夹
                    //1.Common文件夹
                    LogFile.Info(DTOTools.GTR("Common文件夹拷贝"));
                    // The three folders are copied in order: common, servo, then teach pendant.
                    // The first non-zero result stops the run with a message naming that folder.
                    int res = _fileObj.CopyToTargetPath(commonPath, Path.Combine(umPath, "common"));
                    if (res != 0)
                    {
                        WizardManager.Instance.CloseWaitForm();
                        DevMessageboxHelper.Show(DTOTools.GTR("机器人版本更新SD卡制作出错，common文件夹拷贝失败"));
                        _isCreating = false;
                        return;
                    }

                    //2.compfw_pf文件夹
                    LogFile.Info(DTOTools.GTR("伺服相关文件夹拷贝"));
                    res = _fileObj.CopyToTargetPath(servFilePath,
                        Path.Combine(umPath, RcInstallPathRule.ServFilesName));
                    if (res != 0)
                    {
                        WizardManager.Instance.CloseWaitForm();
                        DevMessageboxHelper.Show(DTOTools.GTR("机器人版本更新SD卡制作出错，伺服相关文件夹拷贝失败"));
                        _isCreating = false;
                        return;
                    }

                    //3.teach文件夹
                    LogFile.Info(DTOTools.GTR("示教器相关文件夹拷贝"));
                    res = _fileObj.CopyToTargetPath(teachFilePath,
                        Path.Combine(umPath, RcInstallPathRule.TeachFilesName));
                    if (res != 0)
                    {
                        WizardManager.Instance.CloseWaitForm();
                        DevMessageboxHelper.Show(DTOTools.GTR("机器人版本更新SD卡制作出错，示教器相关文件夹拷贝失败"));
                        _isCreating = false;
                        return;
                    }

                    //拷贝文件
                    LogFile.Info(DTOTools.GTR("其他相关文件夹拷贝"));
                    foreach (var item in fileNames)
                    {
                        var sFile = Path.Combine(WizardManager.Instance.VerFilesFolder, item);
                        // These two files are optional and are skipped when missing. Any other
                        // listed file that is missing stops the run through CopyUpdateFile
                        // returning false.
                        if (item == "CoreMCUEtherCATSlave.bin" || item == "fpga_withoutecatslaver.bin")
                        {
                            if (!File.Exists(sFile)) continue;
                        }
                        var dFile2 = Path.Combine(umPath, item);
                        bool bRet = CopyUpdateFile(sFile, dFile2);
                        if (!bRet)
                        {
                            WizardManager.Instance.CloseWaitForm();
                            DevMessageboxHelper.Show(DTOTools.GTR("机器人版本更新SD卡制作出错，配置文件{0}拷贝失败")
                                .Replace("{0}", sFile));
                            _isCreating = false;
                            return;
                        }
                    }

                    LogFile.Info(DTOTools.GTR("机器人版本更新SD卡制作完成"));
                    WizardManager.Instance.CloseWaitForm();
                    DevMessageboxHelper.Show(DTOTools.GTR("机器人版本更新SD卡制作完成"));

                    _isCreating = false;
                    // PageCompleted is called only on this success path.
                    _view.PageCompleted();
                }
            }
            catch (Exception ex)
            {
                LogFile.Exception(ex);
                throw;
            }
        }

        /// <summary>
        /// 拷贝文件
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <param name="targetFile"></param>
        /// <returns></returns>
        private bool CopyUpdateFile(string sourceFile, string targetFile)
        {
            // Returns false only when the source is missing. File.Copy errors propagate to
            // DoCopyUpdateFiles, which logs and rethrows them.
            if (!File.Exists(sourceFile))
            {
                return false;
            }
            // An existing file of the same name on the card is overwritten.
            File.Copy(sourceFile, targetFile, true);
            return true;
        }
        #endregion 拷贝

        /// <summary>
        /// 判断指定Usb磁盘是否有效
        /// </summary>
        /// <returns></returns>
        public bool IsUsbDiskExisted()
        {
            //检查是否存在可用Usb磁盘
            int nCount = 0;
            List<string> diskList = new List<string>();
            diskList.Clear();
            // An empty list returns false at once.
            diskList = UsbHelper.GetUsbDisk();
            nCount = diskList.Count;
            if (nCount <= 0)
                return false;

            // Compares the first character of each entry with the selected letter. For example, an
            // entry starting with 'E' and a selected 'E' returns true, while a selected 'e'
            // matches nothing and returns false.
            for (int i = 0; i < nCount; i++)
            {
                //检查指定Usb磁盘是否存在
                if (diskList[i].ToCharArray()[0] == _view.UsbDiskName)
                {
                    // The matched letter must also be an uppercase A to Z.
                    if ('A' > _view.UsbDiskName || _view.UsbDiskName > 'Z')
                    {
                        return false;
                    }
                    return true;
                }
            }
            return false;
        }
    }
}
