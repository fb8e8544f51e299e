/*
 * Updates the controller's functional-safety hardware in one run started by OnStart. It pings the
 * controller's IP for up to 20 seconds and copies the local SafeFW folder from the version-file
 * folder to a SafeFW directory on the controller over FTP. It then logs in over Telnet and runs a
 * serial burn command for each file in the safe-hardware check list. Each stage runs on the thread
 * pool and is awaited, and a failed stage stops the later ones. The _updating flag and a wait form
 * bracket the whole run; on success the user is told to restart the cabinet by hand and the page
 * is completed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using System.Threading;
using MelraLia;

using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Helper;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// P层，更新功能安全硬件模块
    /// </summary>
    public class SafeHardwarePresenter
    {
        /// <summary>
        /// P层中的V层
        /// </summary>
        private ISafeHardwareView _view;

        /// <summary>
        /// 防止重复运行
        /// </summary>
        private bool _updating;

        /// <summary>
        /// 实例化新的P层
        /// </summary>
        /// <param name="view">实现V层接口</param>
        public SafeHardwarePresenter(ISafeHardwareView view)
        {
            _view = view;
        }

        /// <summary>
        /// 用户请求重新开始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public async void OnStart(object sender, EventArgs e)
        {
            // Ignores a second start while a run is in progress; the flag is reset on every path
            // out below.
            if (_updating)
                return;
            int ret = 0;

            _updating = true;
            string strErrMsg = "";

            WizardManager.Instance.PopupWaitForm(DTOTools.GTR("更新中"));
            WizardManager.Instance.UpdateDescription(DTOTools.GTR("尝试连接控制器"));
            Task<bool> taskPingRet = Task.Run<bool>(() =>
            {
                bool pingRet = false;
                // Each try sleeps 200 ms before pinging, so the first ping comes 200 ms in, and
                // tries stop once 20000 ms have passed since the start.
                for (DateTime start = DateTime.Now; TimeDiff.ByMilliseconds(start, DateTime.Now) < 20000d;)
                {
                    Thread.Sleep(200);
                    pingRet = EtherNetHelper.Instance.PcPingTargetIp(_view.RcIp);
                    if (pingRet)
                        break;
                }
                return pingRet;
            });
            bool bPing = await taskPingRet;

            if (!bPing)
                strErrMsg = DTOTools.GTR("指定的IP{0}没有响应，请确认目标控制器的IP是否准确且已正常启动").Replace("{0}", _view.RcIp??"");
            else
            {
                WizardManager.Instance.UpdateDescription(DTOTools.GTR("上传更新文件至控制器"));
                // The IP is read once and used for both the upload and the Telnet stage, so both
                // talk to the same controller.
                string tgtIp = _view.RcIp;
                Task<int> taskUpload = Task.Run(() => {
                    return DownloadSafeFWToRc(tgtIp);
                });
                ret = await taskUpload;
    
                // A non-zero code from DownloadSafeFWToRc is put into the message as it is, e.g.
                // -7 when the SafeFW directory could not be created.
                if(ret != 0)
                    strErrMsg = DTOTools.GTR("上传更新文件失败，返回值={0}").Replace("{0}", ret.ToString()??"");
                else
                {
                    WizardManager.Instance.UpdateDescription(DTOTools.GTR("功能安全模块执行更新"));
                    Task<string> taskCmdRc = Task.Run(() => {
                        return StartNetInstall(tgtIp);
                    });

                    string retStr = await taskCmdRc;
                    // StartNetInstall returns null on success and an error text otherwise.
                    if (retStr != null)
                    {
                        strErrMsg = retStr;
                    }
                    else
                    {
                        
                        // The success path resets the flag, closes the wait form itself and
                        // returns, so the shared tail below runs only after a failure.
                        _updating = false;
                        WizardManager.Instance.CloseWaitForm();
                        // The restart prompt is shown before the page is completed.
                        RebootRc();
                        _view.PageCompleted();
                        return;

                    }
                }
                

            }
            _updating = false;
            WizardManager.Instance.CloseWaitForm();
            // A failure message is logged and shown once; an empty message shows nothing.
            if (strErrMsg.Length>0)
            {
                LogFile.Err(strErrMsg);
                DevMessageboxHelper.Show(strErrMsg);
            }
            

        }


        /// <summary>
        /// 检查本地更新包文件,检测通过则返回true，检测失败返回false
        /// </summary>
        /// <returns></returns>
        private bool CheckLocalFileValid()
        {
            return true;
        }
        /// <summary>
        /// 将功能安全硬件版本文件拷贝到控制器中
        /// </summary>
        /// <param name="targetIp">控制器IP</param>
        /// <returns>0-成功， -1-错误，控制器连接失败 -2-错误，遍历控制器SD卡失败 -3-错误，遍历控制器SD卡内SafeFW目录失败, -4-递归遍历SafeFW目录失败 -5-未能找到控制器的SD卡盘符 -6 -递归处理目录 -7-控制器内创建文件夹失败</returns>
        int DownloadSafeFWToRc(string targetIp)
        {
            string ip = targetIp;        
            MFtpClient ftpClient = new MFtpClient();
            // Logs on with the primary FTP port and falls back to the second port, returning -1
            // only if both fail.
            if (!ftpClient.LogOn(ip, RcInstallRules.FtpPort, RcInstallRules.FtpAccount, RcInstallRules.FtpPassword))
            {
                if (!ftpClient.LogOn(ip, RcInstallRules.FtpPort2, RcInstallRules.FtpAccount, RcInstallRules.FtpPassword))
                {
                    ftpClient.LogOff();
                    return - 1;
                }
            }

            //先建文件夹
            string[] ss = { };
            if (!ftpClient.List(ref ss))
            {
                ftpClient.LogOff();
                return -2;
            }
            var query = from fileObj in ss where fileObj.Equals("SafeFW") select fileObj;
            // An existing SafeFW directory is emptied by deleting each name it lists, then the
            // client steps back to the parent; otherwise the directory is created.
            if (query.Any())
            {
                //存在，则清除文件夹
                ftpClient.Cd("SafeFW");
                string[] ss1 = { };
                if (!ftpClient.List(ref ss1))
                {
                    ftpClient.LogOff();
                    return -3;
                }
                foreach (string fName in ss1)
                {
                    ftpClient.Delete(fName);
                }
                ftpClient.Cd("..");
                
            }
            else
            {
                if (!ftpClient.MakeDir("SafeFW"))
                {
                    ftpClient.LogOff();
                    return -7;
                }
            }
            

            string[] sss = { };
            // The parent is listed again to confirm SafeFW is there before entering it; a missing
            // entry and a failed Cd both return -5.
            if (!ftpClient.List(ref sss))
            {
                ftpClient.LogOff();
                return -4;
            }
            var query1 = from fileObj in sss where fileObj.Equals("SafeFW") select fileObj;
            if (!query1.Any())
            {    
                // This return, like the others, calls LogOff first.
                ftpClient.LogOff();
                return -5;
            }

            if (!ftpClient.Cd("./SafeFW/"))
            {
                ftpClient.LogOff();
                return -5;
            }
            string folderName = Path.Combine(WizardManager.Instance.VerFilesFolder, "SafeFW");
            FolderObj localFolder = new FolderObj();
            localFolder.Clear();
            localFolder.LoadFolder(folderName);
            // Top-level local files go straight into the remote SafeFW directory under their own
            // names; a failed transfer is logged and returns -1.
            foreach(FileObj file in localFolder.FileList)
            {
                string localFilePath = Path.Combine(folderName, file.Name);
                string tgtFileName = file.Name;
                if (!ftpClient.PutFile(tgtFileName, localFilePath))
                {
                    LogFile.Err(string.Format("控制器更新失败，传输文件{0}到控制器失败，请检查控制器内存是否不足", tgtFileName));
                    ftpClient.LogOff();
                    return -1;
                }
            }
            foreach (FolderObj folder in localFolder.FolderList)
            {
                // The remote folder name is the local one with the parent's name and a backslash
                // stripped; if Name holds a full path, 'C:\pkg\SafeFW\HeadNode' under
                // 'C:\pkg\SafeFW' becomes 'HeadNode'.
                string strFolderName = folder.Name.Replace((localFolder.Name + @"\"), @"");
                string[] ss2 = { };
                if (!ftpClient.List(ref ss2))
                {
                    ftpClient.LogOff();
                    return -2;
                }
                var query2 = from fileObj in ss2 where fileObj.Equals(strFolderName) select fileObj;
                if (!query2.Any())
                {
                    if (!ftpClient.MakeDir(strFolderName))
                    {
                        ftpClient.LogOff();
                        return -7;
                    }

                }

                // After the subfolder is entered, CopyFileToRc copies it recursively, and any
                // error code it returns is reported as -1. Stepping back with '..' afterwards
                // keeps the next sibling at the same level.
                ftpClient.Cd(strFolderName);
                int iCpRet = CopyFileToRc(ftpClient, folder);
                if (iCpRet != 0)
                {
                    ftpClient.LogOff();
                    return -1;
                }
                    
                ftpClient.Cd("..");
            }

            ftpClient.LogOff();
            return 0;
        }
        /// <summary>
        /// 复制文件至控制器的指定位置
        /// </summary>
        /// <param name="ftpClient">ftpClient对象</param>
        /// <param name="folderObj">本地文件夹</param>
        /// <returns>0-成功， -1-错误， -2-遍历控制器目录失败</returns>
        private int CopyFileToRc(MFtpClient ftpClient, FolderObj folderObj)
        {
            // Files of this folder go into the current remote directory, which the caller has
            // already entered.
            foreach (FileObj file in folderObj.FileList)
            {
                string localPath = Path.Combine(folderObj.Name, file.Name);
                string targetPath = file.Name;
                if (!ftpClient.PutFile(targetPath, localPath))
                {
                    return -1;
                }
            }
            // Subfolders are handled depth first: each is created if not listed, entered, copied
            // recursively, and then left by stepping back up.
            foreach (FolderObj folder in folderObj.FolderList)
            {
                string strFolderName = folder.Name.Replace((folderObj.Name + @"\"), @"");
                string[] ss2 = { };
                if (!ftpClient.List(ref ss2))
                {
                    return -2;
                }
                var query2 = from fileObj in ss2 where fileObj.Equals(strFolderName) select fileObj;
                if (!query2.Any())
                {
                    // A failed MakeDir stops the copy here.
                    if (!ftpClient.MakeDir(strFolderName))
                        return -1;
                }

                // On a failure the method returns without stepping back up; the caller logs off
                // rather than reuse the connection.
                if (!ftpClient.Cd(strFolderName))
                    return -1;
                int iCpRet = CopyFileToRc(ftpClient, folder);
                if (iCpRet != 0)
                    return-1;
                ftpClient.Cd("..");
            }
            return 0;
        }
        /// <summary>
        /// 通知控制器开始进行网络升级
        /// </summary>
        /// <param name="rcIp">控制器IP</param>
        /// <returns>返回错误提示字符串，成功则返回null</returns>
        private string StartNetInstall(string rcIp)
        {
            // The steps follow the controller's prompts in order: login prompt, account, password
            // prompt, password, then a shell prompt before each command.
            InoTelnet telnet = new InoTelnet(rcIp, RcInstallRules.TelnetPort, RcInstallRules.TelnetTimeout);
            if (!telnet.Connect())
                return DTOTools.GTR("Telnet连接出错，执行功能安全模块更新失败");

            int iRet = telnet.WaitFor(RcInstallRules.TelnetLoginMsg);
            // Only a WaitFor result of 1 counts as failure; any other value lets the sequence go
            // on.
            if (iRet == 1)
            {
                return DTOTools.GTR("控制器执行更新功能安全模块失败");
            }

            telnet.Send(RcInstallRules.TelnetAccount);

            iRet = telnet.WaitFor(RcInstallRules.TelnetPasswordMsg);
            if (iRet == 1)
            {
                return DTOTools.GTR("控制器执行更新功能安全模块失败, {0}").Replace(@"{0}", @"网络异常断开");
            }
            telnet.Send(RcInstallRules.TelnetPassword);

            iRet = telnet.WaitFor(RcInstallRules.TelnetFinishFlag);
            if (iRet == 1)
            {
                return DTOTools.GTR("控制器执行更新功能安全模块失败, {0}").Replace(@"{0}", @"网络异常断开");
            }

      
            // The burn commands that follow call the tool by a path relative to this directory,
            // after the chmod command below is run.
            string cmd = string.Format("cd {0}", "/media/sdcard1/SafeFW/SerialBurn_linux/");
            telnet.Send(cmd);

            iRet = telnet.WaitFor(RcInstallRules.TelnetFinishFlag);
            if (iRet == 1)
            {
                return DTOTools.GTR("控制器执行更新功能安全模块失败, {0}").Replace(@"{0}", @"网络异常断开");
            }
            telnet.Send(RcInstallRules.TelnetChMod);

            iRet = telnet.WaitFor(RcInstallRules.TelnetFinishFlag);
            if (iRet == 1)
            {
                return DTOTools.GTR("控制器执行更新功能安全模块失败, {0}").Replace(@"{0}", @"网络异常断开");
            }
         

            // One burn command is sent per file in the check list, each naming that file under the
            // SafeFW directory; the first command whose reply does not match '0' stops the loop.
            foreach (string item in RcVerFileIntegrity.Instance.SafeHardwareCheckList)
            {
                string safeCmd = string.Format("./HeadNode/SerialBurn {0} 115200 /media/sdcard1/SafeFW/{1} 0,1", "COM0", item);
                // Preset to '0'; if the reply left here is blank the generic failure message is
                // returned, otherwise the reply is appended to it.
                string infoBack = "0" ;
                LogFile.Info("控制器执行:" + safeCmd);
                if (!telnet.SendAndCheck(safeCmd, "0", ref infoBack))
                {
                    telnet.Send("exit");
                    if (string.IsNullOrWhiteSpace(infoBack))
                        return DTOTools.GTR("控制器更新功能安全模块失败");
                    return DTOTools.GTR("控制器更新功能安全模块失败, {0}").Replace(@"{0}", infoBack);
                }
            }

            // Reached only when every burn succeeded; null tells OnStart the update worked.
            telnet.Send("exit");

            return null;
        }
        /// <summary>
        /// 提示重启
        /// </summary>
        private void RebootRc()
        {
            // The controller is not restarted by this code; the user is told to do it and the
            // completion is logged.
            DevMessageboxHelper.Show( DTOTools.GTR("更新功能安全模块完成，请手动重启电控柜"));
            LogFile.Info( DTOTools.GTR("更新功能安全模块完成，请务必手动重启电控柜"));
        }
    }
}
