/*
 * Pushes robot model parameters from the local temp files to the active controller and polls until
 * the controller reports the update, edits the parameter tree for the current and other robot
 * models, and exports one model's parameters as a zip package. The sync path runs in order:
 * IsSyncRobotParamToControllerSuccess converts and compresses the temp files and refreshes the
 * metadata CRC, a notify method tells the controller the file changed, and a Moniter overload
 * polls the update status every two seconds for up to five minutes. The edit methods share
 * GlobalRobotLibData's current node list and file path, and update the open parameter form when
 * the target is the current model. Export builds a staging folder, zips it on a worker thread, and
 * copies the zip to where the user picks.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

using DevExpress.XtraEditors;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using Braneza.DralaRaLab.BLL.Update;
using System.Threading;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class CommonHelper
    {

        /// <summary>
        /// 将内存中的机型参数同步给当前控制器
        /// </summary>
        public static bool IsSyncRobotParamToControllerSuccess(Controller controller, bool isFileEncrypt = true, bool isFromServoUI = false)
        {
            // The UI-form file is the source and the controller-form file the destination; the CRC
            // below is taken from the destination file.
            string strSrcPath = RobotParamCommonData.GetRobotParamUIFileAbsolutePath();
            string strDestPath = RobotParamCommonData.GetRobotParamFileAbsolutePath();
            // When isFileEncrypt is false the conversion is skipped, and whatever already sits in
            // the temp folder is compressed and sent as is.
            if (isFileEncrypt)
            {
                // Regenerates the controller-form parameter file from the UI-form one;
                // isFromServoUI is passed through unchanged.
                RobotParamHelper.TransUIParamToParam(strSrcPath, strDestPath, null, isFromServoUI);
                if (JsonHelper.IsRobotJsonEncrypt)
                {
                    // With encryption on, the two named parameter files in the temp folder are
                    // decrypted before compression, so what is compressed is their decrypted
                    // content.
                    AESHelper.DecryptFiles(RobotParamCommonData.RobotParamTempPath,new List<string> { "MachineParams.json", "MachineParamsUI.json" });
                }
            }
            // Every file under the temp folder, resolved against the process working directory, is
            // compressed, not just the two parameter files.
            var jsonFilePath = FileHelper.GetAllFilesPath(Path.Combine(Environment.CurrentDirectory, RobotParamCommonData.RobotParamTempPath));
            JsonHelper.CompressJsonFiles(jsonFilePath);
            //更新CRC
            var metaDataTempPath = RobotParamCommonData.GetMetaDataFileAbsolutePath();
            // The CRC is recomputed after conversion and compression so the checksum in the
            // metadata matches the destination file as it is sent; with no metadata file, or one
            // that deserializes to null, no checksum is written.
            if (File.Exists(metaDataTempPath))
            {
                var metaFile = JsonHelper.ReadDataFromFileNoEncrypt(metaDataTempPath);
                var models = JsonConvert.DeserializeObject<MetaDataModel>(metaFile);
                if (models != null)
                {
                    // Stored as the decimal string form of the CRC32 value.
                    models.CheckCode = CrcHelper.GetCrc32FromFile(strDestPath).ToString();
                    JsonHelper.WriteDataToFileNoEncrypt(models, metaDataTempPath);
                }
            }
            // The send carries an empty payload; the command type alone selects the sync. Returns
            // false when the current robot has no parameter manager.
            RobotParamCfg robotParamCfg = controller.RobotCollect.CurrentRobot.GetRobotParamManager();
            if (robotParamCfg != null)
                return robotParamCfg.SendData(string.Empty, RobotParamCommandType.SyncRobotParamFileToController);
            return false; ;
        }

        /// <summary>
        /// 通知控制器机型参数更改完毕
        /// </summary>
        public static bool IsRobotParamFileNotifySuccess(Controller controller, string robotName = "")
        {
            // The remote path joins the remote directory name and the parameter file name with a
            // forward slash, e.g. directory "A" and file "B.json" give "A/B.json".
            object newParam = new
            {
                File_FilePath = RobotParamCommonData.RobotParamFileRemotePathName + "/" + RobotParamCommonData.RobotParamFileName,
                RobotModel = robotName
            };
            // Serialized without indentation; the anonymous object's property names become the
            // JSON keys sent to the controller.
            string str = JsonConvert.SerializeObject(newParam, Formatting.None);
            return controller.RobotCollect.CurrentRobot.GetRobotParamManager().SendData(str, RobotParamCommandType.RobotParamFileChanged);
        }

        /// <summary>
        /// Same notification as IsRobotParamFileNotifySuccess plus a RefreshType field, but sent
        /// through SendDataWithMonitor, returning its integer result code instead of a bool and
        /// logging both the request and the result.
        /// </summary>
        public static int IsRobotParamFileNotifySuccessNew(Controller controller, string robotName = "", int type = 0)
        {
            object newParam = new
            {
                File_FilePath = RobotParamCommonData.RobotParamFileRemotePathName + "/" + RobotParamCommonData.RobotParamFileName,
                RobotModel = robotName,
                RefreshType = type
            };
            string str = JsonConvert.SerializeObject(newParam, Formatting.None);
            RobotParamCommandType robotParamCommandType = RobotParamCommandType.RobotParamFileChanged;
            var commandExecErr = controller.RobotCollect.CurrentRobot.GetRobotParamManager().SendDataWithMonitor(str, robotParamCommandType);
            // The translated template is filled by plain string replacement of {0}, {1} and {2},
            // so the placeholders must survive translation for the log to carry the values.
            Logger.LogMessage(UITools.GTR("写入{0}数据结果:{1}，请求数据：{2}").Replace("{0}", robotParamCommandType.ToString()).Replace("{1}", commandExecErr.ToString()).Replace("{2}", str));
            Logger.LogWrite();
            return commandExecErr;
        }

        /// <summary>
        /// 监控下载结果
        /// </summary>
        public static async Task<bool> Moniter(IWorkstationViewPresenterService service, Controller controller)
        {
            // Polls the controller's update status every two seconds until it reports completion,
            // an error, a disconnect, or five minutes pass. Returns true on completion; each
            // failure shows a dialog and returns false. The loop ends only through the returns
            // inside it.
            DateTime dt1 = DateTime.Now;
            TimeSpan ts = new TimeSpan();
            bool isOuted = false;
            // Five minutes: hours 0, minutes 5, seconds 0.
            TimeSpan monitorTimeout = new TimeSpan(0, 5, 0);

            while (!isOuted)
            {
                //控制器掉线
                if (!ControllerManager.GetActiveController().IsConnected())
                {
                    // Connection is checked against ControllerManager's active controller, not the
                    // controller argument, once per poll and before the timeout check.
                    CommFunClass.ShowDialogOK(UITools.GTR("网络断开，同步机型参数到控制器失败！"), MessageBoxIcon.Asterisk);
                    return false;
                }

                //超时跳出
                ts = DateTime.Now - dt1;
                // Elapsed time runs from the start of monitoring, so the waits count toward the
                // limit: about 150 two-second waits use up the five minutes, before counting time
                // spent in the calls themselves.
                if (ts > monitorTimeout)
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("同步机型参数到控制器超时，请联系厂家处理！"), MessageBoxIcon.Asterisk);
                    return false;
                }

                // A placeholder passed by ref so GetData can hand back the status payload, whose
                // ToString is parsed as JSON.
                object obj = new object();
                bool bResult = controller.RobotCollect.CurrentRobot.GetRobotParamManager().GetData(null, RobotParamCommandType.ReadRobotParamUpdateStatus, ref obj);
                // A successful read whose payload is null or deserializes to null falls through to
                // the two-second wait and polls again.
                if (bResult && obj != null)
                {
                    string str = obj.ToString();
                    var stu = JsonConvert.DeserializeObject<RobotParamUpdateStatus>(str);
                    if (stu != null)
                    {
                        // Any non-zero error code ends monitoring at once, whatever the status
                        // values show.
                        if (stu.error != 0)
                        {
                            CommFunClass.ShowDialogOK(UITools.GTR("控制器处理异常，请查看输出报警！"), MessageBoxIcon.Asterisk);
                            return false;
                        }
                        //控制器处理结果:0-未完成，1-完成
                        if (!stu.isvalid)
                        {
                            // isvalid false means no result yet; the loop waits two seconds and
                            // polls again without looking at the status values.
                            await Task.Delay(2000);
                            continue;
                        }

                        // Success when both ServoStatus and BodyStatus are 0xff.
                        if (stu.ServoStatus == 0xff && stu.BodyStatus == 0xff)
                        {
                            return true;
                        }
                        else
                        {
                            // The text with both values is shown in the waiting view before the
                            // completion check below.
                            service.UpdateWaittingViewDescription(string.Format($"伺服：{stu.ServoStatus}，本体：{stu.BodyStatus}"));
                            // Also success when one value is 100 and the other 0xff, or both are
                            // 100. Example: ServoStatus 100 with BodyStatus 50 matches none of the
                            // three pairs and polling continues.
                            if (stu.ServoStatus == 100 && stu.BodyStatus == 0xff ||
                                stu.ServoStatus == 0xff && stu.BodyStatus == 100 ||
                                stu.ServoStatus == 100 && stu.BodyStatus == 100)
                            {
                                return true;
                            }
                        }
                    }
                }

                // Reached only when the block above didn't return; a failed read ends monitoring,
                // while a successful read with an unusable payload keeps polling.
                if (!bResult)
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("控制器处理异常，请查看输出报警！"), MessageBoxIcon.Asterisk);
                    return false;
                }

                // Awaiting Task.Delay instead of blocking frees the calling thread between polls.
                await Task.Delay(2000);
            }

            return true;
        }


        /// <summary>
        /// Same polling rules as the service-based overload, but reports progress through a
        /// WaitFormCustom and closes that form before each failure dialog; on success the form is
        /// left open for the caller. A missing parameter manager is treated as a failed read.
        /// </summary>
        public static async Task<bool> Moniter(WaitFormCustom waitFormCustom, Controller controller)
        {
            DateTime dt1 = DateTime.Now;
            TimeSpan ts = new TimeSpan();
            bool isOuted = false;
            TimeSpan monitorTimeout = new TimeSpan(0, 5, 0);

            while (!isOuted)
            {
                //控制器掉线
                if (!ControllerManager.GetActiveController().IsConnected())
                {
                    waitFormCustom.CloseForm();
                    CommFunClass.ShowDialogOK(UITools.GTR("网络断开，同步机型参数到控制器失败！"), MessageBoxIcon.Asterisk);
                    return false;
                }

                //超时跳出
                ts = DateTime.Now - dt1;
                if (ts > monitorTimeout)
                {
                    waitFormCustom.CloseForm();
                    CommFunClass.ShowDialogOK(UITools.GTR("同步机型参数到控制器超时，请联系厂家处理！"), MessageBoxIcon.Asterisk);
                    return false;
                }

                object obj = new object();
                RobotParamCfg robotParamCfg = controller.RobotCollect.CurrentRobot.GetRobotParamManager();
                bool bResult = false;
                // With no parameter manager bResult stays false, which ends monitoring with the
                // controller error dialog below.
                if (robotParamCfg != null)
                    bResult = robotParamCfg.GetData(null, RobotParamCommandType.ReadRobotParamUpdateStatus, ref obj);
                if (bResult && obj != null)
                {
                    string str = obj.ToString();
                    var stu = JsonConvert.DeserializeObject<RobotParamUpdateStatus>(str);
                    if (stu != null)
                    {
                        if (stu.error != 0)
                        {
                            waitFormCustom.CloseForm();
                            CommFunClass.ShowDialogOK(UITools.GTR("控制器处理异常，请查看输出报警！"), MessageBoxIcon.Asterisk);
                            return false;
                        }
                        //控制器处理结果:0-未完成，1-完成
                        if (!stu.isvalid)
                        {
                            await Task.Delay(2000);
                            continue;
                        }

                        if (stu.ServoStatus == 0xff && stu.BodyStatus == 0xff)
                        {
                            return true;
                        }
                        else
                        {
                            // Lists only the values that are not 0xff. Example: ServoStatus 40
                            // with BodyStatus 0xff gives just the servo part; 40 and 60 give both
                            // parts joined by a full-width comma.
                            string result = "";
                            if (!(stu.ServoStatus == 0xff))
                            {
                                result += UITools.GTR("伺服：{0}").Replace("{0}", stu.ServoStatus.ToString());
                                if (!(stu.BodyStatus == 0xff))
                                    result += "，";
                            }
                            if (!(stu.BodyStatus == 0xff))
                            {
                                result += UITools.GTR("本体：{0}").Replace("{0}", stu.BodyStatus.ToString());
                            }
                            waitFormCustom.UpdateDescription(result);
                            // The completion pairs are the same three as in the other overload.
                            if (stu.ServoStatus == 100 && stu.BodyStatus == 0xff ||
                                stu.ServoStatus == 0xff && stu.BodyStatus == 100 ||
                                stu.ServoStatus == 100 && stu.BodyStatus == 100)
                            {
                                return true;
                            }
                        }
                    }
                }

                if (!bResult)
                {
                    waitFormCustom.CloseForm();
                    CommFunClass.ShowDialogOK(UITools.GTR("控制器处理异常，请查看输出报警！"), MessageBoxIcon.Asterisk);
                    return false;
                }

                await Task.Delay(2000);
            }

            return true;
        }


        /// <summary>
        /// Asks the controller to run the compare step with an empty payload, logs the result code
        /// and returns it. The log text here is built directly, without translation.
        /// </summary>
        public static int RobotParamFileCompare(Controller controller)
        {
            RobotParamCommandType robotParamCommandType = RobotParamCommandType.SyncFileToControllerCompare;
            var commExecErr = controller.RobotCollect.CurrentRobot.GetRobotParamManager().SendDataWithMonitor(string.Empty, robotParamCommandType);

            Logger.LogMessage("写入{" + robotParamCommandType.ToString() + "}数据结果:" + commExecErr);
            Logger.LogWrite();
            return commExecErr;
        }

        /// <summary>
        /// 添加一个机型参数
        /// </summary>
        public static void AddRobotParam(RobotParamNode robotParamNode)
        {
            // Inserts the node under the selected parameter's name path in the current model's
            // tree, then saves the whole tree to the current model's file.
            RobotParamHelper.AddParamByNamePath(GlobalRobotLibData.CurrentParamsNode, GlobalRobotLibData.CurrentRobotParam.NamePath, robotParamNode);
            JsonHelper.WriteDataToFile(GlobalRobotLibData.CurrentParamsNode, GlobalRobotLibData.CurrentParamFilePath);

            // When the parameter manager form is open its tree gets the node too, so the view
            // matches the saved file; when it isn't, only the file changes.
            var paramForm = UIHelper.FindRobotParamManager();
            if (paramForm != null)
            {
                paramForm.ViewPresenter.AddParamTreeNode(robotParamNode);
            }
        }

        /// <summary>
        /// 添加一批机型参数
        /// </summary>
        public static void AddBatchRobotParam(RobotParamNode robotParamNode, List<string> robotNames)
        {
            // The path is read once, before the loop, from the selected parameter of the current
            // model and reused for every listed model.
            string activeNodePath = GlobalRobotLibData.CurrentRobotParam.NamePath;
            foreach (var robotName in robotNames)
            {
                // The current model is edited through the in-memory tree, its file and the open
                // form, as in AddRobotParam, instead of being read back from disk.
                if (GlobalRobotLibData.CurrentRobotName == robotName)
                {
                    ///修改当前机型的界面参数不为空
                    RobotParamHelper.AddParamByNamePath(GlobalRobotLibData.CurrentParamsNode, activeNodePath, robotParamNode);
                    JsonHelper.WriteDataToFile(GlobalRobotLibData.CurrentParamsNode, GlobalRobotLibData.CurrentParamFilePath);
                    var paramForm = UIHelper.FindRobotParamManager();
                    if (paramForm != null)
                    {
                        paramForm.ViewPresenter.AddParamTreeNode(robotParamNode);
                    }
                    continue;
                }
                // Other models are found by name under the current parameter root; a model with no
                // file entry, or whose UI file deserializes to null, is skipped without a message.
                RobotParamFileModel robotFilePath = RobotParamHelper.GetRobotFilePath(GlobalRobotLibData.CurrentRobotParamPath, robotName);
                if (robotFilePath == null) continue;
                string paramUIFilePath = robotFilePath.RobotParamUIFilePath;
                List<RobotParamNode> paramsNode = null;

                // Each other model's UI file is loaded, edited and written back within one
                // iteration, so a failure on one model leaves the models before it already saved.
                string strFile = JsonHelper.ReadDataFromFile(paramUIFilePath);
                paramsNode = JsonConvert.DeserializeObject<List<RobotParamNode>>(strFile);
                if (paramsNode == null) continue;
                RobotParamHelper.AddParamByNamePath(paramsNode, activeNodePath, robotParamNode);
                JsonHelper.WriteDataToFile(paramsNode, paramUIFilePath);
            }
        }


        /// <summary>
        /// 添加一批机型参数
        /// </summary>
        public static void AddBatchRobotParamRoot(RobotParamNode robotParamNode, List<string> robotNames)
        {
            // Same per-model flow as AddBatchRobotParam, but the node goes in through AddParamNode
            // with no name path, so the current selection plays no part.
            foreach (var robotName in robotNames)
            {
                if (GlobalRobotLibData.CurrentRobotName == robotName)
                {
                    ///修改当前机型的界面参数不为空
                    RobotParamHelper.AddParamNode(GlobalRobotLibData.CurrentParamsNode, robotParamNode);
                    JsonHelper.WriteDataToFile(GlobalRobotLibData.CurrentParamsNode, GlobalRobotLibData.CurrentParamFilePath);
                    var paramForm = UIHelper.FindRobotParamManager();
                    if (paramForm != null)
                    {
                        paramForm.ViewPresenter.AddParamTreeNode(robotParamNode);
                    }
                    continue;
                }
                RobotParamFileModel robotFilePath = RobotParamHelper.GetRobotFilePath(GlobalRobotLibData.CurrentRobotParamPath, robotName);
                if (robotFilePath == null) continue;
                string paramUIFilePath = robotFilePath.RobotParamUIFilePath;
                List<RobotParamNode> paramsNode = null;

                string strFile = JsonHelper.ReadDataFromFile(paramUIFilePath);
                paramsNode = JsonConvert.DeserializeObject<List<RobotParamNode>>(strFile);
                if (paramsNode == null) continue;
                RobotParamHelper.AddParamNode(paramsNode, robotParamNode);
                JsonHelper.WriteDataToFile(paramsNode, paramUIFilePath);
            }
        }

        /// <summary>
        /// 复制参数，添加一批机型
        /// </summary>
        public static void CopyBatchRobotParam(RobotParamNode robotParamNode, List<string> robotNames)
        {
            // The copy is placed beside the selected parameter: the text after the last "->" is
            // dropped. Example: "A->B->C" becomes "A->B"; a path with no separator shows an error
            // and nothing is added.
            string activeNodePath = GlobalRobotLibData.CurrentRobotParam.NamePath;
            int n = activeNodePath.LastIndexOf("->");
            if (n >= 0)
            {
                activeNodePath = activeNodePath.Substring(0, n);
            }
            else
            {
                CommFunClass.ShowDialogOK(UITools.GTR("当前参数有问题，请确认机型参数是否有误！"), MessageBoxIcon.Asterisk);
                return;
            }
            // There is no current-model branch here: each listed model, the current one included,
            // is edited only in its file on disk, so the in-memory tree and the open form are not
            // updated by this method.
            foreach (var robotName in robotNames)
            {
                RobotParamFileModel robotFilePath = RobotParamHelper.GetRobotFilePath(GlobalRobotLibData.CurrentRobotParamPath, robotName);
                if (robotFilePath == null) continue;
                string paramUIFilePath = robotFilePath.RobotParamUIFilePath;
                List<RobotParamNode> paramsNode = null;

                string strFile = JsonHelper.ReadDataFromFile(paramUIFilePath);
                paramsNode = JsonConvert.DeserializeObject<List<RobotParamNode>>(strFile);
                if (paramsNode == null) continue;
                RobotParamHelper.AddParamByNamePath(paramsNode, activeNodePath, robotParamNode);
                JsonHelper.WriteDataToFile(paramsNode, paramUIFilePath);
            }
        }

        /// <summary>
        /// async void, so callers cannot await it; exceptions inside the try are logged and shown
        /// as a dialog here. On the normal path the export folder is cleared before building and
        /// again after the save step.
        /// </summary>
        public async static void ExportOneRobot(string robotName, bool isFromController = false)
        {
            var service = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            if (service == null)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("接口实例获取失败，请重启软件"), MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(robotName))
                    {
                        CommFunClass.ShowDialogOK(UITools.GTR("导出失败，机型为空"), MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        string zipDirName = robotName;
                        // Clearing first keeps files from an earlier export out of this package.
                        FileHelper.ClearPath(RobotParamCommonData.RobotExportAbsPathName);
                        string zipFullPath = Path.Combine(RobotParamCommonData.RobotExportAbsPathName, robotName);
                        if (!Directory.Exists(zipFullPath))
                        {
                            Directory.CreateDirectory(zipFullPath);
                        }
                        service.ShowWaittingView(new ShowWaittingModel(robotName, UITools.GTR("正在导出..."), false));

                        // Building runs on a worker thread so the waiting view keeps updating;
                        // isFromController picks the source: the model library by default, or the
                        // parameter temp folder.
                        string targetZipFile = await Task.Run(() => !isFromController ? GetParamZipForOneRobot(zipFullPath, robotName)
                                                                                      : GetParamZipFromController(zipFullPath, robotName));

                        // The waiting view closes before the save dialog opens; an empty path
                        // means the builder already logged or showed its failure, and no save is
                        // offered.
                        service.CloseWaittingView();

                        if (!string.IsNullOrWhiteSpace(targetZipFile))
                        {
                            await ExportRobotPackage(zipDirName, targetZipFile);
                        }
                        FileHelper.ClearPath(RobotParamCommonData.RobotExportAbsPathName);
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                    CommFunClass.ShowDialogOK(UITools.GTR("导出失败，请联系厂家处理！"), MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Stages one model from the library: its body folder, the controller folder, its range
        /// file and the standard list files, then zips the staging folder beside itself. Returns
        /// the zip path, or an empty string on failure.
        /// </summary>
        private static string GetParamZipForOneRobot(string zipFullPath, string robotName)
        {
            try
            {
                // input is the parent of the parameter root; the controller folder, range file and
                // standard list files are all taken from under it.
                string input = Directory.GetParent(GlobalRobotLibData.CurrentRobotParamPath).FullName;
                string robotBodyTgtPath = Path.Combine(zipFullPath, RobotParamCommonData.RobotParamBodyPath, robotName);
                bool result = FileHelper.CopyDirectory(Path.Combine(GlobalRobotLibData.CurrentRobotParamPath, robotName), robotBodyTgtPath);
                string sourecePath = string.Empty;
                if (result)
                {
                    sourecePath = Path.Combine(zipFullPath, RobotParamCommonData.RobotParamBodyPath, robotName);
                    var robotFileModel = RobotParamHelper.GetRobotFilePath(sourecePath); //body路径
                    if (robotFileModel == null)
                    {
                        Logger.LogError(UITools.GTR("获取机型{0}的参数文件有误！").Replace("{0}", robotName));
                        return string.Empty;
                    }
                    // The copied UI file is recalculated, servo parameters regenerated and the
                    // controller-form file rebuilt, all on the staged copy, so the library files
                    // are not changed; the conversion comes last because the CRC below is taken
                    // from its output.
                    RobotParamHelper.UIParamReCalculate(robotFileModel.RobotParamUIFilePath);
                    RobotParamHelper.ServoParamReGeneration(robotFileModel.RobotParamUIFilePath);
                    RobotParamHelper.TransUIParamToParam(robotFileModel.RobotParamUIFilePath, robotFileModel.RobotParamFilePath);

                    //不存在Meta文件，直接生成一个新的Meta文件
                    if (string.IsNullOrEmpty(robotFileModel.MetaDataFilePath))
                    {
                        // With no metadata file, a new one is written into the body folder with
                        // the current time as both creation and modification time and an empty
                        // version.
                        var models = new MetaDataModel
                        {
                            RobotName = robotName,
                            CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            ModifyTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            Version = string.Empty,
                            CheckCode = CrcHelper.GetCrc32FromFile(robotFileModel.RobotParamFilePath).ToString()
                        };
                        JsonHelper.WriteDataToFile(models, Path.Combine(robotBodyTgtPath, RobotParamCommonData.MetaDataFileName));
                    }
                    else
                    {
                        //存在Meta文件，更新CRC
                        var metaFile = JsonHelper.ReadDataFromFile(robotFileModel.MetaDataFilePath);
                        // An existing metadata file keeps its other fields and only CheckCode is
                        // replaced; here the default JsonHelper read and write are used, unlike
                        // the NoEncrypt pair in the controller path.
                        var models = JsonConvert.DeserializeObject<MetaDataModel>(metaFile);
                        if (models != null)
                        {
                            models.CheckCode = CrcHelper.GetCrc32FromFile(robotFileModel.RobotParamFilePath).ToString();
                            JsonHelper.WriteDataToFile(models, robotFileModel.MetaDataFilePath);
                        }
                    }
                }
                else
                {
                    Logger.LogError(UITools.GTR("机型{0}的参数文件拷贝有误！").Replace("{0}", robotName));
                    return string.Empty;
                }
                Thread.Sleep(10);

                //控制器文件夹
                string controllerTgtPath = Path.Combine(zipFullPath, RobotParamCommonData.RobotParamControllerPath);
                // The controller folder is copied whole, and its result is not checked.
                FileHelper.CopyDirectory(Path.Combine(input, RobotParamCommonData.RobotParamControllerDirName), controllerTgtPath);

                //range文件夹
                string rangePath = Path.Combine(zipFullPath, RobotParamCommonData.RobotParamRangePath);
                if (!Directory.Exists(rangePath))
                    Directory.CreateDirectory(rangePath);
                // Only the range file named after the model is copied; File.Copy throws if the
                // source is missing or the target already exists, which lands in the catch below.
                File.Copy(Path.Combine(input, RobotParamCommonData.RobotParamRangeDirName, robotName + ".json"), Path.Combine(rangePath, robotName + ".json"));

                if (JsonHelper.IsRobotJsonEncrypt)
                {
                    // With encryption on, the staged copies are decrypted: body and range files by
                    // file, the controller folder as a directory.
                    AESHelper.DecryptFiles(sourecePath);
                    //解密其他文件夹文件
                    string controllerPath = Path.Combine(zipFullPath, RobotParamCommonData.RobotParamControllerPath);
                    AESHelper.DecryptDir(controllerPath);
                    string rangeTempPath = Path.Combine(zipFullPath, RobotParamCommonData.RobotParamRangePath);
                    AESHelper.DecryptFiles(rangeTempPath);
                }

                // Each file returned for input is copied into the standard folder and then cut
                // down by handlerListFile to this model's entry.
                var files = FileHelper.GetAllFilesPath(input);
                if (files != null && files.Count > 0)
                {
                    foreach (string filePath in files)
                    {
                        string dstPath = Path.Combine(zipFullPath, RobotParamCommonData.RobotParamStandardDirName, Path.GetFileName(filePath));
                        File.Copy(filePath, dstPath);
                        handlerListFile(dstPath, robotName);
                    }
                }

                string targetZipFile = zipFullPath + ".zip";
                // SharpZipLib's FastZip zips the staging folder recursively with an empty file
                // filter, writing the archive beside the folder rather than inside it.
                new ICSharpCode.SharpZipLib.Zip.FastZip().CreateZip(targetZipFile, zipFullPath, true, "");
                return targetZipFile;
            }
            catch (Exception ex)
            {
                // The error is shown here, and the empty return makes ExportOneRobot skip the save
                // step.
                Logger.LogException(ex);
                CommFunClass.ShowDialogOK(UITools.GTR("生成参数包失败，请联系厂家处理！"), MessageBoxIcon.Asterisk);
            }
            return string.Empty;
        }
        /// <summary>
        /// Rewrites one copied list file to hold only this model's entry; a file whose name matches
        /// none of the four list names is left as copied, and a file that can't be read shows an
        /// error and is left alone.
        /// </summary>
        private static void handlerListFile(string filePath, string robotName)
        {
            var listDatas = RobotFileHelper.ReadFileLineDatas(filePath);
            if (listDatas == null)
            {
                CommFunClass.ShowError(UITools.GTR("文件{0}不存在！").Replace("{0}", filePath));
                return;
            }
            if (Path.GetFileName(filePath) == RobotParamCommonData.DspFwList)
            {
                // The firmware list is replaced by a single entry holding the model name itself.
                RobotFileHelper.WriteDatasToFile(filePath, new List<string> { robotName });
            }
            else if (Path.GetFileName(filePath) == RobotParamCommonData.DspPfList)
            {
                // Lines are name:value pairs; the first line with exactly two parts whose second
                // part equals the model name is kept whole. Example: for model R1, "X:R1" is kept,
                // while "X:R1:Y" and "R1:X" are not. With no match the single entry passed is an
                // empty string.
                string robotNameTemp = string.Empty;
                foreach (var item in listDatas)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        var tempArr = item.Split(':');
                        if (tempArr.Length == 2 && tempArr[1] == robotName)
                        {
                            robotNameTemp = item;
                            break;
                        }
                    }
                }
                RobotFileHelper.WriteDatasToFile(filePath, new List<string> { robotNameTemp });
            }
            else if (Path.GetFileName(filePath) == RobotParamCommonData.DspfwMappingList)
            {
                // The mapping entry is generated rather than looked up: the model's body type
                // gives the firmware file name, written as "model:fw".
                RobotBodyType robotBodyType = RobotParamTypeHelper.GetRobotBodyType(robotName);
                string fwName = RobotParamTypeHelper.GetFwFileNameFromType(robotBodyType);
                RobotFileHelper.WriteDatasToFile(filePath, new List<string>() { $"{robotName}:{fwName}" });
            }
            else if (Path.GetFileName(filePath) == RobotParamCommonData.RobotNameMappingList)
            {
                // Same matching as the other pair list: the part after ':' must equal the model
                // name and there must be exactly two parts.
                string robotNameTemp = string.Empty;
                foreach (var item in listDatas)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        var tempArr = item.Split(':');
                        if (tempArr.Length == 2 && tempArr[1] == robotName)
                        {
                            robotNameTemp = item;
                            break;
                        }
                    }
                }
                RobotFileHelper.WriteDatasToFile(filePath, new List<string> { robotNameTemp });
            }
        }

        /// <summary>
        /// Stages the model from the parameter temp folder instead of the library, so the package
        /// holds only the body folder, with no controller, range or standard list files.
        /// </summary>
        private static string GetParamZipFromController(string zipFullPath, string robotName)
        {
            try
            {
                string robotBodyTgtPath = Path.Combine(zipFullPath, RobotParamCommonData.RobotParamBodyPath, robotName);
                bool result = FileHelper.CopyDirectory(RobotParamCommonData.RobotParamTempPath, robotBodyTgtPath);
                if (result)
                {
                    // The generic parameter file is renamed to the model name with a .json
                    // extension before the file lookup below runs on the folder.
                    File.Move(Path.Combine(robotBodyTgtPath, RobotParamCommonData.RobotParamFileName), Path.Combine(robotBodyTgtPath, robotName + ".json"));
                    robotBodyTgtPath = Path.Combine(zipFullPath, RobotParamCommonData.RobotParamBodyPath, robotName);
                    RobotParamFileModel fileModel = RobotParamHelper.GetRobotFilePath(robotBodyTgtPath);
                    if (fileModel == null)
                    {
                        Logger.LogError(UITools.GTR("获取机型{0}的参数文件有误！").Replace("{0}", robotName));
                        return string.Empty;
                    }
                    RobotParamHelper.UIParamReCalculate(fileModel.RobotParamUIFilePath);
                    RobotParamHelper.ServoParamReGeneration(fileModel.RobotParamUIFilePath);
                    RobotParamHelper.TransUIParamToParam(fileModel.RobotParamUIFilePath, fileModel.RobotParamFilePath);

                    //不存在Meta文件，直接生成一个新的Meta文件
                    if (string.IsNullOrEmpty(fileModel.MetaDataFilePath))
                    {
                        // As in the library path, a missing metadata file is created with the
                        // current time and an empty version.
                        var models = new MetaDataModel
                        {
                            RobotName = robotName,
                            CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            ModifyTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            Version = string.Empty,
                            CheckCode = CrcHelper.GetCrc32FromFile(fileModel.RobotParamFilePath).ToString()
                        };
                        JsonHelper.WriteDataToFile(models, Path.Combine(robotBodyTgtPath, RobotParamCommonData.MetaDataFileName));
                    }
                    else
                    {
                        //存在Meta文件，更新CRC
                        var metaFile = JsonHelper.ReadDataFromFileNoEncrypt(fileModel.MetaDataFilePath);
                        // Here the metadata is read and written with the NoEncrypt pair, as
                        // IsSyncRobotParamToControllerSuccess does for the temp metadata.
                        var models = JsonConvert.DeserializeObject<MetaDataModel>(metaFile);
                        if (models != null)
                        {
                            models.CheckCode = CrcHelper.GetCrc32FromFile(fileModel.RobotParamFilePath).ToString();
                            JsonHelper.WriteDataToFileNoEncrypt(models, fileModel.MetaDataFilePath);
                        }
                    }
                }
                else
                {
                    Logger.LogError(UITools.GTR("机型{0}的参数文件拷贝有误！").Replace("{0}", robotName));
                    return string.Empty;
                }
                Thread.Sleep(10);
                if (JsonHelper.IsRobotJsonEncrypt)
                {
                    // Only the body folder is decrypted, as it is the only content staged.
                    AESHelper.DecryptFiles(robotBodyTgtPath);
                }
                string targetZipFile = zipFullPath + ".zip";
                new ICSharpCode.SharpZipLib.Zip.FastZip().CreateZip(targetZipFile, zipFullPath, true, "");
                return targetZipFile;
            }
            catch (Exception ex)
            {
                 // Unlike the library path, the exception message itself is shown in the dialog.
                 Logger.LogError(ex.ToString());
                CommFunClass.ShowDialogOK(UITools.GTR("生成参数包失败,{0}").Replace("{0}", ex.Message), MessageBoxIcon.Asterisk);
            }
            return string.Empty;
        }

        /// <summary>
        /// Asks the user for a folder and copies the built zip there under the chosen name; returns
        /// false when the dialog is closed or overwriting is declined.
        /// </summary>
        public static async Task<bool> ExportRobotPackage(string packageName, string packagePath)
        {
            string tgtDirName = string.Empty;
            // Yields once so the method returns to its caller before the modal dialog is shown.
            await Task.Yield();
            using (InoSaveFileDlg dlg = new InoSaveFileDlg(true))
            {
                dlg.Caption = UITools.GTR("保存路径");
                dlg.FolderOnly = true;
                dlg.ButtonOpenText = UITools.GTR("确定");
                dlg.EditBoxLabelName = UITools.GTR("默认名称");
                // The package name plus .zip is proposed as the default file name.
                dlg.FileName = packageName + ".zip";
                var list = (new string[]
                {
                    UITools.GTR("机型参数包(.zip)")
                }).ToList();
                dlg.FileFilters = list;
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("导出失败，用户选择了关闭文件保存对话框！"), MessageBoxIcon.Asterisk);
                    return false;
                }
                // The target joins the chosen folder with the name in the edit box, which the user
                // may have changed from the proposed one.
                tgtDirName = Path.Combine(dlg.CurDiertory, dlg.FileName);
                if (File.Exists(tgtDirName))
                {
                    DialogResult result = MessageBox.Show(UITools.GTR("{0}已存在,是否覆盖文件?").Replace("{0}", tgtDirName), UITools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (!(result == DialogResult.Yes))
                    {
                        return false;
                    }
                }
                // Overwrite is passed as true because an existing file only reaches this point
                // after the user agreed to replace it.
                System.IO.File.Copy(packagePath, tgtDirName, true);
                CommFunClass.ShowDialogOK(UITools.GTR("机型参数包保存成功！"), MessageBoxIcon.Asterisk);
            }
            return true;
        }
    }
}
