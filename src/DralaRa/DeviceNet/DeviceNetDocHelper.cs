/*
 * Loads, validates, saves and scans DeviceNet configurations as `DeviceNetDoc` objects serialized
 * with Newtonsoft.Json. Saving builds a document from the static state held in `GlobalDeviceNet`,
 * runs `CheckDeviceNetData` on it, and writes indented JSON only when every check passes. Loading
 * reads either a named file or the common or scan path picked by `DeviceNetJsonSorceType`.
 * Scanning asks the controller for a configuration, copies the uploaded file into the expansion
 * folder as devicenet.json, and on confirmation hands `SCAN` to a caller-supplied callback.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using SyvaTia.Business;
using SyvaTia.Model;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.DTO.Core;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;

namespace DralaRa.DeviceNet
{
    /// <summary>
    /// Jsonl数据文件保存类
    /// </summary>
    public class DeviceNetDocHelper
    {
        /// <summary>
        /// 读取Json文件中的配置信息
        /// </summary>
        /// <param name="fileName">DeviceNet配置文件名</param>
        /// <returns>成功与否</returns>
        public static DeviceNetDoc GetDocFormJsonFile(string fileName = "", DeviceNetJsonSorceType jsonSorceType = DeviceNetJsonSorceType.COMMON)
        {
            try
            {
                string jsonStr = string.Empty;
                // A given file name takes precedence, and `jsonSorceType` is then ignored.
                if (!string.IsNullOrWhiteSpace(fileName))
                {
                    jsonStr = JsonHelper.ReadDataFromFileNoEncrypt(fileName);
                    return JsonConvert.DeserializeObject<DeviceNetDoc>(jsonStr);
                }
                else
                {
                    // A source type other than `COMMON` or `SCAN` leaves `jsonStr` empty, so the
                    // method falls through and returns null.
                    if (jsonSorceType == DeviceNetJsonSorceType.COMMON)
                    {
                        jsonStr = JsonHelper.ReadDataFromFileNoEncrypt(ComDataPath.DeviceNetJsonFilePath);
                    }
                    else if (jsonSorceType == DeviceNetJsonSorceType.SCAN)
                    {
                        jsonStr = JsonHelper.ReadDataFromFileNoEncrypt(ComDataPath.DeviceNetScanJsonFilePath);
                    }
                }

                if (!string.IsNullOrWhiteSpace(jsonStr))
                {
                    return JsonConvert.DeserializeObject<DeviceNetDoc>(jsonStr);
                }
            }
            catch (Exception e)
            {
                // A read or parse failure is logged and swallowed, so callers must expect null
                // rather than an exception.
                LogHelper.LogException(e);
            }
            return null;
        }

        /// <summary>
        /// 保存配置文件至本地
        /// </summary>
        /// <returns></returns>
        public static bool SaveDeviceNetToLocal(bool isDeviceNetChecked)
        {
            try
            {
                var deviceNetDoc = GetDeviceNetDocFormCache(isDeviceNetChecked);
                // Passing download=true means scanned offsets are compared against each other and
                // not reassigned. A failed check reports its own message and leaves the file
                // unwritten.
                if (!CheckDeviceNetData(deviceNetDoc, true, DeviceNetJsonSorceType.COMMON))
                {
                    return false;
                }
                // Indented formatting keeps the saved file readable by hand.
                string jsonStr = JsonConvert.SerializeObject(deviceNetDoc, Newtonsoft.Json.Formatting.Indented);
                FBusFileHelper.WriteDeviceJsonData(jsonStr, ComDataPath.DeviceNetJsonFilePath);
                return true;
            }
            catch (Exception ex)
            {
                // The full exception goes to the log, while only its message reaches the field-bus
                // log.
                LogHelper.LogError(ex.ToString());
                FieldBusLogger.PrintError(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 请求下装检查数据
        /// </summary>
        /// <param name="deviceNetDoc"></param>
        /// <returns></returns>
        public static bool CheckDeviceNetData(DeviceNetDoc deviceNetDoc, bool download = false, DeviceNetJsonSorceType jsonSorceType = DeviceNetJsonSorceType.COMMON)
        {
            // `SlaveNum` counts the node-ID list, so with a limit of 8 a ninth registered ID
            // rejects the document.
            if(deviceNetDoc.SlaveNum > ConstantDN.MaxSlaveCount)
            {
                string tip = DTOTools.GTR("DeviceNet从站数量超过上限{0}，请重新调整").Replace("{0}", ConstantDN.MaxSlaveCount.ToString());
                MessageBoxHelper.ShowDialogOK(tip, MessageBoxIcon.Warning);
                return false;
            }

            //check node id conflict
            if (GlobalDeviceNet.IsNodeIDHasConflicting(deviceNetDoc.Slaves.Select(p => p.nodeID).ToList()))
            {
                // Reached only when a slave shares the master's node ID; two slaves with the same
                // ID are not caught by this check.
                MessageBoxHelper.ShowDialogOKTranslated("DeviceNet主从站节点ID冲突，请重新调整", MessageBoxIcon.Warning);
                return false;
            }

            // When download is false and the source is `SCAN`, this call also rewrites each
            // slave's I/O offsets.
            var state = GlobalDeviceNet.IsAddrComplyRequire(deviceNetDoc.Slaves, download, jsonSorceType);
            if (state != GlobalData.IOAddrState.AddrOK)
            {
                // The code logged is the integer value of the returned state. This failure is only
                // logged, with no dialog.
                FieldBusLogger.PrintError(DTOTools.GTR("DeviceNet从站I/O地址异常，请查看配置文件，错误码：{0}").Replace("{0}", ((int)state).ToString()));
                return false;
            }

            // The polling rate must be a positive even number, e.g. 4 passes while 0 or 3 fails.
            if (!GlobalDeviceNet.ErpIsValid(deviceNetDoc.Slaves))
            {
                MessageBoxHelper.ShowDialogOKTranslated("DeviceNet从站轮询率不合理，请调整为2的正整数倍数", MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 从缓存获取当前DeviceNet配置
        /// </summary>
        /// <param name="isDeviceNetChecked"></param>
        /// <returns></returns>
        public static DeviceNetDoc GetDeviceNetDocFormCache(bool isDeviceNetChecked)
        {
            // `SlaveNum` is taken from `SlavesDeviceNetNodeIDs` and `Slaves` from
            // `DeviceNetSlaveInfos`, two separate lists. The slave-count check therefore relies on
            // the node-ID list being kept in step with the slave infos.
            var deviceNetDoc = new DeviceNetDoc() { Version = "1.0" };
            deviceNetDoc.IsValid = isDeviceNetChecked;
            deviceNetDoc.Master = GlobalDeviceNet.DeviceNetMaster;
            deviceNetDoc.SlaveNum = GlobalDeviceNet.SlavesDeviceNetNodeIDs.Count;
            deviceNetDoc.Slaves = GlobalDeviceNet.DeviceNetSlaveInfos;
            return deviceNetDoc;
        }

        public static void Scan(Controller controller, Action<DeviceNetJsonSorceType> initDeviceNet)
        {
            var mainViewPresenterService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            try
            {
                // The waiting form is closed on every exit path below, including the exception
                // handler.
                mainViewPresenterService.ShowWaitingForm(DTOTools.GTR("正在扫描，请稍候..."));
                string curDir = DeviceNetHelper.Scan(controller);
                if (!string.IsNullOrWhiteSpace(curDir))
                {
                    // The form is closed before any dialog so it does not cover the confirmation
                    // prompt.
                    mainViewPresenterService.CloseWaitingForm();
                    //需要再确认下获取到的json是否有效
                    if (DeviceNetHelper.IsJsonUploadSuccess(controller, curDir))
                    {
                        //保存到Expansion目录
                        string destDirName = System.IO.Path.Combine(System.Environment.CurrentDirectory, ComDataPath.FieldBusCfgRcPath);
                        // Creates the expansion folder on first use, so the copy below has a
                        // target.
                        if (!System.IO.Directory.Exists(destDirName))
                        {
                            System.IO.Directory.CreateDirectory(destDirName);
                        }
                        // Only the file name of the returned path is kept. The file is read from
                        // `FieldBusCfgJsonPath` under the current directory and copied over any
                        // existing devicenet.json.
                        string destFilePath = System.IO.Path.GetFileName(curDir);
                        System.IO.File.Copy(System.IO.Path.Combine(System.Environment.CurrentDirectory, ComDataPath.FieldBusCfgJsonPath, destFilePath), System.IO.Path.Combine(destDirName, "devicenet.json"), true);

                        // The file is copied whether or not the user accepts. Only a Yes answer
                        // passes `SCAN` to the callback.
                        var isDialog = MessageBoxHelper.ShowDialogYesNoTranslated("扫描成功，是否替换当前的组态配置？", MessageBoxIcon.Warning);
                        if (isDialog == DialogResult.Yes)
                        {
                            initDeviceNet?.Invoke(DeviceNetJsonSorceType.SCAN);
                        }
                    }
                }
                else
                {
                    // An empty scan result shows an error; a failed upload check above ends
                    // silently.
                    mainViewPresenterService.CloseWaitingForm();
                    MessageBoxHelper.ShowDialogErrorTranslated("扫描失败，未获取到组态");
                }
            }
            catch (Exception e)
            {
                mainViewPresenterService.CloseWaitingForm();
                // Exceptions close the waiting form and are logged without a dialog.
                LogHelper.LogException(e);
            }
        }
    }
}
