/*
 * Static helpers that move fieldbus network configuration between this tool and the connected
 * controller, and that prepare exported configuration archives. Every controller exchange goes
 * through the current robot's FieldBusNwCfg: UploadNetworkCfg fetches the list of bus flags as
 * JSON, UploadFieldBusCfg filters that list so CANopen and DeviceNet are not both active, and
 * UploadFBusJsonFile requests one bus file and then backs up the local copy. IsDownloadNwSuccess
 * sends a serialized bus list and IsImportNwSuccess sends an import request. HasAuthority and
 * HasConnect print a message and return false at the first failing precondition, and the export
 * helpers write a master parameter file and zip the bus and EtherCAT files.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.DTO.Core;
using SyvaTia.Model;
using MelraLia;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using FieldBusNwCfg = Braneza.DralaRaLab.BLL.ControllerManager.FieldBusNwCfg;

namespace SyvaTia.Business
{
    /// <summary>
    /// Has only static members and keeps no state of its own; results depend on the controller and
    /// on files under the current or startup directory.
    /// </summary>
    public class FieldBusHelper
    {
        /// <summary>
        /// 获取网络组态
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        public static List<NetworkFieldBusFlag> UploadNetworkCfg(Controller controller, out string errorMsg)
        {
            // errorMsg stays empty only when a list is returned; every null return leaves a reason
            // in it.
            errorMsg = string.Empty;
            try
            {
                bool result = false;
                // Placeholder passed by ref to GetData; the reply is read back from it through
                // ToString and parsed as JSON.
                object data = new object();
                FieldBusNwCfg cfg = getFieldBusNwCfg(controller);
                if (cfg != null)
                    result = cfg.GetData(string.Empty, FieldBusNwParaType.UploadNw, ref data, true);
                if (result)
                {
                    string strMsg = data.ToString();
                    // Malformed JSON throws and ends in the catch; text that deserializes to null,
                    // such as the JSON literal null, takes the parse-failure branch.
                    var networkCfg = JsonConvert.DeserializeObject<List<NetworkFieldBusFlag>>(strMsg);
                    if (networkCfg == null)
                    {
                        errorMsg = DTOTools.GTR("网络组态上载接口返回数据解析失败，请查看日志");
                        return null;
                    };
                    return networkCfg;
                }
                else
                {
                    errorMsg = DTOTools.GTR("网络组态上载接口返回数据失败");
                }
            }
            catch (Exception ex)
            {
                // Exceptions become the message and are logged, never rethrown, so callers see
                // only the null return.
                errorMsg = ex.Message;
                LogHelper.LogException(ex);
            }

            return null;
        }

        /// <summary>
        /// 网络配置上传
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="isShowMsg"></param>
        /// <returns></returns>
        public static List<NetworkFieldBusFlag> UploadFieldBusCfg(Controller controller, bool isShowMsg)
        {
            try
            {
                string errorMsg = string.Empty;
                // Any failure leaves networkCfg null; the reason is shown only when isShowMsg is
                // set, and null is returned.
                var networkCfg = UploadNetworkCfg(controller, out errorMsg);
                if (networkCfg == null)
                {
                    if (isShowMsg) FieldBusLogger.PrintError(errorMsg);
                    return null;
                }

                List<NetworkFieldBusFlag> listUploaded = new List<NetworkFieldBusFlag>();
                // Entries are handled in list order, so whichever of CANopen or DeviceNet is
                // active first wins. The later one gets ActiveCmd reset to 0 and is left out of
                // the result, and because of continue it is not passed to
                // UpdateCurrentRcFieldBusInfo. Inactive entries are also left out of the result,
                // but they still update the global info. Example: [DEVICENET on, CANOPEN on, EIP
                // on] returns [DEVICENET, EIP] and updates the global info for DEVICENET and EIP
                // only.
                foreach (NetworkFieldBusFlag nf in networkCfg)//检查时候同时有Canopen和DeviceNet启用
                {
                    if (nf.ActiveCmd == 1)
                    {
                        if (nf.Type == NetworkFieldBusType.CANOPEN)
                            if (listUploaded.Find(fileds => fileds.Type == NetworkFieldBusType.DEVICENET) != null)
                            {
                                nf.ActiveCmd = 0;
                                if (isShowMsg) FieldBusLogger.PrintError(DTOTools.GTR("总线配置文件出错：Canopen与DeviceNet同时激活！"));
                                continue;
                            }
                        if (nf.Type == NetworkFieldBusType.DEVICENET)
                            if (listUploaded.Find(fileds => fileds.Type == NetworkFieldBusType.CANOPEN) != null)
                            {
                                nf.ActiveCmd = 0;
                                if (isShowMsg) FieldBusLogger.PrintError(DTOTools.GTR("总线配置文件出错：Canopen与DeviceNet同时激活！"));
                                continue;
                            }
                        listUploaded.Add(nf);
                    }
                    GlobalData.UpdateCurrentRcFieldBusInfo(nf);
                }
                return listUploaded;
            }
            catch (Exception ex)
            {
                // The message is shown through the translated error path, and the exception is
                // logged even when nothing is shown.
                if (isShowMsg) FieldBusLogger.PrintTranslatedError(ex.Message);
                Logger.LogException(ex);
            }
            return null;
        }

        /// <summary>
        /// 网络配置上传
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="fieldBusFlag"></param>
        /// <param name="isShowMsg"></param>
        /// <returns></returns>
        public static bool UploadFBusJsonFile(Controller controller, NetworkFieldBusFlag fieldBusFlag, bool isShowMsg)
        {
            try
            {
                // An UNKNOWN bus has no file to fetch, so it counts as success without contacting
                // the controller.
                if (fieldBusFlag.Type == NetworkFieldBusType.UNKNOWN)
                    return true;

                if (string.IsNullOrWhiteSpace(fieldBusFlag.Path))
                {
                    // A missing path is a failure, reported as a plain message rather than an
                    // error.
                    if (isShowMsg) FieldBusLogger.PrintMessage(DTOTools.GTR("组态文件为空：{0}").Replace("{0}", fieldBusFlag.Type.ToString()));
                    return false;
                }

                //上传JSON文件
                if (IsJsonUploadSuccess(controller, fieldBusFlag.Path))
                {
                    // Only the file name is kept, because FieldBusFileCopy looks for it in the
                    // local FieldBusCfgJsonPath folder rather than at the controller path. Copy
                    // failures are logged inside that method and do not change the true result.
                    string fileName = Path.GetFileName(fieldBusFlag.Path);
                    FieldBusFileCopy(fileName);//复制到组态备份路径

                    if (isShowMsg) FieldBusLogger.PrintMessage(DTOTools.GTR("组态获取成功"));
                    return true;
                }
                else
                {
                    if (isShowMsg) FieldBusLogger.PrintMessage(DTOTools.GTR("从控制器获取组态文件{0}失败").Replace("{0}", fieldBusFlag.Path));
                    return false;
                }
            }
            catch (Exception ex)
            {
                if (isShowMsg) FieldBusLogger.PrintTranslatedError(ex.Message);
                Logger.LogError(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// 判断上载文件是否成功
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="remoteFile"></param>
        /// <returns></returns>
        public static bool IsJsonUploadSuccess(Controller controller, string remoteFile)
        {
            // Sends the remote path with the UploadFbusJsonFile request; SendData's result is the
            // answer, and a missing FieldBusNwCfg counts as failure.
            FieldBusNwCfg cfg = getFieldBusNwCfg(controller);
            if (cfg != null)
                return cfg.SendData(remoteFile, FieldBusNwParaType.UploadFbusJsonFile);
            return false;
        }

        //校验是否为V4R24C4版本及其以后版本
        public static bool IsNewerThanV4R24C4
        {
            get
            {
                // The version is read again on every access and never cached; GetVRCVersion
                // normalizes the string before CheckVRCVersion compares it with the thresholds
                // passed below.
                var vrcVersion = Braneza.DralaRaLab.BLL.Helper.FileHelper.GetControllerVersion("");

                // 获取V1R0C0B224之后的版本
                vrcVersion = Braneza.DralaRaLab.BLL.Helper.FileHelper.GetVRCVersion(vrcVersion, true);

                // 获取V4R24C4之后的版本
                return Braneza.DralaRaLab.BLL.Helper.FileHelper.CheckVRCVersion(vrcVersion, 4024, 4);
            }
        }

        /// <summary>
        /// 判断是否有权限
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="needEmergencyStop"></param>
        /// <returns></returns>
        public static bool HasAuthority(Controller controller, bool needEmergencyStop = true)
        {
            // Checks run in a fixed order and stop at the first failure, so only one message is
            // printed: connection, then user-management rights, then teach-pendant control, then
            // the emergency stop.
            if (!controller.IsConnected())
            {
                FieldBusLogger.PrintTranslatedMessage("控制器未连接，操作无效");
                return false;
            }
            if (!controller.ConfirmUserAuthority(M_EUSER_MODE.USER_MANAGE, true))
            {
                FieldBusLogger.PrintTranslatedMessage("用户权不符，操作无效");
                return false;
            }
            if (!controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, true))
            {
                FieldBusLogger.PrintTranslatedMessage("控制权不符，操作无效");
                return false;
            }
            if (needEmergencyStop)
            {
                // When no emergency object exists, the stop check is skipped and the method still
                // returns true; otherwise GetStatus must return true to pass.
                if (MController.GetInstance().GetEmergency() != null)
                {
                    if (!MController.GetInstance().GetEmergency().GetStatus())//==false
                    {
                        FieldBusLogger.PrintTranslatedMessage("请在急停下操作！");
                        return false;
                    }
                }
            }
            return true;
        }

        //校验控制器是否连接
        public static bool HasConnect(Controller controller)
        {
            // A lighter gate than HasAuthority: it checks the connection and teach-pendant control
            // only, not user rights or the emergency stop.
            if (!controller.IsConnected())
            {
                FieldBusLogger.PrintTranslatedMessage("控制器未连接，操作无效");
                return false;
            }
            if (!controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, true))
            {
                FieldBusLogger.PrintTranslatedMessage("控制权不符，操作无效");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 读取配置文件的Crc值
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static uint GetCrc32Value(string filePath)
        {
            // A missing file gives UInt32.MaxValue instead of throwing, so callers comparing CRCs
            // see a missing file as that value.
            if (!File.Exists(filePath))
                return UInt32.MaxValue;

            return CrcHelper.GetCrc32FromFile(filePath);
        }

        /// <summary>
        /// bool转Int
        /// </summary>
        /// <param name="boolValue"></param>
        /// <returns></returns>
        public static int BoolToInt(bool boolValue)
        {
            return boolValue ? 1 : 0;
        }

        public static void FieldBusFileCopy(string filename)
        {
            try
            {
                // Paths here are resolved against Environment.CurrentDirectory, while
                // FBusFileHelper uses Application.StartupPath; the two give the same folder only
                // when the process runs from its startup folder.
                string rcPath = Path.Combine(Environment.CurrentDirectory, ComDataPath.FieldBusCfgRcPath);
                if (!Directory.Exists(rcPath))
                {
                    Directory.CreateDirectory(rcPath);
                }
                string newPath = Path.Combine(Environment.CurrentDirectory, ComDataPath.FieldBusCfgJsonPath, filename);
                string oldPath = Path.Combine(rcPath, filename);
                // Copies from newPath in the JSON folder to oldPath in the backup folder and
                // overwrites any existing backup. A missing source ends in the catch, where it is
                // only logged, so the caller is never told.
                File.Copy(newPath, oldPath, true);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 获取当前机器人的总线网络配置
        /// </summary>
        private static Braneza.DralaRaLab.BLL.ControllerManager.FieldBusNwCfg getFieldBusNwCfg(Controller controller)
        {
            // Callers null-check only the returned FieldBusNwCfg; RobotCollect and CurrentRobot
            // are dereferenced here without a check.
            return controller.RobotCollect.CurrentRobot.GetFieldBusNwCfg();
        }

        #region 组态导入

        #region 判断是否成功

        /// <summary>
        /// 判断网络组态是否下载成功
        /// </summary>	
        /// <returns></returns>
        public static bool IsDownloadNwSuccess(Controller controller, List<NetworkFieldBusInfo> fieldBusInfos)
        {
            //通知底层写组态
            string networkInfos = Newtonsoft.Json.JsonConvert.SerializeObject(fieldBusInfos, Formatting.None);
            // The list is sent as compact JSON (Formatting.None) with the DownloadNw request; the
            // result is only SendData's return value.
            FieldBusNwCfg cfg = getFieldBusNwCfg(controller);
            if (cfg != null)
                return cfg.SendData(networkInfos, FieldBusNwParaType.DownloadNw);
            return false;
        }

        /// <summary>
        /// 判断网络组态导入是否成功
        /// </summary>	
        /// <returns></returns>
        public static bool IsImportNwSuccess(Controller controller)
        {	//通知底层更新组态文件
            FieldBusNwCfg cfg = getFieldBusNwCfg(controller);
            if (cfg != null)
                return cfg.SendData(string.Empty, FieldBusNwParaType.ImportNw);
            return false;
        }
        #endregion

        #endregion

        #region 根据选用的总线类型对相关配置文件进行压缩

        // 创建组态导出的备份文件
        public static List<NetworkFieldBusType> GetNwFbusTypeForNoConnect(bool canopenAcitived, bool devicenetAcitived, bool ethernetIPActived)
        {
            // The three flags always appear in the order CANOPEN, DEVICENET, EIP, each with
            // ActiveCmd 1 or 0. Unlike UploadFieldBusCfg, this method lets CANopen and DeviceNet
            // both be active.
            NetworkFieldBusExport networkFieldBusExport = new NetworkFieldBusExport()
            {
                FBMasterPara = new List<NetworkFieldBusFlag>()
                                {
                                    new NetworkFieldBusFlag(){
                                        Type = NetworkFieldBusType.CANOPEN,
                                        ActiveCmd = BoolToInt(canopenAcitived)
                                    },
                                    new NetworkFieldBusFlag(){
                                        Type = NetworkFieldBusType.DEVICENET,
                                        ActiveCmd = BoolToInt(devicenetAcitived)
                                    },
                                    new NetworkFieldBusFlag(){
                                        Type = NetworkFieldBusType.EIP,
                                        ActiveCmd = BoolToInt(ethernetIPActived)
                                    }
                                }
            };

            var strFileJsonData = Newtonsoft.Json.JsonConvert.SerializeObject(networkFieldBusExport);
            var strFileDestPath = Path.Combine(ComDataPath.TempConfPath, "FBusMasterParaCfg.jsn");
            // Written to TempConfPath whether or not any bus is active, so an export always
            // carries the master parameter file.
            FileHelper.WriteJsonDataToFile(strFileJsonData, strFileDestPath);
            List<NetworkFieldBusType> resultFieldBusTypes = new List<NetworkFieldBusType>();
            if (canopenAcitived) resultFieldBusTypes.Add(NetworkFieldBusType.CANOPEN);
            if (devicenetAcitived) resultFieldBusTypes.Add(NetworkFieldBusType.DEVICENET);
            if (ethernetIPActived) resultFieldBusTypes.Add(NetworkFieldBusType.EIP);

            // Example: (true, false, true) writes ActiveCmd 1, 0, 1 and returns [CANOPEN, EIP], in
            // the same fixed order.
            return resultFieldBusTypes;
        }

        /// <summary>
        /// 压缩组态文件
        /// </summary>
        /// <param name="compressModel"></param>
        /// <returns></returns>
        public static bool CompressFBusConfigFiles(FBusCompressModel compressModel)
        {
            // A null model is the only case rejected up front; a null EcatXmlFileName or
            // ZipFileName makes Path.Combine throw instead.
            if (compressModel == null)
                return false;

            string tempPath = ComDataPath.TempPath;

            // Only the types listed in ActivatedFieldBusTypes are copied, each under a fixed name
            // in TempPath, and a source file that does not exist is skipped. File.Copy does not
            // overwrite here, so an existing destination, including one from a type listed twice,
            // throws IOException out of this method.
            for (int i = 0; i < compressModel.ActivatedFieldBusTypes.Count; i++)
            {
                switch (compressModel.ActivatedFieldBusTypes[i])
                {
                    case NetworkFieldBusType.CANOPEN:
                        var strCANopenFilePath = Path.Combine(Environment.CurrentDirectory, ComDataPath.CANopenJsonFilePath);
                        if (File.Exists(strCANopenFilePath))
                            File.Copy(strCANopenFilePath, Path.Combine(tempPath, ComDataPath.CANopenJsonFileName));
                        break;
                    case NetworkFieldBusType.DEVICENET:
                        var strDeviceNetFilePath = Path.Combine(Environment.CurrentDirectory, ComDataPath.DeviceNetJsonFilePath);
                        if (File.Exists(strDeviceNetFilePath))
                            File.Copy(strDeviceNetFilePath, Path.Combine(tempPath, "devicenet.json"));
                        break;
                    case NetworkFieldBusType.EIP:
                        var strEthernetIPFilePath = Path.Combine(Environment.CurrentDirectory, ComDataPath.EthernetIPJsonFilePath);
                        if (File.Exists(strEthernetIPFilePath))
                            File.Copy(strEthernetIPFilePath, Path.Combine(tempPath, "EtIPConfig.json"));
                        break;
                }
            }

            #region EtherCAT

            // The EtherCAT files are copied whatever the active bus list, into TempConfPath rather
            // than TempPath, each only if it exists.
            string ecatFilePath = Path.Combine(Environment.CurrentDirectory, ComDataPath.EtherCATJsonFilePath);
            //获取XML配置文件名
            string ecatXmlFileName = compressModel.EcatXmlFileName;
            string ecatXmlFilePath = Path.Combine(Environment.CurrentDirectory, ComDataPath.EtherCATConfigPath, ecatXmlFileName);
            string ecatManageFilePath = Path.Combine(Environment.CurrentDirectory, ComDataPath.EtherCATManageStateJsonFilePath);
            if (File.Exists(ecatFilePath))
                File.Copy(ecatFilePath, Path.Combine(ComDataPath.TempConfPath, ComDataPath.EtherCATJsonFileName));
            if (File.Exists(ecatXmlFilePath))
                File.Copy(ecatXmlFilePath, Path.Combine(ComDataPath.TempConfPath, ecatXmlFileName));
            if (File.Exists(ecatManageFilePath))
                File.Copy(ecatManageFilePath, Path.Combine(ComDataPath.TempConfPath, "FBusMEcatManageCfg.jsn"));
            #endregion

            var strFilePath = Path.Combine(tempPath, compressModel.ZipFileName);

            // The whole TempPath folder is zipped into a file placed inside that same folder; the
            // result is ZipHelper's return value.
            return ZipHelper.Compress(tempPath, strFilePath);
        }

        #endregion 根据选用的总线类型对相关配置文件进行压缩
    }
}
