/*
 * Static helpers move the EtherNet/IP configuration JSON between the local disk and the current
 * robot's field-bus network config object. Download paths first validate the document with
 * GetDocFormJsonFile, then send the file through ethernetIPJsonDown and isJsonDownloadSuccess.
 * Upload and scan paths pull a remote file through IsJsonUploadSuccess into the local config
 * directory. Change detection compares CRC32 values of the download and upload files, and
 * EthernetIPFileCopy makes those files match after a successful upload. Scan drives a waiting form
 * and a selection dialog, renumbers the chosen slaves, and writes the scan JSON before calling
 * back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.Net.Sockets;
using Newtonsoft.Json;
using Braneza.DralaRaLab.BLL.Framework;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Log;
using SyvaTia.Model;
using SyvaTia.Business;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Core;
using DralaRa.EthernetIP;


namespace DralaRa.EthernetIP
{
    public class EthernetIPHelper
    {

        public static Action CloseForm = null;

        /// <summary>
        /// Returns the status record for the caller, or null when a changed configuration fails to
        /// download. IsChanged is 1 when the CRC32 of the download file differs from that of the
        /// upload file, meaning the local configuration differs from the last synced copy.
        /// </summary>
        public static NetworkFieldBusInfo DownloadEthernetIP(Controller controller, bool isEthernetIPChecked)
        {
            NetworkFieldBusInfo fieldbusInfo = new NetworkFieldBusInfo()
            {
                Type = NetworkFieldBusType.EIP,
                IsActivated = FieldBusHelper.BoolToInt(isEthernetIPChecked),
                IsChanged = FieldBusHelper.BoolToInt(FieldBusHelper.GetCrc32Value(ComDataPath.EthernetIPDownloadFile) != FieldBusHelper.GetCrc32Value(ComDataPath.EthernetIPUploadFile)),
                Path = string.Empty
            };
            int configIsActivated = GlobalData.CurrentRcFieldBusInfos.FirstOrDefault(p => p.Type == NetworkFieldBusType.EIP).IsActivated;
            // If EIP is off both in the UI and in the controller's current record, there is
            // nothing to send, so a file difference alone does not trigger a download.
            if (fieldbusInfo.IsActivated == 0 && configIsActivated == 0)
            {
                fieldbusInfo.IsChanged = 0;
            }

            if (fieldbusInfo.IsChanged == 1)
            {
                string errorMsg;
                // Calls the overload with the default empty fileName, so the default
                // EthernetIPJsonFilePath document is validated and sent.
                if (!DownloadEthernetIP(controller, out errorMsg))
                {
                    FieldBusLogger.PrintError(errorMsg);
                    return null;
                }
                FieldBusHelper.FieldBusFileCopy("EtIPConfig.json");
                // Records the new activation state in global data only after a successful
                // download.
                GlobalData.UpdateCurrentRcFieldBusInfo(new NetworkFieldBusFlag
                {
                    Type = NetworkFieldBusType.EIP,
                    ActiveCmd = fieldbusInfo.IsActivated
                });
            }
            else
            {
                LogHelper.LogMessage("EthernetIP unchanged!");
            }
            return fieldbusInfo;
        }



        /// <summary>
        /// Requires a controller newer than V4R24C4. An empty fileName means the default JSON path
        /// under the current directory. Any exception becomes false, with its message placed in
        /// errorMsg.
        /// </summary>
        public static bool DownloadEthernetIP(Controller controller, out string errorMsg, string fileName = "")
        {
            errorMsg = string.Empty;
            try
            {
                if (!FieldBusHelper.IsNewerThanV4R24C4)
                {
                    errorMsg = DTOTools.GTR("当前控制器版本较低，下载失败");
                    return false;
                }

                // Parses the file before contacting the controller; an unreadable or
                // undeserializable file gives null and stops the download here.
                if (GetDocFormJsonFile(fileName) == null)
                {
                    errorMsg = "EtherNet/IP：" + DTOTools.GTR("组态配置文件解析失败，请检查文件");
                    return false;
                }

                FieldBusLogger.PrintMessage("EtherNet/IP：" + DTOTools.GTR("组态配置文件下载..."));

                string fullFileName = System.IO.Path.Combine(System.Environment.CurrentDirectory, ComDataPath.EthernetIPJsonFilePath);
                // A non-empty caller path replaces the default full path.
                if(fileName != String.Empty)
                {
                    fullFileName = fileName;
                }
                return ethernetIPJsonDown(controller, fullFileName);
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
                LogHelper.LogMessage(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Wraps the transfer with success or failure log lines and passes its result through
        /// unchanged.
        /// </summary>
        private static bool ethernetIPJsonDown(Controller controller, string fullFileName)
        {
            if (isJsonDownloadSuccess(controller, fullFileName))
            {
                FieldBusLogger.PrintMessage("EtherNet/IP：" + DTOTools.GTR("组态配置文件下载成功"));
                return true;
            }
            else
            {
                FieldBusLogger.PrintMessage("EtherNet/IP：" + DTOTools.GTR("组态配置文件下载失败"));
                return false;
            }
        }

        /// <summary>
        /// Sends the local file through the current robot's field-bus network config; returns false
        /// when the robot has none.
        /// </summary>
        private static bool isJsonDownloadSuccess(Controller controller, string localFileFull)
        {
            var nwCfg = controller.RobotCollect.CurrentRobot.GetFieldBusNwCfg();
            if (nwCfg != null)
            {
                return nwCfg.SendData(localFileFull, FieldBusNwParaType.DownloadEthernetIPJsonFile);
            }
            return false;
        }

        /// <summary>
        /// Returns the type of the uploaded flag on success. On every failure, including
        /// exceptions, it returns -1 cast to NetworkFieldBusType as a sentinel.
        /// </summary>
        public static NetworkFieldBusType UploadEIP(Controller controller, bool isShowMsg)
        {
            try
            {
                string fileNameWidthPath = string.Empty;
                List<NetworkFieldBusFlag> rsps = new List<NetworkFieldBusFlag>();
                
                NetworkFieldBusFlag uploadFlag = new NetworkFieldBusFlag();

                // Each flag updates the global record, and the last flag with ActiveCmd 1 becomes
                // the upload source.
                foreach (var rsp in rsps)
                {
                    GlobalData.UpdateCurrentRcFieldBusInfo(rsp);

                    if (rsp.ActiveCmd == 1)
                    {
                        uploadFlag = rsp;
                    }
                }



                // Without an active flag that carries a path there is nothing to fetch.
                if (string.IsNullOrWhiteSpace(uploadFlag.Path))
                {
                    return (NetworkFieldBusType)(-1);
                }
                else
                {
                    if (IsJsonUploadSuccess(controller, uploadFlag.Path))
                    {
                        // Copying the download file over the upload file makes their CRC32 values
                        // equal, so DownloadEthernetIP sees no change until the local file is
                        // edited again.
                        EthernetIPFileCopy();
                        if (isShowMsg)
                            FieldBusLogger.PrintTranslatedMessage("EtherNet/IP组态获取成功");
                        return uploadFlag.Type;
                    }
                    else
                    {
                        if (isShowMsg)
                            FieldBusLogger.PrintTranslatedError(string.Format(DTOTools.GTR("从控制器获取组态文件{0}失败"), uploadFlag.Path));
                        return (NetworkFieldBusType)(-1);
                    }
                }

            }
            catch (Exception ex)
            {
                if (isShowMsg)
                    FieldBusLogger.PrintTranslatedError(ex.Message);
                Logger.LogError(ex.ToString());
            }

            return (NetworkFieldBusType)(-1);
        }

        /// <summary>
        /// Requests the remote file by path with UploadFbusJsonFile. Used by both UploadEIP and
        /// Scan; returns false when no network config exists.
        /// </summary>
        public static bool IsJsonUploadSuccess(Controller controller, string remoteFile)
        {
            var nwCfg = controller.RobotCollect.CurrentRobot.GetFieldBusNwCfg();
            if (nwCfg != null)
            {
                return nwCfg.SendData(remoteFile, FieldBusNwParaType.UploadFbusJsonFile);
            }
            return false;
        }

        /// <summary>
        /// Creates the FieldBusCfgRcPath directory if needed, then overwrites the upload file with
        /// the download file. A missing download file is skipped without error, and other failures
        /// are only logged.
        /// </summary>
        public static void EthernetIPFileCopy()
        {
            try
            {
                string configDir = System.IO.Path.Combine(System.Environment.CurrentDirectory, ComDataPath.FieldBusCfgRcPath);
                if (!Directory.Exists(configDir)) Directory.CreateDirectory(configDir);

                string upFile = ComDataPath.EthernetIPUploadFile;
                string downFile = ComDataPath.EthernetIPDownloadFile;

                if (File.Exists(downFile)) File.Copy(downFile, upFile, true);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Like DownloadEthernetIP, but with no controller version check and no error message; the
        /// imported file only has to parse.
        /// </summary>
        public static bool DownloadEthernetIPByImport(Controller controller, string fullFileName)
        {
            try
            {
                if (GetDocFormJsonFile(fullFileName) == null) return false;

                return ethernetIPJsonDown(controller, fullFileName);
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex.ToString());
            }
            return false;
        }

        public static void Scan(Controller controller, Action<EthernetIPJsonSorceType> initEthernetIP)
        {
            IMainViewPresenterService iSvr = ServiceLocator.Instance().GetService<IMainViewPresenterService>();

            try
            {
                // The waiting form stays open during the blocking scan call and is closed on each
                // branch before any dialog is shown.
                iSvr.ShowWaitingForm(DTOTools.GTR("正在扫描，请稍候..."));
                string rspPath = scan(controller);
                if (!string.IsNullOrWhiteSpace(rspPath))
                {
                    iSvr.CloseWaitingForm();
                    if (IsJsonUploadSuccess(controller, rspPath))
                    {
                        string configDir = System.IO.Path.Combine(System.Environment.CurrentDirectory, ComDataPath.FieldBusCfgRcPath);
                        if (!Directory.Exists(configDir))
                        {
                            Directory.CreateDirectory(configDir);
                        }
                        string fileName = System.IO.Path.GetFileName(rspPath);
                        // Copies the fetched file, found by its name under FieldBusCfgJsonPath, to
                        // EtIPConfig.json in the RC config directory, overwriting any existing
                        // copy.
                        System.IO.File.Copy(System.IO.Path.Combine(System.Environment.CurrentDirectory, ComDataPath.FieldBusCfgJsonPath, fileName),
                            System.IO.Path.Combine(configDir, "EtIPConfig.json"), true);

                        // Loads the document from the scan JSON path, not from the default
                        // configuration.
                        EthernetIPDoc downloadDoc = GetDocFormJsonFile(string.Empty, EthernetIPJsonSorceType.SCAN);
                        if (downloadDoc == null || downloadDoc.stEipSlvCfgArr == null)
                        {
                            MessageBoxHelper.ShowDialogError(DTOTools.GTR("扫描失败，未获取到组态"));
                            return;
                        }

                        // Keeps only devices whose i8DvcIsConfig is nonzero; if none remain, the
                        // scan ends with a message.
                        downloadDoc.stEipSlvCfgArr.RemoveAll(item => item.i8DvcIsConfig == 0);

                        if (downloadDoc.stEipSlvCfgArr.Count == 0)
                        {
                            FieldBusLogger.PrintTranslatedMessage("未扫描到从站");
                            return;
                        }

                        // Only a Yes result from the scan page continues; the using block disposes
                        // the form on every path.
                        using (EIPScanPage frmEIPScanPgae = new EIPScanPage(downloadDoc))
                        {
                            DialogResult dialogResult = frmEIPScanPgae.ShowDialog();
                            if (dialogResult != DialogResult.Yes)
                            {
                                return;
                            }
                        }

                        // Slaves are renumbered from 1 in list order. Each connection gets
                        // instance (slaveIndex-1)*4 + position + 1, so slave 2's four connections
                        // become 5, 6, 7 and 8.
                        int slaveIndex = 1;

                        foreach (EIPDeviceInfo dvc in downloadDoc.stEipSlvCfgArr)
                        {
                            dvc.u16SlaveIndex = (ushort)slaveIndex;
                            int tmpInstance = 0;
                            // The element at slaveIndex-1 is the same slave as dvc, because both
                            // advance together.
                            foreach (EIP_CONNECTION_INFO eip_connectinfo in downloadDoc.stEipSlvCfgArr[slaveIndex - 1].stEipConnsCfgArr)
                            {
                                eip_connectinfo.u8Instance = (ushort)((slaveIndex - 1) * 4 + tmpInstance + 1);
                                tmpInstance++;
                            }
                            slaveIndex++;
                        }

                        // The renumbered document is written to the scan JSON path, and the
                        // callback reloads it from the SCAN source.
                        string json = JsonConvert.SerializeObject(downloadDoc, Formatting.Indented);
                        FBusFileHelper.WriteDeviceJsonData(json, ComDataPath.EthernetIPScanJsonFilePath);

                        initEthernetIP?.Invoke(EthernetIPJsonSorceType.SCAN);
                    }
                    else
                    {
                        MessageBoxHelper.ShowDialogError(DTOTools.GTR("扫描失败，未获取到组态"));
                    }
                }
                else
                {
                    iSvr.CloseWaitingForm();
                    MessageBoxHelper.ShowDialogError(DTOTools.GTR("扫描失败，未获取到组态"));
                }

            }
            catch (Exception ex)
            {
                // On an exception the waiting form is closed and the error is logged; no dialog is
                // shown.
                iSvr.CloseWaitingForm();
                LogHelper.LogException(ex);
            }

        }

        /// <summary>
        /// Asks the controller for an EtherNet/IP scan and returns the remote path of the result
        /// file, or an empty string on failure or exception.
        /// </summary>
        public static string scan(Controller controller)
        {
            string rspPath = string.Empty;
            try
            {
                bool rlt = false;

                object rcObj = new object();
                var nwCfg = controller.RobotCollect.CurrentRobot.GetFieldBusNwCfg();
                if (nwCfg != null)
                {
                    rlt = nwCfg.GetData(string.Empty, FieldBusNwParaType.EthernetIPScan, ref rcObj, true);
                }

                if (rlt)
                {
                    string rsp = rcObj.ToString();
                    // The reply is cut at the first '}', so only a flat leading object such as
                    // {"Path":"a.json"} is parsed and any trailing characters are dropped. Without
                    // a '}', IndexOf gives -1 and Substring(0, 0) gives an empty string, which
                    // deserializes to null and yields an empty path.
                    int end = rsp.IndexOf('}');
                    string substr = rsp.Substring(0, end + 1);
                    EthernetIPScanResponse scanRsp = JsonConvert.DeserializeObject<EthernetIPScanResponse>(substr);
                    if (scanRsp == null)
                    {
                        return rspPath;
                    }
                    return scanRsp.Path;
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }
            return rspPath;
        }

        /// <summary>
        /// Validates a document and stops at the first failed check, logging an error and returning
        /// false. It also overwrites u16ConfigDevices with the slave count, using 0 for a null
        /// list.
        /// </summary>
        public static bool CheckEthernetData(EthernetIPDoc ethernetIPDoc)
        {
            ethernetIPDoc.u16ConfigDevices = (ushort)(ethernetIPDoc.stEipSlvCfgArr == null ? 0 : ethernetIPDoc.stEipSlvCfgArr.Count);
            // At most 8 slaves are allowed.
            if (ethernetIPDoc.u16ConfigDevices > 8)
            {
                string error = string.Format(DTOTools.GTR("EtherNet/IP从站数量超过上限{0}，请重新调整"), 8);
                FieldBusLogger.PrintError(error);
                return false;
            }

            if (ethernetIPDoc.stEipSlvCfgArr != null)
            {
                foreach (EIPDeviceInfo tmpDvcInfo in ethernetIPDoc.stEipSlvCfgArr)
                {
                    // Each slave must have exactly 4 connections, matching the four instance slots
                    // per slave that Scan assigns.
                    if (tmpDvcInfo.stEipConnsCfgArr.Count != 4)
                    {
                        FieldBusLogger.PrintError(DTOTools.GTR("EtherNet/IP从站连接数量异常！"));
                        return false;
                    }
                }

                if (ethernetIPDoc.u16ConfigDevices != ethernetIPDoc.stEipSlvCfgArr.Count)
                {
                    FieldBusLogger.PrintError(DTOTools.GTR("EtherNet/IP从站数量与配置匹配异常！"));
                    return false;
                }
            }

            if (GlobalEthernetIP.IsNodeIDHasConflicting(ethernetIPDoc.stEipSlvCfgArr))
            {
                FieldBusLogger.PrintError(DTOTools.GTR("EtherNet/IP从站节点ID冲突，请重新调整"));
                return false;
            }
            var ioAddrStat = GlobalEthernetIP.IsAddrComplyRequire(ethernetIPDoc.stEipSlvCfgArr);
            if (ioAddrStat != GlobalData.IOAddrState.AddrOK)
            {
                // The error code shown is the integer value of the IOAddrState result, substituted
                // for {0}.
                FieldBusLogger.PrintError(DTOTools.GTR("EtherNet/IP从站I/O地址异常，请查看配置文件，错误码：{0}").Replace("{0}", ((int)ioAddrStat) + ""));
                return false;
            }
            return true;
        }

        /// <summary>
        /// An explicit fileName takes precedence over the source type. Otherwise COMMON reads the
        /// default path and SCAN reads the scan path, and any other source leaves the data empty.
        /// Empty or whitespace content and any read or parse exception give null.
        /// </summary>
        public static EthernetIPDoc GetDocFormJsonFile(string fileName = "", EthernetIPJsonSorceType jsonSorceType = EthernetIPJsonSorceType.COMMON)
        {
            try
            {
                string fileData = string.Empty;
                if(!string.IsNullOrWhiteSpace(fileName))
                {
                    fileData = JsonHelper.ReadDataFromFileNoEncrypt(fileName);
                    return JsonConvert.DeserializeObject<EthernetIPDoc>(fileData);
                }
                if (jsonSorceType == EthernetIPJsonSorceType.COMMON)
                {
                    fileData = JsonHelper.ReadDataFromFileNoEncrypt(ComDataPath.EthernetIPJsonFilePath);
                }
                else if (jsonSorceType == EthernetIPJsonSorceType.SCAN)
                {
                    fileData = JsonHelper.ReadDataFromFileNoEncrypt(ComDataPath.EthernetIPScanJsonFilePath);
                }

                if (!string.IsNullOrWhiteSpace(fileData))
                {
                    return JsonConvert.DeserializeObject<EthernetIPDoc>(fileData);
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
            }
            return null;
        }

        /// <summary>
        /// Sets version, validity flag and controller IP on the global slave document, then writes
        /// it as indented JSON to EthernetIPJsonFilePath. Returns false on any exception.
        /// </summary>
        public static bool SaveEthernetIPToLocal(bool isEthernetIPChecked, Controller controller)
        {
            try
            {
                EthernetIPDoc curDoc = GlobalEthernetIP.EIPSlavesInfo;
                curDoc.Version = "1.0";
                curDoc.IsValid = (ushort)(isEthernetIPChecked ? 1 : 0);
                curDoc.strEthernetIP = controller.Ip();

                if (controller.IsConnected())
                {
                    // When a connected controller reports this specific address, the eth0 IP read
                    // from its data service is written instead; a nonzero read result aborts the
                    // save.
                    if (controller.Ip() == "192.168.23.25")
                    {
                        DataSerManage srv = RobotController.GetDataSvrManage(controller.PathCode);
                        M_ControllerEthCfg cfg = new M_ControllerEthCfg();
                        int tmp = srv.MReadEthConfig(ref cfg);
                        if (tmp != 0)
                        {
                            Logger.PrintTranslatedError("获取设备动态IP地址失败");
                            return false;                            
                        }
                        curDoc.strEthernetIP = cfg.strcEth0.strIP;
                    }
                }

                // The device count is recomputed from the list just before serialization so the
                // header matches the array.
                curDoc.u16ConfigDevices = (ushort)curDoc.stEipSlvCfgArr.Count;

                string json = JsonConvert.SerializeObject(curDoc, Formatting.Indented);
                FBusFileHelper.WriteDeviceJsonData(json, ComDataPath.EthernetIPJsonFilePath);

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex.ToString());
                FieldBusLogger.PrintError(ex.Message);
                return false;
            }
        }
    }

    /// <summary>
    /// Shape of the scan reply that scan deserializes; only Path is read.
    /// </summary>
    public class EthernetIPScanResponse
    {
        public string Path;
    }
}
