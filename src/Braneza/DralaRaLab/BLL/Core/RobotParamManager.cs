/*
 * Acts as the robot-parameter node: SetData and GetData route numeric command ids to file
 * transfers and to calls on a DataSerManage instance it owns. Bulk transfers move files between a
 * local temp folder and a fixed remote folder. Single-file transfers walk TeachProgram, the named
 * project and its Data folder on the controller over FTP. Before moving the file, single-file
 * transfers require the device to be online, the caller to hold authority and the mode not to be
 * 2, and they request a stop of motion. Failures set a last-error code, return negative numbers
 * that differ per method, or both.
 */
using MelraLia;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.ICore;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.Core
{
    public class RobotParamManager : DralaRaDataItemBase
    {
        /// <summary>
        /// Owned service object created in the constructor. The servo, change-notification and
        /// compare commands forward to it, while single-file transfers use the controller's own
        /// DataSerManage from RobotController instead.
        /// </summary>
        private DataSerManage _dataServiceManage = null;
        public RobotParamManager(string strPathCode, string strLocalCode) : base(strPathCode, strLocalCode)
        {
            _dataServiceManage = new DataSerManage();
        }
        ~RobotParamManager()
        {
        }


        public static DralaRaDataItemBase ResourceCreator(string strPathCode, string strLocalCode, object objExParameter)
        {
            return new RobotParamManager(strPathCode, strLocalCode);
        }

        public override uint NodeItemType()
        {
            return (uint)ModuleType.ROBOTPARM;
        }

        public override int SetData(object objData, uint u32ParameterId, object objExtParameters)
        {
            // int.MinValue is the result when a case breaks early, for example when objData is
            // null or not a string; this keeps it apart from the negative codes the called methods
            // return.
            int finalRet = int.MinValue;
            switch (u32ParameterId)
            {
                case (int)RobotParamCommandType.SyncRobotParamFileToController:
                    finalRet = this.SyncRobotParamFilesToController();
                    break;
                case (int)RobotParamCommandType.RobotParamFileChanged:
                    if (objData == null) break;
                    string robotParamContent = objData as string;
                    if (robotParamContent == null) break;
                    finalRet = this.RobotParamFileChangedWrite(robotParamContent);
                    break;
                case (int)RobotParamCommandType.SyncRobotParamFileToLocal:
                    // Also records the outcome in RobotController.FinWriteFlag, which is true only
                    // for FTPResponseType.OK, and returns the enum as an int.
                    FTPResponseType responseType = RobotParamFileHelper.SyncRobotParamFileToLocal(GetPathCode());
                    RobotController.FinWriteFlag = responseType == FTPResponseType.OK;
                    finalRet = (int)responseType;
                    break;
                case (int)RobotParamCommandType.ServoMonitorStart:
                    if (objData == null) break;
                    string servoMonitorContent = objData as string;
                    if (servoMonitorContent == null) break;
                    finalRet = this.RobotParamServoStart(servoMonitorContent);
                    break;
                case (int)RobotParamCommandType.ServoMonitorStop:
                    finalRet = this.RobotParamServoStop();
                    break;
                case (int)RobotParamCommandType.SyncRobotParamVersionFileToLocal:
                    finalRet = RobotParamFileHelper.SyncRobotParamVersionFileToLocal(GetPathCode());
                    break;
                case (int)RobotParamCommandType.SetServoData:
                    if (objData == null) break;
                    string servoSetContent = objData as string;
                    if (servoSetContent == null) break;
                    finalRet = this.SetServoData(servoSetContent);
                    break;
                case (int)RobotParamCommandType.SynFileToController:
                    if (objData == null) break;
                    string paramFile1 = objData as string;
                    // Up to four attempts in total: one call, then at most three retries that stop
                    // at the first 0. For example, results -2, -2, 0 end after three calls with 0,
                    // while four failures return the last code.
                    FileSyncModel paramObj1 = JsonConvert.DeserializeObject<FileSyncModel>(paramFile1);
                    if (paramObj1 == null) break;
                    finalRet = this.SynFileToController(paramObj1);
                    if (finalRet != 0)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            finalRet = this.SynFileToController(paramObj1);
                            if (finalRet == 0) break;
                        }
                    }
                    break;
                case (int)RobotParamCommandType.SynFileToLocal:
                    if (objData == null) break;
                    string parmaFile2=objData as string;
                    // Same retry rule as the upload: at most four calls, stopping at the first 0.
                    FileSyncModel paramObj2 = JsonConvert.DeserializeObject<FileSyncModel>(parmaFile2);
                    if (paramObj2 == null) break;
                    finalRet = this.SynFileToLoacl(paramObj2);
                    if (finalRet != 0)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            finalRet = this.SynFileToLoacl(paramObj2);
                            if (finalRet == 0) break;
                        }
                    }
                    break;
                case (int)RobotParamCommandType.SyncFileToControllerCompare:
                    if (objData == null) break;
                    string checkRet = objData as string;
                    if (checkRet == null) break;
                    finalRet = RobotParamFileCompareWrite(checkRet);
                    break;
                default:
                    // Unknown ids record SET_PARA_ID_INVALID and return -1.
                    SetLastErrorCode(ErrorCode.SET_PARA_ID_INVALID);
                    finalRet = -1;
                    break;
            }
            return finalRet;
        }


        private int RobotParamServoStop()
        {
            return _dataServiceManage.MRobotParamServoStop();
        }

        public override int GetData(ref object objData, uint u32ParameterId, object objExtParameters)
        {
            int finalRet = int.MinValue;
            switch (u32ParameterId)
            {
                // In both cases objData is replaced by the string the service fills, which starts
                // as an empty string, even when the call reports failure.
                case (int)RobotParamCommandType.ServoCurrentData:
                    string servoData = string.Empty;
                    finalRet = this.RobotParamServoCurrent(ref servoData);
                    objData = servoData;
                    break;
                case (int)RobotParamCommandType.ReadRobotParamUpdateStatus:
                    string updateStatus = string.Empty;
                    finalRet = this.RobotParamUpdateStatusRead(ref updateStatus);
                    objData = updateStatus;
                    break;
                default:
                    SetLastErrorCode(ErrorCode.SET_PARA_ID_INVALID);
                    finalRet = -1;
                    break;
            }
            return finalRet;
        }

        /// <summary>
        /// SaveData and Refresh return 1 without doing anything.
        /// </summary>
        public override int SaveData(string strPathCode)
        {
            return 1;
        }

        public override int Refresh(object objParameter)
        {
            return 1;
        }

        /// <summary>
        /// 同步【下发】工业PC的组态文件和默认文件到Rc
        /// </summary>
        /// <returns></returns>
        private int SyncRobotParamFilesToController()
        {
            // Result codes: -1 log-on, -2 first listing, -3 listing inside the existing folder, -4
            // second listing, -5 folder still missing, -6 either Cd into the folder; otherwise
            // CopyFileToRc's result.
            RobotController robotItem = RobotController.GetControllerItemOnPath(GetPathCode());
            string rcIp = robotItem.GetCurIpAddr();
            int port = RobotController.GetFtpPort(GetPathCode());
            MFtpClient ftpClient = new MFtpClient();
            if (!ftpClient.LogOn(rcIp, port, FtpOperation.USERNAME, FtpOperation.PASSWORD))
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
            var newRcVersionFolderCheck = rcPararFileFolderFileNames.Where(fileObj => fileObj.Equals(RobotParamCommonData.RobotParamFileRemotePathName));
            // An existing remote folder is emptied first (delete results ignored), so it ends up
            // holding just the uploaded files when the deletes succeed. A missing folder is
            // created and then confirmed by the second listing.
            if (newRcVersionFolderCheck.Any())
            {
                if (!ftpClient.Cd(RobotParamCommonData.RobotParamFileRemotePathName))
                {
                    ftpClient.LogOff();
                    return -6;
                }
                string[] rcPararFileFolderFilesNames = new string[0];
                bool listSuccess1 = ftpClient.List(ref rcPararFileFolderFilesNames);
                if (!listSuccess1)
                {
                    ftpClient.LogOff();
                    return -3;
                }
                foreach (string fileItem in rcPararFileFolderFilesNames)
                {
                    bool deleteSuccess = ftpClient.Delete(fileItem);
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
                return -4;
            }
            var newRcVersionFolderCheck1 = rcPararFileFolderFileNames1.Where(fileObj => fileObj.Equals(RobotParamCommonData.RobotParamFileRemotePathName));
            if (!newRcVersionFolderCheck1.Any())
            {
                // -5 logs off and returns.
                ftpClient.LogOff();
                return -5;
            }
            bool cdSuccess = ftpClient.Cd(RobotParamCommonData.RobotParamFileRemotePathName);
            if (!cdSuccess)
            {
                ftpClient.LogOff();
                return -6;
            }
            // The client is now inside the remote folder, which CopyFileToRc relies on because it
            // uploads by bare file name.
            int ret = CopyFileToRc(ftpClient);
            ftpClient.LogOff();
            return ret;
        }
        /// <summary>
        /// 复制文件到Rc
        /// </summary>
        /// <param name="ftpClient"></param>
        /// <returns></returns>
        private int CopyFileToRc(MFtpClient ftpClient)
        {
            // Uploads each path FileHelper.GetAllFilesPath returns for the local temp folder,
            // under its bare file name in the current remote directory. The first failed PutFile
            // returns -1 and leaves earlier uploads in place; an empty list returns 0.
            int result = 0;
            string tempFilePath= Path.Combine(System.Windows.Forms.Application.StartupPath, RobotParamCommonData.RobotParamTempPath);
            List<string> fileNames = FileHelper.GetAllFilesPath(tempFilePath);
            foreach (string fileName in fileNames)
            {
                string fileNamePureName = Path.GetFileName(fileName);
                bool putFileSuccess = ftpClient.PutFile(fileNamePureName, fileName);
                if (!putFileSuccess)
                {
                    return -1;
                }
            }
            return result;
        }
        /// <summary>
        /// 启动对Rc机机器人参数文件变更的监听
        /// </summary>
        private int RobotParamFileChangedWrite(string content)
        {
            // Forwards the content string to the owned service and returns its code unchanged; the
            // wrappers below do the same for compare, servo set, servo start, current servo data
            // and update status.
            return _dataServiceManage.MRobotParamFileChangedWrite(content);
        }

        private int RobotParamFileCompareWrite(string content)
        {
            return _dataServiceManage.MRobotParamFileCompareWrite(content);
        }

        private int SetServoData(string content)
        {
            return _dataServiceManage.MSetServoData(content);
        }

        private int RobotParamServoStart(string content)
        {
            return _dataServiceManage.MRobotParamServoStart(content);
        }

        private int RobotParamServoCurrent(ref string json)
        {
            return _dataServiceManage.MRobotParamServoCurrent(ref json);
        }
        private int RobotParamUpdateStatusRead(ref string json)
        {
            return _dataServiceManage.MRobotParamUpdateStatusRead(ref json);

        }
        /// <summary>
        /// 单文件上传udp到控制器
        /// </summary>
        /// <param name="paramObj"></param>
        /// <returns></returns>
        private int SynFileToController(FileSyncModel paramObj)
        {
            // Checks run in order: online, authority, mode. Mode 2 is refused with
            // DOWNLOAD_FILEMODE. Any other mode sends MStopMove(0), and a non-zero result records
            // FAIL_TO_STOPMOVE but the method carries on.
            RobotController robotItem = RobotController.GetControllerItemOnPath(GetPathCode());
            DataSerManage dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
            if (!dataSvrManage.MIsDevOnline())
            {
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                return -1;
            }
            if (!RobotController.GetAuthority(GetPathCode()))
            {
                SetLastErrorCode(ErrorCode.AUTHORITY);
                return -1;
            }
            int err;
            int curMode = RobotController.GetCurMode(GetPathCode());
            if (curMode == 2)
            {
                SetLastErrorCode(ErrorCode.DOWNLOAD_FILEMODE);
                return -1;
            }
            else
            {
                err = dataSvrManage.MStopMove(0);
                if (err != 0)
                {
                    SetLastErrorCode(ErrorCode.FAIL_TO_STOPMOVE);
                }
            }
            int port = RobotController.GetFtpPort(GetPathCode());
            string host = robotItem.GetCurIpAddr();
            string username = FtpOperation.USERNAME;
            string password = FtpOperation.PASSWORD;
            MFtpClient ftpClient = new MFtpClient();
            bool isLogOn = ftpClient.LogOn(host, port, username, password);
            if (!isLogOn)
            {
                ftpClient.LogOff();
                return -2;
            }
            //判断是否有TeachProgram目录,没有则创建
            string[] tempFiles = new string[0];
            // Every FTP failure in this method returns -2. TeachProgram is created if absent, but
            // the project folder must already exist. Data is entered by Cd alone, so a missing
            // Data folder fails at that step.
            if (!ftpClient.List(ref tempFiles))
            {
                ftpClient.LogOff();
                return -2;
            }
            if (!tempFiles.Contains("TeachProgram"))
            {
                if (!ftpClient.MakeDir("TeachProgram"))
                {
                    ftpClient.LogOff();
                    return -2;
                }
            }
            if (!ftpClient.Cd("TeachProgram"))
            {
                ftpClient.LogOff();
                return -2;
            }
            // Resizing to zero hands List a fresh empty array for the TeachProgram listing.
            Array.Resize(ref tempFiles, 0);
            if (!ftpClient.List(ref tempFiles))
            {
                ftpClient.LogOff();
                return -2;
            }
            if (!tempFiles.Contains(paramObj.RemoteProjName))
            {
                ftpClient.LogOff();
                return -2;
            }
            if (!ftpClient.Cd(paramObj.RemoteProjName))
            {
                ftpClient.LogOff();
                return -2;
            }
            if (!ftpClient.Cd("Data"))
            {
                ftpClient.LogOff();
                return -2;
            }
            if (!ftpClient.PutFile(paramObj.FileName, paramObj.LocalFileFullPath))
            {
                ftpClient.LogOff();
                return -2;
            }
            ftpClient.LogOff();
            // Returns the MStopMove result, not 0. A successful upload after a failed stop returns
            // that non-zero code; for example, a stop result of 5 yields 5 and makes SetData retry
            // the whole upload.
            return err;
        }
        /// <summary>
        /// 单文件下载udp到工控机
        /// </summary>
        /// <param name="paramObj"></param>
        /// <returns></returns>
        private int SynFileToLoacl(FileSyncModel paramObj)
        {
            // Same online, authority and mode checks and stop request as the upload, but here the
            // stop result does not affect the return value, and success is 0.
            string pathCode = GetPathCode();
            RobotController robotItem = RobotController.GetControllerItemOnPath(pathCode);
            DataSerManage dataSvrManage = RobotController.GetDataSvrManage(pathCode);
            if (!dataSvrManage.MIsDevOnline())
            {
                SetLastErrorCode(ErrorCode.DEVICE_OFFLINE);
                return -1;
            }
            if (!RobotController.GetAuthority(pathCode))
            {
                SetLastErrorCode(ErrorCode.AUTHORITY);
                return -1;
            }
            int err;
            int curMode = RobotController.GetCurMode(pathCode);
            if (curMode == 2)
            {
                SetLastErrorCode(ErrorCode.DOWNLOAD_FILEMODE);
                return -1;
            }
            else
            {
                err = dataSvrManage.MStopMove(0);
                if (err != 0)
                {
                    SetLastErrorCode(ErrorCode.FAIL_TO_STOPMOVE);
                }
            }
            string host = robotItem.GetCurIpAddr();
            int port = RobotController.GetFtpPort(pathCode);
            string username = FtpOperation.USERNAME;
            string password = FtpOperation.PASSWORD;
            MFtpClient ftpClient = new MFtpClient();
            // Result codes: -1 log-on, -2 any listing, -3 any Cd, -4 project or Data folder
            // missing, -5 download. Unlike the upload, TeachProgram is not created, so its absence
            // fails at the Cd with -3.
            if (!ftpClient.LogOn(host, port, username, password))
            {
                ftpClient.LogOff();
                return -1;
            }
            string[] rootFiles = new string[0];
            if (!ftpClient.List(ref rootFiles))
            {
                ftpClient.LogOff();
                return -2;
            }
            if (!ftpClient.Cd("TeachProgram"))
            {
                ftpClient.LogOff();
                return -3;
            }
            string[] tempFiles = new string[0];
            if (!ftpClient.List(ref tempFiles))
            {
                ftpClient.LogOff();
                return -2;
            }
            if (!tempFiles.Contains(paramObj.RemoteProjName))
            {
                ftpClient.LogOff();
                return -4;
            }
            if (!ftpClient.Cd(paramObj.RemoteProjName))
            {
                ftpClient.LogOff();
                return -3;
            }
            string[] proeFiles = new string[0];
            if (!ftpClient.List(ref proeFiles))
            {
                ftpClient.LogOff();
                return -2;
            }
            if (!proeFiles.Contains("Data"))
            {
                ftpClient.LogOff();
                return -4;
            }
            if (!ftpClient.Cd("Data"))
            {
                ftpClient.LogOff();
                return -3;
            }
            if (!ftpClient.GetFile(paramObj.FileName, paramObj.LocalFileFullPath))
            {
                ftpClient.LogOff();
                return -5;
            }
            ftpClient.LogOff();
            return 0;
        }
    }
}
