/*
 * Routes numeric parameter IDs from SetData and GetData to CANopen, DeviceNet, EtherCAT,
 * EtherNet/IP and generic field-bus operations on the controller selected by this node's path
 * code. Writes go one of three ways: through a per-object data service proxy, as FTP file
 * transfers (via FTPHelper or a direct FTP client), or through the controller singleton's EtherCAT
 * object. Reads fill a fixed-size byte buffer from the service, and parseResponseData turns it
 * into NUL-trimmed UTF-8 text returned in objData. The DeviceNet scan polls once a second until a
 * status byte settles. The EtherNet/IP scan sends the PC's IPv4 list, waits ten seconds, then
 * reads.
 */
using System;

using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;


using Braneza.DralaRaLab.DTO.Core;

using Braneza.DralaRaLab.BLL.Core;


namespace Braneza.DralaRaLab.BLL.Core
{
    public class FieldBusNwCfg : DralaRaDataItemBase
    {
        /// <summary>
        /// Created once per node in the constructor and reused by every CANopen, DeviceNet and
        /// generic field-bus helper; the EtherCAT and EtherNet/IP paths use the controller
        /// singleton instead, and FTP paths do not touch it.
        /// </summary>
        private MelraLia.DataSerManage _dataServiceManage = null;

        public FieldBusNwCfg(string strPathCode, string strLocalCode) :
            base(strPathCode, strLocalCode)
        {
            _dataServiceManage = new MelraLia.DataSerManage();

        }

        ~FieldBusNwCfg()
        {
        }

        /// <summary>
        /// 用于创建工业网络资源对象
        /// </summary>
        /// <param name="strPathCode">路径码</param>
        /// <param name="strLocalCode">节点标识码</param>
        /// <param name="objExParameter">扩展参数</param>
        /// <returns>工业网络资源对象</returns>
        public static DralaRaDataItemBase ResourceCreator(string strPathCode, string strLocalCode, object objExParameter)
        {
            // objExParameter is not used; the node is built from the path code and local code
            // alone, matching the factory signature of the other resource types.
            return new FieldBusNwCfg(strPathCode, strLocalCode);

        }

        /// <summary>
        /// 获取控制器本地资源节点类型
        /// <summary>
        /// <returns>
        /// 控制器本节点类型
        /// </returns>
        public override uint NodeItemType()
        {
            return (uint)TreeNodeImageIndex.NwImportConf;
        }

        /// <summary>
        /// 设置数据值接口
        /// <summary>
        /// <param name="objData">写入的数据</param>
        /// <param name="u32ParameterId">参数ID</param>
        /// <param name="objExtParameters">扩展参数</param>
        public override int SetData(
            object objData,
            uint u32ParameterId,
            object objExtParameters)
        {
            // int.MinValue means nothing was attempted: string-payload cases that get null or a
            // non-string objData break out without assigning ret, so the caller sees int.MinValue
            // rather than the -1 used for unknown IDs.
            int ret = int.MinValue;
            // The uint is cast straight to FieldBusNwParaType; any value without a matching case
            // falls to default.
            switch ((FieldBusNwParaType)u32ParameterId)
            {
                case FieldBusNwParaType.CanOpenSDODebug:
                    if (objData == null)
                    {
                        break;
                    }
                    string CanOpenSDODebug_content = objData as string;
                    if (CanOpenSDODebug_content == null)
                    {
                        break;
                    }
                    ret = CanOpenSDODebugWrite(CanOpenSDODebug_content);
                    break;
                // A non-null string is required here, but a blank string still reaches
                // DownloadCanOpenJsonFile, which then substitutes its default local file.
                case FieldBusNwParaType.DownloadCanopenJsonFile:
                    if (objData == null)
                    {
                        break;
                    }
                    string fullFileName = objData as string;
                    if (fullFileName == null)
                    {
                        break;
                    }
                    ret = DownloadCanOpenJsonFile(fullFileName);
                    break;
                // The JSON-changed, NMT and SDO write cases pass the caller's string unchanged to
                // the data service and return its code.
                case FieldBusNwParaType.CanOpenJsonFileChanged:
                    if (objData == null)
                    {
                        break;
                    }
                    string CanOpenJsonFileChanged_content = objData as string;
                    if (CanOpenJsonFileChanged_content == null)
                    {
                        break;
                    }
                    ret = CanOpenJsonFileChangedWrite(CanOpenJsonFileChanged_content);
                    break;
                case FieldBusNwParaType.CanOpenNMTCmdDebug:
                    if (objData == null)
                    {
                        break;
                    }
                    string CanOpenNMTCmdDebug_content = objData as string;
                    if (CanOpenNMTCmdDebug_content == null)
                    {
                        break;
                    }
                    ret = CanOpenJsonNMTCmdWrite(CanOpenNMTCmdDebug_content);
                    break;
                // Stop commands take no payload, so objData is ignored.
                case FieldBusNwParaType.CanOpenMasterStop:
                    ret = CanOpenMasterStopWrite();
                    break;
                // Fetches the CANopen JSON from the controller over FTP into a fixed local folder;
                // objData is ignored.
                case FieldBusNwParaType.UploadCanopenJsonFile:
                    ret = UploadCanOpenJsonFile();
                    break;
                case FieldBusNwParaType.DownloadDeviceNetJsonFile:
                    if (objData == null)
                        break;

                    string fullFileName_DeviceNet = objData as string;
                    if (fullFileName_DeviceNet == null)
                        break;

                    // Only the local path comes from the caller; the remote side is fixed to
                    // devicenet.json in the DeviceNet folder. The FTPResponseType result is
                    // returned as its integer value.
                    FileSyncModel fileSyncModel_DeviceNet = new FileSyncModel()
                    {
                        FileName = "devicenet.json",
                        LocalFileFullPath = fullFileName_DeviceNet,
                        RemoteFilePath = "DeviceNet",
                    };
                    FTPResponseType ret_DeviceNet = FTPHelper.DownloadSingleFile(GetPathCode(), fileSyncModel_DeviceNet);
                    ret = (int)ret_DeviceNet;
                    break;
                case FieldBusNwParaType.DeviceNetJsonFileChanged:
                    if (objData == null)
                    {
                        break;
                    }

                    string DeviceNetJsonFileChanged_content = objData as string;
                    if (DeviceNetJsonFileChanged_content == null)
                    {
                        break;
                    }
                    ret = DeviceNetJsonFileChangedWrite(DeviceNetJsonFileChanged_content);
                    break;
                case FieldBusNwParaType.DeviceNetMasterStop:
                    ret = DeviceNetMasterStopWrite();
                    break;
                case FieldBusNwParaType.EtherCATDownLoad:
                    if (objData == null)
                    {
                        break;
                    }

                    string DownloadPath = objData as string;
                    if (DownloadPath == null)
                    {
                        break;
                    }

                    // A non-null string objData is required before this case runs, while both
                    // folders come from ComDataPath, with the local one given as stored rather
                    // than combined with a base directory.
                    FolderSyncModel fileSyncModel_EtherCAT = new FolderSyncModel()
                    {
                        LocalFolderPath = SyvaTia.Model.ComDataPath.EtherCATConfigPath,
                        RemoteFolderPath = SyvaTia.Model.ComDataPath.EtherCATFilesRemotePath,
                    };
                    FTPResponseType ret_EtherCAT = FTPHelper.DownloadFiles(GetPathCode(), fileSyncModel_EtherCAT);
                    ret = (int)ret_EtherCAT;
                    break;
                case FieldBusNwParaType.EtherCATAnalysis:
                    ret = EtherCATAnalysisFileWrite();
                    break;
                case FieldBusNwParaType.EtherCATUpdate:
                    ret = EtherCATUpdateFileWrite();
                    break;
                case FieldBusNwParaType.EtherCATUpload:
                    // Unlike the EtherCAT download, the local folder is rooted at the process's
                    // current directory and the transfer is restricted to the names listed in
                    // EtherCATFilesPath.
                    string EtherCATUpLoadPath = Path.Combine(Environment.CurrentDirectory, SyvaTia.Model.ComDataPath.EtherCATConfigPath);
                    FolderSyncModel fileSyncModelUpLoad_EtherCAT = new FolderSyncModel()
                    {
                        LocalFolderPath = EtherCATUpLoadPath,
                        RemoteFolderPath = SyvaTia.Model.ComDataPath.EtherCATFilesRemotePath,
                        FilesName = SyvaTia.Model.ComDataPath.EtherCATFilesPath.ToArray(),
                    };
                    // The local folder is created before the transfer so the local side exists
                    // when FTPHelper starts.
                    if (!Directory.Exists(EtherCATUpLoadPath))
                    {
                        Directory.CreateDirectory(EtherCATUpLoadPath);
                    }
                    FTPResponseType retUpLoad_EtherCAT = FTPHelper.UploadFiles(GetPathCode(), fileSyncModelUpLoad_EtherCAT);
                    ret = (int)retUpLoad_EtherCAT;
                    break;
                case FieldBusNwParaType.DownloadEthernetIPJsonFile:
                    if (objData == null)
                        break;

                    string fullFileName_EthernetIP = objData as string;
                    if (fullFileName_EthernetIP == null)
                        break;

                    // Same pattern as DeviceNet: remote name EtIPConfig.json in
                    // robotConfParameter, with the local path supplied by the caller.
                    FileSyncModel fileSyncModel_EthernetIP = new FileSyncModel()
                    {
                        FileName = "EtIPConfig.json",
                        LocalFileFullPath = fullFileName_EthernetIP,
                        RemoteFilePath = "robotConfParameter",
                    };
                    FTPResponseType ret_EthernetIP = FTPHelper.DownloadSingleFile(GetPathCode(), fileSyncModel_EthernetIP);
                    ret = (int)ret_EthernetIP;
                    break;
                case FieldBusNwParaType.DownloadNw:
                    if (objData == null)
                    {
                        break;
                    }

                    string content = objData as string;
                    if (content == null)
                    {
                        break;
                    }
                    ret = NetworkFieldBusDownloadWrite(content);
                    break;
                case FieldBusNwParaType.ImportNw:
                    ret = NetworkFieldBusImportWrite();
                    break;

                case FieldBusNwParaType.UploadFbusJsonFile:
                    if (objData == null)
                        break;
                    string fullFilePath = objData as string;
                    if (fullFilePath == null)
                        break;
                    // The caller's path is split in two: for example, "cfg\fbus.json" gives
                    // FileName "fbus.json", RemoteFilePath "cfg", and a local file fbus.json in
                    // FieldBusCfgJsonPath under the current directory.
                    FileSyncModel fieldBusJsonFileSyncModel = new FileSyncModel()
                    {
                        FileName = Path.GetFileName(fullFilePath),
                        LocalFileFullPath = Path.Combine(Environment.CurrentDirectory, SyvaTia.Model.ComDataPath.FieldBusCfgJsonPath, Path.GetFileName(fullFilePath)),
                        RemoteFilePath = Path.GetDirectoryName(fullFilePath)
                    };

                    FTPResponseType retFType = FTPHelper.UploadSingleJsonFile(GetPathCode(),
                        fieldBusJsonFileSyncModel
                        );
                    ret = (int)retFType;
                    break;
                default:
                    // Unknown IDs record SET_PARA_ID_INVALID as the last error and return -1.
                    this.SetLastErrorCode(ErrorCode.SET_PARA_ID_INVALID);
                    ret = -1;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 获取数据值接口
        /// <summary>
        /// <param name="objData">返回数据</param>
        /// <param name="u32ParameterId">参数ID</param>
        /// <param name="objExtParameters">扩展参数</param>
        public override int GetData(
            ref object objData,
            uint u32ParameterId,
            object objExtParameters)
        {
            // As in SetData, int.MinValue comes back when the SDO debug read is skipped because
            // objExtParameters is not a string.
            int ret = int.MinValue;
            switch ((FieldBusNwParaType)u32ParameterId)
            {
                case FieldBusNwParaType.CanOpenSDODebug:
                    {
                        if (!isParameterOK(objExtParameters))
                        {
                            break;
                        }
                        // The extended parameter carries the SDO request text; the reply text is
                        // returned through objData.
                        ret = CanOpenSDODebugRead(objExtParameters.ToString(), ref objData);
                    }
                    break;
                case FieldBusNwParaType.CanOpenNodeMonitor:
                    ret = CanOpenNodeMonitorRead(ref objData);
                    break;
                case FieldBusNwParaType.CanOpenMasterState:
                    ret = CanOpenMasterStateRead(ref objData);
                    break;
                case FieldBusNwParaType.CanOpenEmcyError:
                    ret = CanOpenEmcyErrorRead(ref objData);
                    break;
                case FieldBusNwParaType.CanOpenSDOCfgError:
                    ret = CanOpenSDOCfgErrorRead(ref objData);
                    break;
                case FieldBusNwParaType.DeviceNetNodeMonitor:
                    ret = DeviceNetNodeMonitorRead(ref objData);
                    break;
                case FieldBusNwParaType.DeviceNetMasterState:
                    ret = DeviceNetMasterStateRead(ref objData);
                    break;
                case FieldBusNwParaType.DeviceNetScan:
                    ret = MDeviceNetScanRead(ref objData);
                    break;
                case FieldBusNwParaType.EthernetIPScan:
                    ret = MEthernetIPScanRead(ref objData);
                    break;
                case FieldBusNwParaType.UploadNw:
                    ret = NetworkFieldBusUploadRead(ref objData);
                    break;
                default:
                    // The same SET_PARA_ID_INVALID code is recorded for unknown read IDs.
                    this.SetLastErrorCode(ErrorCode.SET_PARA_ID_INVALID);
                    ret = -1;
                    break;
            }
            return ret;
        }
        /// <summary>
        /// True for any non-null string, including an empty one.
        /// </summary>
        private bool isParameterOK(object objExtParameters)
        {
            if (objExtParameters == null)
                return false;
            string content = objExtParameters as string;
            if (content == null)
                return false;
            return true;
        }
        /// <summary>
        /// 保存运行参数
        /// <summary>
        /// <param name="strPathCode">路径码</param>
        public override int SaveData(string strPathCode)
        {
            // Nothing is saved; this method and Refresh both return 1 unconditionally.
            return 1;
        }



        /// <summary>
        /// 刷新接口
        /// <summary>
        /// <param name="objParameter">设置参数</param>
        /// <returns>
        /// 函数执行的返回错误码
        /// </returns>
        public override int Refresh(object objParameter)
        {
            return 1;
        }


        /// <summary>
        /// Buffer sizes are fixed per query, 128 bytes for state and SDO replies and 864 for node
        /// and error lists. A blank payload turns the result into -1; otherwise objData gets the
        /// text and the service's own code is returned, even when nonzero.
        /// </summary>
        private int CanOpenSDODebugRead(string content, ref object objData)
        {
            byte[] data = new byte[128];
            int ret = _dataServiceManage.MCanOpenSDODebugRead(content, ref data);

            if (parseResponseData(data, ref objData) == -1)
                return -1;

            return ret;
        }

        private int CanOpenNodeMonitorRead(ref object objData)
        {
            byte[] data = new byte[864];
            int ret = _dataServiceManage.MCanOpenNodeMonitorRead(ref data);
            if (parseResponseData(data, ref objData) == -1)
                return -1;

            return ret;
        }

        private int CanOpenMasterStateRead(ref object objData)
        {
            byte[] data = new byte[128];
            int ret = _dataServiceManage.MCanOpenMasterStateRead(ref data);
            if (parseResponseData(data, ref objData) == -1)
                return -1;

            return ret;
        }
        private int CanOpenEmcyErrorRead(ref object objData)
        {
            byte[] data = new byte[864];
            int ret = _dataServiceManage.MCanOpenEmcyErrorRead(ref data);
            if (parseResponseData(data, ref objData) == -1)
                return -1;
            return ret;
        }
        private int CanOpenSDOCfgErrorRead(ref object objData)
        {
            byte[] data = new byte[864];
            int ret = _dataServiceManage.MCanOpenSDOCfgErrorRead(ref data);
            if (parseResponseData(data, ref objData) == -1)
                return -1;
            return ret;
        }

        /// <summary>
        /// Decodes the whole buffer as UTF-8 and trims leading and trailing NUL padding. For
        /// example, a 128-byte buffer holding "OK" plus 126 NUL bytes yields "OK". A buffer of only
        /// NUL bytes or whitespace returns -1 and leaves objData as the caller passed it.
        /// </summary>
        private int parseResponseData(byte[] data, ref object objData)
        {
            List<byte> dataList = new List<byte>(data);
            byte[] bytes = dataList.ToArray();
            if (bytes != null)
            {
                string content = Encoding.UTF8.GetString(bytes).Trim((char)0x00);
                if (string.IsNullOrWhiteSpace(content))
                    return -1;
                objData = content;
            }

            return 0;
        }

        /// <summary>
        /// Fetches the controller's CANopen JSON into FieldBusCfgJsonPath under the startup folder.
        /// It returns -1 if FTP logon fails, -3 if the remote folder can neither be entered nor
        /// created or the transfer fails, and 0 on success. LogOff runs on every exit path.
        /// </summary>
        private int UploadCanOpenJsonFile()
        {
            // ftp up 
            RobotController robotController = RobotController.GetControllerItemOnPath(GetPathCode());
            // The controller is looked up by this node's path code for its current IP, and the FTP
            // port is looked up by the same code.
            string ip = robotController.GetCurIpAddr();
            int port = RobotController.GetFtpPort(GetPathCode());

            string curDirectory = Application.StartupPath;
            string localJsonFileDirectory = Path.Combine(curDirectory, SyvaTia.Model.ComDataPath.FieldBusCfgJsonPath);


            string localJsonFileName = Path.Combine(localJsonFileDirectory, SyvaTia.Model.ComDataPath.CANopenJsonFileName);
            // On first use only the folder is created. Otherwise an existing local JSON is copied
            // over the backup file, replacing any older backup, before GetFile overwrites the
            // original.
            if (!Directory.Exists(localJsonFileDirectory))
            {
                Directory.CreateDirectory(localJsonFileDirectory);
            }
            else
            {
                if (File.Exists(localJsonFileName))
                {
                    File.Copy(localJsonFileName, Path.Combine(curDirectory, SyvaTia.Model.ComDataPath.CANopenJsonFileBP), true);
                }
            }

            MelraLia.MFtpClient client = new MelraLia.MFtpClient();
            if (!client.LogOn(ip, port, "robot", "<FTP_PASSWORD>"))
            {
                client.LogOff();
                return -1;
            }

            // If the remote directory cannot be entered, it is created and entered.
            if (!client.Cd(SyvaTia.Model.ComDataPath.CANopenJsonFileRemotePath))
            {
                if (!client.MakeDir(SyvaTia.Model.ComDataPath.CANopenJsonFileRemotePath))
                {
                    client.LogOff();
                    return -3;
                }
                client.Cd(SyvaTia.Model.ComDataPath.CANopenJsonFileRemotePath);
            }
            if (!client.GetFile(SyvaTia.Model.ComDataPath.CANopenJsonFileName, localJsonFileName))
            {
                client.LogOff();
                return -3;
            }
            client.LogOff();
            return 0;
        }

        private int CanOpenSDODebugWrite(string content)
        {
            return _dataServiceManage.MCanOpenSDODebugWrite(content);
        }


        /// <summary>
        /// Sends a local file to the controller under the fixed remote name CANopenJsonFileName,
        /// whatever the local file is called. A blank path falls back to CANopenJsonFilePath under
        /// the startup folder. Return codes match the upload: -1 for logon, -3 for folder or
        /// transfer failure, 0 for success.
        /// </summary>
        private int DownloadCanOpenJsonFile(string fullFileName)
        {
            RobotController robotController = RobotController.GetControllerItemOnPath(GetPathCode());
            string ip = robotController.GetCurIpAddr();
            int port = RobotController.GetFtpPort(GetPathCode());
            string jsonFileName = fullFileName;
            if(string.IsNullOrWhiteSpace(fullFileName))
            {
                jsonFileName = Path.Combine(Application.StartupPath, SyvaTia.Model.ComDataPath.CANopenJsonFilePath);
            }

            MelraLia.MFtpClient client = new MelraLia.MFtpClient();
            // 登录
            if (!client.LogOn(ip, port, "robot", "<FTP_PASSWORD>"))
            {
                client.LogOff();
                return -1;
            }

            // 切换路径
            if (!client.Cd(SyvaTia.Model.ComDataPath.CANopenJsonFileRemotePath))
            {
                if (!client.MakeDir(SyvaTia.Model.ComDataPath.CANopenJsonFileRemotePath))
                {
                    client.LogOff();
                    return -3;
                }
                client.Cd(SyvaTia.Model.ComDataPath.CANopenJsonFileRemotePath);
            }
            if (!client.PutFile(SyvaTia.Model.ComDataPath.CANopenJsonFileName, jsonFileName))
            {
                client.LogOff();
                return -3;
            }
            client.LogOff();
            return 0;
        }

        /// <summary>
        /// These write helpers are thin pass-throughs: each returns the data service's code
        /// unchanged.
        /// </summary>
        private int CanOpenJsonFileChangedWrite(string content)
        {
            return _dataServiceManage.MCanOpenJsonFileChangedWrite(content);
        }

        private int CanOpenJsonNMTCmdWrite(string content)
        {
            return _dataServiceManage.MCanOpenJsonNMTCmdWrite(content);
        }
        private int CanOpenMasterStopWrite()
        {
            return _dataServiceManage.MCanOpenMasterStopWrite();
        }

        private int DeviceNetJsonFileChangedWrite(string content)
        {
            return _dataServiceManage.MDeviceNetJsonFileChangedWrite(content);
        }

        private int DeviceNetMasterStopWrite()
        {
            return _dataServiceManage.MDeviceNetMasterStopWrite();
        }

        /// <summary>
        /// The DeviceNet state and node reads follow the CANopen read pattern: 128 and 864 byte
        /// buffers, blank reply gives -1.
        /// </summary>
        private int DeviceNetMasterStateRead(ref object objData)
        {
            byte[] data = new byte[128];
            int ret = _dataServiceManage.MDeviceNetMasterStateRead(ref data);
            if (parseResponseData(data, ref objData) == -1)
                return -1;
            return ret;
        }

        private int DeviceNetNodeMonitorRead(ref object objData)
        {
            byte[] data = new byte[864];         
            int ret = _dataServiceManage.MDeviceNetNodeMonitorRead(ref data);
            if (parseResponseData(data, ref objData) == -1)
                return -1;
            return ret;
        }

        /// <summary>
        /// DeviceNet 设备扫描
        /// </summary>
        /// <param name="objData"></param>
        /// <returns></returns>
        private int MDeviceNetScanRead(ref object objData)
        {
            byte[] data = new byte[128];
            // ret leaves out the status byte: 127 bytes are copied from offset 1.
            int length = data.Length - 1;
            byte[] ret = new byte[length];
            int readTimes = 0;
            byte status = 0;

            // status starts at 0, so the loop always reads at least once.
            while ((status == 0) || (status == 1))
            {
                if (readTimes >= 20)
                {
                    return -1;
                }
                int result = _dataServiceManage.MDeviceNetScanRead(ref data);
                if (result != 0)
                {
                    return result;
                }
                status = data[0];
                ++readTimes;
                // The sleep also follows the final read, so a scan that finishes on the first poll
                // still takes one second.
                System.Threading.Thread.Sleep(1000);
            }

            Buffer.BlockCopy(data, 1, ret, 0, length);
            if (parseResponseData(ret, ref objData) == -1)
                return -1;
            else
                return 0;
        }

        /// <summary>
        /// Reads the network field-bus configuration into an 864-byte buffer under the same
        /// blank-reply rule as the other reads.
        /// </summary>
        private int NetworkFieldBusUploadRead(ref object objData)
        {
            byte[] data = new byte[864];
            int ret = _dataServiceManage.MNetworkFieldBusUploadRead(ref data);
            if (parseResponseData(data, ref objData) == -1)
                return -1;

            return ret;
        }

        /// <summary>
        /// Both EtherCAT actions go through the controller singleton's EtherCAT object and return
        /// -1 when it is not available.
        /// </summary>
        private int EtherCATAnalysisFileWrite()
        {
            var retEtherCAT = MelraLia.MController.GetInstance().GetEtherCAT();

            if (retEtherCAT != null)
                return retEtherCAT.EtherCATAnalysisFileWrite();
            else
                return -1;
        }

        private int EtherCATUpdateFileWrite()
        {
            var retEtherCAT = MelraLia.MController.GetInstance().GetEtherCAT();

            if (retEtherCAT != null)
                return retEtherCAT.EtherCATUpdateFileWrite();
            else
                return -1;
        }

        /// <summary>
        /// This is a two-step scan. Command 0 sends this PC's IPv4 list, and after a fixed
        /// ten-second wait command 1 reads the result into the same 128-byte buffer. Returns -1 if
        /// the EtherNet/IP object is missing, more than 30 addresses exist or the reply is blank; a
        /// nonzero scan result is returned as is.
        /// </summary>
        private int MEthernetIPScanRead(ref object objData)
        {
            MelraLia.MEthernetIP etherneetIP = MelraLia.MController.GetInstance().GetEthernetIP();
            if (etherneetIP == null)
                return -1;

            byte[] data = new byte[128];
            byte[] ipAddresses = GetIPAddress();
            // Each IPv4 address is 4 bytes, so 30 addresses fill 120 bytes after the 2 header
            // bytes, within the 128-byte buffer. For example, 3 addresses put 12 bytes at
            // data[2..13].
            int ipCount = ipAddresses.Length / 4;

            if (ipCount > 30)
                return -1;

            data[0] = 0x00;//命令序号（UINT8）
            data[1] = (byte)ipCount;//IP数量（UINT8，总共30个IP，以命令序号递增）
            //IP列表(因为目前只取IPV4地址，所以没有使用UINT8[30][16])
            Array.Copy(ipAddresses, 0, data, 2, ipCount * 4);

            int result = etherneetIP.EthernetIPScanRead(ref data);
            if (result != 0)
            {
                return result;
            }
            System.Threading.Thread.Sleep(10000);
            // Only the command byte is changed before the second call; the rest of the buffer is
            // sent as the first call left it.
            data[0] = 0x01;
            result = etherneetIP.EthernetIPScanRead(ref data);
            if (result != 0)
            {
                return result;
            }

            if (parseResponseData(data, ref objData) == -1)
                return -1;


            return 0;
        }
        /// <summary>
        /// Resolves the local host name and packs only its IPv4 addresses back to back, 4 bytes
        /// each, in resolver order. For example, two IPv4 addresses give an 8-byte array; with
        /// none, the result is empty and the scan sends a count of 0.
        /// </summary>
        public static byte[] GetIPAddress() //--获取IP地址
        {
            string stringHostName = System.Net.Dns.GetHostName();    //获取本机名 
            System.Net.IPAddress[] addressList = System.Net.Dns.GetHostAddresses(stringHostName);    //获取当前机的IP信息；

            List<System.Net.IPAddress> ipv4Records = new List<System.Net.IPAddress>();//IPV4的地址
            foreach (System.Net.IPAddress ipa in addressList)
            {
                if (ipa.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    ipv4Records.Add(ipa);
            }

            //创建一个byte数组
            int length = 4 * ipv4Records.Count;// IP地址总长度
            byte[] buffer = new byte[length];
            int index = 0;
            foreach (System.Net.IPAddress ipa in ipv4Records)
            {
                byte[] b = ipa.GetAddressBytes();
                Array.Copy(b, 0, buffer, index, b.Length);
                index += b.Length;
            }

            return buffer;
        }
        /// <summary>
        /// Only a non-null string reaches this download path; the import below takes no payload.
        /// </summary>
        private int NetworkFieldBusDownloadWrite(string content)
        {
            return _dataServiceManage.MNetworkFieldBusDownloadWrite(content);
        }

        private int NetworkFieldBusImportWrite()
        {
            return _dataServiceManage.MNetworkFieldBusImportWrite();
        }
    }


    /// <summary>
    /// 工业网络文件资源 类
    /// </summary>
    public class FieldBusFilePathResource
    {
        /// <summary>
        /// Only the static fields carry data. They are public and mutable, so assigning one changes
        /// it for every reader in the process.
        /// </summary>
        public FieldBusFilePathResource() { }

        //本地文件路径
        public static string LocalCfgPath = ".\\Config\\CraftConfig";
        //远端文件路径
        public static string RemoteCfgPath = "./TecParameter/";

        //IO映射文件名称
        public static string IoMapFileName = "BusIoFuncMappingCfg.dat";
        //设备寻址文件名称
        public static string AddrAssignFileName = "FBusSlaveAddrAssignCfg.jsn";
        //交换配置文件名称
        public static string SwitchFileName = "FBusSlaveParaCfg.jsn";
    }
}
