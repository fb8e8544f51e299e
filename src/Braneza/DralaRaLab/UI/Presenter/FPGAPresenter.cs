/*
 * Runs an FPGA update on a controller reached by IP from a wizard page. OnStart pings the address
 * for up to 20 seconds, uploads the FPGA images and any listed config files by FTP, optionally
 * runs shell commands over Telnet, and then starts the flash over a second Telnet session. Each
 * slow step runs on a worker thread and is awaited, so the UI stays responsive while a wait form
 * shows progress. initFPGACfgList must run before DownloadFPGAToRc, because the upload reads the
 * two lists it fills. Any stage's error becomes one message that is logged and shown. On success
 * the user is told to reboot and the page is marked complete.
 */
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class FPGAPresenter
    {
        /// <summary>
        /// Supplies the controller IP and receives the page-completed notification.
        /// </summary>
        IFPGAView _view;
        /// <summary>
        /// True for the whole run. It is reset on both the success path and the failure path before
        /// the wait form closes.
        /// </summary>
        bool _updating = false;
        /// <summary>
        /// FPGA更新文件配置文件的组件列表
        /// </summary>
        List<string> FPGACfgList = new List<string>();
        /// <summary>
        /// FPGA更新文件配置文件的网络指令列表
        /// </summary>
        List<string> FPGACmd = new List<string>();
        public FPGAPresenter(IFPGAView view)
        {
            _view = view;
        }

        /// <summary>
        /// FPGA更新开始，执行异步动作
        /// </summary>
        public async void OnStart(object sender, EventArgs e)
        {
            // Returns at once while a run is active, so repeated Start clicks are ignored rather
            // than queued.
            if (_updating) return;
            int ret = 0;
            _updating = true;
            string strErrMsg = "";
            WizardManager.Instance.PopupWaitForm(DTOTools.GTR("更新中"));
            WizardManager.Instance.UpdateDescription(DTOTools.GTR("尝试连接控制器"));
            //ping超时时间延长到20秒
            var taskPingRet = Task.Run(() =>
            {
                var pingOk = false;
                var nowTime = DateTime.Now;
                // Sleeps 200 ms before each ping and stops on the first success or once 20000 ms
                // have passed, so even a controller that answers at once costs 200 ms.
                while (TimeDiff.ByMilliseconds(nowTime, DateTime.Now) < 20000)
                {
                    System.Threading.Thread.Sleep(200);
                    pingOk = EtherNetHelper.Instance.PcPingTargetIp(_view.RcIp);
                    if (pingOk)
                    {
                        break;
                    }
                }
                return pingOk;
            });
            bool bPing = await taskPingRet;
            // The {0} placeholder in the translated text is replaced with the IP that did not
            // answer.
            if (!bPing) strErrMsg = DTOTools.GTR("指定的IP{0}没有响应，请确认目标控制器的IP是否准确且已正常启动").Replace("{0}", _view.RcIp);
            else
            {
                // Reloaded on every run so the upload uses the config list of the current version
                // folder, with no entries left from an earlier run.
                initFPGACfgList();
                WizardManager.Instance.UpdateDescription(DTOTools.GTR("上传更新文件至控制器"));
                // The IP is copied into a local before the upload and flash tasks start; both
                // tasks use this copy.
                var tgtIp = _view.RcIp;
                var taskUpload = Task.Run(() =>
                {
                    return DownloadFPGAToRc(tgtIp);
                });
                // 0 means success; the negative codes from DownloadFPGAToRc identify which stage
                // failed and appear in the message.
                ret = await taskUpload;
                if (ret != 0) strErrMsg = DTOTools.GTR("上传更新文件失败，返回值={0}").Replace("{0}", ret.ToString());
                else
                {
                    WizardManager.Instance.UpdateDescription(DTOTools.GTR("FPGA模块执行更新"));
                    var taskCmdRc = Task.Run(() =>
                    {
                        return StartNetInstall(tgtIp);
                    });
                    var retStr = await taskCmdRc;
                    // StartNetInstall returns null on success and a translated error message
                    // otherwise.
                    if (retStr != null) strErrMsg = retStr;
                    else
                    {
                        // The success path does its own cleanup and returns, skipping the shared
                        // tail below, which only reports errors.
                        _updating=false;
                        WizardManager.Instance.CloseWaitForm();
                        RebootRc();
                        _view.PageCompleted();
                        return;
                    }
                }
            }
            _updating = false;
            WizardManager.Instance.CloseWaitForm();
            // Only a non-empty message is logged and shown; every failure branch above sets one.
            if (strErrMsg.Length > 0)
            {
                LogFile.Err(strErrMsg);
                DevMessageboxHelper.Show(strErrMsg);
            }
        }

        /// <summary>
        /// 初始化FPGA的配置文件
        /// </summary>
        void initFPGACfgList()
        {
            // The list file lives in the version files folder. Lines before the first "######" are
            // file names to upload and lines after it are shell commands; blank lines are skipped.
            // Example: lines a, b, ######, cmd1 give FPGACfgList {a, b} and FPGACmd {cmd1}.
            var tmpFile = Path.Combine(WizardManager.Instance.VerFilesFolder, "FPGACfgList");
            // Both lists are cleared before the existence check, so a missing file leaves them
            // empty and the upload sends no config files and runs no commands.
            FPGACfgList.Clear();
            FPGACmd.Clear();
            if(!File.Exists(tmpFile))
            {
                return;
            }
            var tmpAllLines = File.ReadAllLines(tmpFile);
            bool isAddingCfgList = true;
            foreach (string strLine in tmpAllLines)
            {
                if (strLine == string.Empty) continue;
                // Later separator lines are dropped, and once the switch happens lines never go
                // back to the file list.
                if (strLine != "######")
                {
                    if (isAddingCfgList)
                        FPGACfgList.Add(strLine);
                    else FPGACmd.Add(strLine);
                }
                else isAddingCfgList = false;
            }
        }

        /// <summary>
        /// Returns 0 on success, -1 when FTP login or either image transfer fails, -2 when fpgaTemp
        /// cannot be created, -3 when a config file transfer fails, and -4 when Telnet cannot
        /// connect.
        /// </summary>
        private int DownloadFPGAToRc(string targetIp)
        {
            var tgtIp = targetIp;
            MelraLia.MFtpClient ftpUtil = new MelraLia.MFtpClient();
            // Tries the primary FTP port and then the second port with the same account. LogOff is
            // still called when both logins fail.
            if (!ftpUtil.LogOn(tgtIp, RcInstallRules.FtpPort, RcInstallRules.FtpAccount, RcInstallRules.FtpPassword))
            {
                if (!ftpUtil.LogOn(tgtIp, RcInstallRules.FtpPort2, RcInstallRules.FtpAccount, RcInstallRules.FtpPassword))
                {
                    ftpUtil.LogOff();
                    return -1;
                }
            }

            //传送文件到控制器
            string fpgaFileFolder = string.Empty;
            var tmpFileVer =  WizardManager.Instance.InstallFileVerName;
            tmpFileVer = FileHelper.GetVRCVersion(tmpFileVer,true);

            // The folder layout follows the installed file version. When the check passes, the
            // images come from the product image's firmware subfolder; otherwise they come from
            // the version files folder itself.
            var normalVersion = FileHelper.CheckVRCVersion(tmpFileVer, 4024, 5);
            if (normalVersion)
            {
                fpgaFileFolder = Path.Combine(WizardManager.Instance.VerFilesFolder,RcInstallPathRule.ProductImage, "firmware");
            }
            else
            {
                fpgaFileFolder = WizardManager.Instance.VerFilesFolder;
            }

            //fpga序列文件
            var tmpSrcFile = Path.Combine(fpgaFileFolder, "fpga.bin");
            var tmpTgtFile = "fpga.bin";
            // Any existing remote copy is removed first; the Delete result is not checked, so a
            // missing remote file does not stop the upload.
            ftpUtil.Delete(tmpTgtFile);
            var ret = ftpUtil.PutFile(tmpTgtFile, tmpSrcFile);
            if (!ret)
            {
                ftpUtil.LogOff();
                LogFile.Err(DTOTools.GTR("FPGA模块更新失败，传输文件{0}到控制器失败，请检查控制器内存是否不足").Replace("{0}", tmpTgtFile));
                return -1;
            }
            // The second image goes through the same delete, put and error steps as fpga.bin.
            tmpSrcFile = Path.Combine(fpgaFileFolder, "fpga_withoutecatslaver.bin");
            tmpTgtFile = "fpga_withoutecatslaver.bin";
            ftpUtil.Delete(tmpTgtFile);
            ret = ftpUtil.PutFile(tmpTgtFile, tmpSrcFile);
            if (!ret)
            {
                ftpUtil.LogOff();
                LogFile.Err(DTOTools.GTR("FPGA模块更新失败，传输文件{0}到控制器失败，请检查控制器内存是否不足").Replace("{0}", tmpTgtFile));
                return -1;
            }
            //fpga所需的配置文件
            if (FPGACfgList.Count != 0)
            {
                // Config files go into fpgaTemp under the current FTP directory, which is created
                // when Cd fails. Each list entry is used as the remote name and as a path relative
                // to the image folder.
                if (!ftpUtil.Cd("fpgaTemp"))
                {
                    if (!ftpUtil.MakeDir("fpgaTemp"))
                    {
                        ftpUtil.LogOff();
                        return -2;
                    }
                    ftpUtil.Cd("fpgaTemp");
                }
                foreach (var fileName in FPGACfgList)
                {
                    if (!ftpUtil.PutFile(fileName, Path.Combine(fpgaFileFolder, fileName)))
                    {
                        ftpUtil.LogOff();
                        LogFile.Err(DTOTools.GTR("FPGA模块更新失败，传输文件{0}到控制器失败，请检查控制器内存是否不足").Replace("{0}", fileName));
                        return -3;
                    }
                }
            }
            // The FTP session is closed before any Telnet session is opened.
            ftpUtil.LogOff();
            if (FPGACmd.Count != 0)
            {
                var telnetUtil = new InoTelnet(targetIp, RcInstallRules.TelnetPort, RcInstallRules.TelnetTimeout);
                if (!telnetUtil.Connect())
                {
                    LogFile.Err(DTOTools.GTR("Telnet连接出错，执行FPGA模块更新失败"));
                    return -4;
                }
                // The login follows the same prompt sequence as StartNetInstall. Each command is
                // sent only after the finish prompt has been awaited.
                telnetUtil.WaitFor(RcInstallRules.TelnetLoginMsg);
                telnetUtil.Send(RcInstallRules.TelnetAccount);
                telnetUtil.WaitFor(RcInstallRules.TelnetPasswordMsg);
                telnetUtil.Send(RcInstallRules.TelnetPassword);
                telnetUtil.WaitFor(RcInstallRules.TelnetFinishFlag);
                foreach (var strCmd in FPGACmd)
                {
                    telnetUtil.Send(strCmd);
                    telnetUtil.WaitFor(RcInstallRules.TelnetFinishFlag);
                }
                telnetUtil.Send("exit");
            }
            return 0;
        }
        /// <summary>
        /// 直接启动FPGA升级
        /// </summary>
        private string StartNetInstall(string rcIp)
        {
            // Opens its own Telnet session, logs in, changes to /media/sdcard1/, runs the chmod
            // command, then runs fpga-flash. Returns null on success or a translated message on
            // failure. After a successful connect, each failure path sends exit before it returns.
            var telnetUtil = new InoTelnet(rcIp, RcInstallRules.TelnetPort, RcInstallRules.TelnetTimeout);
            if (!telnetUtil.Connect())
            {
                return DTOTools.GTR("Telnet连接出错，执行FPGA模块更新失败");
            }
            var waitRet = telnetUtil.WaitFor(RcInstallRules.TelnetLoginMsg);
            // A WaitFor result of 1 is treated as failure at every step below.
            if (waitRet == 1)
            {
                telnetUtil.Send("exit");
                return DTOTools.GTR("控制器执行更新FPGA模块失败0");
            }
            //执行FPGA升级指令
            telnetUtil.Send(RcInstallRules.TelnetAccount);
            waitRet = telnetUtil.WaitFor(RcInstallRules.TelnetPasswordMsg);
            if (waitRet == 1)
            {
                telnetUtil.Send("exit");
                return DTOTools.GTR("控制器执行更新FPGA模块失败, {0}").Replace("{0}", "网络异常断开");
            }
            telnetUtil.Send(RcInstallRules.TelnetPassword);
            waitRet = telnetUtil.WaitFor(RcInstallRules.TelnetFinishFlag);
            if (waitRet == 1)
            {
                telnetUtil.Send("exit");
                return DTOTools.GTR("控制器执行更新FPGA模块失败, {0}").Replace("{0}", "网络异常断开");
            }
            string netCmd = string.Format("cd {0}", "/media/sdcard1/");
            telnetUtil.Send(netCmd);
            waitRet = telnetUtil.WaitFor(RcInstallRules.TelnetFinishFlag);
            if (waitRet == 1)
            {
                telnetUtil.Send("exit");
                return DTOTools.GTR("控制器执行更新FPGA模块失败, {0}").Replace("{0}", "网络异常断开");
            }
            telnetUtil.Send(RcInstallRules.TelnetChMod);
            waitRet = telnetUtil.WaitFor(RcInstallRules.TelnetFinishFlag);
            if (waitRet == 1)
            {
                telnetUtil.Send("exit");
                return DTOTools.GTR("控制器执行更新FPGA模块失败, {0}").Replace("{0}", "网络异常断开");
            }
            string strCmdRC = string.Format("fpga-flash NotWaitBootDone");
            string retStr = "0";
            LogFile.Info(DTOTools.GTR("控制器执行：{0}").Replace("{0}", strCmdRC));
            // "0" is passed as the expected reply. On failure the message includes retStr unless
            // it is empty or whitespace.
            if (!telnetUtil.SendAndCheck(strCmdRC, "0", ref retStr))
            {
                //关闭telnet通道
                telnetUtil.Send("exit");
                if (string.IsNullOrWhiteSpace(retStr))
                {
                    return DTOTools.GTR("控制器更新FPGA模块失败，请尝试控制器更新底层系统镜像");
                }
                return DTOTools.GTR("控制器更新FPGA模块失败，请尝试控制器更新底层系统镜像，{0}").Replace("{0}", retStr);
            }
            //关闭telnet通道
            telnetUtil.Send("exit");
            return null;
        }

        /// <summary>
        /// 通知用户手动重启控制器
        /// </summary>
        private void RebootRc()
        {
            // The same text is shown to the user and written to the info log.
            DevMessageboxHelper.Show(DTOTools.GTR("更新FPGA模块完成，请手动重启电控柜"));
            LogFile.Info(DTOTools.GTR("更新FPGA模块完成，请手动重启电控柜"));
        }
    }
}
