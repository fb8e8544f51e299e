/*
 * Loads a controller's robot model parameters into a local UI parameter file, shows them in a
 * hosted RobotParamManagerView, and lets the user push them back to the controller or export them.
 * The constructor disables both buttons and defers loading to Load. iniRobotParam syncs the files
 * off the UI thread, merges real values into the UI file through MergeRobotParamUI, and
 * deserializes the node list. It then enables the buttons and builds the content view through the
 * SynchronizationContext captured at construction. Any load failure closes the view, and downloads
 * are serialized by the _isSyncing flag.
 */
using DevExpress.Mvvm.Native;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.ICore;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class RobotParamDebugView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Node tree read back from the merged UI file; it stays null until loading succeeds and is
        /// then handed to the hosted manager view.
        /// </summary>
        private List<RobotParamNode> _robotParamNodes { get; set; }
        private DocumentInfo _documentInfo;
        /// <summary>
        /// Captured in the constructor so InitDataByUI can marshal InitData onto the context the
        /// control was created on.
        /// </summary>
        public SynchronizationContext SyncContext { get; private set; }
        public Controller Controller { get; set; }
        /// <summary>
        /// Re-entrancy guard for btnDownload_Click; set before any dialog or await and cleared in
        /// its finally block.
        /// </summary>
        private bool _isSyncing = false;

        public RobotParamDebugView(DocumentInfo param)
        {
            // Controller is null when the document's Tag holds anything other than a Controller.
            Controller = param.Tag as Controller;
            InitializeComponent();
            _documentInfo = param;

            SyncContext = SynchronizationContext.Current;

            // Both buttons stay disabled until iniRobotParam has loaded _robotParamNodes, so
            // neither action can run against an unloaded parameter set.
            btnDownload.Enabled = false;
            btnExport.Enabled = false;


            // By Load time the control is parented, so ParentForm, which owns the wait form, is
            // available.
            this.Load += RobotParamDebugView_Load;
        }
        private void RobotParamDebugView_Load(object sender, EventArgs e)
        {
            iniRobotParam();
        }
        /// <summary>
        /// The controller-to-local sync runs on a pool thread via Task.Run; the await resumes on
        /// the UI context, so the following file checks and button updates run on the UI thread.
        /// </summary>
        private async void iniRobotParam()
        {
            WaitFormCustom waitFormCustom = new WaitFormCustom(this.ParentForm);

            try
            {
                waitFormCustom.ShowForm(UITools.GTR("同步机型参数到本地..."), UITools.GTR("正在同步..."));

                //同步数据到本地 
                bool result = await Task.Run(() =>
                {
                    return RobotFileHelper.IsSyncRobotParamToLocalSuccess(Controller);
                });
                if (result)
                {
                    //这2个文件如果不存在就 CloseThenShowDialogOK
                    var robotParamUIFilePath = RobotParamCommonData.GetRobotParamUIFileAbsolutePath();
                    var robotParamFilePath = RobotParamCommonData.GetRobotParamFileAbsolutePath();
                    // Both the UI file and the value file must exist after the sync; if either is
                    // missing the load is abandoned and the view closes.
                    if (!File.Exists(robotParamUIFilePath) || !File.Exists(robotParamFilePath))
                    {
                        handleFail(waitFormCustom, UITools.GTR("参数同步后本地找不到参数文件，请检查是否同步成功！"));
                        return;
                    }

                    //UI参数同步参数值到UI参数文件
                    if (!MergeRobotParamUI(robotParamUIFilePath, robotParamFilePath))
                    {
                        handleFail(waitFormCustom, UITools.GTR("参数文件解析有误！"));
                        return;
                    }
                    // The global current-file path is only set after the merge has succeeded.
                    GlobalRobotLibData.CurrentParamFilePath = robotParamUIFilePath;

                    string jsonData = JsonHelper.ReadDataFromFile(robotParamUIFilePath);
                    _robotParamNodes = JsonConvert.DeserializeObject<List<RobotParamNode>>(jsonData);
                    btnDownload.Enabled = true;
                    btnExport.Enabled = true;

                    // The wait form closes before the content view is built, so it does not cover
                    // the new controls.
                    waitFormCustom.CloseForm();
                    InitDataByUI(_documentInfo);
                }
                else
                {
                    handleFail(waitFormCustom, UITools.GTR("同步参数到本地失败，请联系厂家处理！"));
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                // Any exception, including a JSON parse error thrown from MergeRobotParamUI, ends
                // the same way as a failed sync.
                handleFail(waitFormCustom, UITools.GTR("同步参数到本地失败，请联系厂家处理！"));
            }
        }
        public void InitDataByUI(DocumentInfo param)
        {
            // Send runs InitData synchronously on the captured context and returns only after it
            // completes.
            SyncContext.Send(InitData, param);
        }
        private void InitData(object state)
        {
            DocumentInfo param = state as DocumentInfo;
            if (param == null)
            {
                return;
            }




            // The view takes its name and caption from the document info passed in.
            this.Name = param.Name;
            this.Text = param.Text;

            //内容ui窗体
            var resultView = ServiceLocator.Instance().GetService<IDocumentService>().CreateDocumentBy(nameof(RobotParamManagerView), new DocumentInfo()
            {
                Tag = new RobotParamModel()
                {
                    Controller = Controller,
                    RobotParamNodes = _robotParamNodes
                },
                Name = IdeConfig.Data.RobotStructName,
            });


            // The created view is docked to fill panelMain, which spans all three columns of the
            // top table row above the buttons.
            Control control = resultView as Control;
            control.Dock = DockStyle.Fill;
            panelMain.Controls.Add(control);
        }
        /// <summary>
        /// Closes the wait form, reports the message, then closes this whole view, so a failed load
        /// never leaves a half-initialized view open.
        /// </summary>
        private void handleFail(WaitFormCustom waitFormCustom, string msg)
        {
            waitFormCustom?.CloseForm();
            CommFunClass.ShowDialogOK(msg, MessageBoxIcon.Information);
            UIHelper.CloseView(this);
        }

        /// <summary>
        /// Flattens the value file's JSON property tree into a dictionary, writes those values into
        /// the UI node tree, and overwrites the UI file in place. It returns false only when the
        /// value file parses to null or an empty object; for example, a file containing {} has
        /// Count 0 and yields false. Other parse errors throw to the caller.
        /// </summary>
        public bool MergeRobotParamUI(string filePathUI, string filePath)
        {
            var jsonData = JsonHelper.ReadDataFromFile(filePathUI);
            List<RobotParamNode> rootNodes = JsonConvert.DeserializeObject<List<RobotParamNode>>(jsonData);

            var jsonData1 = JsonHelper.ReadDataFromFile(filePath);
            JObject obj = JsonConvert.DeserializeObject<JObject>(jsonData1);
            if (obj == null || obj.Count == 0)
                return false;

            List<JProperty> listKeyValues = obj.Properties().ToList();
            Dictionary<string, object> dicRobotParams = new Dictionary<string, object>();
            // The empty string is the key prefix for the top-level properties.
            RobotParamHelper.GetRobotParamsKeyValue(listKeyValues, dicRobotParams, string.Empty);
            RobotParamHelper.ModifyRobotParamsUIJsonValue(rootNodes, dicRobotParams);
            // iniRobotParam rereads this same file afterwards, so the displayed nodes carry the
            // merged values.
            JsonHelper.WriteDataToFile(rootNodes, filePathUI);

            return true;
        }

        #region 下载到控制器

        /// <summary>
        /// 用于下载机型参数到控制器
        /// </summary>
        private async void btnDownload_Click(object sender, EventArgs e)
        {
            if (_isSyncing)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("正在同步中，请稍后！"), MessageBoxIcon.Information);
                return;
            }
            // Because the flag is reset in finally, every exit clears it, including the early
            // returns after the checks and confirmations.
            _isSyncing = true;

            WaitFormCustom waitFormCustom = new WaitFormCustom(this.ParentForm);

            string log = UITools.GTR("同步机型参数到控制器");
            try
            {
                if (!isAllowSyncToController()) return;

                // Two separate confirmations are required; answering No to either aborts before
                // anything is sent to the controller.
                DialogResult msgResult = CommFunClass.ShowDialogYesNo(UITools.GTR("同步会覆盖控制器和本体中的机型参数") + Environment.NewLine + UITools.GTR("建议先到控制器参数配置->系统设置->系统备份与加载中进行备份后再同步。") + Environment.NewLine + UITools.GTR("是否继续？"), UITools.GTR("机型参数同步"), MessageBoxIcon.Information);
                if (msgResult == DialogResult.No)
                {
                    return;
                }
                msgResult = CommFunClass.ShowDialogYesNo(UITools.GTR("即将开始同步，同步过程中请保持线路稳定，中途中断将可能导致系统异常。") + Environment.NewLine + UITools.GTR("是否继续？"), UITools.GTR("机型参数同步"), MessageBoxIcon.Information);
                if (msgResult == DialogResult.No)
                {
                    return;
                }

                waitFormCustom.ShowForm(UITools.GTR("同步机型参数到控制器..."), UITools.GTR("正在同步..."));

                // The inner catch turns exceptions into false, so a thrown error reaches the same
                // failure message as an unsuccessful sync.
                bool ret = await Task.Run(() =>
                {
                    try
                    {
                        return CommonHelper.IsSyncRobotParamToControllerSuccess(Controller, true, true);
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex);
                        return false;
                    }
                });

                #region MyRegion

                if (!ret)
                {
                    waitFormCustom.CloseForm();
                    CommFunClass.ShowDialogOK(log + UITools.GTR("失败，请联系厂家处理！"), MessageBoxIcon.Information);
                    return;
                }

                // The two named files in RobotParamTempPath are encrypted to Base64 only after a
                // successful transfer and only when IsRobotJsonEncrypt is set.
                if (JsonHelper.IsRobotJsonEncrypt)
                {
                    //加密控制器JSON文件
                    AESHelper.EncryptFilesToBase64(RobotParamCommonData.RobotParamTempPath, new List<string>()
                        {
                            "MachineParams.json",
                            "MachineParamsUI.json"
                        });
                }

                waitFormCustom.UpdateDescription(UITools.GTR("通知机型参数已同步..."));

                // The controller is notified under the configured robot struct name, and the
                // returned integer code selects the outcome below.
                int tempRet = CommonHelper.IsRobotParamFileNotifySuccessNew(Controller, IdeConfig.Data.RobotStructName);
                // 根据返回值判断执行结果
                switch (tempRet)
                {
                    case 0: // 成功
                        // When Moniter returns false, no message is shown here and the wait form
                        // is left for the finally block to dispose.
                        ret = await CommonHelper.Moniter(waitFormCustom, Controller);  //轮询控制器是否正常重启
                        if (ret)
                        {
                            waitFormCustom.CloseForm();
                            CommFunClass.ShowDialogOK(log + UITools.GTR("成功，重启控制器参数生效"), MessageBoxIcon.Information);
                        }
                        break;

                    case 1: // 写入失败
                        waitFormCustom.CloseForm();
                        CommFunClass.ShowDialogOK(log + UITools.GTR("失败，请联系厂家处理！"), MessageBoxIcon.Information);
                        break;

                    case 2: // 控制器正忙
                        waitFormCustom.CloseForm();
                        CommFunClass.ShowDialogOK(UITools.GTR("控制器正在处理中，请稍后重试"), MessageBoxIcon.Information);
                        break;

                    default: // 其他未知错误
                        waitFormCustom.CloseForm();
                        CommFunClass.ShowDialogOK(log + UITools.GTR("失败，请联系厂家处理！"), MessageBoxIcon.Information);
                        break;
                }

                #endregion
            }
            catch (Exception ex)
            {
                // The wait form is closed before the error dialog so the dialog is not hidden
                // behind it.
                waitFormCustom.CloseForm();
                Logger.LogException(ex);
                CommFunClass.ShowDialogOK(log + UITools.GTR("失败，请联系厂家处理！"), MessageBoxIcon.Information);
            }
            finally
            {
                _isSyncing = false;
                waitFormCustom?.Dispose();
            }
        }

        /// <summary>
        /// Checks the connection first; the upload permission check runs only when
        /// IsRobotParamDebugAccessOn is set.
        /// </summary>
        private bool isAllowSyncToController()
        {
            if (!Controller.IsConnected())
            {
                CommFunClass.ShowDialogOK(UITools.GTR("控制器未连接，请先连接控制器！"), MessageBoxIcon.Information);
                return false;
            }

            if (RobotParamCommonData.IsRobotParamDebugAccessOn)
            {
                if (!UIHelper.CheckPermissionForUpload(Controller, UITools.GTR("同步伺服参数到控制器")))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region 导出机型参数

        /// <summary>
        /// Export works from the configured robot struct name rather than from the in-memory
        /// _robotParamNodes.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            CommonHelper.ExportOneRobot(IdeConfig.Data.RobotStructName, true);
        }

        #endregion
    }
}
