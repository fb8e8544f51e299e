/*
 * Talks to a controller over FTP and Telnet. One method places an empty marker file on the
 * controller. The other has the controller copy its motion configuration file into a staging
 * folder reachable over FTP, then downloads that file into a folder under the application
 * directory. Both log on with the same account, try the primary FTP port and then the secondary
 * one, and call LogOff before every return. Results are either a plain flag or a flag paired with
 * a message passed through DTOTools.GTR, empty on success.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelraLia;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.Update
{
    public class FtpHelper
    {
        /// <summary>
        /// 发送更新伺服版本的信标文件
        /// </summary>
        /// <returns>成功与否</returns>
        public static bool PutFlageFile(string rcIP)
        {
            // An empty rcIP falls back to a fixed default address; rcIP must not be null, since
            // Length is read on it directly.
            string targetIp = "192.168.23.25";
            if (rcIP.Length != 0)
                targetIp = rcIP;

            MFtpClient cli = new MFtpClient();
            // A failed logon on FtpPort is retried once on FtpPort2, and only failure on both
            // ports returns false.
            if (!cli.LogOn(targetIp, RcInstallRules.FtpPort, RcInstallRules.FtpAccount, RcInstallRules.FtpPassword))
            {
                if (!cli.LogOn(targetIp, RcInstallRules.FtpPort2, RcInstallRules.FtpAccount, RcInstallRules.FtpPassword))
                {
                    cli.LogOff();
                    return false;
                }
            }


            // The marker is a local empty file in the startup folder, created on first use and
            // reused afterwards; the remote copy takes the same fixed name in the session's
            // current directory.
            string flagFile = Path.Combine(Application.StartupPath, "servo_update_flag");

            if (!File.Exists(flagFile))
            {
                // Dispose releases the handle returned by File.Create at once, so PutFile can open
                // the file afterwards.
                File.Create(flagFile).Dispose();
            }

            bool isPutSucess = cli.PutFile("servo_update_flag", flagFile);
            if (!isPutSucess)
            {
                cli.LogOff();
                return false;
            }

            cli.LogOff();
            return true;
        }

        /// <summary>
        /// 上传修改后的控制器放大比配置文件
        /// </summary>
        /// <returns></returns>
        public static Tuple<bool, string> UploadRcMotioncfg(string targetIp)
        {
            string strTargetIp = targetIp;

            MFtpClient cli = new MFtpClient();
            if (!cli.LogOn(strTargetIp, RcInstallRules.FtpPort, RcInstallRules.FtpAccount, RcInstallRules.FtpPassword))
            {
                if (!cli.LogOn(strTargetIp, RcInstallRules.FtpPort2, RcInstallRules.FtpAccount, RcInstallRules.FtpPassword))
                {
                    cli.LogOff();
                    return new Tuple<bool, string>(false, DTOTools.GTR("获取运动配置文件失败，FTP登录失败"));
                }
            }

            // List receives the array by reference and its result is read from that array
            // afterwards.
            string[] fileList = new string[] { };

            if (!cli.List(ref fileList))
            {
                cli.LogOff();
                return new Tuple<bool, string>(false, DTOTools.GTR("获取运动配置文件失败，FTP无法获取文件目录列表"));
            }

            // The staging folder counts as present only on an exact, case-sensitive name match,
            // since string.Equals compares ordinally.
            IEnumerable<string> hasFolder = fileList.Where(fileObj => fileObj.Equals(RcInstallPathRule.RemoteInstallFolderName));

            if (hasFolder.Any())
            {
                // An existing staging folder is emptied entry by entry, so the file looked for
                // below can only be the freshly copied one; the session then returns to the
                // parent.
                cli.Cd(RcInstallPathRule.RemoteInstallFolderName);

                string[] saveFileList = new string[] { };

                if (!cli.List(ref saveFileList))
                {
                    cli.LogOff();
                    return new Tuple<bool, string>(false, string.Format(DTOTools.GTR("获取运动配置文件失败，FTP无法读取目录{0}下的列表"), RcInstallPathRule.RemoteInstallFolderName));
                }

                foreach (string file in saveFileList)
                {
                    cli.Delete(file);
                }

                cli.Cd("..");
            }
            else
            {
                // The result of MakeDir is not read; the second listing below is what confirms the
                // folder was created.
                cli.MakeDir(RcInstallPathRule.RemoteInstallFolderName);
            }

            // Listing again catches a failed MakeDir before any Telnet connection is opened.
            fileList = new string[] { };
            if (!cli.List(ref fileList))
            {
                cli.LogOff();
                return new Tuple<bool, string>(false, DTOTools.GTR("获取运动配置文件失败，FTP无法获取文件目录列表"));
            }

            IEnumerable<string> hasInstallFolder = fileList.Where(fileObj => fileObj.Equals(RcInstallPathRule.RemoteInstallFolderName));

            if (!hasInstallFolder.Any())
            {
                cli.LogOff();
                return new Tuple<bool, string>(false, DTOTools.GTR("获取运动配置文件失败，创建文件夹{0}失败").Replace("{0}", RcInstallPathRule.RemoteInstallFolderName));
            }


            InoTelnet telnet = new InoTelnet(targetIp, RcInstallRules.TelnetPort, RcInstallRules.TelnetTimeout);
            if (!telnet.Connect())
            {
                cli.LogOff();
                return new Tuple<bool, string>(false, DTOTools.GTR("获取运动配置文件失败，无法建立Telnet连接"));
            }

            // Login is driven prompt by prompt: wait for the login prompt, send the account, wait
            // for the password prompt, send the password, wait for the finish marker, so each send
            // answers the matching prompt.
            telnet.WaitFor(RcInstallRules.TelnetLoginMsg);

            telnet.Send(RcInstallRules.TelnetAccount);
            telnet.WaitFor(RcInstallRules.TelnetPasswordMsg);

            telnet.Send(RcInstallRules.TelnetPassword);
            telnet.WaitFor(RcInstallRules.TelnetFinishFlag);

            // With config path A, file name B and staging path C the command is /bin/cp A/B C/B,
            // so the copy keeps its name.
            string cp = string.Format("/bin/cp {0}/{1} {2}/{3}", RcInstallPathRule.RemoteCfgFilePath, RcInstallPathRule.RemoteCfgFileName, RcInstallPathRule.RemoteInstallFolderAbsPath, RcInstallPathRule.RemoteCfgFileName);
            telnet.Send(cp);
            telnet.WaitFor(RcInstallRules.TelnetFinishFlag);

            // The command's own outcome is not read from Telnet; the copy is verified only through
            // the FTP listing below.
            telnet.Send("exit");

            // After the earlier Cd("..") or MakeDir, the session sits in the folder that lists the
            // staging folder, so its bare name is enough here.
            if (!cli.Cd(RcInstallPathRule.RemoteInstallFolderName))
            {
                cli.LogOff();
                return new Tuple<bool, string>(false, string.Format(DTOTools.GTR("获取运动配置文件失败，FTP无法CD到目录{0}"), RcInstallPathRule.RemoteInstallFolderName));
            }

            fileList = new string[] { };
            if (!cli.List(ref fileList))
            {
                cli.LogOff();
                return new Tuple<bool, string>(false, DTOTools.GTR("获取运动配置文件失败，FTP无法获取文件目录列表"));
            }

            // The copied file must appear in the staging listing under its exact name, otherwise
            // the Telnet copy is treated as failed.
            IEnumerable<string> hasConfig = fileList.Where(fileObj => fileObj.Equals(RcInstallPathRule.RemoteCfgFileName));

            if (!hasConfig.Any())
            {
                cli.LogOff();
                return new Tuple<bool, string>(false, DTOTools.GTR("获取运动配置文件失败，文件{0}不存在").Replace("{0}", RcInstallPathRule.RemoteCfgFileName));
            }

            // The local folder is relative to the startup folder and is created if missing; the
            // downloaded file keeps the remote file name.
            string localPath = Path.Combine(Application.StartupPath, RcInstallPathRule.LocalUploadFolderPath);
            if (!Directory.Exists(localPath))
            {
                Directory.CreateDirectory(localPath);
            }

            string localfilePath = string.Empty;
            localfilePath = Path.Combine(localPath, RcInstallPathRule.RemoteCfgFileName);

            bool isReadCfg = cli.GetFile(RcInstallPathRule.RemoteCfgFileName, localfilePath);
            if (!isReadCfg)
            {
                cli.LogOff();
                return new Tuple<bool, string>(false, DTOTools.GTR("获取运动配置文件失败，从控制器下载文件{0}失败").Replace("{0}", RcInstallPathRule.RemoteCfgFileName));
            }

            cli.LogOff();
            return new Tuple<bool, string>(true, string.Empty);
        }
    }
}
