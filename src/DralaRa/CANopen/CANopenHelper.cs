/*
 * Downloads the CANopen configuration to the controller's current robot. The flag-based
 * DownloadCANopen uses a CRC32 comparison to decide whether anything changed and, if so, calls the
 * file-based overload. That overload checks the JSON document and reads the master state. If the
 * master is not stopped, it asks the user, sends a stop command and polls until the master stops,
 * then sends the file. DownloadCANopenByImport checks and sends without touching the master state.
 * Each failure path prints a message or shows a dialog and returns false or null, and CloseForm is
 * invoked before each dialog.
 */
using System;
using Braneza.DralaRaLab.DTO.Core;
using System.Windows.Forms;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;
using System.IO;
using Braneza.DralaRaLab.BLL.Helper;
using SyvaTia.Business;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.ControllerManager;
using SyvaTia.Model;
using Braneza.DralaRaLab.BLL.Core;

namespace DralaRa.CANopen
{
    public class CANopenHelper
    {
        /// <summary>
        /// Optional callback run before every modal dialog shown here; it may be null.
        /// </summary>
        public static Action CloseForm;

        /// <summary>
        /// 下载CANopen组态配置 
        /// </summary>
        public static NetworkFieldBusInfo DownloadCANopen(Controller controller, bool isCanopenChecked)
        {
            // IsChanged is 1 when the CRC32 values of the download and upload files differ.
            var fBusInfo = new NetworkFieldBusInfo
            {
                Type = NetworkFieldBusType.CANOPEN,
                IsActivated = FieldBusHelper.BoolToInt(isCanopenChecked),
                IsChanged = FieldBusHelper.BoolToInt(FieldBusHelper.GetCrc32Value(ComDataPath.CANopenDownloadFile)
                            != FieldBusHelper.GetCrc32Value(ComDataPath.CANopenUploadFile)),
                Path = string.Empty
            };

            // Activation state currently recorded for CANopen; when it is inactive both here and
            // in the request, the configuration counts as unchanged and nothing is sent.
            var isActivate = GlobalData.CurrentRcFieldBusInfos
                .FirstOrDefault(p => p.Type == NetworkFieldBusType.CANOPEN).IsActivated;
            if (fBusInfo.IsActivated == 0 && isActivate == 0)
                fBusInfo.IsChanged = 0;
            if (fBusInfo.IsChanged == 1)
            {
                // Resolves to the string overload with an empty file name, so the check reads the
                // document from the default CANopen JSON path. On success the JSON file is copied
                // and the recorded activation flag is updated; on failure the method returns null
                // instead of the info object.
                if (DownloadCANopen(controller))
                {
                    FieldBusHelper.FieldBusFileCopy(ComDataPath.CANopenJsonFileName);
                    GlobalData.UpdateCurrentRcFieldBusInfo(new NetworkFieldBusFlag
                    { Type = NetworkFieldBusType.CANOPEN, ActiveCmd = fBusInfo.IsActivated });
                }
                else
                {
                    return null;
                }
            }
            else
            {
                LogHelper.LogMessage("CANopen unchanged!");
            }

            return fBusInfo;
        }

        /// <summary>
        /// 下载CANopen组态文件
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="fullFileName"></param>
        /// <returns></returns>
        public static bool DownloadCANopen(Controller controller, string fullFileName = "")
        {
            // Steps run in order: check the data, query the state, then stop the master only if it
            // is not already stopped. An unknown or unparsable state takes the same confirmation
            // path as running.
            try
            {
                //1.数据有效性检测
                if (!canopenCfgCheck(fullFileName)) return false;
                //2.获取当前主站状态
                FieldBusLogger.PrintTranslatedMessage("CANopen：组态配置文件下载...");
                var status = getMasterStatus(controller);
                if (status == CANopenMasterStatusType.STOPPED) return jsonDown(controller, fullFileName);
                //3.提示是否停止主站
                CloseForm?.Invoke();
                if (MessageBoxHelper.ShowDialogYesNo(DTOTools.GTR("CANopen主站处于运行状态，确定要将主站停止并继续操作吗？"),
                        MessageBoxIcon.Warning) != DialogResult.Yes)
                {
                    FieldBusLogger.PrintTranslatedMessage("CANopen：取消了停止主站，CANopen组态配置取消下载！");
                    return false;
                }
                //4.发送停止主站命令
                FieldBusLogger.PrintTranslatedMessage("CANopen：停止主站...");
                // If the stop command is accepted but the master does not report stopped within
                // the polling window, execution falls through to the final false with no further
                // message here.
                if (isMasterStopSuccess(controller))
                {
                    FieldBusLogger.PrintTranslatedMessage("CANopen：停止主站成功！");
                    //5.如果成功查询是否停止
                    if (isMasterStopped(controller)) return jsonDown(controller, fullFileName);
                }
                else
                {
                    FieldBusLogger.PrintTranslatedError("CANopen：停止主站失败！");
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex.ToString());
                return false;
            }

            return false;
        }

        /// <summary>
        /// 下载CANopen组态
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="fullFileName"></param>
        /// <returns></returns>
        public static bool DownloadCANopenByImport(Controller controller, string fullFileName)
        {
            // Skips the master state query and the stop, sending the file right after the check;
            // exceptions are logged and give false.
            try
            {
                //1.数据有效性检测
                if (!canopenCfgCheck(fullFileName)) return false;
                return jsonDown(controller, fullFileName);
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex.ToString());
            }

            return false;
        }

        /// <summary>
        /// 组态数据有效性检测
        /// </summary>
        private static bool canopenCfgCheck(string fullFileName = "")
        {
            //1.从Json文件中获取配置信息
            var doc = CANopenDocHelper.GetDocFormJsonFile(fullFileName);
            // A null document means the file was missing, empty or unreadable.
            if (doc == null)
            {
                CloseForm?.Invoke();
                MessageBoxHelper.ShowDialogOK(DTOTools.GTR("CANopen：组态配置可能未保存或者组态文件被破坏！"), MessageBoxIcon.Warning);
                return false;
            }

            // Without PDOs no duplicate checks run and the document passes. The address check runs
            // first, so a configuration with both kinds of duplicate reports only the address.
            if (doc.PDO != null)
            {
                //检测，是否有地址重复
                var repeatAddress = string.Empty;
                if (CANopenDocHelper.IsHasRepeatAddress(doc.PDO, ref repeatAddress))
                {
                    CloseForm?.Invoke();
                    MessageBoxHelper.ShowDialogOK(
                        DTOTools.GTR(DTOTools.GTR("CANopen：I/O映射地址({0})重复了，请修改I/O映射配置！").Replace("{0}",
                            repeatAddress)), MessageBoxIcon.Warning);
                    return false;
                }

                //检测，cobId是否有重复
                var repeatCobId = string.Empty;
                if (CANopenDocHelper.IsHasRepeatCobID(doc.PDO, ref repeatCobId))
                {
                    CloseForm?.Invoke();
                    MessageBoxHelper.ShowDialogOK(
                        DTOTools.GTR(DTOTools.GTR("CANopen：COB-ID({0})重复了，请修改PDO配置！").Replace("{0}", repeatCobId)),
                        MessageBoxIcon.Warning);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 获取主站状态 
        /// </summary>
        private static CANopenMasterStatusType getMasterStatus(Controller controller)
        {
            // The log line is built up here and printed once in the finally block, on every return
            // path. masterState starts at the type's default value, which is what callers get when
            // the query or the parsing fails.
            var sb = new System.Text.StringBuilder();
            var masterState = new CANopenMasterStatusType();
            var obj = new object();
            try
            {
                sb.Append(DTOTools.GTR("获取CANopen主站状态..."));
                if (controller.RobotCollect.CurrentRobot.GetFieldBusNwCfg().GetData("",
                        FieldBusNwParaType.CanOpenMasterState, ref obj, true))
                {
                    //字符串截取
                    var str = obj.ToString();
                    // Anything after the last closing brace is cut off before parsing; with no
                    // brace at all, endIndex is -1 and an empty string is parsed.
                    var endIndex = str.LastIndexOf('}');
                    var masterStatus =
                        JsonConvert.DeserializeObject<CANopenMasterState>(str.Substring(0, endIndex + 1));
                    if (masterStatus == null)
                    {
                        sb.Append(DTOTools.GTR("解析数据失败！"));
                        return masterState;
                    }

                    sb.Append(masterStatus.Status);
                    masterState = transMasterState(masterStatus.Status);
                    return masterState;
                }
            }
            catch (Exception ex)
            {
                sb.Append(DTOTools.GTR("解析数据失败！"));
                LogHelper.LogMessage(ex.ToString());
            }
            finally
            {
                FieldBusLogger.PrintMessage(sb.ToString());
            }

            return masterState;
        }

        /// <summary>
        /// Matching is case-sensitive after trimming, and null or any unlisted text gives UNKNOWN.
        /// Example: " stopped " becomes STOPPED, while "Stopped" becomes UNKNOWN.
        /// </summary>
        private static CANopenMasterStatusType transMasterState(string status)
        {
            var masterState = CANopenMasterStatusType.UNKNOWN;
            if (!string.IsNullOrEmpty(status)) status = status.Trim();
            switch (status)
            {
                case "running":
                    masterState = CANopenMasterStatusType.RUNNING;
                    break;
                case "stopped":
                    masterState = CANopenMasterStatusType.STOPPED;
                    break;
                case "load config":
                    masterState = CANopenMasterStatusType.LOAD_CONFIG;
                    break;
                case "init stack":
                    masterState = CANopenMasterStatusType.INIT_STACK;
                    break;
                case "set pro-operational":
                    masterState = CANopenMasterStatusType.PRO_OPERATIONAL;
                    break;
                case "config slaves":
                    masterState = CANopenMasterStatusType.CONFIG_SLAVES;
                    break;
                case "entry operational":
                    masterState = CANopenMasterStatusType.OPERATIONAL;
                    break;
            }

            return masterState;
        }

        /// <summary>
        /// Polls up to five times, sleeping two seconds after each poll that does not report
        /// stopped. The calling thread can therefore block for about ten seconds plus query time
        /// before the timeout message.
        /// </summary>
        private static bool isMasterStopped(Controller controller)
        {
            //获取5次状态，如果仍未停止则操作失败
            var len = 5;
            for (var i = 0; i < len; i++)
            {
                if (getMasterStatus(controller) == CANopenMasterStatusType.STOPPED) return true;
                Thread.Sleep(2000);
            }

            FieldBusLogger.PrintTranslatedMessage(ComConst.CANGetMasterStatusTimeOut);
            return false;
        }

        /// <summary>
        /// Returns whether sending the stop command reported success, not whether the master has
        /// stopped; isMasterStopped checks that.
        /// </summary>
        private static bool isMasterStopSuccess(Controller controller)
        {
            return controller.RobotCollect.CurrentRobot.GetFieldBusNwCfg()
                .SendData(string.Empty, FieldBusNwParaType.CanOpenMasterStop);
        }

        /// <summary>
        /// 下载组态配置文件
        /// </summary>
        /// <returns></returns>
        private static bool isJsonDownloadSuccess(Controller controller, string fullFileName = "")
        {
            // An empty file name is passed through unchanged to the send call.
            return controller.RobotCollect.CurrentRobot.GetFieldBusNwCfg().SendData(fullFileName,
                FieldBusNwParaType.DownloadCanopenJsonFile);
        }

        /// <summary>
        /// 组态Json文件下载
        /// </summary>
        /// <returns></returns>
        private static bool jsonDown(Controller controller, string fullFileName = "")
        {
            // Prints a translated success or error message and returns the send result.
            if (isJsonDownloadSuccess(controller, fullFileName))
            {
                FieldBusLogger.PrintTranslatedMessage("CANopen：组态配置文件下载成功！");
                return true;
            }

            FieldBusLogger.PrintTranslatedError("CANopen：组态配置文件下载失败！");
            return false;
        }
    }
}
