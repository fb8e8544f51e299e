/*
 * Drives the position side of the axis control panel. It writes the robot's current pose into a
 * stored point file, and turns the motion buttons on or off from run mode, run status and
 * debugging state. It also shows or hides the pose-correction and independent-axis-reset buttons
 * and renders the live position text. Controller callbacks post their work through SyncContext
 * rather than touching controls inline, and position updates are serialized by two lock objects,
 * one for the format combo and one for the position label. Plugin views arrive through UpdateView,
 * which moves the add onto the control's thread.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.DTO.Core;
using DevExpress.XtraEditors.Repository;
using Braneza.DralaRaLab.UI.Presenter;
using DralaRa.Model;
using DralaRa.Business.Model;
using DralaRa.Business.Model.Project;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.BLL.Config;
using MelraLia;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class AxisControlViewV22 : XtraUserControl, IAxisControlViewV22, IPluginViewObserver
    {
        /// <summary>
        /// Captures the current robot position into the point selected in combPoint, inside the
        /// point file selected in combPointFile. Guards run in order: run mode, control authority,
        /// selection, open project, then user confirmation; each failure logs and returns. A file
        /// named JP.PTS takes the joint-point path that reads joint angles; any other file takes
        /// the Cartesian path that reads a pose in the current tool and work object. Any exception,
        /// such as int.Parse failing on a selected item that does not begin with a number, is only
        /// logged by the final catch.
        /// </summary>
        private void btnSetPoint_Click(object sender, EventArgs e)
        {
            try
            {
                //取点操作在回放模式下不被允许
                if (null == MController.GetInstance().GetRunMode() || MController.GetInstance().GetRunMode().GetMode() == M_RunMode.RUN_MODE_REAPPEAR)
                {
                    Logger.PrintTranslatedWarning(UITools.GTR("再现模式下不允许取当前点."));
                    return;
                }

                //取点操作在控制权不为本机的时候不被允许
                M_CTL_AUTHORITY crtlAuthority = MController.GetInstance().GetControlAuthority();
                // Only AUTHORITY_TEACHPAD lets this side write points; any other holder of control
                // ends the click with a plain message.
                if (crtlAuthority != M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
                {
                    Logger.PrintMessage("控制权不在应用软件端，不允许取点");
                    return;
                }

                // The point text must be non-empty because its first space-separated token is
                // later parsed as the point number.
                if (this.combPoint.SelectedItem == null || string.IsNullOrEmpty(this.combPoint.SelectedItem.ToString()))
                {
                    Logger.PrintTranslatedMessage(UITools.GTR("请选择一个点"));
                    return;
                }

                RcProject proj = ControllerManager.GetActiveController().GetDefaultRcProject();
                // A project counts as open only when it exists, is not empty and has a non-blank
                // FullName after TrimNull; the joint path later rebuilds the project from that
                // FullName.
                if (proj == null || proj.IsProjectEmpty() || DralaRa.Util.Text.TrimNull(proj.FullName).Length == 0)
                {
                    Logger.PrintTranslatedMessage(UITools.GTR("取当前点失败，未打开工程"));
                    return;
                }

                // Nothing is written unless the user answers Yes; closing the box any other way
                // cancels the capture.
                if (XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, UITools.GTR("确认写入当前点吗？"), UITools.GTR("提示"), MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
                //获取设置列表视图
                var viewPersenter = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();

                // The open document presenters are scanned so that an editor tab with unsaved
                // edits blocks the capture, and so that the editor can be refreshed with the new
                // value afterwards.
                var panels = viewPersenter.GetAllDocumentPresenters();

                // ToUpper makes the comparison case-insensitive, so "jp.pts" also takes the joint
                // branch. This test reads SelectedItem, while the Cartesian branch takes
                // combPointFile.Text as the file name.
                if (this.combPointFile.SelectedItem.ToString().ToUpper() != "JP.PTS")
                {
                    var fileName = combPointFile.Text;
                    GlobalRobPosVarPresenter presenter = null;
                    if (panels != null && panels.Length > 0)
                    {
                        // The loop stops at the first GlobalRobPosVarPresenter. Because each pass
                        // reassigns presenter, it ends as that first match or, when none exists,
                        // as null from the last failed cast. Only that first presenter is checked
                        // for unsaved edits and later updated.
                        foreach (var obj in panels)
                        {
                            presenter = obj as GlobalRobPosVarPresenter;
                            if (presenter != null)
                            {
                                if (presenter.Modified && fileName == presenter.FileName)
                                {
                                    Logger.PrintTranslatedWarning(string.Format(UITools.GTR("请先保存{0}后再执行取点"), fileName));
                                    return;
                                }
                                break;
                            }
                        }
                    }
                    // The position, tool and work-object services must all be present; if any is
                    // missing the method ends without a message.
                    if (MController.GetInstance().GetPosition() != null &&
                    MController.GetInstance().GetTool() != null &&
                    MController.GetInstance().GetWobj() != null)
                    {
                        M_ReadCurPosState readState = M_ReadCurPosState.READ_POS_ING;
                        M_RobPos pos = new M_RobPos();
                        // The pose is requested for the currently selected tool id, narrowed to a
                        // byte, and the current work object id; a false return ends the click
                        // silently.
                        bool retRC = MController.GetInstance().GetPosition().GetCurPos((Byte)(MController.GetInstance().GetTool().GetCurrentId()), (M_ReferObj)MController.GetInstance().GetWobj().GetCurrentId(), ref readState, ref pos);
                        if (retRC == false)
                            return;

                        // The new item is filled element by element: six pose values, four arm
                        // configuration values and six external axis values are copied from the
                        // controller reading.
                        M_RobPosItemV22 rpos = new M_RobPosItemV22();
                        rpos.Pos.RPosData[0] = pos.RPosData[0];
                        rpos.Pos.RPosData[1] = pos.RPosData[1];
                        rpos.Pos.RPosData[2] = pos.RPosData[2];
                        rpos.Pos.RPosData[3] = pos.RPosData[3];
                        rpos.Pos.RPosData[4] = pos.RPosData[4];
                        rpos.Pos.RPosData[5] = pos.RPosData[5];
                        rpos.Pos.ArmParm[0] = pos.ArmParm[0];
                        rpos.Pos.ArmParm[1] = pos.ArmParm[1];
                        rpos.Pos.ArmParm[2] = pos.ArmParm[2];
                        rpos.Pos.ArmParm[3] = pos.ArmParm[3];

                        rpos.Pos.EPosData[0] = pos.EPosData[0];
                        rpos.Pos.EPosData[1] = pos.EPosData[1];
                        rpos.Pos.EPosData[2] = pos.EPosData[2];
                        rpos.Pos.EPosData[3] = pos.EPosData[3];
                        rpos.Pos.EPosData[4] = pos.EPosData[4];
                        rpos.Pos.EPosData[5] = pos.EPosData[5];

                        if (proj.GlobalPositionVars == null)
                            return;
                        // The whole file is read, one entry is replaced and the whole list is
                        // written back; an empty or missing file ends the click without a message.
                        var list = proj.GlobalPositionVars.Read(fileName);
                        if (list == null || list.Count == 0)
                            return;
                        // For an item like "12 P12", Split(' ') yields "12" and "P12", so the
                        // point number is 12.
                        string[] strs = combPoint.SelectedItem.ToString().Split(' ');
                        if (strs == null || strs.Length == 0)
                            return;
                        int pointNumber = int.Parse(strs[0]);
                        rpos.PointNo = pointNumber;

                        var count = list.Count;
                        // The matching entry keeps its label and description but takes the new
                        // pose. When no entry has this point number, the list is written back
                        // unchanged and success is still reported.
                        for (int i = 0; i < count; i++)
                        {
                            if (list[i].PointNo == pointNumber)
                            {
                                rpos.LabelName = list[i].LabelName;
                                rpos.Description = list[i].Description;
                                list[i] = rpos;
                                break;
                            }
                        }

                        // A failed Write is reported and stops before the editor presenter is
                        // refreshed.
                        if (!proj.GlobalPositionVars.Write(list, fileName))
                        {
                            Logger.PrintTranslatedMessage(UITools.GTR("写入当前点失败"));
                            return;
                        }

                        // Refreshing the open editor keeps its displayed value in step with what
                        // was just written to the file.
                        if (presenter != null)
                        {
                            presenter.UpdatePointValue(rpos);
                        }
                        Logger.PrintTranslatedMessage(UITools.GTR("当前点写入成功"));
                    }
                }
                else
                {
                    GlobalJPosVarPresenter presenter = null;
                    if (panels != null && panels.Length > 0)
                    {
                        // This is the same first-match scan as above, but for the joint-point
                        // editor; any unsaved edit there blocks the capture, whatever its file
                        // name.
                        foreach (var obj in panels)
                        {
                            presenter = obj as GlobalJPosVarPresenter;
                            if (presenter != null)
                            {
                                if (presenter.Modified)
                                {
                                    Logger.PrintTranslatedWarning(UITools.GTR("请先保存JP.pts后再执行取点"));
                                    return;
                                }
                                break;
                            }
                        }
                    }
                    if (MController.GetInstance().GetPosition() == null)
                        return;

                    M_JPos j = new M_JPos();
                    // The current joint reading fills j; a false return ends the click without a
                    // message.
                    if (!MController.GetInstance().GetPosition().GetCurJPos(ref j))
                        return;

                    // The project is rebuilt from its file path and installed as the workstation
                    // controller's project, so the point is edited on freshly loaded data.
                    Result<IProject> res = BusinessHelper.ProjectBuild(proj.FullName, false);
                    if (res.Code != ResultCode.Succ)
                    {
                        Logger.PrintTranslatedMessage(UITools.GTR("获取工程信息失败"));
                        return;
                    }

                    BusinessHelper.Workstation.Controller.Project = res.Data;
                    // Parsing follows the Cartesian path: the first space-separated token of the
                    // selected item is the point id.
                    string[] strs = combPoint.SelectedItem.ToString().Split(' ');
                    int pointID = int.Parse(strs[0]);
                    if (BusinessHelper.Workstation.Controller.Project.GlobalJointPoints == null ||
                        BusinessHelper.Workstation.Controller.Project.GlobalJointPoints.Points == null ||
                        BusinessHelper.Workstation.Controller.Project.GlobalJointPoints.Points.Count == 0)
                        return;
                    // Only the first point with this id is updated; if none matches, nothing is
                    // written and no message is logged.
                    JointPoint point = BusinessHelper.Workstation.Controller.Project.GlobalJointPoints.Points.Where(m => m.PointID == pointID).FirstOrDefault();

                    if (point == null)
                        return;

                    // Eight joint values and six external axis values are converted to decimal and
                    // set on the point in place.
                    point.J1 = (decimal)j.JointData[0];
                    point.J2 = (decimal)j.JointData[1];
                    point.J3 = (decimal)j.JointData[2];
                    point.J4 = (decimal)j.JointData[3];
                    point.J5 = (decimal)j.JointData[4];
                    point.J6 = (decimal)j.JointData[5];
                    point.J7 = (decimal)j.JointData[6];
                    point.J8 = (decimal)j.JointData[7];

                    point.E1 = (decimal)j.EPosData[0];
                    point.E2 = (decimal)j.EPosData[1];
                    point.E3 = (decimal)j.EPosData[2];
                    point.E4 = (decimal)j.EPosData[3];
                    point.E5 = (decimal)j.EPosData[4];
                    point.E6 = (decimal)j.EPosData[5];

                    // Saving goes through the project's joint-point repository; only on success is
                    // the editor refreshed and success reported.
                    Result r = BusinessHelper.Workstation.Controller.Project.GlobalJointPointsRepository();
                    if (r.Code != ResultCode.Succ)
                    {
                        Logger.PrintTranslatedMessage(UITools.GTR("写入当前点失败"));
                        return;
                    }

                    if (presenter != null)
                    {
                        presenter.UpdatePointValue(point);
                    }
                    Logger.PrintTranslatedMessage(UITools.GTR("当前点写入成功"));
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        #region 运行模式刷新相关

        /// <summary>
        /// Sets the initial enabled state of the move, set-point, go-home and pose-correct buttons.
        /// They are enabled only when run mode is TEACH, run status is STOP and the active
        /// controller is not debugging; every other combination disables all four. The change is
        /// posted through SyncContext instead of being applied inside this call.
        /// </summary>
        private void runModeInit()
        {
            SyncContext.Post((state) =>
            {
                if (MController.GetInstance().GetRunMode() == null)
                    return;
                if (MController.GetInstance().GetRunMode().GetMode() == M_RunMode.RUN_MODE_TEACH && MController.GetInstance().GetRunStatus() == MControllerRunStatus.CONTROLLER_RUN_STATUS_STOP && !ControllerManager.GetActiveController().IsDebugging)
                {
                    this.btnMovePoint.Enabled = true;
                    this.btnSetPoint.Enabled = true;
                    this.btnGoHome.Enabled = true;
                    this.btnPoseCorrect.Enabled = true;
                }
                else
                {
                    this.btnMovePoint.Enabled = false;
                    this.btnSetPoint.Enabled = false;
                    this.btnGoHome.Enabled = false;
                    this.btnPoseCorrect.Enabled = false;
                }
            }, null);
        }

        /// <summary>
        /// Applies the same enable rule when the run mode changes. The new mode comes from the
        /// sender argument, while run status and debugging state are read live.
        /// </summary>
        private void runModeChanged(object runMode, EventArgs nothing)
        {

            SyncContext.Post((state) =>
            {
                if ((M_RunMode)runMode == M_RunMode.RUN_MODE_TEACH && MController.GetInstance().GetRunStatus() == MControllerRunStatus.CONTROLLER_RUN_STATUS_STOP && !ControllerManager.GetActiveController().IsDebugging)
                {
                    this.btnMovePoint.Enabled = true;
                    this.btnSetPoint.Enabled = true;
                    this.btnGoHome.Enabled = true;
                    this.btnPoseCorrect.Enabled = true;
                }
                else
                {
                    this.btnMovePoint.Enabled = false;
                    this.btnSetPoint.Enabled = false;
                    this.btnGoHome.Enabled = false;
                    this.btnPoseCorrect.Enabled = false;
                }
            }, null);
        }

        #endregion

        #region 运行状态刷新相关

        /// <summary>
        /// Applies the same enable rule at start-up, reading both mode and status live from the
        /// controller.
        /// </summary>
        private void runStatusInit()
        {

            SyncContext.Post((state) =>
            {
                if (MController.GetInstance() == null)
                    return;
                if (MController.GetInstance().GetRunMode().GetMode() == M_RunMode.RUN_MODE_TEACH && MController.GetInstance().GetRunStatus() == MControllerRunStatus.CONTROLLER_RUN_STATUS_STOP && !ControllerManager.GetActiveController().IsDebugging)
                {
                    this.btnMovePoint.Enabled = true;
                    this.btnSetPoint.Enabled = true;
                    this.btnGoHome.Enabled = true;
                    this.btnPoseCorrect.Enabled = true;
                }
                else
                {
                    this.btnMovePoint.Enabled = false;
                    this.btnSetPoint.Enabled = false;
                    this.btnGoHome.Enabled = false;
                    this.btnPoseCorrect.Enabled = false;
                }
            }, null);
        }

        /// <summary>
        /// Applies the same enable rule when run status changes. The sender argument is cast to the
        /// new status, and the mode is read live.
        /// </summary>
        private void runStatusChanged(object runStatus, EventArgs e)
        {
            SyncContext.Post((state) =>
            {
                if (MController.GetInstance().GetRunMode().GetMode() == M_RunMode.RUN_MODE_TEACH && (MControllerRunStatus)runStatus == MControllerRunStatus.CONTROLLER_RUN_STATUS_STOP && !ControllerManager.GetActiveController().IsDebugging)
                {
                    this.btnMovePoint.Enabled = true;
                    this.btnSetPoint.Enabled = true;
                    this.btnGoHome.Enabled = true;
                    this.btnPoseCorrect.Enabled = true;
                }
                else
                {
                    this.btnMovePoint.Enabled = false;
                    this.btnSetPoint.Enabled = false;
                    this.btnGoHome.Enabled = false;
                    this.btnPoseCorrect.Enabled = false;
                }
            }, null);
        }

        #endregion

 

        #region 回零接口
        /// <summary>
        /// Go-home is hold-to-run: pressing the left button starts the joint move to zero, and
        /// releasing it stops the move. The start result is kept in isGoHomeStartSuccess so the
        /// release handler knows whether a stop is needed. Other mouse buttons and a missing motion
        /// service are ignored.
        /// </summary>
        private void btnGoHome_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || MController.GetInstance().GetMotion() == null)
                return;

            // The connection check applies only when _controller is set; with a null _controller
            // the start is attempted directly.
            if (_controller != null && !_controller.IsConnected())
            {
                Logger.PrintTranslatedMessage(UITools.GTR("控制器未连接"));
                return;
            }

            Logger.LogTranslatedOperation(GetOperationStrs("按下回零"));
            isGoHomePress = true;
            isGoHomeStartSuccess = MController.GetInstance().GetMotion().JointMoveToZeroStart();
        }

        /// <summary>
        /// Releasing acts only after a recorded left press. The press flag is cleared before the
        /// success check, so a failed start never sends a stop and a second release does nothing.
        /// </summary>
        private void btnGoHome_MouseUp(object sender, MouseEventArgs e)
        {
            if (!(isGoHomePress && e.Button == MouseButtons.Left) || MController.GetInstance().GetMotion() == null)
                return;

            if (_controller != null && !_controller.IsConnected())
            {
                Logger.PrintTranslatedMessage(UITools.GTR("控制器未连接"));
                return;
            }

            Logger.LogTranslatedOperation(GetOperationStrs("松开回零"));

            isGoHomePress = false;
            if (!isGoHomeStartSuccess)
                return;

            MController.GetInstance().GetMotion().JointMoveToZeroStop();
        }
        #endregion

        #region 姿态校准相关函数
        /// <summary>
        /// Decides whether the pose-correct button is shown. It stays hidden unless the controller
        /// is connected, the robot type is RBTYPE_SIXR_A, and the mechanical unit list has at least
        /// one active unit with Type 0. Each failed check hides the button and returns.
        /// </summary>
        private void possCorrectInit()
        {
            SyncContext.Post((state) =>
            {
                //控制器未连接
                if (MController.GetInstance().GetConnection() == null ||
                    MController.GetInstance().GetConnection().GetConnectionStatus() != MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
                {
                    this.btnPoseCorrect.Visible = false;
                    return;
                }

                //若是虚拟控制器则不现实此控件
                if (RobotController.IsVritualController)
                    this.btnPoseCorrect.Visible = false;

                if(MController.GetInstance().GetRobotType() != M_RBTTYPE_E.RBTYPE_SIXR_A)
                {
                    this.btnPoseCorrect.Visible = false;
                    return;
                }

                var unitList = MController.GetInstance().GetMechUnitList();
                if (unitList == null || unitList.Count == 0)
                {
                    this.btnPoseCorrect.Visible = false;
                    return;
                }

                if (unitList.Count(m => m.Type == 0 && m.Status == MMechUnitStatus.MECH_UNIT_STATUS_ACTIVE) == 0)
                {
                    this.btnPoseCorrect.Visible = false;
                    return;
                }

                this.btnPoseCorrect.Visible = true;
            },null);

            
        }
        #endregion

        #region 跳转到【校准姿态视图界面】
        /// <summary>
        /// Opens the pose alignment view as a floating document. On a real controller the
        /// independent-axis query decides first: a result of 0 logs a warning and cancels, -1 logs
        /// an uncertainty warning but continues, and any other value continues silently. On the
        /// virtual controller a message is logged and the view still opens.
        /// </summary>
        private void btnPoseCorrect_Click(object sender, EventArgs e)
        {
            if (!RobotController.IsVritualController)
            {
                int isAnyIndAxisOnMovingResult = MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving();
                if (isAnyIndAxisOnMovingResult == 0)
                {
                    Logger.PrintWarning(GetUseFailedStrs("【姿态校准】"));
                    return;
                }
                else if (isAnyIndAxisOnMovingResult == -1)
                {
                    Logger.PrintWarning(UITools.GTR("无法确定独立轴状态, 【轴控制面板】-【姿态校准】有风险."));
                }
            }
            else
            {
                Logger.PrintMessage("当前版本虚拟控制器暂不支持此功能！");
            }
            ControllerManager.GetActiveController().OpenOnlyOneDocumentFloat(UITools.GTR("AlignView"), UITools.GTR("姿态校准"), 300, 300);
        }
        #endregion
        #region 自动刷新位置显示相关
        /// <summary>
        /// 刷新位置格式
        /// <param name="format"></param>
        /// </summary>
        private void refreshPositionFormat(MPosFormat format)
        {
            // Replaces the format combo's items with the single label for the given format and
            // selects it, so the combo holds exactly one entry. A format outside the five listed
            // cases produces an empty label.
            string sFormat = "";
            switch (format)
            {
                case MPosFormat.FORMAT_JOINT:
                    sFormat = ConstantData.JointCoordinate;
                    break;
                case MPosFormat.FORMAT_BASE:
                    sFormat = ConstantData.BaseCoordinate;
                    break;
                case MPosFormat.FORMAT_FLANGLE:
                    sFormat = ConstantData.FlangleCoordinate;
                    break;
                case MPosFormat.FORMAT_WOBJ:
                    sFormat = ConstantData.WobjCoordinate;
                    break;
                case MPosFormat.FORMAT_WORLD:
                    sFormat = ConstantData.WorldCoordinate;
                    break;

            }

            combPosFormat.Properties.Items.Clear();
            combPosFormat.Properties.Items.Add(sFormat);
            combPosFormat.SelectedItem = combPosFormat.Properties.Items[0];

        }

        /// <summary>
        /// 刷新位置
        /// <param name="format"></param>
        /// <param name="positions"></param>
        /// </summary>
        private void refreshPosition(MPosFormat format, double[] positions, MMechUnit activeMechUnit, M_ToolWobjMatchStatus toolWobjMatchStatus)
        {
            // Renders positions into labPosition as one "name:value" entry per axis, three
            // decimals each, with a blank line between entries. Input is ignored when it is empty,
            // when no active mechanical unit is given, when a Cartesian format has fewer than six
            // values, or when a joint format's unit has no axes.
            if (positions == null || positions.Length == 0)
                return;

            if (activeMechUnit == null)
                return;

            if (format != MPosFormat.FORMAT_JOINT && positions.Length < 6)
                return;

            if (format == MPosFormat.FORMAT_JOINT && activeMechUnit.AxisNum < 1)
                return;

            StringBuilder builder = new StringBuilder();
            if (format == MPosFormat.FORMAT_JOINT)
            {
                double[] jointData;
                // Only the first AxisNum values are shown: for a six-axis unit with eight values,
                // J1 to J6 are printed and the rest are dropped. Take returns fewer values if the
                // array is shorter.
                jointData = positions.Take((int)activeMechUnit.AxisNum).ToArray();

                // Track units relabel their axes. XYZ tracks show JX, JY and JZ from the first
                // three values; XZ and YZ tracks show their two axes from the first two values.
                if (activeMechUnit.Type == MMechUnitType.MECH_UNIT_XYZ_AXIS_TRACK)
                {
                    builder.Append("JX:" + jointData[0].ToString("0.000") + "\n" + "\n");
                    builder.Append("JY:" + jointData[1].ToString("0.000") + "\n" + "\n");
                    builder.Append("JZ:" + jointData[2].ToString("0.000") + "\n" + "\n");
                }
                else if (activeMechUnit.Type == MMechUnitType.MECH_UNIT_XZ_AXIS_TRACK)
                {
                    builder.Append("JX:" + jointData[0].ToString("0.000") + "\n" + "\n");
                    builder.Append("JZ:" + jointData[1].ToString("0.000") + "\n" + "\n");
                }
                else if (activeMechUnit.Type == MMechUnitType.MECH_UNIT_YZ_AXIS_TRACK)
                {
                    builder.Append("JY:" + jointData[0].ToString("0.000") + "\n" + "\n");
                    builder.Append("JZ:" + jointData[1].ToString("0.000") + "\n" + "\n");
                }
                else
                {
                    for (int i = 0; i < jointData.Length; i++)
                    {
                        // Other units are numbered from J1; a first value of 12.3456 prints as
                        // "J1:12.346".
                        builder.Append(string.Format("J{0}:{1}", (i + 1), (jointData[i].ToString("0.000") + "\n" + "\n")));
                    }
                }
            }
            else
            {
                // Cartesian values are shown only when tool and work object match. Each of the two
                // mismatch states puts an explanatory message in the label instead, and any other
                // status returns with the label left as it was.
                switch (toolWobjMatchStatus)
                {
                    case M_ToolWobjMatchStatus.TOOL_WOBJ_MATCH:
                        break;
                    case M_ToolWobjMatchStatus.TOOL_WOBJ_NOT_MATCH:
                        try
                        {
                            labPosition.Text = UITools.GTR("当前工具与工件类型不匹配，无法显示当前位置");
                        }
                        catch
                        { }
                        return;
                    case M_ToolWobjMatchStatus.TOOL_WOBJ_NOT_MATCH_IN_WOBJ:
                        try
                        {
                            labPosition.Text = UITools.GTR("工件中夹持属性或固定属性设置有误，无法显示当前位置");
                        }
                        catch
                        { }
                        return;
                    default:
                        return;
                }
                // The first six values are labelled X, Y, Z, A, B and C in order; any further
                // values are not shown.
                for (int i = 0; i < 6; i++)
                {
                    string pose = "";
                    switch (i)
                    {
                        case 0:
                            pose = "X";
                            break;
                        case 1:
                            pose = "Y";
                            break;
                        case 2:
                            pose = "Z";
                            break;
                        case 3:
                            pose = "A";
                            break;
                        case 4:
                            pose = "B";
                            break;
                        case 5:
                            pose = "C";
                            break;
                    }
                    builder.Append(pose + ":" + positions[i].ToString("0.000") + "\n" + "\n");
                }
            }

            // Errors from setting the label text are swallowed, so a failure here leaves the
            // previous text in place.
            try
            {
                labPosition.Text = builder.ToString();
            }
            catch
            {
            }
        }

        #region 显示当前位置相关
        /// <summary>
        ///  切换到对应显示格式
        ///  <param name="format"></param>
        /// </summary>
        private void positionFormat()
        {
            // Always resets the combo to the joint coordinate label, regardless of the
            // controller's current format.
            refreshPositionFormat(MPosFormat.FORMAT_JOINT);
        }

        /// <summary>
        /// Draws the format and the position once from the controller's current state, provided it
        /// is connected and has a position service. The format refresh and the position refresh
        /// each take their own lock, the same objects the change handlers use. This keeps an
        /// initial draw and a change notification from interleaving inside either refresh.
        /// </summary>
        private void positionInit()
        {
            SyncContext.Post((state) => {

                if (MController.GetInstance().GetConnection() == null || 
                    MController.GetInstance().GetConnection().GetConnectionStatus() != MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED ||
                    MController.GetInstance().GetPosition() == null)
                    return;

                var matchStatus = MController.GetInstance().GetToolWobjMatchStatus();
                var format = MController.GetInstance().GetPosition().GetPosFormat();

                lock (positionFormatUpdateLock)
                {
                    refreshPositionFormat(format);
                }

                lock (positionUpdateLock)
                {
                    var positions = MController.GetInstance().GetPosition().GetCurrentPosition();
                    var mechUnit = MController.GetInstance().GetActiveMechUnit();

                    refreshPosition(format, positions, mechUnit, matchStatus);
                }
            }, null);
        }

        /// <summary>
        /// Handles a format change by casting the sender to MPosFormat and relabelling the combo
        /// under the format lock.
        /// </summary>
        private void positionFormatChangedHandler(object format, EventArgs nothing)
        {
            SyncContext.Post((state) => {

                lock (positionFormatUpdateLock)
                {
                    refreshPositionFormat((MPosFormat)format);
                }
            }, null);
           
        }

        /// <summary>
        /// Handles a position change by re-reading format, values, active unit and match status
        /// from the controller, all under the position lock; the event arguments are not used.
        /// </summary>
        private void positionChangedHandler(object nothing, EventArgs nothing2)
        {
            SyncContext.Post((state) => {

                lock (positionUpdateLock)
                {
                    if (MController.GetInstance().GetPosition() == null)
                        return;

                    var matchStatus = MController.GetInstance().GetToolWobjMatchStatus();
                    var format = MController.GetInstance().GetPosition().GetPosFormat();
                    var positions = MController.GetInstance().GetPosition().GetCurrentPosition();
                    var mechUnit = MController.GetInstance().GetActiveMechUnit();

                    refreshPosition(format, positions, mechUnit, matchStatus);
                }
            }, null);
           
        }

        /// <summary>
        /// Handles a tool/work-object match change using the status carried in the sender and
        /// re-reading the other inputs. The label is then redrawn for the new status.
        /// </summary>
        private void toolWobjMatchStatusChangedHandler(object toolWobjMatchStatus, EventArgs nothing)
        {
            SyncContext.Post((state) => {

                lock (positionUpdateLock)
                {
                    if (MController.GetInstance().GetPosition() == null)
                        return;

                    var format = MController.GetInstance().GetPosition().GetPosFormat();
                    var positions = MController.GetInstance().GetPosition().GetCurrentPosition();
                    var mechUnit = MController.GetInstance().GetActiveMechUnit();

                    refreshPosition(format, positions, mechUnit, (M_ToolWobjMatchStatus)toolWobjMatchStatus);
                }
            }, null);
        }
        #endregion


        /// <summary>
        /// Clicking the format combo while it shows the joint label does nothing. Otherwise any
        /// open position-format form is closed and a fresh PosFormatSettingView is opened as a
        /// floating 300 by 300 document, leaving a single instance.
        /// </summary>
        private void combPosFormat_Click(object sender, EventArgs e)
        {
            //当前是否是关节坐标，如果不是打开设置界面
            if (combPosFormat.SelectedItem.ToString().IndexOf(ConstantData.JointCoordinate) > -1)
                return;

            IMainViewPresenterService mainViewPresenterService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            if (mainViewPresenterService == null)
                return;
            if (mainViewPresenterService.HasForm(UITools.GTR("位置格式"), true))
            {
                mainViewPresenterService.CloseForm(UITools.GTR("位置格式"));
            }
            ControllerManager.GetActiveController().OpenOnlyOneDocumentFloat("PosFormatSettingView", UITools.GTR("位置格式"), 300, 300);
        }
        #endregion

        /// <summary>
        /// Shows the independent-axis reset button only on a connected, non-virtual controller with
        /// at least one mechanical unit; each failed check hides it.
        /// </summary>
        private void indAxisResetBtnInit()
        {
            SyncContext.Post((state) => {
                if (MController.GetInstance().GetConnection() == null ||
                    MController.GetInstance().GetConnection().GetConnectionStatus() != MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
                {
                    this.btnIndAxisReset.Visible = false;
                    return;
                }

                var unitList = MController.GetInstance().GetMechUnitList();
                if (unitList == null || unitList.Count == 0)
                {
                    this.btnIndAxisReset.Visible = false;
                    return;

                }
                if (Braneza.DralaRaLab.BLL.Core.RobotController.IsVritualController)
                {
                    this.btnIndAxisReset.Visible = false;
                    return;
                }
                btnIndAxisReset.Visible = true;
            }, null);
        }

        /// <summary>
        /// Creates the reset dialog on first use and reuses it on later clicks, refreshing its
        /// contents before showing it modally. After the dialog closes, the mechanical-unit status
        /// handler runs directly so the panel reflects any reset.
        /// </summary>
        private void btnIndAxisReset_Click(object sender, EventArgs e)
        {
            if(_indAxisResetView == null)
            {
                _indAxisResetView = new IndAxisResetView();
            }

            _indAxisResetView.RefreshView();

            _indAxisResetView.ShowDialog();

            mechUnitStatusChangedHandler(null, null);
        }


        /// <summary>
        /// Queues a mechanical-unit status refresh, then queries the independent-axis state on the
        /// calling thread. A result of 0 logs the axis-motion warning; any other value returns
        /// quietly.
        /// </summary>
        private void indAxisStatusChangedHandler(object nothing, EventArgs nothing2)
        {
            SyncContext.Post((state) => {
                mechUnitStatusChangedHandler(null, null);
            }, null);

            if (MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving() != 0)
                return;

            Logger.PrintWarning(GetUseFailedStrs("【轴运动控制】"));
        }

        #region 手动模式下调试
        private void btnMovePoint_Click(object sender,EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Accepts a plugin view only when pluginId equals this control's ViewId. The view is added
        /// through AddFromPluginView on the control's own thread, using a blocking Invoke when
        /// called from another thread. The cast to UserControl assumes every observer passed here
        /// is one.
        /// </summary>
        public void UpdateView(string pluginId, IPluginViewObserver view, PluginParamsItem plugin, bool isAdd)
        {
            if (ViewId != pluginId)
                return;

            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    AddFromPluginView((UserControl)view, plugin, isAdd);
                }));
            }
            else
            {
                AddFromPluginView((UserControl)view, plugin, isAdd);
            }
        }
    }
}
