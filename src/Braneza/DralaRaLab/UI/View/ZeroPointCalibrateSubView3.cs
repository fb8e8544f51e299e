/*
 * Runs the zero-point calibration step for six robot joints, J1 to J6. For each joint it shows a
 * check box, a status, a current value and a calibration value, and it offers start, stop, apply,
 * reset and dowel-pin check buttons. The constructor captures the UI SynchronizationContext,
 * builds the controls, syncs the presenter's parameter struct and fills every label. DataBind
 * subscribes to calibration, dowel-pin and tool events on the MController singleton, and
 * ReleaseModelEvents removes the same handlers; those handlers Post their UI work to the captured
 * context. The calibrateMode field decides what the value columns and the apply button show, and
 * isClearingCheckBoxes stops the check handler from reacting while a refresh clears the selection.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using MelraLia;
using Braneza.DralaRaLab.DTO.Core;
using ImageHelper = Braneza.DralaRaLab.DTO.Core.ImageHelper.ImageHelper;
using CommFunClass = Braneza.DralaRaLab.UI.Presenter.CommFunClass;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.Log;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 零点校准
    /// </summary>
    public partial class ZeroPointCalibrateSubView3 : XtraUserControl
    {
        #region 属性
        /// <summary> 控制器</summary>
        public Controller Controller { get; set; }

        /// <summary> UI线程上下文</summary>
        public SynchronizationContext SyncContext { get; private set; }
        #endregion

        #region 维护
        /// <summary>
        /// Upper bound for tool ids in OnToolIdChangedUpdateUI: ids 0 to 15 go on to refresh, and
        /// anything else is dropped.
        /// </summary>
        private readonly int TOOL_NUM = 16;               //工具数

        /// <summary>
        /// Mode names are translated once per instance and appended to the "校准模式：" prefix by
        /// refreshCalibrateMode.
        /// </summary>
        private readonly string STR_STANDARD_MODE = DTOTools.GTR("标准");       //标准
        private readonly string STR_HIGH_PRECISION_MODE = DTOTools.GTR("高精度"); //高精度
        private readonly string STR_TOOL_LOAD_RECORD = DTOTools.GTR("工具负载记录"); //工具负载记录

        /// <summary>
        /// Joint count for every loop here; loops run i from 0 to 5, and control names use i + 1,
        /// so they go from J1 to J6.
        /// </summary>
        private static int AXIS_NUM_SIX = 6;
        /// <summary>
        /// Static, so posted label updates from every instance of this view share one lock.
        /// </summary>
        private static readonly object zeroPointCalibrateUpdateLock = new object();

        /// <summary>
        /// Holds the mode number read from the controller and is compared with
        /// EZeroPointCalibrateMode values. The constructor and RefreshAfterExit set it to 0;
        /// otherwise only RefreshAfterTransformCalibrateMode changes it, and only after a
        /// successful read.
        /// </summary>
        private int calibrateMode;                                //标定模式
        /// <summary>
        /// True only inside refreshCheckBoxAndLabelStatus, so checkEdit_CheckStateChanged returns
        /// at once while boxes are being cleared.
        /// </summary>
        private bool isClearingCheckBoxes = false;                //复选框复位中
        /// <summary>
        /// Compared with the value from MReadTestMode_RC; when they match, apply stays disabled and
        /// successful calibration values are shown as "-".
        /// </summary>
        private const int TEST_MODE = 4;
        #endregion

        #region 相关对象
        /// <summary>
        /// Receives the permission checks, the per-axis selection, start/stop, apply and the
        /// parameter reset from this view.
        /// </summary>
        private ZeroPointCalibratePresenter _presenter;
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public ZeroPointCalibrateSubView3(Controller controller, ZeroPointCalibratePresenter presenter)
        {
            Controller = controller;
            _presenter = presenter;
            // Captured here so every later Post runs on the thread that built the view; the view
            // must therefore be constructed on the UI thread.
            SyncContext = SynchronizationContext.Current;
            calibrateMode = 0;

            // Must run before initControls, which reads and writes the designer-created controls.
            InitializeComponent();

            initControls();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void initControls()
        {
            // The select-all box is hidden, so the user picks axes one at a time.
            checkAll.Visible = false;

            pictureEdit1.Image = System.Drawing.Image.FromFile(ImageHelper.ZeroPointCalibrateRobot);                  //机器人图片

            // Syncs the presenter's struct first, so the refresh below reads current values.
            _presenter.RefreshParameterStruct();                                          //同步结构体

            // Fills values, mode label and check boxes; calibrateMode is 0 at this point.
            refreshAllControls();                                                         //刷新所有界面
            // Decides reset-button visibility once at start-up; callers can run it again after the
            // user changes.
            btnReset_VisibleChanged();
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        public void DataBind()
        {
            // Each source is null-checked on its own; a source that is null at bind time gets no
            // handler, and the others still bind.
            if (MController.GetInstance().GetZeroPointCalibrate() != null)
            {
                //数据绑定
                MController.GetInstance().GetZeroPointCalibrate().SignalZeroPointStateChanged += onStateAndValueChange;
                // The success notice shows a dialog; per-axis status changes come through
                // SignalZeroPointStateChanged above.
                MController.GetInstance().GetZeroPointCalibrate().SignalZeroPointCalibrateIsSuccessed += onShowSuccessedMessage;
                //零点校准退出通知
                MController.GetInstance().GetZeroPointCalibrate().SignalZeroPointCalibrateIsExit += onUpdateUi;
            }
            //定位销验证结果通知
            if (MController.GetInstance().GetRobotControllerEvents() != null)
                MController.GetInstance().GetRobotControllerEvents().DowelCheckStatusChanged += new EventHandler(onDowelCheckStatusChanged);

            //零点校准工具号通知
            if (MController.GetInstance().GetTool() != null)
                MController.GetInstance().GetTool().CurrentIdChanged += OnToolIdChangedUpdateUI;

        }

        /// <summary>
        /// 解绑数据
        /// </summary>
        public void ReleaseModelEvents()
        {
            // Removes exactly the handlers DataBind added, with the same null checks, so a bind
            // followed by a release leaves no handler pointing at this view.
            if (MController.GetInstance().GetZeroPointCalibrate() != null)
            {
                MController.GetInstance().GetZeroPointCalibrate().SignalZeroPointStateChanged -= onStateAndValueChange;
                MController.GetInstance().GetZeroPointCalibrate().SignalZeroPointCalibrateIsSuccessed -= onShowSuccessedMessage;
                MController.GetInstance().GetZeroPointCalibrate().SignalZeroPointCalibrateIsExit -= onUpdateUi;
            }

            // Removed with the method-group form; this matches the delegate DataBind wrapped in
            // new EventHandler, because delegate equality compares target and method.
            if (MController.GetInstance().GetRobotControllerEvents() != null)
                MController.GetInstance().GetRobotControllerEvents().DowelCheckStatusChanged -= onDowelCheckStatusChanged;

            // The tool handler is removed last, so no tool change can post a mode refresh after
            // this call.
            if (MController.GetInstance().GetTool() != null)
                MController.GetInstance().GetTool().CurrentIdChanged -= OnToolIdChangedUpdateUI;
        }

        /// <summary>
        /// 校准选择防误操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkEdit_CheckStateChanged(object sender, EventArgs e)
        {
            // A null sender can't be a check box; stop.
            if (sender == null)
            {
                return;
            }
            // Set while a refresh clears the boxes; skipping here keeps that clearing from
            // re-running the permission and authority checks below.
            if (isClearingCheckBoxes)
            {
                return;
            }
            // Any sender that isn't a CheckEdit passes through without effect.
            CheckEdit checkEdit = sender as CheckEdit;
            {
                if (checkEdit != null)
                {
                    if (_presenter == null)
                        return;

                    // Only the hidden select-all box has "All" in its name; every per-axis box
                    // takes the else branch.
                    if (checkEdit.Name.Contains("All"))
                    {
                        // When permission is refused, the select-all box keeps its new state, and
                        // no axis is changed.
                        if (!_presenter.CheckUserPermission(false, true))
                        {
                            return;
                        }

                        // Selection is locked while the calibration thread runs, as in the start,
                        // reset and dowel-check handlers.
                        if (MController.GetInstance().GetZeroPointCalibrate().ThreadIsRunning())
                        {
                            Logger.PrintMessage(DTOTools.GTR("校准中不允许此操作"));
                            return;
                        }

                        // Selection is also locked while a dowel-pin check is active;
                        // onDowelCheckStatusChanged sets and clears that flag.
                        if (MController.GetInstance().GetZeroPointCalibrate().GetIsDowelChecking())
                        {
                            Logger.PrintMessage(DTOTools.GTR("定位销验证中不允许此操作"));
                            return;
                        }

                        // Pushes the select-all state to all six axes. Setting each box's Checked
                        // raises this handler again for that box when its state changes, so the
                        // per-axis branch also runs for it.
                        for (int i = 0; i < AXIS_NUM_SIX; i++)
                        {
                            _presenter.SetAxisIsChecked(i, checkEdit.Checked);
                            // For example, i = 2 builds "checkJ3"; Find searches child containers
                            // too, because the boxes sit inside tableLayoutPanel2.
                            string strName = "checkJ" + (i + 1);
                            CheckEdit check = (CheckEdit)this.Controls.Find(

                            strName, true)[0];
                            if (check != null)
                                check.Checked = checkEdit.Checked;
                        }
                    }
                    else
                    {
                        //执行部分权限
                        int index = Convert.ToInt16(checkEdit.Name.Substring(checkEdit.Name.Length - 1)) - 1;
                        // The axis index comes from the last character of the name minus one:
                        // "checkJ4" gives 4 - 1 = 3. When permission is refused, the box is put
                        // back to the presenter's stored selection so the screen matches the
                        // model.
                        if (!_presenter.CheckUserPermission(false, true))
                        {
                            // Setting Checked here raises this handler again; it then hits the
                            // same refusal and writes the same value, so the box settles.
                            if (!_presenter.GetAxisIsChecked(index))
                                checkEdit.Checked = false;
                            else checkEdit.Checked = true;
                        }
                        else
                        {
                            // While calibrating, the click is undone from the presenter's state
                            // and a message is logged, so the selection can't change in the middle
                            // of a run.
                            if (MController.GetInstance().GetZeroPointCalibrate().ThreadIsRunning())
                            {
                                if (!_presenter.GetAxisIsChecked(index))
                                    checkEdit.Checked = false;
                                else checkEdit.Checked = true;
                                Logger.PrintMessage(DTOTools.GTR("校准中不允许此操作"));
                            }
                            else if (MController.GetInstance().GetZeroPointCalibrate().GetIsDowelChecking())
                            {
                                if (!_presenter.GetAxisIsChecked(index))
                                    checkEdit.Checked = false;
                                else checkEdit.Checked = true;
                                // Same undo as above, for an active dowel-pin check.
                                Logger.PrintMessage(DTOTools.GTR("定位销验证中不允许此操作"));
                            }
                            else
                            {
                                // Needs user-manage authority as well. On refusal the box is
                                // always cleared, even if the click was an uncheck, and the
                                // presenter is not updated.
                                if (!Controller.ConfirmUserAuthority(M_EUSER_MODE.USER_MANAGE, true))
                                    checkEdit.Checked = false;
                                else
                                {
                                    // Only this path records a user's per-axis choice in the
                                    // presenter.
                                    _presenter.SetAxisIsChecked(index, checkEdit.Checked);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 启动校准操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Every button handler here except btnDowelCheck_Click first checks for a missing
            // presenter.
            if (_presenter == null)
                return;

            // The order of checks is permission, then a running calibration, then an active
            // dowel-pin check; the first one that fails stops the start.
            if (!_presenter.CheckUserPermission(false, true))
            {
                return;
            }

            // Refuses to start a second run while the calibration thread is alive.
            if (MController.GetInstance().GetZeroPointCalibrate().ThreadIsRunning())
            {
                Logger.PrintTranslatedMessage("校准中不允许此操作");
                return;
            }

            if (MController.GetInstance().GetZeroPointCalibrate().GetIsDowelChecking())
            {
                Logger.PrintTranslatedMessage("定位销验证中不允许此操作");
                return;
            }

            // The presenter starts the run for the axes it has stored as checked; progress comes
            // back through onStateAndValueChange.
            _presenter.StartCalibrate();
        }

        /// <summary>
        /// 停止零点校准
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStop_Click(object sender, EventArgs e)
        {
            if (_presenter == null)
                return;

            if (!_presenter.CheckUserPermission(false, true))
            {
                return;
            }

            // A running calibration does not block stopping; only an active dowel-pin check does.
            if (MController.GetInstance().GetZeroPointCalibrate().GetIsDowelChecking())
            {
                Logger.PrintTranslatedMessage("定位销验证中不允许此操作");
                return;
            }

            _presenter.StopCalibrate();
        }

        /// <summary>
        /// 应用校准值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (_presenter == null)
                return;

            // Uses true for the first permission argument, as the dowel-check button also does;
            // the other handlers pass false.
            if (!_presenter.CheckUserPermission(true, true)) return;

            string strMesg;
            DialogResult dlgRslt;

            // Zero-point values may be applied only while the emergency stop is active; if
            // GetStatus returns false, a dialog appears and nothing is applied.
            if (MController.GetInstance().GetEmergency().GetStatus() == false)
            {
                string Message = "请在急停状态下设置零点参数！";
                CommFunClass.ShowDialogOK(Message, CommFunClass.StrPrompt, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                // The user must confirm, because applying can make taught program points
                // unsuitable.
                strMesg = "应用校准值后，可能使得程序中的点位不再合适！\r\n是否继续？";
                dlgRslt = CommFunClass.ShowDialogYesNo(strMesg, CommFunClass.StrPrompt, System.Windows.Forms.MessageBoxIcon.Asterisk);
                if (dlgRslt != DialogResult.Yes)
                {
                    return;
                }
                // Apply reports success as a bool; on false nothing is refreshed, saved or shown.
                if (_presenter.Apply())
                {
                    //应用成功，当前值等于校准值
                    if (MController.GetInstance().GetZeroPointCalibrate() != null)
                    {
                        // Re-reads the current values, resets every calibration-value label to "-"
                        // and clears each axis's success flag.
                        refreshCurValAndCalVal();
                        // Saves the files after a successful apply; the dialog that follows then
                        // asks for a dowel-pin check.
                        Controller.SaveFlieCommand();
                        strMesg = "应用校准值成功！请进行定位销验证！";
                        CommFunClass.ShowDialogOK(strMesg, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                }
            }
        }
        /// <summary>
        /// 重置参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (_presenter == null)
                return;
            // Any exception from the checks, the dialog or the reset log is logged and swallowed,
            // so the button never throws into the UI loop.
            try
            {
                if (!_presenter.CheckUserPermission(false, true))
                {
                    return;
                }

                if (MController.GetInstance().GetZeroPointCalibrate().ThreadIsRunning())
                {
                    Logger.PrintTranslatedMessage("校准中不允许此操作");
                    return;
                }

                if (MController.GetInstance().GetZeroPointCalibrate().GetIsDowelChecking())
                {
                    Logger.PrintTranslatedMessage("定位销验证中不允许此操作");
                    return;
                }

                // Opens a modal reset form tied to the presenter and disposes it once it closes.
                var pd = new View.AutoSetHoming.ResetParamForm(_presenter);
                if (pd != null)
                {
                    pd.ShowDialog();
                    pd.Dispose();
                }

                // Runs every time the reset form closes, whatever the user did in it.
                _presenter.ParamResetLog();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// Only factory-level authority shows the reset button; the false second argument is passed
        /// to ConfirmUserAuthority, as opposed to true in checkEdit_CheckStateChanged.
        /// </summary>
        public void btnReset_VisibleChanged()
        {
            if (Controller.ConfirmUserAuthority(M_EUSER_MODE.USER_FACTORY, false))
                btnReset.Visible = true;
            else
                btnReset.Visible = false;
        }
        
        /// <summary>
        /// 刷新切换模式界面
        /// </summary>
        public void RefreshAfterTransformCalibrateMode()
        {
            // ReadCalibrateMode fills this through ref; a non-zero return counts as failure, and
            // the view and calibrateMode stay unchanged.
            int writeCalibrateMode = 0;
            int ret = MController.GetInstance().GetZeroPointCalibrate().ReadCalibrateMode(ref writeCalibrateMode);
            if (ret != 0)
                return;

            // Refreshes only when the mode really changed. refreshAllControls clears the selection
            // and the status column, so refreshing on every tool change would wipe progress shown
            // for the same mode.
            if (calibrateMode != writeCalibrateMode)
            {
                calibrateMode = writeCalibrateMode;
                refreshAllControls();
            }
        }

        #region 更新界面
        /// <summary>
        /// 刷新界面
        /// </summary>
        private void refreshAllControls()
        {
            // Values come first, then the mode label and apply button, then the check boxes and
            // statuses.
            refreshCurValAndCalVal();

            refreshCalibrateMode();

            refreshCheckBoxAndLabelStatus();
        }

        /// <summary>
        /// 退出零点校准
        /// </summary>
        public void RefreshAfterExit()
        {
            // Re-syncs the model struct before calibrateMode goes back to 0 and the view is
            // rebuilt from it.
            MController.GetInstance().GetZeroPointCalibrate().RefreshParameterStruct();

            calibrateMode = 0;
            refreshAllControls();
        }

        /// <summary>
        /// 刷新当前值和校准值界面
        /// </summary>
        private void refreshCurValAndCalVal()
        {
            // Nothing to update before the controls exist or after they are gone; Find below needs
            // them.
            if (Controls == null || Controls.Count == 0)
                return;
            // Tool-load-record mode shows the six load-compensation values instead of joint
            // values.
            if (calibrateMode == (int)EZeroPointCalibrateMode.E_TOOL_LOAD_RECORD)
            {
                //负载记录
                double[] writeCurData = new double[AXIS_NUM_SIX];
                // A non-zero readRet puts "-" in every current-value label instead of the array
                // contents.
                int readRet = MController.GetInstance().GetZeroPointCalibrate().ReadLoadCompensation(ref writeCurData);
                for (int i = 0; i < AXIS_NUM_SIX; i++)
                {
                    string strCurValLbl = "labelCurValJ" + (i + 1);
                    LabelControl curLbl = (LabelControl)Controls.Find(strCurValLbl, true)[0];
                    if (curLbl != null)
                    {
                        if (readRet != 0)
                            curLbl.Text = "-";
                        else
                            curLbl.Text = writeCurData[i].ToString();
                    }
                    // In this mode the calibration column always shows "-".
                    strCurValLbl = "labelCalValJ" + (i + 1);
                    LabelControl calLbl = (LabelControl)Controls.Find(strCurValLbl, true)[0];
                    if (calLbl != null)
                    {
                        calLbl.Text = "-";
                    }

                    // Clears each axis's success flag, so earlier results don't carry over after a
                    // refresh.
                    MController.GetInstance().GetZeroPointCalibrate().SetCalibrateIsSuccess(i, false);
                }
            }
            else
            {
                // Standard and high-precision modes take the current values from the presenter; a
                // null result puts "-" in each current-value label.
                var data = _presenter.InitData();
                //标准及高精度模式
                for (int i = 0; i < AXIS_NUM_SIX; i++)
                {
                    string strCurValLbl = "labelCurValJ" + (i + 1);
                    LabelControl curLbl = (LabelControl)Controls.Find(strCurValLbl, true)[0];
                    if (curLbl != null)
                    {
                        if (data == null)
                        {
                            if (curLbl != null)
                                curLbl.Text = "-";
                            continue;
                        }
                        if (curLbl != null)
                            curLbl.Text = data[i].ToString();
                    }
                    strCurValLbl = "labelCalValJ" + (i + 1);
                    LabelControl calLbl = (LabelControl)Controls.Find(strCurValLbl, true)[0];
                    if (calLbl != null)
                    {
                        calLbl.Text = "-";
                    }
                    MController.GetInstance().GetZeroPointCalibrate().SetCalibrateIsSuccess(i, false);
                }
            }
        }

        /// <summary>
        /// 刷新校准模式界面
        /// </summary>
        private void refreshCalibrateMode()
        {
            // Stays empty in the default case, so the label then shows only the "校准模式：" prefix.
            string strCalibrateMode = string.Empty;                     //校准模式
            bool btnApplyEnabled = true;
            switch (calibrateMode)
            {
                // Standard and high-precision share the same headers and an enabled apply button;
                // only the mode name differs.
                case (int)EZeroPointCalibrateMode.E_STANDARD:
                    {
                        strCalibrateMode = STR_STANDARD_MODE;
                        btnApplyEnabled = true;
                        labelCurrentValue.Text = DTOTools.GTR("当前值");
                        labelCalibrateValue.Text = DTOTools.GTR("校准值");
                    }
                    break;
                case (int)EZeroPointCalibrateMode.E_HIGH_PRECISION:
                    {
                        strCalibrateMode = STR_HIGH_PRECISION_MODE;
                        btnApplyEnabled = true;
                        labelCurrentValue.Text = DTOTools.GTR("当前值");
                        labelCalibrateValue.Text = DTOTools.GTR("校准值");
                    }
                    break;
                case (int)EZeroPointCalibrateMode.E_TOOL_LOAD_RECORD:
                    {
                        strCalibrateMode = STR_TOOL_LOAD_RECORD;
                        // Load-record mode has no calibration values, so apply is turned off and
                        // the column header becomes "-".
                        btnApplyEnabled = false;
                        labelCurrentValue.Text = DTOTools.GTR("负载记录");
                        labelCalibrateValue.Text = "-";
                    }
                    break;
                // An unknown mode number keeps the standard headers and an enabled apply button,
                // with no mode name.
                default:
                    {
                        btnApplyEnabled = true;
                        labelCurrentValue.Text = DTOTools.GTR("当前值");
                        labelCalibrateValue.Text = DTOTools.GTR("校准值");
                    }
                    break;

            }
            // The mode label is rebuilt on every call, so it always matches calibrateMode.
            labelCalibrateMode.Text = DTOTools.GTR("校准模式：") + strCalibrateMode;
            // The test-mode check inside may still disable the button even when this passes true.
            btnApplyIsEnabled(btnApplyEnabled);
        }

        /// <summary>
        /// "应用校准值"按键使能
        /// </summary>
        /// <param name="isEnabled"></param>
        private void btnApplyIsEnabled(bool isEnabled)
        {
            // Sets the requested state first.
            if (isEnabled)
                btnApply.Enabled = true;
            else
                btnApply.Enabled = false;
            // The test-mode read comes after and can only disable. For example, standard mode
            // passes true, but if mode then reads as TEST_MODE the button ends up disabled.
            int mode = 0;
            DataSerManage.Inst().MReadTestMode_RC(ref mode);
            if (mode == TEST_MODE)
                btnApply.Enabled = false;
        }

        /// <summary>
        /// 刷新复选框与状态栏
        /// </summary>
        private void refreshCheckBoxAndLabelStatus()
        {
            // The same guard as in refreshCurValAndCalVal. Clearing the boxes below does not run
            // the check handler; the presenter's axis selection is cleared alongside.
            if (Controls == null || Controls.Count == 0)
                return;
            //刷新复选框
            isClearingCheckBoxes = true;
            // The try/finally makes sure the flag is reset even if a Find or a presenter call
            // throws.
            try
            {
                checkAll.Checked = false;
                for (int i = 0; i < AXIS_NUM_SIX; i++)
                {
                    // The presenter's selection for the axis is cleared before its box, so both
                    // agree even though the handler is muted.
                    _presenter.SetAxisIsChecked(i, false);
                    CheckEdit check = (CheckEdit)this.Controls.Find("checkJ" + (i + 1), true)[0];
                    if (check != null)
                        check.Checked = false;
                    // Status labels go back to "-" along with the boxes.
                    LabelControl lbl = (LabelControl)this.Controls.Find("labelStatusJ" + (i + 1), true)[0];
                    if (lbl != null)
                        lbl.Text = "-";
                }
            }
            finally
            {
                // From here on, user clicks on the boxes are handled again.
                isClearingCheckBoxes = false;
            }
        }
        #endregion

        #region 事件刷新

        /// <summary>
        /// 校准状态数据变化刷新界面通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onStateAndValueChange(object sender, EventArgs e)
        {
            // The event's sender carries the axis data; a null sender means there is nothing to
            // show.
            if (sender == null)
            {
                return;
            }
            refreshControlsText(sender);
        }

        /// <summary>
        /// 更新界面上6个轴的值
        /// </summary>
        /// <param name="sender"></param>
        private void refreshControlsText(object sender)
        {
            // All label work is posted to the UI context and runs under the static lock, so
            // updates never overlap.
            SyncContext.Post((state) =>
            {
                lock (zeroPointCalibrateUpdateLock)
                {
                    // A sender of any other type is ignored. i16Axis is zero-based: axis 2 updates
                    // labelStatusJ3 and labelCalValJ3.
                    M_ZeroPointCalibrateParam zeroPointCalibrateParam = sender as M_ZeroPointCalibrateParam;
                    if (zeroPointCalibrateParam != null)
                    {
                        int index = zeroPointCalibrateParam.i16Axis;
                        int status = zeroPointCalibrateParam.i16Status;
                        // The raw integer value is shown as it is, with no scaling.
                        string CalVal = zeroPointCalibrateParam.i32Value.ToString();
                        switch (status)
                        {
                            // A communication break clears that axis's calibration value along
                            // with setting its status.
                            case (int)EZeroPointCalibrateState.E_STATUS_COMM_BREAK:                            //"通讯中断"
                                {
                                    LabelControl lbl = (LabelControl)Controls.Find("labelStatusJ" + (index + 1), true)[0];
                                    if (lbl != null)
                                        lbl.Text = DTOTools.GTR("通讯中断");
                                    LabelControl lblCal = (LabelControl)Controls.Find("labelCalValJ" + (index + 1), true)[0];
                                    if (lblCal != null)
                                        lblCal.Text = "-";
                                }
                                break;
                            // Start and in-progress states change only the status; any calibration
                            // value already shown stays.
                            case (int)EZeroPointCalibrateState.E_STATUS_ZERO_START:                            //"校准开始"
                                {
                                    LabelControl lbl = (LabelControl)Controls.Find("labelStatusJ" + (index + 1), true)[0];
                                    if (lbl != null)
                                        lbl.Text = DTOTools.GTR("校准开始");
                                }
                                break;
                            case (int)EZeroPointCalibrateState.E_STATUS_ZERO_SPARKING:                         //"校准中..."
                                {
                                    LabelControl lbl = (LabelControl)Controls.Find("labelStatusJ" + (index + 1), true)[0];
                                    if (lbl != null)
                                        lbl.Text = DTOTools.GTR("校准中...");
                                }
                                break;
                            // Success shows the value. For example, in load-record mode the status
                            // becomes "记录成功" and the value "-"; test mode also hides the value.
                            case (int)EZeroPointCalibrateState.E_STATUS_ZERO_OK:                               //校准成功
                                {
                                    string strStatus = DTOTools.GTR("校准成功");
                                    if (calibrateMode == (int)EZeroPointCalibrateMode.E_TOOL_LOAD_RECORD)
                                    {
                                        strStatus = DTOTools.GTR("记录成功");
                                        CalVal = "-";
                                    }
                                    int mode = 0;
                                    DataSerManage.Inst().MReadTestMode_RC(ref mode);
                                    if (mode == TEST_MODE)
                                        CalVal = "-";
                                    LabelControl lbl = (LabelControl)Controls.Find("labelStatusJ" + (index + 1), true)[0];
                                    if (lbl != null)
                                        lbl.Text = strStatus;
                                    LabelControl lblCal = (LabelControl)Controls.Find("labelCalValJ" + (index + 1), true)[0];
                                    if (lblCal != null)
                                        lblCal.Text = CalVal;
                                }
                                break;
                            // An interruption clears the calibration value, as a failure does.
                            case (int)EZeroPointCalibrateState.E_STATUS_ZERO_INTERRUPTION:                     //"校准中断"
                                {
                                    LabelControl lbl = (LabelControl)Controls.Find("labelStatusJ" + (index + 1), true)[0];
                                    if (lbl != null)
                                        lbl.Text = DTOTools.GTR("校准中断");

                                    LabelControl lblCal = (LabelControl)Controls.Find("labelCalValJ" + (index + 1), true)[0];
                                    if (lblCal != null)
                                        lblCal.Text = "-";
                                }
                                break;
                            // Failed runs show no value, so a stale number can't be taken for a
                            // result.
                            case (int)EZeroPointCalibrateState.E_STATUS_ZERO_FAILED:                           //"校准失败"
                                {
                                    LabelControl lbl = (LabelControl)Controls.Find("labelStatusJ" + (index + 1), true)[0];
                                    if (lbl != null)
                                        lbl.Text = DTOTools.GTR("校准失败");

                                    LabelControl lblCal = (LabelControl)Controls.Find("labelCalValJ" + (index + 1), true)[0];
                                    if (lblCal != null)
                                        lblCal.Text = "-";
                                }
                                break;
                            // Stop updates only the status; the calibration value column is left
                            // as it was.
                            case (int)EZeroPointCalibrateState.E_STATUS_ZERO_STOP:                             //"校准停止"
                                {
                                    LabelControl lbl = (LabelControl)Controls.Find("labelStatusJ" + (index + 1), true)[0];
                                    if (lbl != null)
                                        lbl.Text = DTOTools.GTR("校准停止");
                                }
                                break;
                            // Unlisted states change nothing on screen.
                            default:
                                break;
                        }
                    }
                }
            }, null);
        }

        /// <summary>
        /// 定位销验证异常中断通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onDowelCheckStatusChanged(object sender, EventArgs e)
        {
            // The dowel-check state arrives as the sender.
            if (sender == null)
            {
                return;
            }
            SyncContext.Post((state) =>
            {
                int result;
                // Only a boxed int is read; any other sender type is ignored inside the posted
                // callback.
                if (sender is int)
                {
                    result = (int)sender;
                    // The beginning and in-progress states mark dowel-pin checking as active.
                    // Every other reported state clears it.
                    if (result == (int)EDowelCheckState.E_DOWEL_BEGINING || result == (int)EDowelCheckState.E_DOWEL_PROC)
                        MController.GetInstance().GetZeroPointCalibrate().SetIsDowelChecking(true);
                    else
                        MController.GetInstance().GetZeroPointCalibrate().SetIsDowelChecking(false);
                    // Every state updates the dowel-checking flag above, but only the three states
                    // below show a dialog.
                    switch (result)
                    {
                        // In-progress reports show nothing.
                        case (int)EDowelCheckState.E_DOWEL_PROC:
                            break;
                        // Success, leftover pins and a terminated check each show an OK dialog on
                        // the UI thread.
                        case (int)EDowelCheckState.E_DOWEL_PROCESS_SUCCESS:
                            {
                                CommFunClass.ShowDialogOK("已完成验证！", System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }
                            break;
                        case (int)EDowelCheckState.E_UNINSTALL_DOWEL:
                            {
                                CommFunClass.ShowDialogOK("当前存在未拆卸的定位销，请检查并拆卸！", System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }
                            break;
                        case (int)EDowelCheckState.E_DOWEL_TERMINATED:
                            {
                                CommFunClass.ShowDialogOK("验证功能中断，请手动检查定位销是否拆卸！", System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }, null);
        }

        /// <summary>
        /// 校准成功通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onShowSuccessedMessage(object sender, EventArgs e)
        {
            // A null sender is ignored; any other value triggers the message.
            if (sender == null)
            {
                return;
            }

            // The text is chosen from calibrateMode when the event arrives; the posted callback
            // checks the mode again when it runs.
            string strTips = DTOTools.GTR("校准成功！");


            if (calibrateMode == (int)EZeroPointCalibrateMode.E_TOOL_LOAD_RECORD)
                strTips = DTOTools.GTR("记录成功！");

            SyncContext.Post((state) =>
            {
                // In load-record mode the current-value column is re-read so the newly recorded
                // loads appear before the dialog.
                if (calibrateMode == (int)EZeroPointCalibrateMode.E_TOOL_LOAD_RECORD)
                {
                    refreshCurValAndCalVal();//刷新负载记录的当前值
                }
                CommFunClass.ShowDialogOK(strTips, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }, null);
        }

        /// <summary>
        /// 工具号变化刷新界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnToolIdChangedUpdateUI(object sender, EventArgs e)
        {
            // The sender is converted to an int tool id; a value that can't be converted makes
            // Convert throw here. Out-of-range ids such as 16 or -1 are dropped.
            int writeToolId = Convert.ToInt32(sender);
            if (writeToolId < 0 || writeToolId >= TOOL_NUM)
                return;
            SyncContext.Post((state) =>
            {
                // Re-reads the mode on the UI thread and rebuilds the view only if it differs from
                // calibrateMode.
                RefreshAfterTransformCalibrateMode();
            }, null);
        }

        /// <summary>
        /// 零点校准退出回调事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onUpdateUi(object sender, EventArgs e)
        {
            // The exit notice carries a bool; null is ignored.
            if (sender == null)
                return;
            SyncContext.Post((state) =>
            {
                // Only true rebuilds the view through RefreshAfterExit; false and non-bool senders
                // do nothing.
                if (sender is bool)
                {
                    bool ret = (bool)sender;
                    if (ret)
                    {
                        RefreshAfterExit();
                    }
                }
            }, null);
        }
        #endregion

        /// <summary>
        /// 获取界面operator类，供外部使用
        /// </summary>
        /// <returns></returns>
        public ZeroPointCalibratePresenter GetPresenter()
        {
            // Returns the presenter passed to the constructor, not a copy.
            return _presenter;
        }

        /// <summary>
        /// Starts the dowel-pin check after permission, a calibration check and a user
        /// confirmation, in that order.
        /// </summary>
        private void btnDowelCheck_Click(object sender, EventArgs e)
        {
            // Uses the same stricter permission arguments as apply.
            if (!_presenter.CheckUserPermission(true, true)) return;

            // Dowel checking is refused while calibration runs.
            if (MController.GetInstance().GetZeroPointCalibrate().ThreadIsRunning())
            {
                Logger.PrintTranslatedMessage("校准中不允许此操作");
                return;
            }

            // The user must confirm, because this stage moves the machine.
            DialogResult dlgRslt = CommFunClass.ShowDialogYesNo("注意：即将进入定位销验证功能，该阶段\n会触发机器运动，是否继续验证？", MessageBoxIcon.Asterisk);
            if (dlgRslt != DialogResult.Yes)
            {
                return;
            }

            // Progress and results come back through DowelCheckStatusChanged, handled by
            // onDowelCheckStatusChanged, which sets and clears the dowel-checking flag the other
            // handlers test.
            MController.GetInstance().GetZeroPointCalibrate().DowelCheck();
        }
    }
}
