/*
 * Presents the wildcard (general-open) switch and the wildcard traceability export for one
 * controller, keeping all controller I/O out of the view. The open switch is read from and written
 * to the robot status config item as JSON; writes are gated by CheckPermision, and the view is
 * reverted on any refusal. The export runs in order: GetSavePath picks and creates a local folder
 * into savePath, a start request is sent, GetBodyInfoStatus polls until the controller reports
 * success, and a one-key integration command then receives savePath. OnCallBackWildcardInfoFinish
 * closes the progress view. Controller must be assigned before any handler runs.
 */
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.ShowingStrategy;
using MelraLia;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

using Newtonsoft.Json;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    ///  修改后ui与业务层逻辑解耦
    /// </summary>
    public class WildcardTraceabilityPresenter : ParamPresenter<IWildcardTraceabilityView>, IViewShowRefresh
    {
        public WildcardTraceabilityPresenter(IWildcardTraceabilityView view) : base(view)
        {

        }

        /// <summary>
        /// Supplies the path code and every confirmation check used below; it is dereferenced
        /// without a null check, so it must be set after construction.
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// Rebuilt on each access from Controller.PathCode, so it follows any change of Controller.
        /// </summary>
        private String SysConfigPathCode
        {
            get
            {
                return Command.GetItemPathCode(Controller.PathCode, (uint)PathType.System_Config);
            }
        }

        /// <summary>
        /// Sets the switch to true only when the read succeeds, the JSON parses, and GeneralOpen
        /// equals 1. A failed read, a null object or result, or any other value (0, 2, and so on)
        /// all reach the final false.
        /// </summary>
        public void InitGeneralOpenStatus()
        {
            object rObj = new object();
            string dataItemPathCode = Command.GetItemPathCode(Controller.PathCode, (uint)PathType.RobotStatus_Config);
            // Sub-item 2 of the robot status config is read here. OnGeneralOpenToggled writes
            // sub-item 4 of the same path.
            int ret = Command.GetData(dataItemPathCode, 2, ref rObj);
            if (ret == 0 && rObj != null)
            {
                string data = rObj.ToString();
                // 动态转换传入的数据，从而得到机器人相关信息
                RobotParamMatchInfo matchDataInfo = JsonConvert.DeserializeObject<RobotParamMatchInfo>(data);
                if (matchDataInfo != null)
                {
                    if (matchDataInfo.GeneralOpen == 1)
                    {
                        View.GeneralOpenSts = true;
                        return;
                    }
                }
            }

            View.GeneralOpenSts = false;
        }

        /// <summary>
        /// 通配开启开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnGeneralOpenToggled(object sender, EventArgs e)
        {
            // The view's current value is sent as the new state, so a denial or failed write puts
            // the view back to its opposite.
            bool oriGenaryOpen = View.GeneralOpenSts;

            if (!CheckPermision())
            {
                View.GeneralOpenSts = !oriGenaryOpen;
                return;
            }

            string dataItemPathCode = Command.GetItemPathCode(Controller.PathCode, (uint)PathType.RobotStatus_Config);
            // Serialized as {"GeneralOpen":true} or {"GeneralOpen":false}; the value is a bool
            // here, while InitGeneralOpenStatus compares GeneralOpen with 1.
            object isOpen = new { GeneralOpen = oriGenaryOpen };
            string str = JsonConvert.SerializeObject(isOpen);
            int ret = Command.SetData(dataItemPathCode, 4, str);
            if (ret != 0)
            {
                View.GeneralOpenSts = !oriGenaryOpen;
                Logger.PrintTranslatedError("设置通配开启状态失败");
                return;
            }
        }

        /// <summary>
        /// Checks run in this order and stop at the first refusal, so later checks never run or
        /// show messages once one fails. showMsg is forwarded to the first four checks only;
        /// ConfirmEnable is always called with true.
        /// </summary>
        private bool CheckPermision(bool showMsg = true)
        {
            if (!Controller.ConfirmIsRunning(false, showMsg)) return false;
            if (!Controller.ConfirmDebugging(false, showMsg)) return false;
            if (!Controller.ConfirmUserAuthority(M_EUSER_MODE.USER_EDIT, showMsg)) return false;
            if (!Controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, showMsg)) return false;
            if (!Controller.ConfirmEnable(false, true)) return false;

            return true;
        }

        /// <summary>
        /// ohm通配追溯
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        public void OnWildcardTraceabilityClick(object sender, EventArgs e)
        {

            // 判断是否已连接控制器
            if (!Controller.IsConnected())
            {
                // Nothing is asked of the user or sent to the controller until a connection
                // exists.
                Logger.PrintTranslatedMessage("请先连接控制器");
                return;
            }

            // 从控制器中获取文件，并保存到指定文件夹中
            ObtainWildcardFile();
        }

        /// <summary>
        /// 获取控制器和本体的通配信息
        /// </summary>
        private async Task<bool> ObtainWildcardFile()
        {
            // 弹窗选择保存路径
            bool getPath = GetSavePath();
            // Cancelling the dialog or a dialog error also lands here, so this warning follows the
            // dialog's own message in those cases.
            if (!getPath)
            {
                Logger.PrintTranslatedWarning("未获得有效的通配信息文件保存路径");
                return false;
            }

            View.ShowProgressView(DTOTools.GTR("获取通配信息文件"), DTOTools.GTR("控制器正在获取本体通配信息..."));
            // The bar is hidden because the duration is unknown; only the text is updated while
            // polling.
            View.SetProgressBarVisiable(false);

            // 下发获取本体通配信息指令
            string setString = string.Empty;
            // The start request carries an empty payload. Polling only begins after the controller
            // accepts it with a return of 0.
            int ret = Command.SetData(SysConfigPathCode, (uint)SystemConfigParaType.BODY_WILDCARD_INFO_START, setString);
            if (ret != 0)
            {
                Logger.PrintTranslatedError("下发获取本体通配信息请求失败");
                View.EndProgress();
                return false;
            }
            Logger.PrintTranslatedMessage("下发获取本体通配信息请求成功");

            // 等待，直到获取本体通配信息成功
            if (!await GetBodyInfoStatus())
            {
                View.EndProgress();
                return false;
            }

            View.UpdateProgressMsgInfo(DTOTools.GTR("正在获取本体、控制器通配信息文件..."));
            // 下发开启一键整合功能
            ret = Command.SendCommand(SysConfigPathCode, (uint)PathType.OneKeyIntegration, savePath, (uint)Enums.Priority.Priority3);

            // The handler is registered after the integration command is sent; it stops the
            // progress view that was opened above.
            Command.RegisterItemCallback(SysConfigPathCode, (uint)PathType.WildcardTraceabilityFinish, OnCallBackWildcardInfoFinish);
            return true;
        }

        /// <summary>
        /// 获取保存路径
        /// </summary>
        /// <returns></returns>
        private bool GetSavePath()
        {
            string fileName = "";
            // Without the main presenter service no dialog can be built, and the method reports
            // failure.
            IMainViewPresenterService mainPresenter = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            if (mainPresenter == null)
            {
                return false;
            }

            try
            {
                // Each pass builds a new dialog; continue reopens it after the user agrees to pick
                // again, and break leaves the loop with fileName set.
                while (true)
                {
                    using (IInoFileDlg SaveFileDialog = mainPresenter.CreateSaveFileDlg())
                    {
                        SaveFileDialog.Caption = DTOTools.GTR("通配信息文件保存路径");
                        SaveFileDialog.FolderOnly = true;
                        SaveFileDialog.ButtonOpenText = DTOTools.GTR("确定");
                        SaveFileDialog.EditBoxLabelName = DTOTools.GTR("默认名称");

                        DateTime curTime = System.DateTime.Now;
                        // The default name has no zero padding: for hour 9, minute 7 and second 3,
                        // the time part reads 9.7.3, and the name ends in _TraceFile.
                        SaveFileDialog.FileName = string.Format("{0}.{1}.{2}_{3}.{4}.{5}_{6}", curTime.Year, curTime.Month, curTime.Day, curTime.Hour, curTime.Minute, curTime.Second, "TraceFile");
                        if (SaveFileDialog.ShowDialog() != DialogResult.OK)
                        {
                            return false;
                        }
                        // An emptied name box does not close the flow; Yes reopens the dialog and
                        // any other answer cancels.
                        if (SaveFileDialog.FileName.Length <= 0)
                        {
                            DialogResult ret = System.Windows.Forms.MessageBox.Show(DTOTools.GTR("{0}不得为空,是否重新指定保存路径").Replace("{0}", SaveFileDialog.EditBoxLabelName), DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                            if (ret != DialogResult.Yes)
                            {
                                return false;
                            }
                            continue;
                        }

                        // Every character from GetInvalidPathChars is removed and the result is
                        // trimmed, so " a|b " becomes "ab".
                        string invalidPathChars = SaveFileDialog.FileName;
                        foreach (char c in System.IO.Path.GetInvalidPathChars())
                        {
                            invalidPathChars = invalidPathChars.Replace(c.ToString(), string.Empty);
                        }
                        SaveFileDialog.FileName = invalidPathChars.Trim();

                        fileName = System.IO.Path.Combine(SaveFileDialog.CurDiertory, SaveFileDialog.FileName);

                        // An existing folder is never reused; the user must choose another name or
                        // cancel.
                        if (Directory.Exists(fileName))
                        {
                            DialogResult ret = System.Windows.Forms.MessageBox.Show(DTOTools.GTR("{0}已存在,是否重新指定保存名称").Replace("{0}", fileName), DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                            if (ret != DialogResult.Yes)
                            {
                                return false;
                            }
                            continue;
                        }

                        break;
                    }
                }

            }
            catch (Exception)
            {
                // Any exception from the dialog or path handling ends here; the Yes/No answer is
                // ignored and the method returns false.
                System.Windows.Forms.MessageBox.Show(DTOTools.GTR("文件名含有非法字符，请重新输入"), DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                return false;
            }

            // savePath is set only on success, and the folder is created at once so the later
            // download has a target.
            savePath = fileName;
            Directory.CreateDirectory(savePath);

            return true;
        }

        /// <summary>
        /// 等待控制器获取本体通配信息
        /// </summary>
        /// <remarks>
        /// 内部做超时处理
        /// </remarks>
        private async Task<bool> GetBodyInfoStatus()
        {
            // Polls at most for one minute of wall-clock time, with a 2-second wait between reads,
            // which gives roughly 30 reads before the timeout message.
            DateTime beginTime = System.DateTime.Now;
            TimeSpan timeSpan = new TimeSpan();
            TimeSpan timeOut = new TimeSpan(0, 1, 0);
            while (true)
            {
                timeSpan = System.DateTime.Now - beginTime;
                if (timeSpan > timeOut)
                {
                    Logger.PrintTranslatedError("获取本体通配信息超时");
                    return false;
                }

                object retObj = new object();
                int ret = Command.GetData(SysConfigPathCode, (uint)PathType.RobotTypeMatch, ref retObj);
                string re = retObj.ToString();
                // A failed read or an unparsable status ends the wait at once rather than
                // retrying.
                if (ret == 0)
                {
                    string obj = retObj.ToString();

                    BodyWidcardInfoStatus bodyWidcardInfoStatus = JsonConvert.DeserializeObject<BodyWidcardInfoStatus>(obj);
                    if (bodyWidcardInfoStatus != null)
                    {
                        // 0：开启成功 1：开启失败 2：正在开启
                        switch (bodyWidcardInfoStatus.Status)
                        {
                            // Status values other than 0 or 1 leave the switch and wait for the
                            // next poll.
                            case 0:
                                return true;
                            case 1:
                                Logger.PrintTranslatedError("获取本体通配信息失败");
                                return false;
                        }
                    }
                    else
                    {
                        Logger.PrintTranslatedError("本体通配信息状态转换失败");
                        return false;
                    }

                }
                else
                {
                    Logger.PrintTranslatedError("获取本体通配信息失败");
                    return false;
                }
                retObj = null;
                re = null;
                await System.Threading.Tasks.Task.Delay(2000);
            }
        }

        /// <summary>
        /// ftp同步控制器及本体的通配信息至本地
        /// </summary>
        private bool ftpSyncWildcardInfomation()
        {
            // Connects to the controller's IP on the FTP port held in its runtime info, enters
            // removePath, and downloads each name in fileNames into savePath. Each failed step
            // logs off and returns false; a failed logon logs no message.
            string ip = Controller.Ip();
            int port = RobotController.GetFtpPort(Command.GetItemPathCode(Controller.PathCode, (uint)PathType.RuntimeInfo));
            string target = ip + port.ToString();

            MFtpClient ftpClient = new MFtpClient();
            if (!ftpClient.LogOn(ip, port, "robot", "<FTP_PASSWORD>"))
            {
                ftpClient.LogOff();
                return false;
            }
            if (!ftpClient.Cd(removePath))
            {
                Logger.PrintTranslatedError("通配信息远程路径不存在");
                ftpClient.LogOff();
                return false;
            }
            if (!ftpClient.GetFiles(savePath, fileNames))
            {
                Logger.PrintTranslatedError("获取通配信息文件失败");
                ftpClient.LogOff();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取本体、控制器通配信息完成回调
        /// </summary>
        private void OnCallBackWildcardInfoFinish(object sender, ObjectEventArgs e)
        {
            // ObjArg must hold a boxed int; the switch only changes the text.
            int result = (int)e.ObjArg;

            string showMsg = DTOTools.GTR("获取本体、控制器通配信息文件完成");

            // Codes not listed keep the default completion text.
            switch (result)
            {
                case (int)Enums.POST_RESULT.Failed:
                    showMsg = DTOTools.GTR("Ftp连接失败");
                    break;

                case (int)Enums.POST_RESULT.NeedInital:
                    showMsg = DTOTools.GTR("通配信息远程路径不存在");
                    break;

                case (int)Enums.POST_RESULT.ParmChecksumErr:
                    showMsg = DTOTools.GTR("获取通配信息文件失败");
                    break;
            }

            View.UpdateProgressMsgInfo(showMsg);
            // Only Success finishes the progress view; every other code ends it.
            if (result == (int)Enums.POST_RESULT.Success)
            {
                View.FinishProgressView();
            }
            else
            {
                View.EndProgress();
            }
        }

        protected override void ClearParameters()
        {

        }

        public override void SaveData(object sender, EventArgs e) { }

        public override void RefreshData(object sender, EventArgs e){ }

        /// <summary>
        /// viewload
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnViewLoad(object sender, EventArgs e)
        {
            // Registration here must be paired with removal in OnViewDestroyed so a closed view is
            // no longer refreshed.
            AddShowRefresh(this);
        }

        /// <summary>
        /// viewdestroyed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            RemoveShowRefresh(this);
        }

        #region 变量

        /// <summary>
        /// Relative folder on the controller's FTP side that holds the match logs.
        /// </summary>
        private const string removePath = "./MatchLog/";
        /// <summary>
        /// Empty until GetSavePath succeeds; both the integration command and the FTP download use
        /// it as the local target.
        /// </summary>
        private string savePath = "";
        /// <summary>
        /// The two log files fetched over FTP, one for the robot body and one for the controller.
        /// </summary>
        private string[] fileNames = new string[2]{ "bodyMatchLog.json", "controllerMatchLog.json" };

        #endregion

        #region service model类
        /// <summary>
        /// 本体通配信息状态
        /// </summary>
        public class BodyWidcardInfoStatus
        {
            /// <summary>
            /// Parsed from the RobotTypeMatch reply; GetBodyInfoStatus acts on 0 and 1 and keeps
            /// polling for any other value.
            /// </summary>
            public int Status;
        }
        #endregion
    }
}
