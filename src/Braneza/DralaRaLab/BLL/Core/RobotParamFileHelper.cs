/*
 * Pulls robot parameter files from a robot controller to this PC over FTP, using a Telnet shell,
 * or a local copy for a virtual controller, to stage files where FTP can reach them. Both public
 * methods log on and make sure the remote parameter folder exists by listing, creating it if
 * missing and listing again; they then stage files and download them. The full sync also empties
 * that folder first and fetches each .json and version file into a local temp folder under the
 * application start-up path. Each failure path logs off the FTP client before returning its code,
 * and the Telnet steps wait for prompts in a fixed order.
 */
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using System.Threading;
using Braneza.DralaRaLab.BLL.Helper;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.BLL.Core
{
    public class RobotParamFileHelper
    {
        /// <summary>
        /// 同步(如果不存在添加)本(工业PC)参数版本到指定文件夹
        /// </summary>
        /// <param name="pathCode"></param>
        /// <returns></returns>
        public static int SyncRobotParamVersionFileToLocal(string pathCode)
        {
            // Result codes: -1 log-on, -2 first listing, -4 second listing, -5 folder still
            // missing, -6 Telnet connect, -7 changing into the folder, -3 download, and 0 on
            // success.
            RobotController robotItem = RobotController.GetControllerItemOnPath(pathCode);
            string rcIp = robotItem.GetCurIpAddr();
            int port = RobotController.GetFtpPort(pathCode);
            MFtpClient ftpClient = new MFtpClient();
            if(!ftpClient.LogOn(rcIp, port, FtpOperation.USERNAME, FtpOperation.PASSWORD))
            {
                ftpClient.LogOff();
                return -1;
            }
            string[] rcPararFileFolderFileNames = new string[0];
            bool listSuccess = ftpClient.List(ref rcPararFileFolderFileNames);
            if (!listSuccess)
            {
                ftpClient.LogOff();
                return -2;
            }
            // Exact, case-sensitive match on the folder name. MakeDir's result is not checked here
            // because the second listing below decides whether the folder exists.
            var newRcVersionFolderCheck = rcPararFileFolderFileNames.Where(fileObj => fileObj.Equals(RobotParamCommonData.RobotParamFileRemotePathName));
            if (!newRcVersionFolderCheck.Any())
            {
                bool makeDirSuccess = ftpClient.MakeDir(RobotParamCommonData.RobotParamFileRemotePathName);
            }
            rcPararFileFolderFileNames = new string[0];
            listSuccess = ftpClient.List(ref rcPararFileFolderFileNames);
            if (!listSuccess)
            {
                ftpClient.LogOff();
                return -4;
            }
            var newRcVersionFolderCheckAgain = rcPararFileFolderFileNames.Where(fileObj => fileObj.Equals(RobotParamCommonData.RobotParamFileRemotePathName));
            if (!newRcVersionFolderCheckAgain.Any())
            {
                ftpClient.LogOff();
                return -5;
            }

            // Telnet login sequence: wait for the login prompt, send the account, wait for the
            // password prompt, send the password, then wait for the shell flag before issuing
            // commands.
            InoTelnet inoTelnet = new InoTelnet(rcIp, RcInstallRules.TelnetPort, RcInstallRules.TelnetTimeout);

            if (!inoTelnet.Connect())
            {
                ftpClient.LogOff();
                return -6;
            }
            inoTelnet.WaitFor(RcInstallRules.TelnetLoginMsg);
            inoTelnet.Send(RcInstallRules.TelnetAccount);
            inoTelnet.WaitFor(RcInstallRules.TelnetPasswordMsg);
            inoTelnet.Send(RcInstallRules.TelnetPassword);
            inoTelnet.WaitFor(RcInstallRules.TelnetFinishFlag);

            // Copies only the version file from the controller's parameter path into the remote
            // temp path, then waits for the shell flag so the copy is done before the FTP download
            // below.
            string commandLine = string.Format("/bin/cp -R {0} {1}", RobotParamCommonData.RemoteRobotParamsFilePath + "/" + RobotParamCommonData.RobotParamVerName, RobotParamCommonData.RemoteRobotParamsFileTempPath + "/" + RobotParamCommonData.RobotParamVerName);
            inoTelnet.Send(commandLine);
            inoTelnet.WaitFor(RcInstallRules.TelnetFinishFlag);


            // Every exit after this point skips closing the Telnet session.
            inoTelnet.Send("exit");

            bool cdSuccess = ftpClient.Cd(RobotParamCommonData.RobotParamFileRemotePathName);
            if (!cdSuccess)
            {
                ftpClient.LogOff();
                return -7;
            }
            string robotParamVerFilePath = RobotParamCommonData.RobotParamVersionFileFromController;

            // Downloads into the fixed local path RobotParamVersionFileFromController; the full
            // sync below writes the same path with File.Copy.
            bool getSuccess = ftpClient.GetFile(RobotParamCommonData.RobotParamVerName, robotParamVerFilePath);
            if (!getSuccess)
            {
                ftpClient.LogOff();
                return -3;
            }
            ftpClient.LogOff();
            return 0;
        }
        /// <summary>
        /// 同步本身PC参数文件【如果不存在会创建文件夹】,再同步到Rc
        /// </summary>
        /// <param name="pathCode"></param>
        /// <param name="rcIp"></param>
        /// <returns></returns>
        public static FTPResponseType SyncRobotParamFileToLocal(string pathCode, string rcIp="")
        {
            // Returns an FTPResponseType instead of an int. A blank or whitespace rcIp falls back
            // to the controller's current address, so the caller can point the sync at another
            // machine.
            RobotController robotItem = RobotController.GetControllerItemOnPath(pathCode);
            // rcIp推送机器
            string ipAddress = String.IsNullOrWhiteSpace(rcIp) ? robotItem.GetCurIpAddr() : rcIp;
            int port = RobotController.GetFtpPort(pathCode);
            MFtpClient ftpClient = new MFtpClient();
            if (!ftpClient.LogOn(ipAddress, port, FtpOperation.USERNAME, FtpOperation.PASSWORD))
            {
                ftpClient.LogOff();
                return FTPResponseType.LOGIN_FAILED;
            }
            string[] rcPararFileFolderFileNames = new string[0];
            bool listSuccess = ftpClient.List(ref rcPararFileFolderFileNames);
            if (!listSuccess)
            {
                ftpClient.LogOff();
                return FTPResponseType.LIST_FAILED;
            }
            var newRcVersionFolderCheck = rcPararFileFolderFileNames.Where(fileObj => fileObj.Equals(RobotParamCommonData.RobotParamFileRemotePathName));
            bool change = false;
            // If the folder exists, each entry in it is deleted (results ignored) and the client
            // steps back to the parent, so stale files are removed before staging; otherwise the
            // folder is created.
            if (newRcVersionFolderCheck.Any())
            {
                if (!ftpClient.Cd(RobotParamCommonData.RobotParamFileRemotePathName))
                {
                    ftpClient.LogOff();
                    return FTPResponseType.CD_FAILED;
                }
                string[] rcPararFileFolderFilesNames = new string[0];
                bool listSuccess1 = ftpClient.List(ref rcPararFileFolderFilesNames);
                if (!listSuccess1)
                {
                    ftpClient.LogOff();
                    return FTPResponseType.LIST_FAILED;
                }
                foreach (string fileItem in rcPararFileFolderFilesNames)
                {
                    ftpClient.Delete(fileItem);
                }
                ftpClient.Cd("..");
            }
            else
            {
                bool makeDirSuccess = ftpClient.MakeDir(RobotParamCommonData.RobotParamFileRemotePathName);
            }
            string[] rcPararFileFolderFileNames1 = new string[0];
            bool listSuccess2 = ftpClient.List(ref rcPararFileFolderFileNames1);
            if (!listSuccess2)
            {
                ftpClient.LogOff();
                return FTPResponseType.LIST_FAILED;
            }
            var rcparamFolder = rcPararFileFolderFileNames1.Where(fileObj => fileObj.Equals(RobotParamCommonData.RobotParamFileRemotePathName));
            if (!rcparamFolder.Any())
            {
                ftpClient.LogOff();
                return FTPResponseType.NO_REMOTE_FOLDER;
            }

            // Virtual controller: no Telnet. CopyDirectoryEnt copies from VCRobotParamesPath into
            // the RobotParams folder under the virtual controller's own FTP root, the call blocks
            // until the worker signals, and then the four named JSON files there are passed to
            // XORHelper.DecryptFiles_UTF8.
            if (RobotController.IsVritualController)
            {
                string vcSrcPath  = RobotController.VCSelfFtpPath + @"\media\sdcard1\RobotParams";
                string vcDestPath = RobotController.VCRobotParamesPath;
                AutoResetEvent copyAllFinish = new AutoResetEvent(false);
                RobotParamFileHelper.CopyDirectoryEnt(vcDestPath , vcSrcPath , copyAllFinish);
                copyAllFinish.WaitOne();
                XORHelper.DecryptFiles_UTF8(vcSrcPath, new List<string> { "ControllerParams.json" , "MachineParams.json" , "MachineParamsUI.json", "MetaData.json" });
            }
            else
            {
                // Real controller: a Telnet connect failure is reported as GET_FAILED_PARAM. The
                // shell then copies everything under the parameter path into the temp path and
                // waits for the flag before FTP reads it.
                InoTelnet inoTelnet = new InoTelnet(ipAddress, RcInstallRules.TelnetPort, RcInstallRules.TelnetTimeout);
                if (!inoTelnet.Connect())
                {
                    ftpClient.LogOff();
                    return FTPResponseType.GET_FAILED_PARAM;
                }
                inoTelnet.WaitFor(RcInstallRules.TelnetLoginMsg);
                inoTelnet.Send(RcInstallRules.TelnetAccount);
                inoTelnet.WaitFor(RcInstallRules.TelnetPasswordMsg);
                inoTelnet.Send(RcInstallRules.TelnetPassword);
                inoTelnet.WaitFor(RcInstallRules.TelnetFinishFlag);
                string commandLine = string.Format("/bin/cp -R {0} {1}", RobotParamCommonData.RemoteRobotParamsFilePath + "/*", RobotParamCommonData.RemoteRobotParamsFileTempPath);
                inoTelnet.Send(commandLine);
                inoTelnet.WaitFor(RcInstallRules.TelnetFinishFlag);
                inoTelnet.Send("exit");
            }

            bool cdSuccess = ftpClient.Cd(RobotParamCommonData.RobotParamFileRemotePathName);
            if (!cdSuccess)
            {
                ftpClient.LogOff();
                return FTPResponseType.CD_FAILED;
            }

            // The local download folder is created on demand under the application start-up path.
            string robotParamFilePath= Path.Combine(Application.StartupPath, RobotParamCommonData.RobotParamTempPath);
            if (!Directory.Exists(robotParamFilePath))
            {
                Directory.CreateDirectory(robotParamFilePath);
            }

            string[] rcPararFileFolderFileNames2 = new string[0];
            bool listSuccess3 = ftpClient.List(ref rcPararFileFolderFileNames2);
            if (!listSuccess3)
            {
                ftpClient.LogOff();
                return FTPResponseType.LIST_FAILED;
            }

            foreach (string fileItem in rcPararFileFolderFileNames2)
            {
                // Only names ending in .json or version are fetched, and the controller-params
                // file is skipped. For example, a listing of a.json, b.txt and x.version downloads
                // a.json and x.version only.
                if (fileItem.EndsWith(".json") || fileItem.EndsWith("version"))
                {
                    if (fileItem.EndsWith(RobotParamCommonData.ControllerParamsFileName))
                    {
                        continue;
                    }
                    string robotParamFileFullPath= Path.Combine(robotParamFilePath, fileItem);

                    bool getSuccess = ftpClient.GetFile(fileItem, robotParamFileFullPath);
                    if (!getSuccess)
                    {
                        ftpClient.LogOff();
                        return FTPResponseType.GET_FAILED_PARAM;
                    }
                }

            }

            // After the loop, the machine-params and machine-params-UI files must exist locally,
            // or the sync fails with GET_FAILED_PARAM or GET_FAILED_PARAMUI. The version file is
            // optional; when present, it is copied over RobotParamVersionFileFromController.
            string fullMachineParamesFileName = RobotParamCommonData.GetRobotParamFileAbsolutePath();
            if (!File.Exists(fullMachineParamesFileName))//文件拷贝失败
            {
                ftpClient.LogOff();
                return FTPResponseType.GET_FAILED_PARAM;
            }
            string fullMachineParamesUIFileName = RobotParamCommonData.GetRobotParamUIFileAbsolutePath();
            if (!File.Exists(fullMachineParamesUIFileName))//文件拷贝失败
            {
                ftpClient.LogOff();
                return FTPResponseType.GET_FAILED_PARAMUI;
            }
            string fullRobotParamVerFileName = RobotParamCommonData.GetRobotParamVersionFileAbsolutePath();
            if (File.Exists(fullRobotParamVerFileName))
            {
                File.Copy(fullRobotParamVerFileName, RobotParamCommonData.RobotParamVersionFileFromController, true);
            }
            ftpClient.LogOff();
            return FTPResponseType.OK;
        }

        /// <summary>
        /// 把源文件夹的东西拷贝到目标文件夹
        /// </summary>
        /// <param name="srcPath"></param>
        /// <param name="destPath"></param>

        private static void CopyDirectoryEnt( string srcPath, string destPath ,AutoResetEvent autoReset)
        {
            // Runs the copy on a thread-pool task and sets the event afterwards. Because
            // CopyDirectory swallows exceptions, Set is reached even when the copy fails, so a
            // caller waiting on the event does not hang.
            Task.Run(() =>
            {
                RobotParamFileHelper.CopyDirectory(srcPath, destPath);
                autoReset.Set();
            });
        }

        /// <summary>
        /// 把源文件夹的东西拷贝到目标文件夹
        /// </summary>
        /// <param name="srcPath"></param>
        /// <param name="destPath"></param>
        private static void CopyDirectory( string srcPath , string destPath  )
        {
            // Recursive copy: each subdirectory is created under destPath and copied into, and
            // each file overwrites its target. Any exception ends the whole copy silently, which
            // can leave destPath partly filled.
            try
            {
                DirectoryInfo dir = new DirectoryInfo(srcPath);

                FileSystemInfo[] fileinfo = dir.GetFileSystemInfos();

                foreach (FileSystemInfo i in fileinfo)
                {
                    if (i is DirectoryInfo)
                    {
                        if (!Directory.Exists(destPath + @"\" + i))
                        {
                            Directory.CreateDirectory(destPath + @"\" + i.Name);
                        }
                        CopyDirectory(i.FullName, destPath + @"\" + i.Name);
                    }
                    else
                    {
                        File.Copy(i.FullName, destPath + @"\" + i.Name, true);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
