/*
 * Moves DeviceNet configuration between the program and a robot controller's field-bus master,
 * using the FieldBusNwCfg object that getFieldBusNwCfg takes from the controller's current robot.
 * A download first checks that the JSON configuration parses, then queries the master's state.
 * When the master reports running, the user is asked to stop it, a stop command is sent, and the
 * state is polled until it leaves running; only then is the file sent. Replies to status and scan
 * queries are cut after their last closing brace before JSON deserialization. The static CloseForm
 * hook is shared by all callers and is invoked just before the stop prompt in the download path.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SyvaTia.Business;
using SyvaTia.Model;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Newtonsoft.Json;

namespace DralaRa.DeviceNet
{
  public  class DeviceNetHelper
    {
        /// <summary>
        /// Static hook that the download path invokes right before the stop-master dialog; while it
        /// is unassigned, the null-conditional call skips it.
        /// </summary>
        public static Action CloseForm;

        #region 工控机组态配置下载
        public static NetworkFieldBusInfo DownloadDeviceNet(Controller controller,bool isDeviceNetChecked)
        {
            // IsActivated comes from the checkbox, and IsChanged from whether the CRC32 of the
            // download file differs from that of the upload file; the result is returned even when
            // nothing was sent, and null only when the download itself fails.
            NetworkFieldBusInfo deviceNetInfo = new NetworkFieldBusInfo()
            {
                Type = NetworkFieldBusType.DEVICENET,
                IsActivated = FieldBusHelper.BoolToInt(isDeviceNetChecked),
                IsChanged = FieldBusHelper.BoolToInt(!((FieldBusHelper.GetCrc32Value(ComDataPath.DeviceNetDownloadFile) == FieldBusHelper.GetCrc32Value(ComDataPath.DeviceNetUploadFile)))),
                Path = string.Empty,
            };
            // Expects a DEVICENET entry to be present in the global field-bus list, because
            // IsActivated is read straight off the FirstOrDefault result.
            int oldEnabled = GlobalData.CurrentRcFieldBusInfos.FirstOrDefault(p => p.Type == NetworkFieldBusType.DEVICENET).IsActivated;

            //即用户未启用和原始未启用，则视为未发生配置变化
            if (deviceNetInfo.IsActivated == 0 && oldEnabled == 0)
                deviceNetInfo.IsChanged = 0;

            //如果现场总线发生了变化，则需拷贝配置文件（不联机也可以）
            if (deviceNetInfo.IsChanged == 1)
            {
                #region 下载组态配置
                string sError;
                // No file name is passed, so the download uses the default JSON path under the
                // current working directory.
                if (!DownloadDeviceNet(controller,out sError))
                {
                    FieldBusLogger.PrintError(sError);
                    return null;
                }
                #endregion

                // The copy and the global flag update run only after a successful download, so
                // later calls compare against the new activation state.
                FieldBusHelper.FieldBusFileCopy("devicenet.json");
                GlobalData.UpdateCurrentRcFieldBusInfo(new NetworkFieldBusFlag() { Type = NetworkFieldBusType.DEVICENET, ActiveCmd = deviceNetInfo.IsActivated});
            }
            else
            {
                LogHelper.LogMessage("DeviceNet unchanged!");
            }
            return deviceNetInfo;
        }
        /// <summary>
        /// Returns true only when the JSON reaches the master; every false return sets errorMsg to
        /// a translated message, the status timeout constant or an exception message. An empty
        /// fileName selects the default JSON path under the current directory.
        /// </summary>
        public static bool DownloadDeviceNet(Controller controller ,out string errorMsg,string fileName="")
        {
            errorMsg = string.Empty;
            try
            {
                // The parse check runs before any controller traffic, so a file that fails to
                // parse never leads to the master being stopped.
                if(!isDeviceNetCfgOk(fileName))
                {
                    errorMsg = DTOTools.GTR("DeviceNet：组态配置文件解析失败，请检查文件");
                    return false;
                }
                FieldBusLogger.PrintTranslatedMessage("DeviceNet：组态配置文件下载...");
                string localFilePath = Path.Combine(Environment.CurrentDirectory, ComDataPath.DeviceNetJsonFilePath);
                if(fileName!=string.Empty)
                {
                    localFilePath = fileName;
                }
                //获取主站状态
                DeviceNetMasterStatusType status = getMasterStatus(controller);
                // Any state other than RUNNING, including UNKNOWN when the status query fails,
                // goes straight to the download without a prompt.
                if(status!=DeviceNetMasterStatusType.RUNNING)
                {
                   return jsonDownNew(controller, localFilePath);
                }
                else
                {
                    CloseForm?.Invoke();
                    var dialogResult = MessageBoxHelper.ShowDialogYesNoTranslated("DeviceNet主站处于运行状态，确定要将主站停止并继续操作吗？", MessageBoxIcon.Warning);
                    if (dialogResult != DialogResult.Yes)
                    {
                        errorMsg= DTOTools.GTR("DeviceNet：取消了停止主站，DeviceNet组态配置取消下载");  
                        return false;
                    }
                    //发送命令停止主站
                    bool isStopSuccess = isMasterStopSuccess(controller);
                    if(isStopSuccess)
                    {
                        //循环检查主站是否已停止...
                        if (isMasterStopped(controller))
                        {
                            return jsonDownNew(controller, localFilePath);
                        }
                        else
                        {
                            //主站未停止，已下载失败
                            errorMsg = ComConst.CANGetMasterStatusTimeOut;
                            return false;
                        }
                    }
                    else
                    {
                        errorMsg= DTOTools.GTR("DeviceNet：停止主站失败");
                        return false;
                    }
                }
                
              
            }
            catch(Exception ex)
            {
                // Any exception becomes a false result carrying its message, and the full
                // exception text goes to the log.
                errorMsg = ex.Message;
                LogHelper.LogMessage(ex.ToString());
                return false;
            }
     
        }
        //由导入配置拷贝过来
        /// <summary>
        /// 由上一步拷贝devicenet.json文件然后我们需要调用下载方法将json文件下载到主站
        /// </summary>
        /// <returns></returns>
        public static bool DownloadDeviceNetByImport(Controller controller,string fullFileName)
        {
            try
            {
                // Unlike the other overload, this path has no master-state check and no stop
                // prompt; only the parse check comes before the send, and a failure is reported
                // only through the false result and the log.
                if(!isDeviceNetCfgOk(fullFileName))
                {
                    return false;
                }
                return jsonDownNew(controller, fullFileName);
            }
            catch(Exception ex)
            {
                LogHelper.LogError(ex.ToString());
            }
            return false;
        }


        #region 判断当前组态是否符合json文件要求


          /// <summary>
        /// 判断当前组态是否符合json文件要求，解析失败则不可下载
        /// </summary>
        private static bool isDeviceNetCfgOk(string fileName="")
        {
            // Only whether a document object comes back matters; the parsed document itself is
            // discarded.
            var deviceNetDoc = DeviceNetDocHelper.GetDocFormJsonFile(fileName, DeviceNetJsonSorceType.COMMON);
            if (deviceNetDoc == null)
            {
                return false;
            }
            return true;
        }

 

        #endregion
        #endregion


        #region DeviceNet  主站获取状态及解析数据
        /// <summary>
        /// 主页面获状态
        /// </summary>
        /// <param name="controller"></param>
        /// <returns></returns>
        private static DeviceNetMasterStatusType getMasterStatus(Controller controller)
        {
            // Gathers one log line across the steps, which the finally block prints on every path,
            // including early returns and exceptions.
            StringBuilder logHelper = new StringBuilder();
            DeviceNetMasterStatusType status = DeviceNetMasterStatusType.UNKNOWN;
            bool result = false;
            object response = new object();
            try
            {
                logHelper.Append(DTOTools.GTR("获取DeviceNet主站状态..."));
                var nwCfg = getFieldBusNwCfg(controller);
                // result stays false when no FieldBusNwCfg is available, and the method then
                // returns UNKNOWN.
                if (nwCfg != null)result = nwCfg.GetData(string.Empty, FieldBusNwParaType.DeviceNetMasterState, ref response);
                if (result)
                {
                    string responseStr = response.ToString();
                    // Keeps the reply up to and including its last '}', dropping whatever follows
                    // the JSON object; for example, an object followed by two stray characters is
                    // reduced to the braced text alone.
                    int jsonEnd = responseStr.LastIndexOf('}');
                    string jsonStr= responseStr.Substring(0, jsonEnd + 1); 
                    var model = JsonConvert.DeserializeObject<CANopenMasterState>(jsonStr);
                    if(model == null)
                    {
                        logHelper.Append(DTOTools.GTR("解析数据失败"));
                        return status;
                    }
                    logHelper.Append(model.Status);
                    // The raw status text is logged before mapping, so an unrecognized value that
                    // maps to UNKNOWN still shows up in the log.
                    status = transMasterState(model.Status);
                    return status;
                }
            }
            catch(Exception ex)
            {
                logHelper.Append(DTOTools.GTR("解析数据失败"));
                LogHelper.LogMessage(ex.ToString());
            }
            finally
            {
                FieldBusLogger.PrintMessage(logHelper.ToString());
            }
            return status;
        }
        /// <summary>
        /// 将DeviceNet主站的状态字符串转为对应的主站状态枚举值
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        private static DeviceNetMasterStatusType transMasterState(string status)
        {
            DeviceNetMasterStatusType destStaus = DeviceNetMasterStatusType.UNKNOWN;
            // Trim is applied only to a non-empty value; a null status matches no case and stays
            // UNKNOWN.
            if(!string.IsNullOrEmpty(status))
                status = status.Trim();
            // Matching is case-sensitive, so 'Run' or 'RUN' maps to UNKNOWN, which both callers
            // treat as not running.
            switch (status)
            {
                case "run":
                    destStaus = DeviceNetMasterStatusType.RUNNING;
                    break;
                case "idle":
                    destStaus = DeviceNetMasterStatusType.IDLE;
                    break;
                case "init":
                    destStaus = DeviceNetMasterStatusType.INIT;
                    break;
                case "close":
                    destStaus = DeviceNetMasterStatusType.CLOSE;
                    break;
            }
            return destStaus;
        }

        #endregion

        #region DeviceNet 主站下载json文件
        /// <summary>
        /// DeviceNet组态配置下载json文件下载
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="fullFileName"></param>
        /// <returns></returns>
        private static bool jsonDownNew(Controller controller,string fullFileName)
        {

            #region 根据IP/文件路径下载json文件到主站
            // Both outcomes are logged here, so callers only pass the boolean along.
            if (isJsonDownloadSuccess(controller, fullFileName))
            {
                FieldBusLogger.PrintTranslatedMessage("DeviceNet：组态配置文件下载成功");
                return true;
            }
            else
            {
                FieldBusLogger.PrintTranslatedError("DeviceNet：组态配置文件下载失败");
                return false;
            }
            #endregion
        }

        private static bool isJsonDownloadSuccess(Controller controller, string localFileFull)
        {
            var nwCfg = getFieldBusNwCfg(controller);
            // Hands the local path to SendData with the download parameter type and returns its
            // result, or false when no FieldBusNwCfg is available.
            if (nwCfg != null)return nwCfg.SendData(localFileFull, FieldBusNwParaType.DownloadDeviceNetJsonFile);
            return false;
        }
        /// <summary>
        /// 发送DeviceNet主站停止命令
        /// </summary>
        /// <param name="controller"></param>
        /// <returns></returns>
        private static bool isMasterStopSuccess(Controller controller)
        {
            var nwCfg = getFieldBusNwCfg(controller);
            // An empty string is sent as the data, because the parameter type alone carries the
            // stop command.
            if (nwCfg != null) return nwCfg.SendData(string.Empty, FieldBusNwParaType.DeviceNetMasterStop);
            return false;
        }
        /// <summary>
        /// 循环判断DeviceNet主站是否已停止，如果主站未停止则返回false
        /// </summary>
        /// <param name="controller"></param>
        /// <returns></returns>
        private static bool isMasterStopped(Controller controller)
        {
            // Makes at most five polls, sleeping 2000 ms after each one that still reads RUNNING,
            // so a master that never stops blocks the calling thread for about ten seconds before
            // false is returned; UNKNOWN counts as stopped.
            for(int i=0;i<5;i++)
            {
                var status = getMasterStatus(controller);
                if(status!=DeviceNetMasterStatusType.RUNNING)
                {
                    return true;
                }
                Thread.Sleep(2000);
            }
            return false;
        }
        /// <summary>
        /// 判断DeviceNet是否处于运行状态，这个方法会弹出提示对话框
        /// 如果当前DeviceNet处于运行状态但是用户同意了停止
        /// 且设置或停止成功，则返回false，表示DeviceNet已是非运行状态
        /// 如果当前DeviceNet处于运行状态但用户不同意停止或停止失败
        /// 则返回true,表示当前DeviceNet未停止，不可以跳转DeviceNet主站页面
        /// </summary>
        /// <param name="controller"></param>
        /// <returns></returns>
        public static bool IsMasterRunnig(Controller controller)
        {
            // Returns false when it is safe to continue. Unlike the download path, this does not
            // invoke CloseForm before showing the prompt.
            var status = getMasterStatus(controller);
            if(status!= DeviceNetMasterStatusType.RUNNING)
            {
                return false;
            }
            else
            {
                //询问用户是否停止主站...
                var dialogResult=MessageBoxHelper.ShowDialogYesNoTranslated("DeviceNet主站处于运行状态，确定要将主站停止并继续操作吗？", MessageBoxIcon.Warning);
                if (dialogResult != DialogResult.Yes)
                {
                    return true;
                }
                //发送命令停止主站
                bool isStopSuccess = isMasterStopSuccess(controller);
                if (isStopSuccess)
                {
                    //循环检查主站是否已停止...
                    if (isMasterStopped(controller))
                    {
                        return false;
                    }
                }
                // Reached when the user agreed but the stop command could not be sent, or the
                // master still reads RUNNING after polling.
                return true;
            }
        }


        #endregion
        #region 扫描从站
        /// <summary>
        /// Asks the master to scan for slaves and returns the path field of the reply; returns an
        /// empty string when no FieldBusNwCfg exists, the query fails, the reply does not
        /// deserialize, or an exception is caught.
        /// </summary>
        public static string Scan(Controller controller)
        {
            string path = string.Empty;
            try
            {
                bool result = false;
                object response = new object();
                var nwCfg = getFieldBusNwCfg(controller);
                if (nwCfg != null)result = nwCfg.GetData(string.Empty, FieldBusNwParaType.DeviceNetScan, ref response);
                if (result)
                {
                    string responseStr = response.ToString();
                    // Uses the same cut after the last '}' as the status query before
                    // deserializing.
                    int jsonEnd = responseStr.LastIndexOf('}');
                    string jsonStr = responseStr.Substring(0, jsonEnd + 1);
                    var model = JsonConvert.DeserializeObject<DeviceNetScanResponse>(jsonStr);
                    if (model == null)
                    {
                        return path;
                    }
                    return model.path;
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }
            return path;
        }

        #region 当前组态配置下载至上位机（导出编译配置使用）
        public static bool IsJsonUploadSuccess(Controller controller, string remoteFile)
        {
            var nwCfg = getFieldBusNwCfg(controller);
            // Sends remoteFile with the upload parameter type and returns SendData's result, or
            // false when no FieldBusNwCfg is available.
            if (nwCfg != null) return nwCfg.SendData(remoteFile, FieldBusNwParaType.UploadFbusJsonFile);
            return false;
        }

        #endregion
        #endregion

        #region common method

        private static Braneza.DralaRaLab.BLL.ControllerManager.FieldBusNwCfg getFieldBusNwCfg(Controller controller)
        {
            // Every controller call in this class goes through here; the returned object may be
            // null, and each caller checks for that before use.
            return controller.RobotCollect.CurrentRobot.GetFieldBusNwCfg();
        }


        #endregion
    }
}
