/*
 * Drives a network install or update of a robot controller from a wizard page. OnStart runs one
 * fixed pipeline: confirm, ping, write the install config, stage and zip the version package, copy
 * the install script and reboot binary, upload everything over FTP, run the installer over Telnet,
 * then handle the reboot. The pipeline stops at the first failing step. The slow steps run on
 * thread-pool tasks that OnStart awaits. The fields _ch1Fw and _ircb are filled while the config
 * file is written and read later when the package is zipped and the install command is built, so
 * config generation must come first. OnActivated lets an external operation fill in the view and
 * start the same pipeline with dialogs suppressed.
 */
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.ShowingStrategy;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// One instance serves one page view. Its private fields carry values from one step of a run to
    /// a later step, so the order of calls in OnStart matters.
    /// </summary>
    public class NetPagePresenter
    {
        private INetPageView _view;
        /// <summary>
        /// Set at the start of a run and cleared on both exit paths of OnStart, so a second click
        /// during any await returns at once instead of starting a parallel run.
        /// </summary>
        private bool _updating;

        /// <summary>
        /// Channel 1 file names derived from the chosen model. _ch1Fw is read later:
        /// GenerateInstallZip and StartNetInstall strip ".FW" from it to get back the bare model
        /// name.
        /// </summary>
        private string _ch1Pf = "";
        private string _ch1Fw = "";

        private string _ch0Pf = "";
        private string _ch0Fw = "";

        /// <summary>
        /// Cabinet value. In manual config it comes from the view's Ch1Pf, and from an uploaded
        /// config it comes from the IRCB key. StartNetInstall refuses an install when it is empty.
        /// </summary>
        private string _ircb = "";

        /// <summary>
        /// Set to true by OnActivated just before it calls OnStart. While true, the confirmation
        /// prompt, the manual config popup and every message box are skipped, and errors go only to
        /// the log.
        /// </summary>
        private bool _opAuto = false;
        /// <summary>
        /// Mirrors the external operation's BSP flag; OnActivated sets it to true or false on each
        /// activation.
        /// </summary>
        public bool IsUpdateBspConfig = false;

        public NetPagePresenter(INetPageView view)
        {
            _view = view;
            _updating = false;
        }

        /// <summary>
        /// Runs the whole install or update as one do/while(false) block. Every failing step breaks
        /// out to the shared cleanup at the end, which logs and shows strErrMsg only when it is
        /// non-empty. Success returns early from inside the block after closing the wait form and
        /// offering the reboot. Because it is async void, callers cannot await it, and the
        /// _updating flag is the only thing that stops overlapping runs.
        /// </summary>
        public async void OnStart(object sender, EventArgs e)
        {
            if (_updating)
                return;

            int ret = 0;
            _updating = true;
            string strErrMsg = "";
            // The default warning text. It is swapped below for a longer one when the package
            // carries model parameters, because that kind of update also overwrites the parameters
            // stored on the controller.
            string tips = DTOTools.GTR("即将开始更新,请在更新过程中保持线路稳定,中途中断将导致必须开柜使用SD卡刷机。\n是否继续？");

            if (PresenterHelper.IsNewPackageWithParam())
            {
                tips = DTOTools.GTR("即将开始更新,更新过程会将本体存储的机型参数更新,请在更新过程中保持线路稳定,中途中断将导致必须开柜使用SD卡刷机。\n是否继续？");
            }

            // The loop body runs exactly once. It is used only so that each failure can break
            // straight to the cleanup below.
            do
            {
                // In manual mode, any answer other than OK ends the run with an empty strErrMsg,
                // so the cleanup closes the wait form and logs nothing.
                if (!_opAuto && !(DialogResult.OK == DevMessageboxHelper.Show(tips, DTOTools.GTR("警告"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)))
                    break;

                // A fresh install with manual configuration needs the model picked in a popup
                // first. Cancelling the popup ends the run silently, just like cancelling the
                // warning.
                if (!_opAuto && _view.InstallType == RobotControllerInstallType.Install && _view.CfgWay == RobotCfgWay.Manual)
                    if (!_view.PopupRobotConfigView())
                        break;

                // The wait form is opened here and closed on both the success path and the failure
                // path.
                WizardManager.Instance.PopupWaitForm(DTOTools.GTR("更新中"));

#region PingTask

                WizardManager.Instance.UpdateDescription(DTOTools.GTR("尝试连接控制器"));
                // Polls the controller IP for up to 20 seconds, sleeping 200 ms before each
                // attempt, and stops at the first reply. For example, a controller that answers on
                // the third try returns true after about 600 ms plus the ping times. If every ping
                // returned at once, there would be about 100 tries before the window closes.
                Task<bool> taskPingRet = Task.Run(() =>
                {
                    bool pingRet = false;
                    var nowTask = DateTime.Now;

                    while (TimeDiff.ByMilliseconds(nowTask, DateTime.Now) < 20000)
                    {
                        Thread.Sleep(200);
                        pingRet = EtherNetHelper.Instance.PcPingTargetIp(_view.RcIp);
                        if (pingRet)
                            break;
                    }

                    return pingRet;
                });
#endregion

                //等待Ping结果
                bool bPing = await taskPingRet;
                // The IP is put into the translated text by replacing the literal "{0}"
                // placeholder, not by string.Format.
                if (!bPing)
                {
                    strErrMsg = DTOTools.GTR("指定的IP{0}没有响应，请确认目标控制器的IP是否准确且已正常启动").Replace("{0}", _view.RcIp);
                    break;
                }

                // Clears the staging folders left by a previous run before any new files are
                // written. Any folder it cannot remove is wiped again by GenerateInstallZip.
                DelTempFolder();
                //生成更新时的配置文件
                WizardManager.Instance.UpdateDescription(DTOTools.GTR("生成更新配置文件"));
                // GenerateCfgFile shows and logs its own errors, so a failure here breaks out with
                // strErrMsg still empty.
                ret = GenerateCfgFile();
                if (ret != 0)
                    break;

                WizardManager.Instance.UpdateDescription(DTOTools.GTR("压缩文件"));
                // errMsg is captured by the lambda through the out parameter. It is read only
                // after the await, so the value written on the pool thread is the one seen here.
                string errMsg = string.Empty;
#region CompressTask
                //压缩文件
                Task<bool> taskCompress = Task.Run(() =>
                {
                    // Building and zipping the package can take a while, so it runs on the thread
                    // pool to keep the UI responsive while the wait form shows progress.
                    return GenerateInstallZip(out errMsg);
                });
#endregion
                //等待压缩完成
                bool bCompress = await taskCompress;
                if (!bCompress)
                {
                    strErrMsg = errMsg;
                    break;
                }

                //把版本包拷到目标文件夹区
                ret = CopyShellToInstallPath();
                // Both copy steps write into the ready-download folder, which GenerateInstallZip
                // has just deleted and recreated. They must therefore run after the zip step, or
                // their files would be wiped. Like GenerateCfgFile, they report their own errors.
                if (ret != 0)
                    break;

                ret = CopyBinToInstallPath();
                if (ret != 0)
                    break;

#region UploadDataTask
                //上传软件到目标Ip
                WizardManager.Instance.UpdateDescription(DTOTools.GTR("上传更新文件至控制器"));
                //发送数据压缩包
                string tgtIp = _view.RcIp;
                // The IP is read from the view into tgtIp once and reused by both the upload task
                // and the install task.
                Task<int> taskUpload = Task.Run(() =>
                {
                    return DownloadVersionZipToRc(tgtIp);
                });
#endregion
                ret = await taskUpload;
                // DownloadVersionZipToRc returns 0 on success or a negative step code, and that
                // code is shown to the user. For example, -1 means both FTP logon attempts failed.
                if (ret != 0)
                {
                    strErrMsg = DTOTools.GTR("上传更新文件失败，返回值={0}").Replace("{0}", ret.ToString());
                    break;
                }
                //控制器执行更新
                WizardManager.Instance.UpdateDescription(DTOTools.GTR("控制器执行更新"));
#region CtrlInstallType
                // StartNetInstall returns null on success and a ready-made error message
                // otherwise.
                Task<string> taskCmdRc = Task.Run(() =>
                {
                    return StartNetInstall(tgtIp);
                });
#endregion
                string retStr = await taskCmdRc;
                if (retStr != null)
                {
                    strErrMsg = retStr;
                    break;
                }

                //更新成功
                _updating = false;
                WizardManager.Instance.CloseWaitForm();
                RebootRc();
                _view.PageCompleted();
                LogFile.Info(DTOTools.GTR("更新成功"));
                return;
            } while (false);

            // The shared exit for every break: it clears the run flag and closes the wait form
            // before any error is reported.
            _updating = false;
            WizardManager.Instance.CloseWaitForm();
            // The message is empty after a user cancel and after steps that reported their own
            // error, so those cases produce no extra log entry or dialog.
            if (strErrMsg.Length > 0)
            {
                LogFile.Err(strErrMsg);
                if (!_opAuto)
                    DevMessageboxHelper.Show(strErrMsg);
            }
        }

        /// <summary>
        /// Picks how the install config file is produced. An update, or automatic configuration,
        /// fetches the controller's own config and rewrites it. A manual install writes the file
        /// from the view's choices in the old or new package format. Every fetch or rewrite failure
        /// becomes -1. An install whose CfgWay is neither Auto nor Manual writes nothing and still
        /// returns 0.
        /// </summary>
        private int GenerateCfgFile()
        {
            if (_view.InstallType == RobotControllerInstallType.Update || _view.CfgWay == RobotCfgWay.Auto)
            {
                // UploadRcMotioncfg returns -1 to -10 for different failing steps. Here they all
                // collapse into the same message and a -1 result.
                int ret = UploadRcMotioncfg(_view.RcIp);
                if (ret < 0)
                {
                    if (!_opAuto)
                    {
                        DevMessageboxHelper.Show(DTOTools.GTR("未从控制器读取到机型配置文件，请手动设定"));
                    }
                    LogFile.Err(DTOTools.GTR("未从控制器读取到机型配置文件，请手动设定"));
                    return -1;
                }

                int ret2 = GenerateInstallCfgByUploadFile();
                if (ret2 < 0)
                    return -1;
            }
            else
            {
                if (_view.CfgWay == RobotCfgWay.Manual)
                {
                    // The old package format names the parameter files ".Default.PF", while the
                    // new format uses ".json". Each format has its own writer.
                    if (WizardManager.Instance.SoftPackageType == SoftPackageType.OldPF)
                    {
                        GenerateInstallCfgByUserCfg();
                    }
                    else
                    {
                        GenerateInstallCfgByUserCfgNew();
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Fetches the controller's current config file into the local upload folder. It logs on
        /// over FTP, makes sure the remote install folder exists and is empty, uses Telnet to copy
        /// the config file into that folder, then downloads it over FTP. It returns 0 on success.
        /// The failure codes are: -1 logon, -2 root listing, -3 folder listing, -4 re-listing, -5
        /// folder still missing, -6 Telnet connect, -7 cd, -8 listing the folder, -9 config file
        /// not found, -10 download.
        /// </summary>
        private int UploadRcMotioncfg(string targetIp)
        {
            MFtpClient ftpClient = new MFtpClient();

            string ip = targetIp;
            // The logon is tried on the main FTP port first and then on the backup port. Only when
            // both fail does the method give up with -1.
            if (!ftpClient.LogOn(ip, RcInstallRules.FtpPort, RcInstallRules.FtpAccount, RcInstallRules.FtpPassword))
            {
                //再尝试备用端口
                if (!ftpClient.LogOn(ip, RcInstallRules.FtpPort2, RcInstallRules.FtpAccount, RcInstallRules.FtpPassword))
                {
                    ftpClient.LogOff();
                    return -1;
                }
            }
            
            string[] retPath = new string[0];
            if (!ftpClient.List(ref retPath))
            {
                ftpClient.LogOff();
                return -2;
            }

            // Folder names are matched exactly, using string.Equals against each entry of the root
            // listing.
            IEnumerable<string> updateFolder = retPath.Where(fileObj => fileObj.Equals(RcInstallPathRule.RemoteInstallFolderName));
            if (updateFolder.Any())
            {
                ftpClient.Cd(RcInstallPathRule.RemoteInstallFolderName);
                string[] rtPath = new string[0];
                if (!ftpClient.List(ref rtPath))
                {
                    ftpClient.LogOff();
                    return -3;
                }

                // Every entry in the install folder is deleted one by one. The results of the
                // deletes are not checked.
                foreach (var delFile in rtPath)
                {
                    ftpClient.Delete(delFile);
                }

                // Returns to the parent folder so that the listing below is of the root again.
                ftpClient.Cd("..");
            }
            else
                ftpClient.MakeDir(RcInstallPathRule.RemoteInstallFolderName);

            //确认正式更新文件夹存在
            string[] backPath = new string[0];
            // The root is listed again to confirm the install folder exists, whether it was just
            // cleared or just created.
            if (!ftpClient.List(ref backPath))
            {
                ftpClient.LogOff();
                return -4;
            }

            IEnumerable<string> updateFolderTwo = backPath.Where(fileObj => fileObj.Equals(RcInstallPathRule.RemoteInstallFolderName));
            if (!updateFolderTwo.Any())
                return -5;

            //Telnet更新机型配置文件
            InoTelnet inoTelnet = new InoTelnet(targetIp, RcInstallRules.TelnetPort, RcInstallRules.TelnetTimeout);
            // Telnet login follows the same prompt sequence as elsewhere in this class: wait for
            // the login prompt, send the account, wait for the password prompt, send the password,
            // then wait for the shell's finish flag.
            bool retConne = inoTelnet.Connect();
            if (!retConne)
                return -6;

            inoTelnet.WaitFor(RcInstallRules.TelnetLoginMsg);
            inoTelnet.Send(RcInstallRules.TelnetAccount);
            inoTelnet.WaitFor(RcInstallRules.TelnetPasswordMsg);
            inoTelnet.Send(RcInstallRules.TelnetPassword);
            inoTelnet.WaitFor(RcInstallRules.TelnetFinishFlag);

            // Copies the controller's live config file into the install folder on the controller,
            // where the FTP session can reach it by name.
            string strUpdateCfg = $"/bin/cp {RcInstallPathRule.RemoteCfgFilePath}/{RcInstallPathRule.RemoteCfgFileName} {RcInstallPathRule.RemoteInstallFolderAbsPath}/{RcInstallPathRule.RemoteCfgFileName}";
            inoTelnet.Send(strUpdateCfg);
            inoTelnet.WaitFor(RcInstallRules.TelnetFinishFlag);
            inoTelnet.Send("exit");

            //读取配置文件
            if (!ftpClient.Cd(RcInstallPathRule.RemoteInstallFolderName))
            {
                ftpClient.LogOff();
                return -7;
            }

            string[] backPath2 = new string[0];
            if (!ftpClient.List(ref backPath2))
            {
                ftpClient.LogOff();
                return -8;
            }

            IEnumerable<string> updateFolderFour = backPath2.Where(fileObj => fileObj.Equals(RcInstallPathRule.RemoteCfgFileName));
            if (!updateFolderFour.Any())
            {
                ftpClient.LogOff();
                return -9;
            }

            //传输配置文件到本地
            string lcfg1 = Path.Combine(Application.StartupPath, RcInstallPathRule.LocalUploadFolderPath);
            // The local upload folder under the application directory is created on first use.
            if (!Directory.Exists(lcfg1))
                Directory.CreateDirectory(lcfg1);

            string abcd1 = Path.Combine(lcfg1, RcInstallPathRule.RemoteCfgFileName);
            // The download keeps the remote file name. GenerateInstallCfgByUploadFile later reads
            // the file from the same folder under that name.
            bool retGetFile = ftpClient.GetFile(RcInstallPathRule.RemoteCfgFileName, abcd1);
            if (!retGetFile)
            {
                ftpClient.LogOff();
                return -10;
            }
            ftpClient.LogOff();

            return 0;
        }
        
        /// <summary>
        /// Writes the install config for an old-format package from the user's manual choices. Each
        /// line has the form KEY:value; followed by "\n". A channel set to StrChClosed keeps that
        /// value. Otherwise the model name gets ".FW" or ".Default.PF" appended. For example,
        /// channel 1 model A writes CH1FW:A.FW; and CH1PF:A.Default.PF;.
        /// </summary>
        private void GenerateInstallCfgByUserCfg()
        {
            string strFilePath = Path.Combine(WizardManager.Instance.VerFilesFolder, RcInstallPathRule.LocalConfigFileName);

            if (File.Exists(strFilePath))
                File.Delete(strFilePath);

            FileStream fs = new FileStream(strFilePath, FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);

            // These fields are filled for later steps. GenerateInstallZip and StartNetInstall take
            // the bare model name back out of _ch1Fw.
            _ch1Pf = (_view.Ch1Fw == RcInstallRules.StrChClosed)
                ? RcInstallRules.StrChClosed
                : _view.Ch1Fw + ".Default.PF";
            _ch1Fw = (_view.Ch1Fw == RcInstallRules.StrChClosed)
                ? RcInstallRules.StrChClosed
                : _view.Ch1Fw + ".FW";

            _ch0Pf = (_view.Ch0Fw == RcInstallRules.StrChClosed)
                ? RcInstallRules.StrChClosed
                : _view.Ch0Fw + ".Default.PF";
            _ch0Fw = (_view.Ch0Fw == RcInstallRules.StrChClosed)
                ? RcInstallRules.StrChClosed
                : _view.Ch0Fw + ".FW";

            // The view's Ch1Pf holds the cabinet value, as OnActivated shows by filling it from
            // Cabinet. That is why IRCB and _ircb come from Ch1Pf rather than from a PF file name.
            _ircb = _view.Ch1Pf;

            try
            {
                // MODE is the install-type enum name in upper case, for example Install becomes
                // INSTALL.
                sw.Write($"MODE:{_view.InstallType.ToString().ToUpper()};\n");
                sw.Write($"CH0FW:{(_view.Ch0Fw == RcInstallRules.StrChClosed ? RcInstallRules.StrChClosed : _view.Ch0Fw + ".FW")};\n");
                sw.Write($"CH1FW:{(_view.Ch1Fw == RcInstallRules.StrChClosed ? RcInstallRules.StrChClosed : _view.Ch1Fw + ".FW")};\n");
                sw.Write($"CH0PF:{(_view.Ch0Fw == RcInstallRules.StrChClosed ? RcInstallRules.StrChClosed : _view.Ch0Fw + ".Default.PF")};\n");
                sw.Write($"CH1PF:{(_view.Ch1Fw == RcInstallRules.StrChClosed ? RcInstallRules.StrChClosed : _view.Ch1Fw + ".Default.PF")};\n");

                // The plain FW and PF keys repeat the channel 1 values, so channel 0 only appears
                // in its own CH0 keys.
                sw.Write($"FW:{(_view.Ch1Fw == RcInstallRules.StrChClosed ? RcInstallRules.StrChClosed : _view.Ch1Fw + ".FW")};\n");
                sw.Write($"PF:{(_view.Ch1Fw == RcInstallRules.StrChClosed ? RcInstallRules.StrChClosed : _view.Ch1Fw + ".Default.PF")};\n");

                sw.Write($"IRCB:{_view.Ch1Pf};\n");
            }
            catch (Exception ex)
            {
                sw.Flush();
                sw.Close();
                fs.Close();
                Braneza.DralaRaLab.BLL.Log.Logger.LogException(ex);
            }
            

            sw.Flush();
            sw.Close();
            fs.Close();
        }

        /// <summary>
        /// Rewrites the controller's fetched config for this package. It reads the file with a
        /// detected encoding, takes the channel 1 model from CH1FW, and maps it to a name the
        /// package knows if needed. It then writes every line back with the model name and the PF
        /// extension swapped for this package type. It returns 0 on success and -1 on failure,
        /// showing a message box for a missing file or an unknown model.
        /// </summary>
        private int GenerateInstallCfgByUploadFile()
        {
            string lcfg2 = Path.Combine(Application.StartupPath, RcInstallPathRule.LocalUploadFolderPath, RcInstallPathRule.RemoteCfgFileName);
            if (!File.Exists(lcfg2))
            {
                DevMessageboxHelper.Show(DTOTools.GTR("未从控制器读取到机型配置文件，请手动设定"));
                return -1;
            }
            // The encoding is detected from the file itself, so the read does not depend on the
            // system's default encoding.
            Encoding encoding = EncodingType.GetType(lcfg2);
            string cfg = File.ReadAllText(lcfg2, encoding);

            // The ".FW" suffix is stripped to get the bare model, for example CH1FW:A.FW gives A.
            string strch1Fw = StringHelper.GetIniFileValue(cfg, "CH1FW").Replace(".FW", "");
            string tmp = strch1Fw;

            // When MachineList is null the check is skipped and the controller's model is used
            // unchanged.
            if (WizardManager.Instance.MachineList != null && !WizardManager.Instance.MachineList.Contains(strch1Fw))
            {
                // An update must keep the controller's model, so a model the package does not
                // contain ends the update with no attempt to map it.
                if (_view.InstallType == RobotControllerInstallType.Update)
                {
                    DevMessageboxHelper.Show(DTOTools.GTR("当前版本包不存在机型{0}").Replace("{0}", strch1Fw));
                    return -1;
                }

                // On install, old packages map the model with GetRobotName(..., false) and new
                // packages with parameters map it with true. New packages without parameters keep
                // the original name even when it is not in the list.
                if (WizardManager.Instance.SoftPackageType == SoftPackageType.OldPF)
                {
                    tmp = PresenterHelper.GetRobotName(strch1Fw, false);
                    if (string.IsNullOrEmpty(tmp))
                    {
                        DevMessageboxHelper.Show(DTOTools.GTR("当前版本包不存在机型{0}").Replace("{0}", strch1Fw));
                        return -1;
                    }
                }
                else
                {
                    if (PresenterHelper.IsNewPackageWithParam())
                    {
                        tmp = PresenterHelper.GetRobotName(strch1Fw, true);
                        if (string.IsNullOrEmpty(tmp))
                        {
                            DevMessageboxHelper.Show(DTOTools.GTR("当前版本包不存在机型{0}").Replace("{0}", strch1Fw));
                            return -1;
                        }
                    }
                }
            }

            // Stored for the zip step and the install command. _ch1Fw uses the mapped name, while
            // _ircb is the controller's own IRCB value.
            _ch1Fw = tmp + ".FW";
            _ircb = StringHelper.GetIniFileValue(cfg, "IRCB");

            // Splits on either newline character separately. A CRLF file therefore yields an empty
            // entry between each pair of lines, and each empty entry is written back as a blank
            // line.
            string[] arrCfg = cfg.Split(Environment.NewLine.ToCharArray());
            string strFilePath2 = Path.Combine(WizardManager.Instance.VerFilesFolder, RcInstallPathRule.LocalConfigFileName);
            
            if (File.Exists(strFilePath2))
                File.Delete(strFilePath2);

            FileStream fs = new FileStream(strFilePath2, FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);
            try
            {
                sw.Write($"MODE:{_view.InstallType.ToString().ToUpper()};\n");
                if (WizardManager.Instance.SoftPackageType == SoftPackageType.OldPF)
                {
                    foreach (string cfgTemp in arrCfg)
                    {
                        // Each line has every occurrence of the old model string replaced by the
                        // mapped one, and ".json" changed to ".Default.PF". For example,
                        // CH1PF:B.json; with B mapped to C becomes CH1PF:C.Default.PF;.
                        sw.Write(cfgTemp.Replace(strch1Fw, tmp).Replace(".json", ".Default.PF") + "\n");
                    }
                }
                else
                {
                    foreach (string cfgTemp in arrCfg)
                    {
                        // New-format packages name parameter files ".json", so the conversion runs
                        // the other way here: ".Default.PF" becomes ".json".
                        sw.Write(cfgTemp.Replace(strch1Fw, tmp).Replace(".Default.PF", ".json") + "\n");
                    }
                }
            }
            catch (Exception ex)
            {
                sw.Flush();
                sw.Close();
                fs.Close();
                Braneza.DralaRaLab.BLL.Log.Logger.LogException(ex);
                return -1;
            }
            sw.Flush();
            sw.Close();
            fs.Close();

            return 0;
        }

        /// <summary>
        /// Builds the upload package. It copies the release folder into a staging folder and checks
        /// that the required files are present. On Version2 controllers it trims or adds DSP files.
        /// It then builds the model parameters according to the package type and controller
        /// version, and finally zips the staging folder into the ready-download folder. An update
        /// zip is named RemoteUpateFileName; an install zip takes the source package's file name.
        /// Any exception becomes a generic error message, with the details in the log.
        /// </summary>
        private bool GenerateInstallZip(out string errMsg)
        {
            errMsg = string.Empty;

            try
            {
                FolderObj sourceFolder = new FolderObj();
                sourceFolder.LoadFolder(WizardManager.Instance.VerReleaseFolderName);

                string outFolder = Path.Combine(Application.StartupPath, RcInstallPathRule.VerReleasePath2);
                // An existing staging folder is wiped and recreated, so files from an earlier run
                // cannot leak into this package.
                if (Directory.Exists(outFolder))
                    FileHelper.DeleteAndCreateDirectory(outFolder);

                //文件复制操作
                sourceFolder.CopyToTargetPath(outFolder);

                //生成完整版本的文件夹
                string dirName = Path.GetFileName(WizardManager.Instance.VerFilesFolder);
                // The version files folder is found inside the staging copy by the last segment of
                // its original path.
                string verFolder = Path.Combine(outFolder, dirName);

                //检查文件夹以及文件是否满足要求
                if (!IsRcFilesAllExist(verFolder))
                {
                    errMsg = DTOTools.GTR("指定版本软件包中有文件缺失，请确认软件包是否被破坏");
                    return false;
                }

                // Version2 controllers drop the robot image file and the DSP list files from the
                // package. Installs, as opposed to updates, also need the DSP mapping file, which
                // is copied in from its source path if the package lacks it.
                if (RobotControllerVersion.Instance.Version == RobotControllerVersionType.Version2)
                {
                    string robotPath = Path.Combine(verFolder, RcInstallPathRule.RobotImgFileName);

                    if (File.Exists(robotPath))
                        File.Delete(robotPath);

                    if (_view.InstallType != RobotControllerInstallType.Update)
                    {
                        string dspMapIniSource = RcUpdatePathNew.DspFwMappingFilePath;
                        string dspMapIniTarget = Path.Combine(verFolder, Path.GetFileName(dspMapIniSource));
                        if (!File.Exists(dspMapIniTarget))
                        {
                            if (File.Exists(dspMapIniSource))
                            {
                                File.Copy(dspMapIniSource, dspMapIniTarget, true);
                            }
                            else
                            {
                                errMsg = DTOTools.GTR("Dsp相关文件缺失");
                                return false;
                            }
                        }
                    }

                    // Only the file names of the two list-file paths are used, so the files are
                    // looked up directly in the staged version folder.
                    string dspFolder = Path.Combine(verFolder, Path.GetFileName(RcUpdatePathNew.DspfwListFilePath));
                    string pfFolder = Path.Combine(verFolder, Path.GetFileName(RcUpdatePathNew.DsppfListFilePath));

                    if (File.Exists(dspFolder))
                        File.Delete(dspFolder);

                    if (File.Exists(pfFolder))
                        File.Delete(pfFolder);
                }

                //制作机型参数包
                if (WizardManager.Instance.SoftPackageType == SoftPackageType.OldPF)
                {
                    // The bare model name, for example A.FW gives A. It comes from whichever
                    // config writer ran in GenerateCfgFile.
                    string rn = _ch1Fw.Replace(".FW", "");
                    // Make returns a pair: a success flag and a message. The message becomes
                    // errMsg on failure.
                    var ret = MakeSpecifiedRobotTypeModel.Make(verFolder, rn);
                    if (!ret.Item1)
                    {
                        errMsg = ret.Item2;
                        LogFile.Err(ret.Item2);
                        return false;
                    }
                }
                else
                {
                    string rn = _ch1Fw.Replace(".FW", "");
                    string ircb = _ircb;

                    // New-format packages branch on controller version. Version1 handles DSP
                    // firmware and, for parameter packages, a Params folder under the local temp
                    // path. Version2 generates a parameter file and copies it into the staged
                    // Params folder.
                    if (RobotControllerVersion.Instance.Version == RobotControllerVersionType.Version1)
                    {
                        if (PresenterHelper.IsNewPackageWithParam())
                        {
                            //处理DSP版本文件
                            if (!PresenterHelper.HandlerDspFw(rn, out errMsg, verFolder))
                            {
                                return false;
                            }

                            //处理Params文件夹
                            string mpath = Path.Combine(Application.StartupPath, RcInstallPathRule.LocalTempFolderPath, RcUpdatePathNew.RobotParamFolderName2);
                            // The update flag tells the parameter handler whether this run is an
                            // update or a fresh install.
                            bool updateFlag = (_view.InstallType == RobotControllerInstallType.Update);
                            if (!PresenterHelper.HandlerParamFileForNet(rn, ircb, mpath, updateFlag, out errMsg))
                            {
                                return false;
                            }
                        }
                        else if (PresenterHelper.IsNewPackageWithoutParam())
                        {
                            //处理DSP版本文件
                            if (!PresenterHelper.HandlerDspFw(rn, out errMsg, verFolder))
                            {
                                return false;
                            }
                        }
                    }
                    else if (RobotControllerVersion.Instance.Version == RobotControllerVersionType.Version2)
                    {
                        if (PresenterHelper.IsNewPackageWithParam())
                        {
                            //生成机器人配置文件
                            if (!PresenterHelper.GenRobotParamFile(rn, out errMsg))
                            {
                                return false;
                            }

                            //拷贝转换好的参数文件到版本包中Params文件夹，也要把原抬头文件拷贝过去，替换机型
                            string mpath = Path.Combine(verFolder, RcUpdatePathNew.RobotParamFolderName);
                            bool updateFlag = (_view.InstallType == RobotControllerInstallType.Update);
                            // A Version2 update also removes the DSP mapping file from the staged
                            // package after the parameter files are handled.
                            if (updateFlag)
                            {
                                if (!PresenterHelper.HandlerParamFileForUpdate(rn, mpath, out errMsg, ircb))
                                {
                                    return false;
                                }

                                //本体更新与单机更新，软件包中，需要删掉的文件
                                string deleteFile = Path.Combine(verFolder, Path.GetFileName(RcUpdatePathNew.DspFwMappingFilePath));
                                if (File.Exists(deleteFile))
                                    File.Delete(deleteFile);
                            }
                            else
                            {
                                if (!PresenterHelper.CopyParamFileToTagetFolder(rn, ircb, mpath, out errMsg))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }

                string sourceZipName = Path.GetFileName(WizardManager.Instance.VerSrcPackName);
                string verFolder2 = Path.Combine(Application.StartupPath, RcInstallPathRule.LocalReadyDownloadPath);
                string verFilePackFile = Path.Combine(verFolder2, sourceZipName);
                string verFile = Path.Combine(verFolder2, RcInstallPathRule.RemoteUpateFileName);

                // The ready-download folder is deleted recursively and recreated empty on every
                // run. This is why the shell and binary copies in OnStart must come after this
                // method.
                if (Directory.Exists(verFolder2))
                    Directory.Delete(verFolder2, true);

                Directory.CreateDirectory(verFolder2);

                if (File.Exists(verFilePackFile))
                    File.Delete(verFilePackFile);

                if (File.Exists(verFile))
                    File.Delete(verFile);

                // The parameter archive is named after the parameter folder plus the version file
                // extension.
                string updateRobotParamFolderName = RcUpdatePathNew.RobotParamFolderName + RcInstallPathRule.VerFileExt;

                // For an update, the Version1 parameter archive goes inside the staged version
                // folder and is carried within the single update zip. For an install, it goes
                // straight into the ready-download folder and is uploaded as a separate file next
                // to the package zip.
                if (_view.InstallType == RobotControllerInstallType.Update)
                {
                    if (RobotControllerVersion.Instance.Version == RobotControllerVersionType.Version1)
                    {
                        if (PresenterHelper.IsNewPackageWithParam())
                        {
                            //处理Params文件夹
                            ZipHelper.Compress(WizardManager.Instance.ParamFolderPath, Path.Combine(verFolder, updateRobotParamFolderName));
                        }
                    }

                    //生成本体更新压缩包
                    if (!ZipHelper.Compress(outFolder, verFile))
                    {
                        return false;
                    }
                }
                else
                {
                    if (RobotControllerVersion.Instance.Version == RobotControllerVersionType.Version1)
                    {
                        if (PresenterHelper.IsNewPackageWithParam())
                        {
                            //处理Params文件夹
                            ZipHelper.Compress(WizardManager.Instance.ParamFolderPath, Path.Combine(verFolder2, updateRobotParamFolderName));
                        }
                    }

                    //生成本体刷机压缩包
                    if (!ZipHelper.Compress(outFolder, verFilePackFile))
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                errMsg = DTOTools.GTR("处理软件包失败，请联系厂家处理！");
                LogFile.Err(ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies the install or update script from the package's common folder into the
        /// ready-download folder. With type None, shellName stays empty, so sourceShell is the
        /// common folder path itself. File.Exists is false for a folder, so that case returns -1.
        /// It returns -2 when the ready-download folder is missing.
        /// </summary>
        private int CopyShellToInstallPath()
        {
            string shellName = string.Empty;
            switch (_view.InstallType)
            {
                case RobotControllerInstallType.Install:
                    shellName = RcInstallPathRule.InstallShell; 
                    break;
                case RobotControllerInstallType.Update:
                    shellName = RcInstallPathRule.UpdateShell; 
                    break;
                case RobotControllerInstallType.None:
                default:
                    break;
            }

            string verCommonFolder = Path.Combine(WizardManager.Instance.VerFilesFolder, "common");
            string sourceShell = Path.Combine(verCommonFolder, shellName);
            if (!File.Exists(sourceShell))
            {
                if (!_opAuto)
                    DevMessageboxHelper.Show(DTOTools.GTR("机器人更新文件丢失，请确认本软件文件完整性"));

                LogFile.Err(DTOTools.GTR("机器人更新文件丢失，请确认本软件文件完整性"));
                return -1;
            }

            string verFolder = Path.Combine(Application.StartupPath, RcInstallPathRule.LocalReadyDownloadPath);
            string outShellPath = Path.Combine(verFolder, shellName);
            // GenerateInstallZip creates this folder, so -2 here means the zip step did not get
            // far enough to create it.
            if (!Directory.Exists(verFolder))
            {
                if (!_opAuto)
                    DevMessageboxHelper.Show(DTOTools.GTR("机器人更新文件路径不存在"));

                LogFile.Err(DTOTools.GTR("机器人更新文件路径不存在"));
                return -2;
            }

            // Any existing copy is removed first because File.Copy without the overwrite flag
            // throws if the target exists.
            if (File.Exists(outShellPath))
                File.Delete(outShellPath);

            File.Copy(sourceShell, outShellPath);

            return 0;
        }

        /// <summary>
        /// Copies the reboot binary into the ready-download folder. It follows the same rules and
        /// return codes as the script copy: -1 when the source is missing, -2 when the target
        /// folder is missing.
        /// </summary>
        private int CopyBinToInstallPath()
        {
            string verCommonFolder = Path.Combine(WizardManager.Instance.VerFilesFolder, "common");
            string sourceShell = Path.Combine(verCommonFolder, RcInstallPathRule.RebootBin);
            if (!File.Exists(sourceShell))
            {
                if (!_opAuto)
                    DevMessageboxHelper.Show(DTOTools.GTR("自动重启电控柜文件丢失，请确认本软件文件完整性"));

                LogFile.Err(DTOTools.GTR("自动重启电控柜文件丢失，请确认本软件文件完整性"));
                return -1;
            }

            string verFolder = Path.Combine(Application.StartupPath, RcInstallPathRule.LocalReadyDownloadPath);
            string outShellPath = Path.Combine(verFolder, RcInstallPathRule.RebootBin);
            if (!Directory.Exists(verFolder))
            {
                if (!_opAuto)
                    DevMessageboxHelper.Show(DTOTools.GTR("机器人更新文件路径不存在"));

                LogFile.Err(DTOTools.GTR("机器人更新文件路径不存在"));
                return -2;
            }

            if (File.Exists(outShellPath))
                File.Delete(outShellPath);

            File.Copy(sourceShell, outShellPath);

            return 0;
        }

        /// <summary>
        /// Checks only top-level files, and compares names exactly as List.Contains does. For
        /// example, a required name present only in a subfolder, or with a different letter case,
        /// counts as missing. An empty check list always passes.
        /// </summary>
        private bool IsRcFilesAllExist(string verFolder)
        {
            List<string> checkList = Directory.GetFiles(verFolder).ToList();
            List<string> checkedList = new List<string>();
            foreach (string str in checkList)
            {
                checkedList.Add(Path.GetFileName(str));
            }

            foreach (string key in RcVerFileIntegrity.Instance.CheckList)
            {
                if (!checkedList.Contains(key))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Uploads the prepared files to the controller. It logs on, clears or creates the remote
        /// install folder, and, for an update, prepares the temp update folder and uploads the
        /// update zip into it. It then uploads everything else into the install folder and verifies
        /// the result. It returns 0 on success or a negative step code. The code -9 covers three
        /// cases: update zip upload, file copy and verification. The code -7 covers both
        /// folder-creation cases.
        /// </summary>
        private int DownloadVersionZipToRc(string targetIp)
        {
            MFtpClient ftpClient = new MFtpClient();

            string ip = targetIp;
            if (!ftpClient.LogOn(ip, RcInstallRules.FtpPort, RcInstallRules.FtpAccount, RcInstallRules.FtpPassword))
            {
                //再尝试备用端口
                if (!ftpClient.LogOn(ip, RcInstallRules.FtpPort2, RcInstallRules.FtpAccount, RcInstallRules.FtpPassword))
                {
                    ftpClient.LogOff();
                    return -1;
                }
            }
            
            string[] retPath = new string[0];
            if (!ftpClient.List(ref retPath))
            {
                ftpClient.LogOff();
                return -2;
            }

            // Any leftovers in the install folder are deleted so that only this run's files end up
            // there.
            IEnumerable<string> updateFolder = retPath.Where(fileObj => fileObj.Equals(RcInstallPathRule.RemoteInstallFolderName));
            if (updateFolder.Any())
            {
                //先清空控制器的文件夹
                ftpClient.Cd(RcInstallPathRule.RemoteInstallFolderName);
                string[] rtPath = new string[0];
                if (!ftpClient.List(ref rtPath))
                {
                    ftpClient.LogOff();
                    return -3;
                }
                foreach (var delFile in rtPath)
                {
                    ftpClient.Delete(delFile);
                }

                ftpClient.Cd("..");
            }
            else
            {
                if (!ftpClient.MakeDir(RcInstallPathRule.RemoteInstallFolderName))
                {
                    ftpClient.LogOff();
                    return -7;
                }
            }

            //确认正式更新文件夹存在
            string[] backPath = new string[0];
            if (!ftpClient.List(ref backPath))
            {
                ftpClient.LogOff();
                return -4;
            }
            
            IEnumerable<string> updateFolderTwo = backPath.Where(fileObj => fileObj.Equals(RcInstallPathRule.RemoteInstallFolderName));
            if (!updateFolderTwo.Any())
                return -5;

            // This check uses the root listing taken before the install folder was made, which is
            // enough to see whether the temp update folder already exists.
            if (_view.InstallType == RobotControllerInstallType.Update)
            {
                if (!retPath.Contains(RcInstallPathRule.RemoteTmpUpdateFolderName))
                {
                    if (!ftpClient.MakeDir(RcInstallPathRule.RemoteTmpUpdateFolderName))
                    {
                        ftpClient.LogOff();
                        return -7;
                    }
                }
                else
                {
                    //先清空控制器的文件夹
                    RemoveUpdateFolder(targetIp);
                    // After the temp folder has been removed over Telnet, the root is listed again
                    // to see whether it is gone, and it is recreated if so. This leaves an empty
                    // temp folder for the update zip.
                    if (!ftpClient.List(ref retPath))
                    {
                        ftpClient.LogOff();
                        return -2;
                    }

                    if (!retPath.Contains(RcInstallPathRule.RemoteTmpUpdateFolderName))
                    {
                        if (!ftpClient.MakeDir(RcInstallPathRule.RemoteTmpUpdateFolderName))
                        {
                            ftpClient.LogOff();
                            return -7;
                        }
                    }
                }
                
                // The update zip is uploaded into the temp folder, and the session then returns to
                // the root before changing into the install folder.
                if (!ftpClient.Cd(RcInstallPathRule.RemoteTmpUpdateFolderName))
                {
                    ftpClient.LogOff();
                    return -8;
                }

                // This local file is the update zip that GenerateInstallZip wrote, under the same
                // name it will have on the controller.
                string localFilePath = Path.Combine(Application.StartupPath, RcInstallPathRule.LocalReadyDownloadPath, RcInstallPathRule.RemoteUpateFileName);
                if (!ftpClient.PutFile(RcInstallPathRule.RemoteUpateFileName, localFilePath))
                {
                    LogFile.Err(DTOTools.GTR("控制器更新失败，传输文件{0}到控制器失败，请检查控制器内存是否不足").Replace("{0}", RcInstallPathRule.RemoteUpateFileName));
                    ftpClient.LogOff();
                    return -9;
                }

                if (!ftpClient.Cd(".."))
                {
                    ftpClient.LogOff();
                    return -10;
                }
            }

            // The install folder is reached through its path constant, RemoteInstallFolderPath.
            // CopyInstallFileToRc then uploads into whatever folder is current.
            if (!ftpClient.Cd(RcInstallPathRule.RemoteInstallFolderPath))
            {
                ftpClient.LogOff();
                return -6;
            }

            //把要刷机的文件传到控制器的更新文件夹中
            int retCopyInstallFile = CopyInstallFileToRc(ftpClient);
            // A copy failure and a verification failure both surface as -9, which is the same code
            // used for the update zip upload.
            if (retCopyInstallFile != 0)
            {
                ftpClient.LogOff();
                return -9;
            }

            //验证文件拷贝是否成功
            bool retFilesCopied = IsCopyFilesToRcSuccess(ftpClient);
            if (!retFilesCopied)
            {
                ftpClient.LogOff();
                return -9;
            }

            ftpClient.LogOff();
            return 0;
        }

        /// <summary>
        /// Removes the temp update folder through a Telnet shell. It logs in, makes the folder
        /// writable with chmod, then deletes it recursively. Unlike the other Telnet logins in this
        /// class, it stops at the first WaitFor result that is not zero and returns that value. It
        /// returns -6 when it cannot connect.
        /// </summary>
        private int RemoveUpdateFolder(string targetIp)
        {
            int ret = 0;
            InoTelnet inoTelnet = new InoTelnet(targetIp,RcInstallRules.TelnetPort,RcInstallRules.TelnetTimeout);
            bool retConne = inoTelnet.Connect();
            if (!retConne)
                return -6;

            ret = inoTelnet.WaitFor(RcInstallRules.TelnetLoginMsg);
            if (ret != 0)
                return ret;

            inoTelnet.Send(RcInstallRules.TelnetAccount);
            ret = inoTelnet.WaitFor(RcInstallRules.TelnetPasswordMsg);
            if (ret != 0)
                return ret;

            inoTelnet.Send(RcInstallRules.TelnetPassword);
            ret = inoTelnet.WaitFor(RcInstallRules.TelnetFinishFlag);
            if (ret != 0)
                return ret;

            // The folder is addressed by a fixed absolute path on the controller, not through the
            // path constants used elsewhere.
            string rfn = $"/media/sdcard1/{RcInstallPathRule.RemoteTmpUpdateFolderName}";
            string chmodCmd = $"chmod 777 {rfn}";
            inoTelnet.Send(chmodCmd);
            ret = inoTelnet.WaitFor(RcInstallRules.TelnetFinishFlag);
            if (ret != 0)
                return ret;
            
            string shellJson = $"rm -r {rfn}";
            inoTelnet.Send(shellJson);
            ret = inoTelnet.WaitFor(RcInstallRules.TelnetFinishFlag);
            if (ret != 0)
                return ret;

            inoTelnet.Send("exit");
            return ret;
        }

        /// <summary>
        /// Uploads the ready-download folder into the current FTP folder. Top-level files are
        /// uploaded first. Each subfolder is then created if missing and filled through
        /// CopyFileToRc. It returns 0 on success, -1 when an upload fails and -2 when a listing
        /// fails.
        /// </summary>
        private int CopyInstallFileToRc(MFtpClient ftpClient)
        {
            int ret = 0;

            string strUploadPath = Path.Combine(Application.StartupPath, RcInstallPathRule.LocalReadyDownloadPath);
            FolderObj folderObj = new FolderObj();
            folderObj.Clear();
            folderObj.LoadFolder(strUploadPath);
            foreach (FileObj file in folderObj.FileList)
            {
                string localFilePath = Path.Combine(strUploadPath, file.Name);
                string rcFileName = file.Name;

                // In an update, the update zip was already uploaded into the temp folder, so it is
                // skipped here rather than sent twice.
                if (_view.InstallType == RobotControllerInstallType.Update && file.Name == RcInstallPathRule.RemoteUpateFileName)
                {
                    //此文件已经上传了
                    continue;
                }

                bool retPutFile = ftpClient.PutFile(rcFileName, localFilePath);
                if (!retPutFile)
                {
                    LogFile.Err(DTOTools.GTR("控制器更新失败，传输文件{0}到控制器失败，请检查控制器内存是否不足").Replace("{0}", rcFileName));
                    return -1;
                }
            }

            //将子文件夹中的所有文件拷贝到预更新文件夹中
            foreach (FolderObj fileDir in folderObj.FolderList)
            {
                // FolderObj.Name holds the folder path, which is what the Path.Combine calls rely
                // on. Removing the parent path plus a backslash leaves the relative name. For
                // example, C:\app\ready\Params under C:\app\ready gives Params.
                string strFolderName = fileDir.Name.Replace(folderObj.Name + "\\", "");
                //发送文件夹
                string[] chkPath = new string[0];
                if (!ftpClient.List(ref chkPath))
                    return -2;

                IEnumerable<string> folder = chkPath.Where(fileObj => fileObj.Equals(strFolderName));
                if (!folder.Any())
                {
                    ftpClient.MakeDir(strFolderName);
                }

                // The session changes into the subfolder, copies into it, then goes back up, so
                // the next sibling folder is created at the same level.
                ftpClient.Cd(strFolderName);
                int tmpRet = CopyFileToRc(ftpClient, fileDir);
                if (tmpRet != 0)
                    return -1;
                ftpClient.Cd("..");
            }

            return ret;
        }

        /// <summary>
        /// Recursive worker that uploads one folder's files and then each of its subfolders into
        /// the current FTP folder. It returns -1 when an upload fails and -2 when a listing fails.
        /// A nested failure is reported as -1 to the level above.
        /// </summary>
        private int CopyFileToRc(MFtpClient ftpClient, FolderObj folderObj)
        {
            foreach (FileObj file in folderObj.FileList)
            {
                // The local path is built from the folder's own path, so the files are found at
                // whatever depth the recursion has reached.
                string localFilePath = Path.Combine(folderObj.Name, file.Name);
                string rcFileName = file.Name;

                bool retPutFile = ftpClient.PutFile(rcFileName, localFilePath);
                if (!retPutFile)
                {
                    return -1;
                }
            }

            foreach (FolderObj fileDir in folderObj.FolderList)
            {
                // Subfolder names are made relative to this folder, in the same way as the
                // top-level loop in CopyInstallFileToRc.
                string strFolderName = fileDir.Name.Replace(folderObj.Name + "\\", "");
                //发送文件夹
                string[] chkPath = new string[0];
                if (!ftpClient.List(ref chkPath))
                    return -2;

                IEnumerable<string> folder = chkPath.Where(fileObj => fileObj.Equals(strFolderName));
                if (!folder.Any())
                {
                    ftpClient.MakeDir(strFolderName);
                }

                ftpClient.Cd(strFolderName);
                int tmpRet = CopyFileToRc(ftpClient, fileDir);
                if (tmpRet != 0)
                    return -1;
                ftpClient.Cd("..");
            }

            return 0;
        }

        /// <summary>
        /// Confirms the expected files are on the controller. An install needs the reboot binary,
        /// the install script and the package zip in the install folder. An update needs the binary
        /// and the update script there, plus the update zip in the temp folder. For install type
        /// None, no check is made and the result is true.
        /// </summary>
        private bool IsCopyFilesToRcSuccess(MFtpClient ftpClient)
        {
            string binName = RcInstallPathRule.RebootBin;

            string shellName = RcInstallPathRule.InstallShell;
            string fileName = Path.GetFileName(WizardManager.Instance.VerSrcPackName);

            if (_view.InstallType == RobotControllerInstallType.Install)
            {
                // Each check starts from the FTP root, so the result does not depend on where the
                // uploads left the session.
                ftpClient.CdRoot();
                ftpClient.Cd(RcInstallPathRule.RemoteInstallFolderName);
                string[] backPath = new string[0];
                if (!ftpClient.List(ref backPath))
                {
                    return false;
                }
                
                // All three names must be present in the install folder listing. Any one of them
                // missing fails the check.
                if (!(backPath.ToList().Contains(binName) && backPath.ToList().Contains(shellName)) || !backPath.ToList().Contains(fileName))
                {
                    return false;
                }
            }
            else if (_view.InstallType == RobotControllerInstallType.Update)
            {
                shellName = RcInstallPathRule.UpdateShell;
                fileName = RcInstallPathRule.RemoteUpateFileName;

                ftpClient.CdRoot();
                ftpClient.Cd(RcInstallPathRule.RemoteInstallFolderName);

                string[] backPath = new string[0];
                if (!ftpClient.List(ref backPath))
                {
                    return false;
                }
                
                if (!backPath.ToList().Contains(binName) || !backPath.ToList().Contains(shellName))
                {
                    return false;
                }

                // The update zip was uploaded into the temp folder rather than the install folder,
                // so that folder is checked separately.
                ftpClient.CdRoot();
                ftpClient.Cd(RcInstallPathRule.RemoteTmpUpdateFolderName);
                string[] backPath2 = new string[0];
                if (!ftpClient.List(ref backPath2))
                {
                    return false;
                }
                
                if (!backPath2.ToList().Contains(fileName))
                {
                    return false;
                }

            }

            return true;
        }

        /// <summary>
        /// Runs the installer on the controller over Telnet. It logs in, changes to the install
        /// folder, applies the chmod command, builds the script command for the install type, and
        /// sends it expecting the result "1". It returns null on success and a translated message
        /// otherwise. A WaitFor result of 1 is treated as a dropped connection; any other value
        /// lets the sequence continue.
        /// </summary>
        private string StartNetInstall(string rcIp)
        {
            InoTelnet inoTelnet = new InoTelnet(rcIp, RcInstallRules.TelnetPort, RcInstallRules.TelnetTimeout);
            string op = _view.InstallType == RobotControllerInstallType.Update ? DTOTools.GTR("升级") : DTOTools.GTR("刷机");
            if (!inoTelnet.Connect())
                return DTOTools.GTR("Telnet连接出错，执行{0}失败").Replace("{0}", op);

            int ret = inoTelnet.WaitFor(RcInstallRules.TelnetLoginMsg);
            if (ret == 1)
                return DTOTools.GTR("控制器执行{0}失败，网络异常断开").Replace("{0}", op);

            inoTelnet.Send(RcInstallRules.TelnetAccount);
            ret = inoTelnet.WaitFor(RcInstallRules.TelnetPasswordMsg);
            if (ret == 1)
                return DTOTools.GTR("控制器执行{0}失败，网络异常断开").Replace("{0}", op);

            inoTelnet.Send(RcInstallRules.TelnetPassword);
            ret = inoTelnet.WaitFor(RcInstallRules.TelnetFinishFlag);
            if (ret == 1)
                return DTOTools.GTR("控制器执行{0}失败，网络异常断开").Replace("{0}", op);

            // The script is run with a relative ./ path, so the shell must first be inside the
            // install folder where it was uploaded.
            string cd = $"cd {RcInstallPathRule.RemoteInstallFolderAbsPath}";
            inoTelnet.Send(cd);
            ret = inoTelnet.WaitFor(RcInstallRules.TelnetFinishFlag);
            if (ret == 1)
                return DTOTools.GTR("控制器执行{0}失败, 网络异常断开").Replace("{0}", op);
            
            inoTelnet.Send(RcInstallRules.TelnetChMod);
            ret = inoTelnet.WaitFor(RcInstallRules.TelnetFinishFlag);
            if (ret == 1)
                return DTOTools.GTR("控制器执行{0}失败，网络异常断开").Replace("{0}", op);

            string shell;
            string updatePkgName = Path.GetFileName(WizardManager.Instance.VerSrcPackName);
            string updateRobotParamFolderName = RcUpdatePathNew.RobotParamFolderName + RcInstallPathRule.VerFileExt;
            string updatePatternCmd = "";
            // Builds the command line. For example, package p.zip, _ch1Fw A.FW and _ircb B give
            // ./<install script> --fpath 'p.zip' --dsp1 'A' --ircb 'B'. A Version1 parameter
            // package also gets --params followed by the archive name.
            switch (_view.InstallType)
            {
                case RobotControllerInstallType.Install:
                    if (string.IsNullOrEmpty(updatePkgName))
                    {
                        return DTOTools.GTR("刷机命令参数校验失败：版本文件不能为空！");
                    }

                    if (string.IsNullOrEmpty(_ch1Fw))
                    {
                        return DTOTools.GTR("刷机命令参数校验失败：机型不能为空！");
                    }

                    if (string.IsNullOrEmpty(_ircb))
                    {
                        return DTOTools.GTR("刷机命令参数校验失败：柜型不能为空！");
                    }

                    // The --params option is added only for a Version1 controller with a parameter
                    // package, because only in that case is the archive uploaded next to the
                    // package zip.
                    if (PresenterHelper.IsNewPackageWithParam() && RobotControllerVersion.Instance.Version == RobotControllerVersionType.Version1)
                    {
                        shell = RcInstallPathRule.InstallShell;

                        // The archive name is built from two constants, so it is empty only if
                        // both of them are empty.
                        if (string.IsNullOrEmpty(updateRobotParamFolderName))
                        {
                            return DTOTools.GTR("刷机命令参数校验失败：机型参数文件不能为空！");
                        }

                        updatePatternCmd =
                            $"./{shell} --fpath {QuoteShellArg(updatePkgName)} --params {updateRobotParamFolderName} --dsp1 {QuoteShellArg(_ch1Fw.Replace(".FW", ""))} --ircb {QuoteShellArg(_ircb)}";
                    }
                    else
                    {
                        shell = RcInstallPathRule.InstallShell;
                        updatePatternCmd =
                            $"./{shell} --fpath {QuoteShellArg(updatePkgName)} --dsp1 {QuoteShellArg(_ch1Fw.Replace(".FW", ""))} --ircb {QuoteShellArg(_ircb)}";
                    }
                    break;
                case RobotControllerInstallType.Update:
                    // A Version1 update passes the update zip name to the script. A Version2
                    // update runs the script with no argument. Any other controller version leaves
                    // the command empty.
                    if (RobotControllerVersion.Instance.Version == RobotControllerVersionType.Version1)
                    {
                        shell = RcInstallPathRule.UpdateShell;
                        updatePatternCmd = $"./{shell} {RcInstallPathRule.RemoteUpateFileName}";
                    }
                    else if (RobotControllerVersion.Instance.Version == RobotControllerVersionType.Version2)
                    {
                        shell = RcInstallPathRule.UpdateShell;
                        updatePatternCmd = $"./{shell}";
                    }
                    break;
                case RobotControllerInstallType.None:
                default:
                    break;
            }

            // The BSP flag appends its option to whatever command was built above.
            if (_view.IsUpdateBsp)
            {
                updatePatternCmd += $" --{RcInstallPathRule.UpdateBspCmd}";
            }

            string shellResult = "0";

            LogFile.Info(DTOTools.GTR("控制器执行:{0}").Replace("{0}", updatePatternCmd));

            // SendAndCheck sends the command and compares its result with "1". On failure,
            // shellResult holds the controller's text, which is put into the message when it is
            // not blank.
            if (!inoTelnet.SendAndCheck(updatePatternCmd, "1", ref shellResult))
            {
                inoTelnet.Send("exit");
                if (string.IsNullOrWhiteSpace(shellResult))
                {
                    return DTOTools.GTR("控制器执行{0}失败").Replace("{0}",op);
                }
                return DTOTools.GTR("控制器执行{0}失败，{1}").Replace("{0}", op).Replace("{1}", shellResult);
            }

            inoTelnet.Send("exit");
            return null;
        }

        /// <summary>
        /// Quotes a value for a POSIX shell by wrapping it in single quotes and rewriting each
        /// embedded quote as '\''. For example, a'b becomes 'a'\''b', and null becomes ''.
        /// </summary>
        private static string QuoteShellArg(string value)
        {
            return "'" + (value ?? "").Replace("'", "'\\''") + "'";
        }

        /// <summary>
        /// Decides how the controller gets restarted after a successful run. InsRcServo offers an
        /// automatic reboot. OnlyInsRc and OnlyInsServo only tell the user to restart by hand, and
        /// old-format packages add a note about importing servo parameters after the restart. Any
        /// other range does nothing.
        /// </summary>
        private void RebootRc()
        {
            switch (WizardManager.Instance.InstallRange)
            {
                case RobotInstallRange.InsRcServo:
                    IsRebootRc();
                    break;
                case RobotInstallRange.OnlyInsRc:
                case RobotInstallRange.OnlyInsServo:
                    if (!_opAuto)
                    {
                        if (WizardManager.Instance.SoftPackageType == SoftPackageType.OldPF)
                        {
                            DevMessageboxHelper.Show(DTOTools.GTR("网络更新完成，请务必手动重启电控柜，") + "\n" +
                                                DTOTools.GTR("在重启后通过RobotServo软件一键导入伺服参数，") + "\n" +
                                                DTOTools.GTR("(电控柜下电后，需间隔10s才可上电重启)!!!"));
                        }
                        else
                        {
                            DevMessageboxHelper.Show(DTOTools.GTR("网络更新完成，请务必手动重启电控柜\n(电控柜下电后，需间隔10s才可上电重启)!!!"));
                        }
                    }

                    LogFile.Info(DTOTools.GTR("网络更新完成，请务必手动重启电控柜!!!"));
                    break;
            }
        }
        
        /// <summary>
        /// In manual mode, when the external setting RebootBySoft is off, the user is only told to
        /// restart by hand. Otherwise the user is asked, and only Yes reboots. In automatic mode
        /// there is no prompt and no RebootBySoft check, and the controller is rebooted directly.
        /// </summary>
        private void IsRebootRc()
        {
            if (!_opAuto && !ExteralOperation.Data.RebootBySoft)
            {
                DevMessageboxHelper.Show(DTOTools.GTR("网络更新完成，请务必手动重启电控柜\n(电控柜下电后，需间隔10s才可上电重启)!!!"));
                return;
            }
            if (!_opAuto)
            {
                DialogResult diaRe = DevMessageboxHelper.Show(DTOTools.GTR("网络更新完成，是否自动重启电控柜？\n选\"是\"则立即重启，无需再手动对电控柜重新上电\n选\"否\"则务必手动对电控柜重新上电!!!"), DTOTools.GTR("自动重启确认"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (diaRe != DialogResult.Yes)
                    return;
            }

            // A failed reboot is shown only in manual mode. In automatic mode the result is
            // ignored.
            int ret = RebootRcNow(_view.RcIp);
            if (!_opAuto)
            {
                if (ret != 0)
                    DevMessageboxHelper.Show(DTOTools.GTR("自动重启电控柜失败，请手动对电控柜重新上电!!!"), DTOTools.GTR("自动重启失败"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Logs in over Telnet and starts the reboot binary from the install folder. It returns -1
        /// only when the connection fails. Otherwise it returns 0 right after sending the command,
        /// without waiting for output, and the WaitFor results along the way are not checked.
        /// </summary>
        private int RebootRcNow(string rcIp)
        {
            InoTelnet inoTelnet = new InoTelnet(rcIp, RcInstallRules.TelnetPort, RcInstallRules.TelnetTimeout);
            bool retConne = inoTelnet.Connect();
            if (!retConne)
                return -1;

            var ret = inoTelnet.WaitFor(RcInstallRules.TelnetLoginMsg);
            inoTelnet.Send(RcInstallRules.TelnetAccount);
            ret = inoTelnet.WaitFor(RcInstallRules.TelnetPasswordMsg);
            inoTelnet.Send(RcInstallRules.TelnetPassword);
            ret = inoTelnet.WaitFor(RcInstallRules.TelnetFinishFlag);

            string cd = $"cd {RcInstallPathRule.RemoteInstallFolderAbsPath}";
            inoTelnet.Send(cd);
            ret = inoTelnet.WaitFor(RcInstallRules.TelnetFinishFlag);
            
            inoTelnet.Send(RcInstallRules.TelnetChMod);
            ret = inoTelnet.WaitFor(RcInstallRules.TelnetFinishFlag);

            // The binary is run with a relative path, which works because of the cd into the
            // install folder just above.
            string shell = $"./{RcInstallPathRule.RebootBin}";
            inoTelnet.Send(shell);

            return 0;
        }

        /// <summary>
        /// Starts an unattended run when an external operation is active. On a pool thread it polls
        /// every 100 ms, for up to 5 seconds, for the wizard manager to exist. It then posts the
        /// setup and the OnStart call to the view's synchronization context, so both run on the UI
        /// thread. If the manager never appears, it logs the problem and nothing starts.
        /// </summary>
        public async void OnActivated()
        {
            if (!ExteralOperation.Data.Active)
                return;
            await Task.Run(() =>
            {
                var deadLine = DateTime.Now;
                deadLine = deadLine.AddSeconds(5);
                // The deadline is kept as a tick count, 5 seconds from now, and compared against
                // the current ticks on each loop pass.
                var finishTime = deadLine.Ticks;
                while (DateTime.Now.Ticks < finishTime)
                {
                    if (_view.ManagerExist)
                    {
                        break;
                    }
                    else
                        Thread.Sleep(100);
                }
                if (!_view.ManagerExist)
                {
                    LogFile.Err(DTOTools.GTR("控制器网络更新，超过5秒未载入向导管理器"));
                    return;
                }

                // Everything in this callback touches the view or calls OnStart, so it is posted
                // to the view's context instead of running on the pool thread.
                var inter = new SendOrPostCallback((state) =>
                {
                    _view.RcIp =ExteralOperation.Data.ExtOpController.ControllerIp;

                    // When the external flag is set, both the view's option and IsUpdateBspConfig
                    // are turned on. When it is clear, only IsUpdateBspConfig is cleared, and the
                    // view keeps its current setting.
                    if (ExteralOperation.Data.ExtOpController.IsUpdateBsp)
                    {
                        IsUpdateBspConfig = true;
                        _view.IsUpdateBsp = true;
                    }
                    else
                    {
                        IsUpdateBspConfig = false;
                    }
                    // An update needs no model or cabinet, because GenerateCfgFile fetches them
                    // from the controller. An install needs both the robot type and the cabinet.
                    // If either is blank, the problem is logged and no run starts.
                    if (ExteralOperation.Data.ExtOpController.IsUpate)
                    {
                        _view.InstallType = RobotControllerInstallType.Update;
                        _opAuto = true;
                        OnStart(null, null);
                    }
                    else if (string.IsNullOrWhiteSpace(ExteralOperation.Data.ExtOpController.RobotType))
                    {
                        LogFile.Err(DTOTools.GTR("控制器刷机，机型未配置"));
                    }
                    else if (string.IsNullOrWhiteSpace(ExteralOperation.Data.ExtOpController.Cabinet))
                    {
                        LogFile.Err(DTOTools.GTR("控制器刷机，柜型未配置"));
                    }
                    else
                    {
                        // Manual CfgWay makes GenerateCfgFile write the config from the view.
                        // RefreshConfig runs before the model and cabinet are set, and the cabinet
                        // goes into Ch1Pf, which the config writers read as IRCB.
                        _view.CfgWay = RobotCfgWay.Manual;
                        _view.RefreshConfig();
                        _view.Ch1Fw = ExteralOperation.Data.ExtOpController.RobotType;
                        _view.Ch1Pf = ExteralOperation.Data.ExtOpController.Cabinet;
                        _opAuto = true;
                        OnStart(null, null);
                    }
                });
                _view.SyncContext.Post(inter, null);
            });
        }

        /// <summary>
        /// 生成电控分离版本本机的配置信息（机型PF id等信息）
        /// </summary>
        private void GenerateInstallCfgByUserCfgNew()
        {
            // Uses the same key layout as the old-format writer, but the PF file names end in
            // ".json". WriteLine ends each line with Environment.NewLine instead of "\n". For
            // example, model A on channel 1 gives CH1PF:A.json;.
            string strFilePath = Path.Combine(WizardManager.Instance.VerFilesFolder, RcInstallPathRule.LocalConfigFileName);

            if (File.Exists(strFilePath))
                File.Delete(strFilePath);

            FileStream fs = new FileStream(strFilePath, FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);

            // As in the old-format writer, these fields carry the model name and cabinet to the
            // zip step and the install command.
            _ch1Pf = (_view.Ch1Fw == RcInstallRules.StrChClosed)
                ? RcInstallRules.StrChClosed
                : _view.Ch1Fw + ".json";
            _ch1Fw = (_view.Ch1Fw == RcInstallRules.StrChClosed)
                ? RcInstallRules.StrChClosed
                : _view.Ch1Fw + ".FW";

            _ch0Pf = (_view.Ch0Fw == RcInstallRules.StrChClosed)
                ? RcInstallRules.StrChClosed
                : _view.Ch0Fw + ".json";
            _ch0Fw = (_view.Ch0Fw == RcInstallRules.StrChClosed)
                ? RcInstallRules.StrChClosed
                : _view.Ch0Fw + ".FW";

            _ircb = _view.Ch1Pf;

            // The finally block closes the writer and the stream whether or not writing threw. A
            // write exception is only logged, and the method still returns normally.
            try
            {
                sw.WriteLine($"MODE:{_view.InstallType.ToString().ToUpper()};");
                sw.WriteLine($"CH0FW:{(_view.Ch0Fw == RcInstallRules.StrChClosed ? RcInstallRules.StrChClosed : _view.Ch0Fw + ".FW")};");
                sw.WriteLine($"CH1FW:{(_view.Ch1Fw == RcInstallRules.StrChClosed ? RcInstallRules.StrChClosed : _view.Ch1Fw + ".FW")};");
                sw.WriteLine($"CH0PF:{(_view.Ch0Fw == RcInstallRules.StrChClosed ? RcInstallRules.StrChClosed : _view.Ch0Fw + ".json")};");
                sw.WriteLine($"CH1PF:{(_view.Ch1Fw == RcInstallRules.StrChClosed ? RcInstallRules.StrChClosed : _view.Ch1Fw + ".json")};");

                sw.WriteLine($"FW:{(_view.Ch1Fw == RcInstallRules.StrChClosed ? RcInstallRules.StrChClosed : _view.Ch1Fw + ".FW")};");
                sw.WriteLine($"PF:{(_view.Ch1Fw == RcInstallRules.StrChClosed ? RcInstallRules.StrChClosed : _view.Ch1Fw + ".json")};");

                sw.WriteLine($"IRCB:{_view.Ch1Pf};");
                sw.Flush();
            }
            catch (Exception ex)
            {
                Braneza.DralaRaLab.BLL.Log.Logger.LogException(ex);
            }
            finally
            {
                sw.Close();
                fs.Close();
            }
        }

        /// <summary>
        /// Tries to remove the staging and ready-download folders. Directory.Delete without the
        /// recursive flag removes only empty folders. A non-empty folder throws, the exception is
        /// ignored, and the folder stays. GenerateInstallZip wipes both folders itself later in the
        /// run.
        /// </summary>
        private void DelTempFolder()
        {
            try
            {
                string strVersionFolder = string.Empty;
                strVersionFolder = Path.Combine(Application.StartupPath, RcInstallPathRule.VerReleasePath2);
                if (Directory.Exists(strVersionFolder))
                {
                    Directory.Delete(strVersionFolder);
                }

                strVersionFolder = Path.Combine(Application.StartupPath, RcInstallPathRule.LocalReadyDownloadPath);
                if (Directory.Exists(strVersionFolder))
                {
                    Directory.Delete(strVersionFolder);
                }
            }
            catch (Exception)
            {
               
            }
        }
    }
}
