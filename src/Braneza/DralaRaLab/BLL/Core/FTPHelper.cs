/*
 * Moves files between this machine and a robot controller over FTP. Each public method finds the
 * controller's current IP address and FTP port from pathCode through RobotController. It then logs
 * on, changes to the remote folder and transfers, checking each step and returning the
 * FTPResponseType of the first step that fails. The Download methods send local files to the
 * controller with PutFile, and the Upload methods fetch remote files to local paths with GetFile.
 * Each call opens its own session, and once a client exists LogOff runs before every return.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using MelraLia;
using SyvaTia.Model;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// 连接NC系统的FTP客户端
    /// </summary>
    public class FTPHelper
    {
        #region FTP下载

        /// <summary>
        /// 下载单个文件（如果没有文件夹，会创建）
        /// </summary>
        /// <param name="pathCode">路径编号</param>
        /// <param name="fileSyncModel">下载文件模型</param>
        /// <returns>操作执行结果</returns>
        public static FTPResponseType DownloadSingleFile(string pathCode, FileSyncModel fileSyncModel)
        {
            RobotController robotControllerItem = RobotController.GetControllerItemOnPath(pathCode);
            string dwIpAddr = robotControllerItem.GetCurIpAddr();

            int port = RobotController.GetFtpPort(pathCode);
            var ftpClient = new MFtpClient();

            // LogOff runs even after a failed logon, the same as before every other early return.
            if (ftpClient.LogOn(dwIpAddr, port, "robot", "<ftp-password>") == false)
            {
                ftpClient.LogOff();
                return FTPResponseType.LOGIN_FAILED;
            }

            // A missing remote folder is created and then entered; only a failed creation aborts.
            if (ftpClient.Cd(fileSyncModel.RemoteFilePath) == false)
            {
                if (ftpClient.MakeDir(fileSyncModel.RemoteFilePath) == false)
                {
                    ftpClient.LogOff();
                    return FTPResponseType.MAKEDIR_FAILED;
                }

                // This second Cd is not checked, so PutFile runs in whatever directory the session
                // is then in.
                ftpClient.Cd(fileSyncModel.RemoteFilePath);
            }

            // FileName is the remote name and LocalFileFullPath is the local source; the two need
            // not match.
            if (ftpClient.PutFile(fileSyncModel.FileName, fileSyncModel.LocalFileFullPath) == false)
            {
                ftpClient.LogOff();
                return FTPResponseType.PUT_FAILED;
            }

            // 下载成功
            ftpClient.LogOff();
            return FTPResponseType.OK;
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="pathCode">路径编码</param>
        /// <param name="folderSyncModel">文件夹同步模型对象</param>
        /// <returns></returns>
        public static FTPResponseType DownloadFiles(string pathCode, FolderSyncModel folderSyncModel)
        {
            // 判断数据是否为空
            if (folderSyncModel == null || string.IsNullOrWhiteSpace(folderSyncModel.RemoteFolderPath) ||
                string.IsNullOrWhiteSpace(folderSyncModel.LocalFolderPath))
                return FTPResponseType.PARAM_INVALID;

            // Reached only when both folder paths are non-blank. PARAM_INVALID returns before any
            // connection, so there is no session to close.
            RobotController robotControllerItem = RobotController.GetControllerItemOnPath(pathCode);
            string dwIpAddr = robotControllerItem.GetCurIpAddr();
            int port = RobotController.GetFtpPort(pathCode);
            var ftpClient = new MFtpClient();

            // 登录连接
            if (ftpClient.LogOn(dwIpAddr, port, "robot", "<ftp-password>") == false)
            {
                ftpClient.LogOff();
                return FTPResponseType.LOGIN_FAILED;
            }

            string[] files = null;
            // Lists the session's starting directory to decide whether the remote folder must be
            // created.
            if (ftpClient.List(ref files) == false)
            {
                ftpClient.LogOff();
                return FTPResponseType.LIST_FAILED;
            }

            // The folder counts as present only when a list entry equals RemoteFolderPath exactly,
            // with an ordinal, case-sensitive comparison. Otherwise MakeDir is tried and its
            // result ignored. A folder that still cannot be entered is reported by the Cd below as
            // CD_FAILED.
            var selectFiles = files.Where(fileObj => fileObj.Equals(folderSyncModel.RemoteFolderPath));
            if (!selectFiles.Any())
            {
                ftpClient.MakeDir(folderSyncModel.RemoteFolderPath);
            }

            // 切换到执行目录
            if (ftpClient.Cd(folderSyncModel.RemoteFolderPath) == false)
            {
                ftpClient.LogOff();
                return FTPResponseType.CD_FAILED;
            }

            int flag = 0;
            // A null FilesName sends every file FileHelper finds under LocalFolderPath. A non-null
            // list, even an empty one, sends only the names it holds.
            if (folderSyncModel.FilesName == null)
            {
                // 全量下载
                flag = CopyFileToRc(ftpClient, folderSyncModel.LocalFolderPath);
            }
            else
            {
                // 单个、个别文件下载
                flag = CopyFileToRc(ftpClient, folderSyncModel);
            }

            // The session closes before the flag is mapped: 0 becomes OK and -1 becomes
            // GET_FAILED.
            ftpClient.LogOff();

            // 错误处理
            if (flag == 0)
                return FTPResponseType.OK;
            else
                return FTPResponseType.GET_FAILED;
        }

        /// <summary>
        /// 拷贝业务编程文件夹文件到Rc文件夹中
        /// </summary>
        /// <param name="ftpClient">ftp连接客户端</param>
        /// <param name="localFolder">本地文件夹完整路径</param>
        /// <returns>0：拷贝过程正常；-1：拷贝过程异常</returns>
        private static int CopyFileToRc(MFtpClient ftpClient, string localFolder)
        {
            const int retIsSuccessState = 0;
            int retCode = retIsSuccessState;

            // 读取本地系统文件
            var localFiles = FileHelper.GetAllFilesPath(localFolder);
            // A null result leaves retCode at 0, so the call counts as a success with nothing
            // sent.
            if (localFiles != null)
            {
                foreach (var fileFullName in localFiles)
                {
                    // Only the bare file name is used remotely, so each file is written straight
                    // into the current remote folder. Two local paths with the same name target
                    // the same remote file.
                    string fileDilde = Path.GetFileName(fileFullName);
                    bool isSuccessWhenPutFile = ftpClient.PutFile(fileDilde, fileFullName);
                    if (isSuccessWhenPutFile == false)
                    {
                        // The loop stops at the first failed put, and files already sent stay on
                        // the controller.
                        retCode = -1;
                        break;
                    }
                }
            }
            
            return retCode;
        }

        /// <summary>
        /// 拷贝单个或个别文件到Rc文件夹中
        /// </summary>
        /// <param name="ftpClient">ftp连接客户端</param>
        /// <param name="folderSyncModel">文件夹同步模型对象</param>
        /// <remarks>0：拷贝过程正常；-1：拷贝过程异常</remarks>
        private static int CopyFileToRc(MFtpClient ftpClient, FolderSyncModel folderSyncModel)
        {
            const int retIsSuccessState = 0;
            int retCode = retIsSuccessState;
            
            foreach (string file in folderSyncModel.FilesName)
            {
                // Each name is both the remote file name and a path relative to LocalFolderPath.
                // Example: "a.json" with LocalFolderPath "D:\sync" sends D:\sync\a.json as a.json.
                bool isSuccessWhenPutFile = ftpClient.PutFile(file, Path.Combine(folderSyncModel.LocalFolderPath, file));
                if (isSuccessWhenPutFile == false)
                {
                    // The loop stops at the first failure, and earlier files stay sent.
                    retCode = -1;
                    break;
                }
            }

            return retCode;
        }

        #endregion

        #region FTP上传

        /// <summary>
        /// 批量加载单个Json文件
        /// </summary>
        /// <param name="pathCode"></param>
        /// <param name="fileSyncModel"></param>
        /// <returns></returns>
        public static FTPResponseType UploadSingleJsonFile(string pathCode, FileSyncModel fileSyncModel)
        {
            RobotController robotControllerItem = RobotController.GetControllerItemOnPath(pathCode);
            string dwIpAddr = robotControllerItem.GetCurIpAddr();

            int port = RobotController.GetFtpPort(pathCode);

            // The local folder is created before connecting, so it exists even when the transfer
            // later fails.
            var directoryPath = Path.GetDirectoryName(fileSyncModel.LocalFileFullPath);
            if (!Directory.Exists(directoryPath))
            {
                Directory.CreateDirectory(directoryPath);
            }

            // 建立连接
            var ftpClient = new MFtpClient();
            if (ftpClient.LogOn(dwIpAddr, port, "robot", "<ftp-password>") == false)
            {
                ftpClient.LogOff();
                return FTPResponseType.LOGIN_FAILED;
            }

            // 切换目录
            if (ftpClient.Cd(fileSyncModel.RemoteFilePath) == false)
            {
                // 文件不存时，创建文件夹
                if (ftpClient.MakeDir(fileSyncModel.RemoteFilePath) == false)
                {
                    ftpClient.LogOff();
                    return FTPResponseType.MAKEDIR_FAILED;
                }
            }

            // 执行拷贝文件
            if (ftpClient.GetFile(fileSyncModel.FileName, fileSyncModel.LocalFileFullPath) == false)
            {
                // When Cd failed and MakeDir succeeded above, no Cd follows. So this GetFile ran
                // in the session's starting directory.
                ftpClient.LogOff();
                return FTPResponseType.GET_FAILED;
            }
            
            // 结果操作
            ftpClient.LogOff();

            return FTPResponseType.OK;
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="pathCode">路径编码</param>
        /// <param name="folderSyncModel">文件夹同步模型对象</param>
        /// <returns></returns>
        public static FTPResponseType UploadFiles(string pathCode, FolderSyncModel folderSyncModel)
        {
            // 判断数据是否为空
            if (folderSyncModel == null || string.IsNullOrWhiteSpace(folderSyncModel.RemoteFolderPath) ||
                string.IsNullOrWhiteSpace(folderSyncModel.LocalFolderPath))
                return FTPResponseType.PARAM_INVALID;

            // 获取机器人IP地址
            RobotController robotControllerItem = RobotController.GetControllerItemOnPath(pathCode);
            string dwIpAddr = robotControllerItem.GetCurIpAddr();
            int port = RobotController.GetFtpPort(pathCode);
            var ftpClient = new MFtpClient();

            // 登录连接
            if (ftpClient.LogOn(dwIpAddr, port, "robot", "<ftp-password>") == false)
            {
                ftpClient.LogOff();
                return FTPResponseType.LOGIN_FAILED;
            }

            // 切换文件
            if (ftpClient.Cd(folderSyncModel.RemoteFolderPath) == false)
            {
                // A missing remote folder is not created here; the call ends with CD_FAILED.
                ftpClient.LogOff();
                return FTPResponseType.CD_FAILED;
            }

            if (folderSyncModel.FilesName == null)
            {
                // 全量下载

                string[] remoteFiles = null;
                // With no name list, every entry returned by List is fetched into LocalFolderPath
                // in a single GetFiles call.
                if (ftpClient.List(ref remoteFiles) == false)
                {
                    ftpClient.LogOff();
                    return FTPResponseType.LIST_FAILED;
                }

                if (ftpClient.GetFiles(folderSyncModel.LocalFolderPath, remoteFiles) == false)
                {
                    ftpClient.LogOff();
                    return FTPResponseType.GET_FAILED;
                }
            }
            else
            {
                // 拷贝单个或个别文件

                foreach (string file in folderSyncModel.FilesName)
                {
                    // As when sending, each name is the remote file and a path under
                    // LocalFolderPath.
                    if (!ftpClient.GetFile(file, Path.Combine(folderSyncModel.LocalFolderPath, file)))
                    {
                        // A failed fetch of ComDataPath.EtherCATJsonFileName is skipped and the
                        // loop goes on. Any other failure ends the call with GET_FAILED, and files
                        // fetched before it remain on disk.
                        if (file == ComDataPath.EtherCATJsonFileName)
                        {
                            continue;
                        }
                        ftpClient.LogOff();
                        return FTPResponseType.GET_FAILED;
                    }
                }
            }

            // 结果操作
            ftpClient.LogOff();

            return FTPResponseType.OK;

        }
        #endregion
    }
}
