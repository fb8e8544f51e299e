/*
 * Lays out one robot panel and up to four external-unit panels from the controller's unit list. It
 * highlights whichever unit is active and keeps the step-grade radio buttons and step-size fields
 * in line with the controller. Clicks on a unit panel or a grade button only send a request to
 * MController; the panels and borders change when mechUnitActive runs, from mechUnitInit or from
 * mechUnitStatusChangedHandler after it rereads the active unit. activeMechUnitName and
 * currentMoveStepGrade are the shared state the click guards compare against, and the init and
 * handler paths write them under mechUnitStatusUpdateLock or moveStepUpdateLock. Control updates
 * from init and the handlers go through SyncContext.Post, and position format and position are
 * refreshed after the unit state under their own locks.
 */
using DevExpress.XtraEditors;
using DralaRa.Util;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IView = Braneza.DralaRaLab.UI.Presenter.IView;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class AxisControlViewV22 : XtraUserControl, IAxisControlViewV22, IView, IPluginViewObserver
    {
        #region 初始化和生命周期管理
        /// <summary>
        /// 机械单元初始化
        /// </summary>
        private void mechUnitInit()
        {
            // Everything below runs inside the posted callback, so a return in any lock block ends
            // the whole callback: with no unit list, no robot or no position object, the later
            // position-format and position refreshes are skipped too.
            SyncContext.Post((state) =>
            {
                // 机械单元状态
                lock (mechUnitStatusUpdateLock)
                {
                    // All four external panels are hidden first, so a panel filled by an earlier,
                    // longer unit list does not stay visible; only the slots filled in the loop
                    // below are shown again.
                    panEx1Image.Visible = false;
                    panEx1.Visible = false;
                    panEx2Image.Visible = false;
                    panEx2.Visible = false;
                    panEx3Image.Visible = false;
                    panEx3.Visible = false;
                    panEx4Image.Visible = false;
                    panEx4.Visible = false;

                    // A null or empty list leaves every external panel hidden, and the robot label
                    // and activeMechUnitName keep their previous values.
                    List<MMechUnit> mechUnitList = MController.GetInstance().GetMechUnitList();
                    if (mechUnitList == null || mechUnitList.Count == 0)
                        return;

                    // 默认第一个机器人选中，后续如果有变化，重新激活指定机械单元
                    MMechUnit robot = mechUnitList.Where(m => m.Type == MMechUnitType.MECH_UNIT_ROBOT).FirstOrDefault();
                    // Without any unit of robot type nothing is laid out, no unit is highlighted
                    // and the position refresh below does not run.
                    if (robot == null)
                        return;

                    // activeMechUnitName starts as the robot's name and is replaced by the first
                    // unit whose status is active, which may be an external unit; the click guards
                    // compare against this value.
                    activeMechUnitName = robot.Name;
                    MMechUnit activeMecUnit = mechUnitList.Where(m => m.Status == MMechUnitStatus.MECH_UNIT_STATUS_ACTIVE).FirstOrDefault();
                    if (activeMecUnit != null)
                        activeMechUnitName = activeMecUnit.Name;

                    // This label text is the key that mechUnitActive and unitRobotActive match
                    // against the active unit's name.
                    labRobotName.Text = robot.Name;
                    int slot = 0;
                    for (int i = 0; i < mechUnitList.Count; i++)
                    {
                        // The robot unit is skipped. The other units feed the four external panels
                        // in list order, and any past the fourth are ignored by the default case.
                        // For example, a list of A, robot, B puts A in panel 1 and B in panel 2.
                        if (mechUnitList[i] == robot)
                            continue;
                        // slot is raised before the null check, so a null entry still uses up a
                        // panel: with A, null, B the second panel stays hidden and B goes to the
                        // third.
                        slot++;

                        MMechUnit mechUnit = mechUnitList[i];
                        if (mechUnit == null)
                            continue;

                        switch (slot)
                        {
                            case 1:
                                // A unit with AxisNum of 1 or less gets the single-axis picture
                                // and one with 2 or more gets the multi-axis picture; the same
                                // rule is repeated for each panel.
                                panEx1Image.ContentImage = mechUnit.AxisNum <= 1
                                    ? Properties.Resources.mechunit_single_axis
                                    : Properties.Resources.mechunit_multi_axis_3;
                                // mechUnitActive and unitEx1Active later match this label text
                                // against the active unit's name.
                                labEx1Name.Text = mechUnit.Name;
                                panEx1Image.Visible = true;
                                panEx1.Visible = true;
                                break;
                            case 2:
                                panEx2Image.ContentImage = mechUnit.AxisNum <= 1
                                    ? Properties.Resources.mechunit_single_axis
                                    : Properties.Resources.mechunit_multi_axis_3;
                                labEx2Name.Text = mechUnit.Name;
                                panEx2Image.Visible = true;
                                panEx2.Visible = true;
                                break;
                            case 3:
                                panEx3Image.ContentImage = mechUnit.AxisNum <= 1
                                    ? Properties.Resources.mechunit_single_axis
                                    : Properties.Resources.mechunit_multi_axis_3;
                                labEx3Name.Text = mechUnit.Name;
                                panEx3Image.Visible = true;
                                panEx3.Visible = true;
                                break;
                            case 4:
                                panEx4Image.ContentImage = mechUnit.AxisNum <= 1
                                    ? Properties.Resources.mechunit_single_axis
                                    : Properties.Resources.mechunit_multi_axis_3;
                                labEx4Name.Text = mechUnit.Name;
                                panEx4Image.Visible = true;
                                panEx4.Visible = true;
                                break;
                            default:
                                break;
                        }
                    }

                    // activeMecUnit is null when no unit reports an active status; mechUnitActive
                    // then returns at once and borders and read-only states stay as they were,
                    // even though activeMechUnitName now holds the robot's name.
                    mechUnitActive(activeMecUnit);
                }

                //
                // 更新位置格式和位置
                //
                lock (positionFormatUpdateLock)
                {
                    // Returning here also skips the position block below, because both blocks sit
                    // in the same callback.
                    if (MelraLia.MController.GetInstance().GetPosition() == null)
                        return;
                    // The format is refreshed under positionFormatUpdateLock before the position
                    // block takes positionUpdateLock; each lock is held only for its own step.
                    refreshPositionFormat(MelraLia.MController.GetInstance().GetPosition().GetPosFormat());
                }

                lock (positionUpdateLock)
                {
                    if (MelraLia.MController.GetInstance().GetPosition() == null)
                        return;
                    MPosFormat curPosFormat = MelraLia.MController.GetInstance().GetPosition().GetPosFormat();
                    double[] curPosList = MelraLia.MController.GetInstance().GetPosition().GetCurrentPosition();
                    // The active unit is read again from the controller rather than taken from
                    // activeMechUnitName.
                    MMechUnit activeMechUnit = MelraLia.MController.GetInstance().GetActiveMechUnit();
                    M_ToolWobjMatchStatus toolWobjStatus = MelraLia.MController.GetInstance().GetToolWobjMatchStatus();
                    refreshPosition(curPosFormat, curPosList, activeMechUnit, toolWobjStatus);
                }


            }, null);
        }
        #endregion

        #region 机械单元按钮动作
        /// <summary>
        /// 激活机器人，如果当前未选中机器人
        /// </summary>
        private void unitRobotActive()
        {
            // Both sides are upper-cased, so a repeat click on the robot when it is already active
            // sends nothing; activeMechUnitName must be non-null here, and mechUnitInit and
            // mechUnitStatusChangedHandler set it.
            if (labRobotName.Text.ToUpper() == activeMechUnitName.ToUpper())
                return;

            // The operation is logged before the request, so it is logged whether or not the
            // controller accepts the switch.
            Logger.LogTranslatedOperation(GetStateChangedStrs("切换机械单元至{0}", labRobotName.Text));
            // Only a request: borders, read-only states and activeMechUnitName are not touched
            // here and change only when mechUnitActive runs through mechUnitStatusChangedHandler
            // or mechUnitInit.
            MelraLia.MController.GetInstance().MechUnitActive(labRobotName.Text);
        }

        /// <summary>
        /// The robot's panel, picture, name label and inoTableLayoutPanel9 all lead to the same
        /// request.
        /// </summary>
        private void panRobot_Click(object sender, EventArgs e)
        {
            unitRobotActive();
        }

        private void panRobotImage_Click(object sender, EventArgs e)
        {
            unitRobotActive();
        }

        private void labRobotName_Click(object sender, EventArgs e)
        {
            unitRobotActive();
        }

        private void inoTableLayoutPanel9_Click(object sender, EventArgs e)
        {
            unitRobotActive();
        }
        // external axes.
        private void unitEx1Active()
        {
            // Same guard as for the robot: a click on the first external unit while it is already
            // active, compared ignoring case, does nothing.
            if (labEx1Name.Text.ToUpper() == activeMechUnitName.ToUpper())
                return;

            Logger.LogTranslatedOperation(GetStateChangedStrs("切换机械单元至{0}", labEx1Name.Text));
            // The switch is requested by the name shown in the first external panel; the view
            // changes only after mechUnitActive runs for the new unit.
            MelraLia.MController.GetInstance().MechUnitActive(labEx1Name.Text);
        }

        /// <summary>
        /// Panel, picture and label of the first external unit share this action, as each external
        /// unit's three controls do below.
        /// </summary>
        private void panEx1_Click(object sender, EventArgs e)
        {
            unitEx1Active();
        }

        private void panEx1Image_Click(object sender, EventArgs e)
        {
            unitEx1Active();
        }

        private void labEx1Name_Click(object sender, EventArgs e)
        {
            unitEx1Active();
        }

        private void unitEx2Active()
        {
            // Same guard and request for the unit shown in the second external panel.
            if (labEx2Name.Text.ToUpper() == activeMechUnitName.ToUpper())
                return;

            Logger.LogTranslatedOperation(GetStateChangedStrs("切换机械单元至{0}", labEx2Name.Text));
            MelraLia.MController.GetInstance().MechUnitActive(labEx2Name.Text);
        }

        private void panEx2_Click(object sender, EventArgs e)
        {
            unitEx2Active();
        }

        private void panEx2Image_Click(object sender, EventArgs e)
        {
            unitEx2Active();
        }

        private void labEx2Name_Click(object sender, EventArgs e)
        {
            unitEx2Active();
        }

        private void unitEx3Active()
        {
            // Same guard and request for the unit shown in the third external panel.
            if (labEx3Name.Text.ToUpper() == activeMechUnitName.ToUpper())
                return;

            Logger.LogTranslatedOperation(GetStateChangedStrs("切换机械单元至{0}", labEx3Name.Text));
            MelraLia.MController.GetInstance().MechUnitActive(labEx3Name.Text);
        }

        private void panEx3_Click(object sender, EventArgs e)
        {
            unitEx3Active();
        }

        private void panEx3Image_Click(object sender, EventArgs e)
        {
            unitEx3Active();
        }

        private void labEx3Name_Click(object sender, EventArgs e)
        {
            unitEx3Active();
        }

        private void unitEx4Active()
        {
            // Same guard and request for the unit shown in the fourth external panel.
            if (labEx4Name.Text.ToUpper() == activeMechUnitName.ToUpper())
                return;

            Logger.LogTranslatedOperation(GetStateChangedStrs("切换机械单元至{0}", labEx4Name.Text));
            MelraLia.MController.GetInstance().MechUnitActive(labEx4Name.Text);
        }

        private void panEx4_Click(object sender, EventArgs e)
        {
            unitEx4Active();
        }

        private void panEx4Image_Click(object sender, EventArgs e)
        {
            unitEx4Active();
        }

        private void labEx4Name_Click(object sender, EventArgs e)
        {
            unitEx4Active();
        }
        #endregion

        #region 外部轴激活

        /// <summary>
        /// 特定机械单元和界面按钮的控制，机器人控制，外部轴激活后的特殊控制进行区分
        /// 非机器人激活时，统一控制
        /// </summary>
        /// <param name="activeMechUnit"></param>
        private void mechUnitActiveExt(MelraLia.MMechUnit activeMechUnit)
        {
            // Shared setup for every external branch of mechUnitActive: brake control in its
            // non-robot form, pose correction hidden, the cooperate controls shown only when ready
            // and the step fields in external layout; the callers pass a non-null unit.
            if (activeMechUnit == null)
                return;

            // 刹车按钮
            dynamicBrakeInit(false);

            // 校准
            btnPoseCorrect.Visible=false;

            // 轴配合
            labelCoordinate.Visible = false;
            // The cooperate label and switch are hidden first and shown again only when
            // cooperation is reported ready, so they do not stay visible from an earlier unit.
            switchCooperate.Visible = false;
            // The checks short-circuit, so GetCooperate is not called on a missing controller and
            // GetMechUnitCooperateIsReady is not called on a missing cooperate object.
            if (MelraLia.MController.GetInstance() != null && MelraLia.MController.GetInstance().GetCooperate() != null
                && MelraLia.MController.GetInstance().GetCooperate().GetMechUnitCooperateIsReady())
            {
                labelCoordinate.Visible = true;
                switchCooperate.Visible = true;
            }

            // 寸动步长
            mechUnitActiveRefreshMoveStep(false);
        }

        /// <summary>
        /// 刷新寸动步长界面
        /// </summary>
        private void mechUnitActiveRefreshMoveStep(bool isRobot)
        {
            // Only the stepped layout is touched, and only while continuous mode is not checked;
            // in continuous mode the fields keep whatever moveStepRefresh last set.
            if (isRobot)
            {
                if (!rbMoveContinue.Checked)
                {
                    // This text carries a unit suffix that the text written by moveStepRefresh
                    // does not, so the label shows whichever of the two ran last.
                    labJointStepSize.Text = UITools.GTR("关节步长") + "(°)";
                    // For the robot the position and pose step fields are shown in addition to the
                    // joint step.
                    labPositionStepSize.Visible = true;
                    txtPositionStepSize.Visible = true;
                    labPoseStepSize.Visible = true;
                    txtPoseStepSize.Visible = true;
                }
            }
            else
            {
                if (!rbMoveContinue.Checked)
                {
                    // For an external unit the suffix allows degrees or millimetres, and the
                    // position and pose step fields are hidden.
                    labJointStepSize.Text = UITools.GTR("关节步长") + "(°/mm)";
                    labPositionStepSize.Visible = false;
                    txtPositionStepSize.Visible = false;
                    labPoseStepSize.Visible = false;
                    txtPoseStepSize.Visible = false;
                }
            }
        }
        #endregion

        #region 机械单元激活状态发生变化
        /// <summary>
        /// 机械单元激活状态发生变化
        /// </summary>
        /// <param name="activeMechUnit"></param>
        private void mechUnitActive(MelraLia.MMechUnit activeMechUnit)
        {
            // Matches the unit's name, ignoring case, against the robot label and then the four
            // external labels in order; the first match wins, and a name that matches none leaves
            // the view unchanged.
            if (activeMechUnit == null)
                return;

            if (activeMechUnit.Name.EqualsIgnoreCase(labRobotName.Text))
            {
                // 机器人

                // 设置状态
                panRobot.Appearance.BorderColor = colorMechUnitActive;
                panEx1.Appearance.BorderColor = colorMechUnitNormal;
                panEx2.Appearance.BorderColor = colorMechUnitNormal;
                panEx3.Appearance.BorderColor = colorMechUnitNormal;
                panEx4.Appearance.BorderColor = colorMechUnitNormal;

                // Only while the robot is active are its coordinate, tool, work-object and load
                // combos editable, and every external coordinate combo is locked.
                combRobotCoord.ReadOnly = false;
                combRobotTool.ReadOnly = false;
                combRobotWobj.ReadOnly = false;
                combRobotLoad.ReadOnly = false;

                combEx1Coord.ReadOnly = true;
                combEx2Coord.ReadOnly = true;
                combEx3Coord.ReadOnly = true;
                combEx4Coord.ReadOnly = true;

                // Brake control is set up in its robot form; external branches get the non-robot
                // form through mechUnitActiveExt.
                dynamicBrakeInit(true);

                // 目前仅支持6轴机器人效准
                if (MelraLia.MController.GetInstance().GetRobotType() == MelraLia.M_RBTTYPE_E.RBTYPE_SIXR_A
                    && !RobotController.IsVritualController)
                {
                    // Pose correction is offered only for the RBTYPE_SIXR_A robot type on a
                    // controller that is not virtual; any other type or a virtual controller hides
                    // it.
                    btnPoseCorrect.Visible = true;
                }
                else
                    btnPoseCorrect.Visible = false;

                // The cooperate controls are always hidden while the robot itself is active.
                labelCoordinate.Visible = false;
                switchCooperate.Visible = false;

                // isRobotCoord stays true when there is no coordinate object; otherwise it is true
                // only for the joint or tool frame and false for every other frame type.
                bool isRobotCoord = true;
                if (MelraLia.MController.GetInstance().GetCoord() != null)
                    isRobotCoord =
                        MelraLia.MController.GetInstance().GetCoord().GetCurrentCoordType() ==
                        MelraLia.MCoordType.COORD_JOINT
                        || MelraLia.MController.GetInstance().GetCoord().GetCurrentCoordType() ==
                        MelraLia.MCoordType.COORD_TOOL;
                // External branches always pass true here, so only the robot's button refresh
                // depends on the current frame type.
                axisButtonRefresh(activeMechUnit, isRobotCoord);

                // Switches the step fields to the robot layout, unless continuous mode is checked.
                mechUnitActiveRefreshMoveStep(true);

            }
            else if (activeMechUnit.Name.EqualsIgnoreCase(labEx1Name.Text))
            {
                // 第一个外部轴

                // 设置状态
                if (MelraLia.MController.GetInstance().GetCooperate().GetRobotCooperateMechUnitName()
                    .EqualsIgnoreCase(activeMechUnit.Name))
                {
                    // 当前轴是机器人的配合轴
                    panRobot.Appearance.BorderColor = colorRobotCooperate;
                }
                else
                {
                    // The robot panel shows the cooperate color when this unit is the robot's
                    // cooperate unit and the normal color otherwise; this path expects
                    // GetCooperate to return an object.
                    panRobot.Appearance.BorderColor = colorMechUnitNormal;
                }
                // Exactly one panel border shows the active color, and the robot panel keeps the
                // color chosen just above.
                panEx1.Appearance.BorderColor = colorMechUnitActive;
                panEx2.Appearance.BorderColor = colorMechUnitNormal;
                panEx3.Appearance.BorderColor = colorMechUnitNormal;
                panEx4.Appearance.BorderColor = colorMechUnitNormal;

                // While an external unit is active the robot combos are locked and only that
                // unit's coordinate combo is editable.
                combRobotCoord.ReadOnly = true;
                combRobotTool.ReadOnly = true;
                combRobotWobj.ReadOnly = true;
                combRobotLoad.ReadOnly = true;

                combEx1Coord.ReadOnly = false;
                combEx2Coord.ReadOnly = true;
                combEx3Coord.ReadOnly = true;
                combEx4Coord.ReadOnly = true;

                // Runs the shared external setup; its null check cannot trigger here because the
                // unit was matched by name.
                mechUnitActiveExt(activeMechUnit);

                // The frame argument is always true for external units.
                axisButtonRefresh(activeMechUnit, true);
            }
            else if (activeMechUnit.Name.EqualsIgnoreCase(labEx2Name.Text))
            {
                // 第二个外部轴
                // 设置状态
                if (MelraLia.MController.GetInstance().GetCooperate().GetRobotCooperateMechUnitName()
                    .EqualsIgnoreCase(activeMechUnit.Name))
                {
                    // 当前轴是机器人的配合轴
                    panRobot.Appearance.BorderColor = colorRobotCooperate;
                }
                else
                {
                    // Same cooperate-color rule as for the first external unit.
                    panRobot.Appearance.BorderColor = colorMechUnitNormal;
                }

                panEx1.Appearance.BorderColor = colorMechUnitNormal;
                // The second external panel gets the active border.
                panEx2.Appearance.BorderColor = colorMechUnitActive;
                panEx3.Appearance.BorderColor = colorMechUnitNormal;
                panEx4.Appearance.BorderColor = colorMechUnitNormal;

                combRobotCoord.ReadOnly = true;
                combRobotTool.ReadOnly = true;
                combRobotWobj.ReadOnly = true;
                combRobotLoad.ReadOnly = true;

                combEx1Coord.ReadOnly = true;
                // Only the second unit's coordinate combo is editable.
                combEx2Coord.ReadOnly = false;
                combEx3Coord.ReadOnly = true;
                combEx4Coord.ReadOnly = true;

                // Shared external setup, then the axis buttons with the frame argument fixed to
                // true.
                mechUnitActiveExt(activeMechUnit);

                axisButtonRefresh(activeMechUnit, true);
            }
            else if (activeMechUnit.Name.EqualsIgnoreCase(labEx3Name.Text))
            {
                // 第三个外部轴

                // 设置状态
                if (MelraLia.MController.GetInstance().GetCooperate().GetRobotCooperateMechUnitName()
                    .EqualsIgnoreCase(activeMechUnit.Name))
                {
                    // 当前轴是机器人的配合轴
                    panRobot.Appearance.BorderColor = colorRobotCooperate;
                }
                else
                {
                    // Same cooperate-color rule as for the first external unit.
                    panRobot.Appearance.BorderColor = colorMechUnitNormal;
                }

                panEx1.Appearance.BorderColor = colorMechUnitNormal;
                panEx2.Appearance.BorderColor = colorMechUnitNormal;
                // The third external panel gets the active border.
                panEx3.Appearance.BorderColor = colorMechUnitActive;
                panEx4.Appearance.BorderColor = colorMechUnitNormal;

                combRobotCoord.ReadOnly = true;
                combRobotTool.ReadOnly = true;
                combRobotWobj.ReadOnly = true;
                combRobotLoad.ReadOnly = true;

                combEx1Coord.ReadOnly = true;
                combEx2Coord.ReadOnly = true;
                // Only the third unit's coordinate combo is editable.
                combEx3Coord.ReadOnly = false;
                combEx4Coord.ReadOnly = true;

                // Shared external setup, then the axis buttons with the frame argument fixed to
                // true.
                mechUnitActiveExt(activeMechUnit);

                axisButtonRefresh(activeMechUnit, true);
            }
            else if (activeMechUnit.Name.EqualsIgnoreCase(labEx4Name.Text))
            {
                // 第四个外部轴

                // 设置状态
                if (MelraLia.MController.GetInstance().GetCooperate().GetRobotCooperateMechUnitName()
                    .EqualsIgnoreCase(activeMechUnit.Name))
                {
                    // 当前轴是机器人的配合轴
                    panRobot.Appearance.BorderColor = colorRobotCooperate;
                }
                else
                {
                    // Same cooperate-color rule as for the first external unit.
                    panRobot.Appearance.BorderColor = colorMechUnitNormal;
                }

                panEx1.Appearance.BorderColor = colorMechUnitNormal;
                panEx2.Appearance.BorderColor = colorMechUnitNormal;
                panEx3.Appearance.BorderColor = colorMechUnitNormal;
                // The fourth external panel gets the active border.
                panEx4.Appearance.BorderColor = colorMechUnitActive;

                combRobotCoord.ReadOnly = true;
                combRobotTool.ReadOnly = true;
                combRobotWobj.ReadOnly = true;
                combRobotLoad.ReadOnly = true;

                combEx1Coord.ReadOnly = true;
                combEx2Coord.ReadOnly = true;
                combEx3Coord.ReadOnly = true;
                // Only the fourth unit's coordinate combo is editable.
                combEx4Coord.ReadOnly = false;

                // Shared external setup, then the axis buttons with the frame argument fixed to
                // true.
                mechUnitActiveExt(activeMechUnit);

                axisButtonRefresh(activeMechUnit, true);
            }
        }

        /// <summary>
        /// Both parameters are ignored; the new active unit is read from the controller inside the
        /// posted callback.
        /// </summary>
        private void mechUnitStatusChangedHandler(object nothing, EventArgs nothing2)
        {
            SyncContext.Post((state) =>
            {
                lock (mechUnitStatusUpdateLock)
                {
                    MMechUnit activeMechUnit = MelraLia.MController.GetInstance().GetActiveMechUnit();
                    // A null unit or one with an empty name ends the whole callback, so position
                    // format and position are not refreshed for that event.
                    if (activeMechUnit == null || string.IsNullOrEmpty(activeMechUnit.Name))
                        return;

                    // The click guards compare against this value, so once it is stored a click on
                    // the now active unit sends nothing.
                    activeMechUnitName = activeMechUnit.Name;
                    mechUnitActive(activeMechUnit);
                }

                //
                // 更新位置格式和位置
                //
                lock (positionFormatUpdateLock)
                {
                    // As in mechUnitInit, a missing position object ends the callback and skips
                    // the position block.
                    if (MelraLia.MController.GetInstance().GetPosition() == null)
                        return;
                    refreshPositionFormat(MelraLia.MController.GetInstance().GetPosition().GetPosFormat());
                }

                lock (positionUpdateLock)
                {
                    if (MelraLia.MController.GetInstance().GetPosition() == null)
                        return;
                    MPosFormat curPosFormat = MelraLia.MController.GetInstance().GetPosition().GetPosFormat();
                    double[] curPosList = MelraLia.MController.GetInstance().GetPosition().GetCurrentPosition();
                    // This second read of the active unit is a separate controller call from the
                    // one above.
                    MMechUnit activeMechUnit = MelraLia.MController.GetInstance().GetActiveMechUnit();
                    M_ToolWobjMatchStatus toolWobjStatus = MelraLia.MController.GetInstance().GetToolWobjMatchStatus();
                    refreshPosition(curPosFormat, curPosList, activeMechUnit, toolWobjStatus);
                }


            }, null);

        }
        #endregion

        #region 寸动步长按钮动作和状态发生变化
        /// <summary>
        /// Checks the radio button that matches grade and lays out the step fields for a robot or
        /// an external unit; currentMoveStepGrade is not changed here, and callers keep it.
        /// </summary>
        private void moveStepRefresh(MelraLia.M_MoveStepGrade grade, bool isRobot)
        {
            SyncContext.Post(state =>
            {
                // Each known grade checks exactly one radio button, with NONE checking the
                // continuous button; any other value falls to default and changes nothing.
                switch (grade)
                {
                    case MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_NONE:
                        rbMoveStepG1.Checked = false;
                        rbMoveStepG2.Checked = false;
                        rbMoveStepG3.Checked = false;
                        rbMoveStepU.Checked = false;
                        rbMoveContinue.Checked = true;
                        if (isRobot)
                        {
                            // In continuous mode every step field except the joint one is hidden,
                            // for robots and external units alike.
                            labJointStepSize.Text = UITools.GTR("关节步长");//"关节步长(°)"
                            labPositionStepSize.Visible = false;
                            txtPositionStepSize.Visible = false;
                            labPoseStepSize.Visible = false;
                            txtPoseStepSize.Visible = false;
                        }
                        else
                        {
                            labJointStepSize.Text = UITools.GTR("外部轴步长");//"外部轴步长(°/mm)"
                            labPositionStepSize.Visible = false;
                            txtPositionStepSize.Visible = false;
                            labPoseStepSize.Visible = false;
                            txtPoseStepSize.Visible = false;
                        }
                        break;
                    case MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_G1:
                        rbMoveStepG1.Checked = true;
                        rbMoveStepG2.Checked = false;
                        rbMoveStepG3.Checked = false;
                        rbMoveStepU.Checked = false;
                        rbMoveContinue.Checked = false;
                        if (isRobot)
                        {
                            // In a stepped grade the robot shows its position and pose step
                            // fields; G2, G3 and U below repeat this rule.
                            labJointStepSize.Text = UITools.GTR("关节步长");//"关节步长(°)"
                            labPositionStepSize.Visible = true;
                            txtPositionStepSize.Visible = true;
                            labPoseStepSize.Visible = true;
                            txtPoseStepSize.Visible = true;
                        }
                        else
                        {
                            // External units never show the position and pose step fields,
                            // whatever the grade.
                            labJointStepSize.Text = UITools.GTR("外部轴步长");//"外部轴步长(°/mm)"
                            labPositionStepSize.Visible = false;
                            txtPositionStepSize.Visible = false;
                            labPoseStepSize.Visible = false;
                            txtPoseStepSize.Visible = false;
                        }
                        break;
                    case MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_G2:
                        rbMoveStepG1.Checked = false;
                        rbMoveStepG2.Checked = true;
                        rbMoveStepG3.Checked = false;
                        rbMoveStepU.Checked = false;
                        rbMoveContinue.Checked = false;
                        if (isRobot)
                        {
                            labJointStepSize.Text = UITools.GTR("关节步长");//"关节步长(°)"
                            labPositionStepSize.Visible = true;
                            txtPositionStepSize.Visible = true;
                            labPoseStepSize.Visible = true;
                            txtPoseStepSize.Visible = true;

                        }
                        else
                        {
                            labJointStepSize.Text = UITools.GTR("外部轴步长");//"外部轴步长(°/mm)"
                            labPositionStepSize.Visible = false;
                            txtPositionStepSize.Visible = false;
                            labPoseStepSize.Visible = false;
                            txtPoseStepSize.Visible = false;
                        }
                        break;
                    case MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_G3:
                        rbMoveStepG1.Checked = false;
                        rbMoveStepG2.Checked = false;
                        rbMoveStepG3.Checked = true;
                        rbMoveStepU.Checked = false;
                        rbMoveContinue.Checked = false;
                        if (isRobot)
                        {
                            labJointStepSize.Text = UITools.GTR("关节步长");//"关节步长(°)"
                            labPositionStepSize.Visible = true;
                            txtPositionStepSize.Visible = true;
                            labPoseStepSize.Visible = true;
                            txtPoseStepSize.Visible = true;
                        }
                        else
                        {
                            labJointStepSize.Text = UITools.GTR("外部轴步长");//"外部轴步长(°/mm)"
                            labPositionStepSize.Visible = false;
                            txtPositionStepSize.Visible = false;
                            labPoseStepSize.Visible = false;
                            txtPoseStepSize.Visible = false;
                        }
                        break;
                    case MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_U:
                        rbMoveStepG1.Checked = false;
                        rbMoveStepG2.Checked = false;
                        rbMoveStepG3.Checked = false;
                        rbMoveStepU.Checked = true;
                        rbMoveContinue.Checked = false;
                        if (isRobot)
                        {
                            labJointStepSize.Text = UITools.GTR("关节步长");//"关节步长(°)"
                            labPositionStepSize.Visible = true;
                            txtPositionStepSize.Visible = true;
                            labPoseStepSize.Visible = true;
                            txtPoseStepSize.Visible = true;
                        }
                        else
                        {
                            labJointStepSize.Text = UITools.GTR("外部轴步长");//"外部轴步长(°/mm)"
                            labPositionStepSize.Visible = false;
                            txtPositionStepSize.Visible = false;
                            labPoseStepSize.Visible = false;
                            txtPoseStepSize.Visible = false;
                        }
                        break;
                    default:
                        break;
                }
            }, null);
        }


        /// <summary>
        /// 寸动步长初始化
        /// </summary>
        private void moveStepInit()
        {
            // Holding moveStepUpdateLock keeps this read and refresh from interleaving with
            // moveStepGradeChangedHandler.
            lock (moveStepUpdateLock)
            {
                // 当前寸动步长
                if (MelraLia.MController.GetInstance().GetMoveStep() != null)
                    currentMoveStepGrade = MelraLia.MController.GetInstance().GetMoveStep().GetGrade();

                // When GetMoveStep returns null, currentMoveStepGrade keeps its previous value;
                // isRobot stays true when there is no active unit, so the robot layout is the
                // fallback.
                bool isRobot = true;
                MelraLia.MMechUnit activeMechUnit = MelraLia.MController.GetInstance().GetActiveMechUnit();
                if (activeMechUnit != null
                    && activeMechUnit.Type != MelraLia.MMechUnitType.MECH_UNIT_ROBOT)
                    isRobot = false;

                moveStepRefresh(currentMoveStepGrade, isRobot);
            }
        }

        private void rbMoveContinue_Click(object sender, EventArgs e)
        {
            // A click on the grade already held in currentMoveStepGrade does nothing, not even
            // logging.
            if (currentMoveStepGrade == MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_NONE)
                return;

            Logger.LogTranslatedOperation(GetOperationStrs("关闭寸动"));

            // 检查界面可见性
            bool isRobot = true;
            // The layout follows the active unit's type, with the robot layout used when no unit
            // is active.
            MelraLia.MMechUnit activeMechUnit = MelraLia.MController.GetInstance().GetActiveMechUnit();
            if (activeMechUnit != null
                && activeMechUnit.Type != MelraLia.MMechUnitType.MECH_UNIT_ROBOT)
                isRobot = false;

            // Without a move-step object the click is logged, but no grade is sent and the radio
            // buttons are not refreshed.
            if (MelraLia.MController.GetInstance().GetMoveStep() == null)
                return;
            // On success the requested grade is shown at once; currentMoveStepGrade is not
            // assigned here and changes when moveStepGradeChangedHandler runs.
            if (MelraLia.MController.GetInstance().GetMoveStep().SetGrade(MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_NONE))
            {
                moveStepRefresh(MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_NONE, isRobot);
            }
            else
            {
                // On refusal the controller's actual grade is read back, stored and shown, which
                // undoes the click: if the controller stays at G1, G1 is checked again.
                if (MelraLia.MController.GetInstance().GetMoveStep() != null)
                    currentMoveStepGrade = MelraLia.MController.GetInstance().GetMoveStep().GetGrade();

                moveStepRefresh(currentMoveStepGrade, isRobot);
            }
        }

        private void rbMoveStepG1_Click(object sender, EventArgs e)
        {
            // Same flow as the continuous button, for G1: guard, log, request, then show either G1
            // or the grade read back.
            if (currentMoveStepGrade == MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_G1)
                return;

            Logger.LogTranslatedOperation(GetStateChangedStrs("切换寸动{0}", "(G1)"));

            // 检查界面可见性
            bool isRobot = true;
            MelraLia.MMechUnit activeMechUnit = MelraLia.MController.GetInstance().GetActiveMechUnit();
            if (activeMechUnit != null
                && activeMechUnit.Type != MelraLia.MMechUnitType.MECH_UNIT_ROBOT)
                isRobot = false;

            if (MelraLia.MController.GetInstance().GetMoveStep() == null)
                return;
            if (MelraLia.MController.GetInstance().GetMoveStep().SetGrade(MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_G1))
            {
                moveStepRefresh(MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_G1, isRobot);
            }
            else
            {
                if (MelraLia.MController.GetInstance().GetMoveStep() != null)
                    currentMoveStepGrade = MelraLia.MController.GetInstance().GetMoveStep().GetGrade();

                moveStepRefresh(currentMoveStepGrade, isRobot);
            }
        }

        /// <summary>
        /// Same flow as the continuous button, for G2.
        /// </summary>
        private void rbMoveStepG2_Click(object sender, EventArgs e)
        {
            if (currentMoveStepGrade == MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_G2)
                return;

            Logger.LogTranslatedOperation(GetStateChangedStrs("切换寸动{0}", "(G2)"));

            // 检查界面可见性
            bool isRobot = true;
            MelraLia.MMechUnit activeMechUnit = MelraLia.MController.GetInstance().GetActiveMechUnit();
            if (activeMechUnit != null
                && activeMechUnit.Type != MelraLia.MMechUnitType.MECH_UNIT_ROBOT)
                isRobot = false;

            if (MelraLia.MController.GetInstance().GetMoveStep() == null)
                return;
            if (MelraLia.MController.GetInstance().GetMoveStep().SetGrade(MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_G2))
            {
                moveStepRefresh(MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_G2, isRobot);
            }
            else
            {
                if (MelraLia.MController.GetInstance().GetMoveStep() != null)
                    currentMoveStepGrade = MelraLia.MController.GetInstance().GetMoveStep().GetGrade();

                moveStepRefresh(currentMoveStepGrade, isRobot);
            }
        }

        /// <summary>
        /// Same flow as the continuous button, for G3.
        /// </summary>
        private void rbMoveStepG3_Click(object sender, EventArgs e)
        {
            if (currentMoveStepGrade == MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_G3)
                return;

            Logger.LogTranslatedOperation(GetStateChangedStrs("切换寸动{0}", "(G3)"));

            // 检查界面可见性
            bool isRobot = true;
            MelraLia.MMechUnit activeMechUnit = MelraLia.MController.GetInstance().GetActiveMechUnit();
            if (activeMechUnit != null
                && activeMechUnit.Type != MelraLia.MMechUnitType.MECH_UNIT_ROBOT)
                isRobot = false;

            if (MelraLia.MController.GetInstance().GetMoveStep() == null)
                return;
            if (MelraLia.MController.GetInstance().GetMoveStep().SetGrade(MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_G3))
            {
                moveStepRefresh(MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_G3, isRobot);
            }
            else
            {
                if (MelraLia.MController.GetInstance().GetMoveStep() != null)
                    currentMoveStepGrade = MelraLia.MController.GetInstance().GetMoveStep().GetGrade();

                moveStepRefresh(currentMoveStepGrade, isRobot);
            }
        }

        /// <summary>
        /// Same flow as the continuous button, for U.
        /// </summary>
        private void rbMoveStepU_Click(object sender, EventArgs e)
        {
            if (currentMoveStepGrade == MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_U)
                return;

            Logger.LogTranslatedOperation(GetStateChangedStrs("切换寸动{0}", "(U)"));

            // 检查界面可见性
            bool isRobot = true;
            MelraLia.MMechUnit activeMechUnit = MelraLia.MController.GetInstance().GetActiveMechUnit();
            if (activeMechUnit != null
                && activeMechUnit.Type != MelraLia.MMechUnitType.MECH_UNIT_ROBOT)
                isRobot = false;

            if (MelraLia.MController.GetInstance().GetMoveStep() == null)
                return;
            if (MelraLia.MController.GetInstance().GetMoveStep().SetGrade(MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_U))
            {
                moveStepRefresh(MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_U, isRobot);
            }
            else
            {
                if (MelraLia.MController.GetInstance().GetMoveStep() != null)
                    currentMoveStepGrade = MelraLia.MController.GetInstance().GetMoveStep().GetGrade();

                moveStepRefresh(currentMoveStepGrade, isRobot);
            }
        }

        /// <summary>
        /// The first argument carries the new grade and is unboxed as M_MoveStepGrade; an argument
        /// that cannot be unboxed to this enum throws InvalidCastException.
        /// </summary>
        private void moveStepGradeChangedHandler(object grade, EventArgs nothing)
        {
            lock (moveStepUpdateLock)
            {
                // Storing the grade under moveStepUpdateLock keeps it in step with moveStepInit,
                // and the click guards then compare against it.
                currentMoveStepGrade = (M_MoveStepGrade)grade;

                // 检查界面可见性
                bool isRobot = true;
                MelraLia.MMechUnit activeMechUnit = MelraLia.MController.GetInstance().GetActiveMechUnit();
                if (activeMechUnit != null
                    && activeMechUnit.Type != MelraLia.MMechUnitType.MECH_UNIT_ROBOT)
                    isRobot = false;

                moveStepRefresh(currentMoveStepGrade, isRobot);
            }
        }


        #endregion

        #region 速度设置
        // 关节步长支持Enter
        private void txtJointStepSize_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to labSpeed only while the U grade is selected; in the other
            // grades the key is left alone.
            if (rbMoveStepU.Checked && e.KeyValue == (char) Keys.Enter)
                labSpeed.Focus();
        }

        // 位置步长支持Enter
        private void txtPositionStepSize_KeyDown(object sender, KeyEventArgs e)
        {
            // Same Enter handling as the joint step box, for the position step box.
            if (rbMoveStepU.Checked && e.KeyValue == (char) Keys.Enter)
                labSpeed.Focus();
        }
        #endregion
    }
}
