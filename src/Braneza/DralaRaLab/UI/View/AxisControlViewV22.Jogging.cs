/*
 * Drives the jogging part of an axis-control view. It shows or hides the dynamic-brake,
 * cooperation and singAreaHandle switches based on controller state, and keeps each switch in step
 * with controller events. It also turns mouse presses on twelve axis buttons into AxisMove start
 * and stop calls. Controller callbacks are posted through SyncContext and guarded by one lock per
 * switch group. The isXxxChangedByModel flags let a Toggled handler tell code-made switch changes
 * from user clicks. Button labels written by axisButtonRefresh are mapped back by recoverBtnText
 * into the keys that pick the jog axis, so label text links display and motion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class AxisControlViewV22 : DevExpress.XtraEditors.XtraUserControl,
        UI.Presenter.IAxisControlViewV22, UI.Presenter.IView,
        Braneza.DralaRaLab.BLL.PluginManager.IPluginViewObserver
    {
        #region ------------- 动态制动控件 -------------
        /// <summary>
        /// Decides whether the dynamic-brake label and switch are shown, and when refreshTogg is
        /// true also copies the controller's brake status into the switch. A false refreshTogg
        /// gives a visibility-only pass.
        /// </summary>
        private void dynamicBrakeInit(bool refreshTogg)
        {
            // Posting runs the body on the thread SyncContext represents rather than the caller's,
            // so the caller returns before any control is touched.
            SyncContext.Post(state =>
            {
                // Shares dynamicBrakeUpdateLock with dynamicBrakeStatusChangedHandler, so the
                // flag-set, write, flag-clear sequences of the two cannot interleave.
                lock (dynamicBrakeUpdateLock)
                {
                    //控制器类型判断，不是SR返回
                    if (MelraLia.MController.GetInstance().GetRobotType() != MelraLia.M_RBTTYPE_E.RBTYPE_SCARA_R
                        && MelraLia.MController.GetInstance().GetRobotType() != MelraLia.M_RBTTYPE_E.RBTYPE_SCARA_R)
                    {
                        // Any robot type other than RBTYPE_SCARA_R hides both controls, and the
                        // early return also skips the status sync below.
                        this.labDynamicBrake.Visible = false;
                        this.switchDynamicBrake.Visible = false;
                        return;
                    }

                    //机械单元为空F时，动态制动按钮灰掉
                    List<MelraLia.MMechUnit> mechList = MelraLia.MController.GetInstance().GetMechUnitList();
                    // Requires at least one unit whose Type is robot and Status is active. For
                    // example, a list holding only an active external-axis unit counts 0 robots
                    // and hides the switch, as does a null or empty list.
                    if (mechList == null || mechList.Count == 0
                        || (mechList.Count((m) => m.Type == MelraLia.MMechUnitType.MECH_UNIT_ROBOT && m.Status == MelraLia.MMechUnitStatus.MECH_UNIT_STATUS_ACTIVE) == 0))
                    {
                        this.labDynamicBrake.Visible = false;
                        this.switchDynamicBrake.Visible = false;
                        return;
                    }

                    //虚拟控制器
                    if (BLL.Core.RobotController.IsVritualController)
                    {
                        // A virtual controller hides the controls even when a suitable robot unit
                        // exists.
                        this.labDynamicBrake.Visible = false;
                        this.switchDynamicBrake.Visible = false;
                        return;
                    }
                    // Reached only after all three checks pass, and set before the refreshTogg
                    // test so a visibility-only call still shows the controls.
                    this.labDynamicBrake.Visible = true;
                    this.switchDynamicBrake.Visible = true;

                    //定时刷新各控件状态
                    if (!refreshTogg)
                        return;

                    //连接状态判断
                    if (MelraLia.MController.GetInstance().GetConnection() == null ||
                        MelraLia.MController.GetInstance().GetConnection().GetConnectionStatus() != MelraLia.MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
                        return;

                    // 动态制动状态判断
                    if (MelraLia.MController.GetInstance().GetDynamicBrake() == null)
                        return;
                    // When the switch already matches the controller, IsOn is not written and the
                    // flag is never raised.
                    if (this.switchDynamicBrake.IsOn == MelraLia.MController.GetInstance().GetDynamicBrake().GetStatus())
                        return;
                    // Raising the flag before writing IsOn makes switchDynamicBrake_Toggled, if
                    // the write raises it, return without logging or calling Toggle.
                    this.isDynamicBrakeChangedByModel = true;
                    this.switchDynamicBrake.IsOn = MelraLia.MController.GetInstance().GetDynamicBrake().GetStatus();
                    this.isDynamicBrakeChangedByModel = false;
                }
            }, null);
        }
        
        /// <summary>
        /// Handles a user flip of the brake switch. The change is logged and sent with Toggle(),
        /// and a false return flips the switch back so it still shows the controller's state. On a
        /// virtual controller nothing is sent to the controller.
        /// </summary>
        private void switchDynamicBrake_Toggled(object sender, EventArgs e)
        {
            if (!BLL.Core.RobotController.IsVritualController)
            {
                // A model-made change is consumed here, clearing the flag and returning, so code
                // that sets IsOn never loops back into Toggle().
                if (this.isDynamicBrakeChangedByModel)
                {
                    this.isDynamicBrakeChangedByModel = false;
                    return;
                }
                BLL.Log.Logger.LogOperation(GetOperationStrs(this.switchDynamicBrake.IsOn ? UITools.GTR("打开动态制动") : UITools.GTR("关闭动态制动")));

                if (MelraLia.MController.GetInstance().GetDynamicBrake() == null)
                    return;
                // Toggle takes no value, so the controller flips its own state rather than being
                // set to IsOn. The revert is wrapped in the flag so it does not call Toggle a
                // second time.
                if (!MelraLia.MController.GetInstance().GetDynamicBrake().Toggle())
                {
                    this.isDynamicBrakeChangedByModel = true;
                    this.switchDynamicBrake.IsOn = !this.switchDynamicBrake.IsOn;
                    this.isDynamicBrakeChangedByModel = false;
                }
            }
            else
            {
                // IsFirstOpenView silences only the first Toggled on a virtual controller. It is
                // cleared after every pass, so each later toggle prints the message, and the
                // switch stays where the user put it.
                if(!this.IsFirstOpenView)
                BLL.Log.Logger.PrintMessage("当前版本虚拟控制器暂不支持此功能！");
                this.IsFirstOpenView = false;

            }

        }

        /// <summary>
        /// Receives the controller's brake status as a boxed bool. The cast happens inside the
        /// posted lambda, so a non-bool status fails there on the SyncContext thread, not in the
        /// raiser.
        /// </summary>
        private void dynamicBrakeStatusChangedHandler(Object status, EventArgs nothing)
        {
            SyncContext.Post(state =>
            {
                lock (dynamicBrakeUpdateLock)
                {
                    // Skips the write when the switch already shows the pushed status, mirroring
                    // the check in dynamicBrakeInit.
                    if (this.switchDynamicBrake.IsOn == (bool)status)
                        return;
                    this.isDynamicBrakeChangedByModel = true;
                    this.switchDynamicBrake.IsOn = (bool)status;
                    this.isDynamicBrakeChangedByModel = false;
                }
            }, null);
        }
        #endregion

        #region ------------- 协同搬运控件 -------------

        /// <summary>
        /// Handles a user flip of the cooperation switch. Turning on sends the trimmed name of the
        /// active unit, turning off sends an empty name, and a false result from
        /// RobotCooperateMechUnit flips the switch back under the flag.
        /// </summary>
        private void switchCooperate_Toggled(object sender, EventArgs e)
        {
            if (this.isCooperateChangedByModel)
            {
                this.isCooperateChangedByModel = false;
                return;
            }
            // Logged before the GetCooperate null check, so the operation is recorded even when no
            // cooperate object exists and nothing is sent.
            BLL.Log.Logger.LogTranslatedOperation(GetOperationStrs(this.switchCooperate.IsOn ? UITools.GTR("打开机器人协调") : UITools.GTR("关闭机器人协调")));

            if (MelraLia.MController.GetInstance().GetCooperate() == null)
                return;
            if (this.switchCooperate.IsOn == true)
            {
                MelraLia.MMechUnit activeMechUnit = MelraLia.MController.GetInstance().GetActiveMechUnit();
                // The active unit must exist, must not be a robot, and must have a non-empty name.
                // For example, with the robot itself active this branch is skipped, the message is
                // printed, and the switch stays on because no revert happens there.
                if (activeMechUnit != null && activeMechUnit.Type != MelraLia.MMechUnitType.MECH_UNIT_ROBOT && !string.IsNullOrEmpty(activeMechUnit.Name))
                {
                    // Trim is applied only to the sent name; the emptiness test above uses the
                    // untrimmed Name.
                    if (!MelraLia.MController.GetInstance().GetCooperate().RobotCooperateMechUnit(activeMechUnit.Name.Trim()))
                    {
                        this.isCooperateChangedByModel = true;
                        this.switchCooperate.IsOn = !this.switchCooperate.IsOn;
                        this.isCooperateChangedByModel = false;
                    }
                }
                else 
                {
                    BLL.Log.Logger.PrintTranslatedMessage(UITools.GTR("目标机械单元有误，机器人协调打开失败"));
                }
            }
            else
            {
                // An empty name is the off request, the same convention
                // robotCooperateMechUnitNameChangedHandler reads back: an empty name means off.
                if (!MelraLia.MController.GetInstance().GetCooperate().RobotCooperateMechUnit(""))
                {
                    this.isCooperateChangedByModel = true;
                    this.switchCooperate.IsOn = !this.switchCooperate.IsOn;
                    this.isCooperateChangedByModel = false;
                }
            }
        }

        /// <summary>
        /// Mirrors a controller-pushed cooperation target. A non-empty name turns the switch on and
        /// gives panRobot the colorRobotCooperate border, and an empty name turns it off with
        /// colorMechUnitNormal. mechUnitName must be non-null because ToString is called on it.
        /// </summary>
        private void robotCooperateMechUnitNameChangedHandler(Object mechUnitName, EventArgs e)
        {
            SyncContext.Post(state =>
            {
                lock (cooperateUpdateLock)
                {
                    bool togg = mechUnitName.ToString().Length > 0;
                    if (togg)
                    {
                        // The border colour is set before the equality check, so it follows every
                        // event even when the switch already matches.
                        this.panRobot.Appearance.BorderColor = this.colorRobotCooperate;
                    }
                    else
                    {
                        this.panRobot.Appearance.BorderColor = this.colorMechUnitNormal;
                    }
                    if (this.switchCooperate.IsOn == togg)
                        return;
                    // Flag-wrapped write so switchCooperate_Toggled returns at once instead of
                    // sending RobotCooperateMechUnit again.
                    this.isCooperateChangedByModel = true;
                    this.switchCooperate.IsOn = togg;
                    this.isCooperateChangedByModel = false;
                }
            }, null);
        }

        #endregion

        #region ------------- 奇异穿越控件 -------------
        /// <summary>
        /// Decides singAreaHandle visibility and, with refreshTogg, syncs its status. Unlike
        /// dynamicBrakeInit, the connection check comes first and returns without touching
        /// visibility, so the controls keep their previous visibility while disconnected.
        /// </summary>
        private void singAreaHandleInit(bool refreshTogg)
        {
            SyncContext.Post(state =>
            {
                lock (singAreaHandleUpdateLock)
                {
                    if (MelraLia.MController.GetInstance().GetConnection() == null ||
                        MelraLia.MController.GetInstance().GetConnection().GetConnectionStatus() != MelraLia.MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
                        return;
                    //虚拟控制器
                    if (BLL.Core.RobotController.IsVritualController)
                    {
                        this.labSingAreaHandle.Visible = false;
                        this.switchSingAreaHandle.Visible = false;
                        return;
                    }
                    // Shown only when the robot unit has exactly 6 axes; for example, a 4-axis
                    // robot hides the switch.
                    if (MelraLia.MController.GetInstance().GetRobotMechUnitAxisNum() != 6)
                    {
                        this.labSingAreaHandle.Visible = false;
                        this.switchSingAreaHandle.Visible = false;
                        return;
                    }
                    this.labSingAreaHandle.Visible = true;
                    this.switchSingAreaHandle.Visible = true;

                    //定时刷新各控件状态
                    if (!refreshTogg)
                        return;

                    // Status sync happens only on a refresh pass and when a singAreaHandle object
                    // exists.
                    if (MelraLia.MController.GetInstance().GetSingAreaHandle() == null)
                        return;
                    if (this.switchSingAreaHandle.IsOn == MelraLia.MController.GetInstance().GetSingAreaHandle().GetStatus())
                        return;
                    // Flag set before the write so switchSingAreaHandle_Toggled skips the
                    // SetStatus call this write could trigger.
                    this.isSingAreaHandleChangedByModel = true;
                    this.switchSingAreaHandle.IsOn = MelraLia.MController.GetInstance().GetSingAreaHandle().GetStatus();
                    this.isSingAreaHandleChangedByModel = false;
                }
            }, null);
        }

        /// <summary>
        /// Sends the switch position explicitly with SetStatus(IsOn), unlike the brake's Toggle().
        /// A false return flips the switch back under the flag so the revert sends nothing.
        /// </summary>
        private void switchSingAreaHandle_Toggled(object sender, EventArgs e)
        {
            if (this.isSingAreaHandleChangedByModel)
            {
                this.isSingAreaHandleChangedByModel = false;
                return;
            }
            // Logged before the null check, so a flip with no singAreaHandle object is recorded
            // but not sent.
            BLL.Log.Logger.LogTranslatedOperation(GetOperationStrs(this.switchSingAreaHandle.IsOn ? UITools.GTR("打开奇异穿越") : UITools.GTR("关闭奇异穿越")));

            if (MelraLia.MController.GetInstance().GetSingAreaHandle() == null)
                return;
            if (!MelraLia.MController.GetInstance().GetSingAreaHandle().SetStatus(this.switchSingAreaHandle.IsOn))
            {
                this.isSingAreaHandleChangedByModel = true;
                this.switchSingAreaHandle.IsOn = !this.switchSingAreaHandle.IsOn;
                this.isSingAreaHandleChangedByModel = false;
            }
        }

        /// <summary>
        /// Same pattern as the brake handler: the boxed bool is cast inside the posted lambda, and
        /// the write is flag-wrapped under singAreaHandleUpdateLock.
        /// </summary>
        private void singAreaHandleStatusChangedHandler(Object status, EventArgs nothing)
        {
            SyncContext.Post(state =>
            {
                lock (singAreaHandleUpdateLock)
                {
                    if (this.switchSingAreaHandle.IsOn == (bool)status)
                        return;
                    this.isSingAreaHandleChangedByModel = true;
                    this.switchSingAreaHandle.IsOn = (bool)status;
                    this.isSingAreaHandleChangedByModel = false;
                }
            }, null);
        }

        #endregion

        #region ------------- 坐标轴控制控件 -------------
        /// <summary>
        /// Event handler that forces a full pass, covering both visibility and status, whenever it
        /// is raised.
        /// </summary>
        private void singAreaHandleStatusChangeConnection(object sender, EventArgs e)
        {
            singAreaHandleInit(true);
        }

        /// <summary>
        /// Groups the six increase and six decrease buttons in axis order 1 to 6 and subscribes
        /// their mouse events. It must run once, because each += adds another subscription and a
        /// second run would send every AxisMove twice.
        /// </summary>
        private void axisButtonFormat()
        {
            this._jogIncButtons = new DevExpress.XtraEditors.SimpleButton[]{
                this.btnAxis1Inc,this.btnAxis2Inc,this.btnAxis3Inc,
                this.btnAxis4Inc,this.btnAxis5Inc,this.btnAxis6Inc};
            foreach (DevExpress.XtraEditors.SimpleButton btn in this._jogIncButtons)
            {
                // MouseLeave is paired with MouseUp, so dragging off a held button still sends
                // BTN_UP.
                btn.MouseDown += axisIncButtonPress;
                btn.MouseUp += axisIncButtonRelease;
                btn.MouseLeave += axisIncButtonMouseLeave;
            }

            this._jogDecButtons = new DevExpress.XtraEditors.SimpleButton[]{
                this.btnAxis1Dec,this.btnAxis2Dec,this.btnAxis3Dec,
                this.btnAxis4Dec,this.btnAxis5Dec,this.btnAxis6Dec};
            foreach (DevExpress.XtraEditors.SimpleButton btn in this._jogDecButtons)
            {
                btn.MouseDown += axisDecButtonPress;
                btn.MouseUp += axisDecButtonRelease;
                btn.MouseLeave += axisDecButtonMouseLeave;
            }
        }

        /// <summary>
        /// Hides all twelve buttons, then shows the first AxisNum pairs and sets their labels. For
        /// example, AxisNum 4 in joint mode shows J1± to J4±, and any AxisNum above 6 still shows
        /// only six pairs.
        /// </summary>
        private void axisButtonRefresh(MelraLia.MMechUnit activeMechUnit, bool isJoint)
        {
            try
            {
                // A null unit returns before anything is hidden, so buttons keep their previous
                // state.
                if (activeMechUnit == null)
                {
                    return;
                }
                
                this.btnAxis1Inc.Visible = false;
                this.btnAxis1Dec.Visible = false;
                this.btnAxis2Inc.Visible = false;
                this.btnAxis2Dec.Visible = false;
                this.btnAxis3Inc.Visible = false;
                this.btnAxis3Dec.Visible = false;
                this.btnAxis4Inc.Visible = false;
                this.btnAxis4Dec.Visible = false;
                this.btnAxis5Inc.Visible = false;
                this.btnAxis5Dec.Visible = false;
                this.btnAxis6Inc.Visible = false;
                this.btnAxis6Dec.Visible = false;

                // A 0 result from IsAnyIndAxisOnMoving returns here with every button left hidden.
                if (MelraLia.MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving() == 0)
                {                  
                    return;
                }

                // isJoint picks J-style labels; otherwise Cartesian labels are used with order X,
                // Y, Z, RZ, RY, RX.
                if (isJoint)
                {
                    if (activeMechUnit.AxisNum > 0)
                    {
                        this.btnAxis1Inc.Text = "J1+";
                        this.btnAxis1Inc.Visible = true;
                        this.btnAxis1Dec.Text = "J1-";
                        this.btnAxis1Dec.Visible = true;
                    }
                    if (activeMechUnit.AxisNum > 1)
                    {
                        this.btnAxis2Inc.Text = "J2+";
                        this.btnAxis2Inc.Visible = true;
                        this.btnAxis2Dec.Text = "J2-";
                        this.btnAxis2Dec.Visible = true;
                    }
                    if (activeMechUnit.AxisNum > 2)
                    {
                        this.btnAxis3Inc.Text = "J3+";
                        this.btnAxis3Inc.Visible = true;
                        this.btnAxis3Dec.Text = "J3-";
                        this.btnAxis3Dec.Visible = true;
                    }
                    if (activeMechUnit.AxisNum > 3)
                    {
                        this.btnAxis4Inc.Text = "J4+";
                        this.btnAxis4Inc.Visible = true;
                        this.btnAxis4Dec.Text = "J4-";
                        this.btnAxis4Dec.Visible = true;
                    }
                    if (activeMechUnit.AxisNum > 4)
                    {
                        this.btnAxis5Inc.Text = "J5+";
                        this.btnAxis5Inc.Visible = true;
                        this.btnAxis5Dec.Text = "J5-";
                        this.btnAxis5Dec.Visible = true;
                    }
                    if (activeMechUnit.AxisNum > 5)
                    {
                        this.btnAxis6Inc.Text = "J6+";
                        this.btnAxis6Inc.Visible = true;
                        this.btnAxis6Dec.Text = "J6-";
                        this.btnAxis6Dec.Visible = true;
                    }

                    // Track units rename labels after visibility is decided, without changing it.
                    // For example, an XZ track with AxisNum 2 shows JX± and JZ±, and hidden
                    // buttons may still get renamed text.
                    if(activeMechUnit.Type==MelraLia.MMechUnitType.MECH_UNIT_XYZ_AXIS_TRACK)
                    {
                        this.btnAxis1Inc.Text = "JX+";
                        this.btnAxis1Dec.Text = "JX-";
                        this.btnAxis2Inc.Text = "JY+";
                        this.btnAxis2Dec.Text = "JY-";
                        this.btnAxis3Inc.Text = "JZ+";
                        this.btnAxis3Dec.Text = "JZ-";
                    }
                    else if(activeMechUnit.Type==MelraLia.MMechUnitType.MECH_UNIT_XZ_AXIS_TRACK)
                    {
                        this.btnAxis1Inc.Text = "JX+";
                        this.btnAxis1Dec.Text = "JX-";
                        this.btnAxis2Inc.Text = "JZ+";
                        this.btnAxis2Dec.Text = "JZ-";                       
                    }
                    else if (activeMechUnit.Type == MelraLia.MMechUnitType.MECH_UNIT_YZ_AXIS_TRACK)
                    {
                        this.btnAxis1Inc.Text = "JY+";
                        this.btnAxis1Dec.Text = "JY-";
                        this.btnAxis2Inc.Text = "JZ+";
                        this.btnAxis2Dec.Text = "JZ-";
                    }
                    else
                    {
                        // Other unit types rewrite J1 to J3 with the same texts set above, so the
                        // first three labels end as J1 to J3 whether or not those buttons are
                        // visible.
                        this.btnAxis1Inc.Text = "J1+";
                        this.btnAxis1Dec.Text = "J1-";
                        this.btnAxis2Inc.Text = "J2+";
                        this.btnAxis2Dec.Text = "J2-";
                        this.btnAxis3Inc.Text = "J3+";
                        this.btnAxis3Dec.Text = "J3-";
                    }

                }
                else
                {
                    if (activeMechUnit.AxisNum > 0)
                    {
                        this.btnAxis1Inc.Text = "X+";
                        this.btnAxis1Inc.Visible = true;
                        this.btnAxis1Dec.Text = "X-";
                        this.btnAxis1Dec.Visible = true;
                    }
                    if (activeMechUnit.AxisNum > 1)
                    {
                        this.btnAxis2Inc.Text = "Y+";
                        this.btnAxis2Inc.Visible = true;
                        this.btnAxis2Dec.Text = "Y-";
                        this.btnAxis2Dec.Visible = true;
                    }
                    if (activeMechUnit.AxisNum > 2)
                    {
                        this.btnAxis3Inc.Text = "Z+";
                        this.btnAxis3Inc.Visible = true;
                        this.btnAxis3Dec.Text = "Z-";
                        this.btnAxis3Dec.Visible = true;
                    }
                    if (activeMechUnit.AxisNum > 3)
                    {
                        this.btnAxis4Inc.Text = "RZ+";
                        this.btnAxis4Inc.Visible = true;
                        this.btnAxis4Dec.Text = "RZ-";
                        this.btnAxis4Dec.Visible = true;
                    }
                    if (activeMechUnit.AxisNum > 4)
                    {
                        this.btnAxis5Inc.Text = "RY+";
                        this.btnAxis5Inc.Visible = true;
                        this.btnAxis5Dec.Text = "RY-";
                        this.btnAxis5Dec.Visible = true;
                    }
                    if (activeMechUnit.AxisNum > 5)
                    {
                        this.btnAxis6Inc.Text = "RX+";
                        this.btnAxis6Inc.Visible = true;
                        this.btnAxis6Dec.Text = "RX-";
                        this.btnAxis6Dec.Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is only logged, leaving the buttons in whatever state was reached,
                // possibly all hidden.
                BLL.Log.Logger.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// Reads the current coordinate type and refreshes the buttons on the SyncContext thread.
        /// Both COORD_JOINT and COORD_WOBJ count as joint and get J labels, and a null coord object
        /// leaves the buttons untouched.
        /// </summary>
        private void axisButtonInit()
        {
            SyncContext.Post(state =>
            {
                lock (axisButtonUpdateLock)
                {
                    
                    if (MelraLia.MController.GetInstance().GetCoord() == null)
                        return;

                    MelraLia.MCoordType currenCoordType = MelraLia.MController.GetInstance().GetCoord().GetCurrentCoordType();
                    bool pageType = currenCoordType == MelraLia.MCoordType.COORD_JOINT || currenCoordType == MelraLia.MCoordType.COORD_WOBJ;
                    axisButtonRefresh(MelraLia.MController.GetInstance().GetActiveMechUnit(), pageType);
                }
            }, null);
        }

        /// <summary>
        /// Maps a button's shown label back to the key used in _jogAxisID4 and _jogAxisID6. For
        /// example "JZ+" on a MECH_UNIT_XZ_AXIS_TRACK unit gives "J2+", while the same text on a MECH_UNIT_XYZ_AXIS_TRACK unit
        /// gives "J3+". Text with no rename, such as "X+" or "J4-", is returned unchanged.
        /// </summary>
        private string recoverBtnText(string btnText)
        {
            // Type is read directly from the result, so this needs an active mech unit; a null one
            // throws here.
            MelraLia.MMechUnit activeMechUnit = MelraLia.MController.GetInstance().GetActiveMechUnit();
            string axisName = string.Empty;
            if (activeMechUnit.Type == MelraLia.MMechUnitType.MECH_UNIT_XYZ_AXIS_TRACK)
            {
                switch (btnText)
                {
                    case "JX+":
                        axisName = "J1+";
                        break;
                    case "JX-":
                        axisName = "J1-";
                        break;
                    case "JY+":
                        axisName = "J2+";
                        break;
                    case "JY-":
                        axisName = "J2-";
                        break;
                    case "JZ+":
                        axisName = "J3+";
                        break;
                    case "JZ-":
                        axisName = "J3-";
                        break;
                    default:
                        break;
                }
            }
            else if (activeMechUnit.Type == MelraLia.MMechUnitType.MECH_UNIT_XZ_AXIS_TRACK)
            {
                switch (btnText)
                {
                    case "JX+":
                        axisName = "J1+";
                        break;
                    case "JX-":
                        axisName = "J1-";
                        break;
                    case "JZ+":
                        axisName = "J2+";
                        break;
                    case "JZ-":
                        axisName = "J2-";
                        break;
                    default:
                        break;
                }
            }
            else if (activeMechUnit.Type == MelraLia.MMechUnitType.MECH_UNIT_YZ_AXIS_TRACK)
            {
                switch (btnText)
                {
                    case "JY+":
                        axisName = "J1+";
                        break;
                    case "JY-":
                        axisName = "J1-";
                        break;
                    case "JZ+":
                        axisName = "J2+";
                        break;
                    case "JZ-":
                        axisName = "J2-";
                        break;
                    default:
                        break;
                }
            }
            // An empty axisName means no case matched, including a track label under a different
            // unit type. For example, "JY+" on an XZ track comes back unchanged as "JY+".
            return axisName == string.Empty ? btnText : axisName;
        }

        /// <summary>
        /// Starts a positive jog on a left-button press. The recovered key selects the axis from
        /// _jogAxisID4 when the active unit has 4 axes, otherwise from _jogAxisID6.
        /// </summary>
        private void axisIncButtonPress(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            DevExpress.XtraEditors.SimpleButton btn = sender as DevExpress.XtraEditors.SimpleButton;
            if (btn == null)
                return;
            // One flag serves all twelve buttons; release and leave read it to decide whether to
            // log. It is set before the motion null check, so a press is logged even when nothing
            // is sent.
            this._axisMoveButtonPressed = true;
            BLL.Log.Logger.LogOperation(GetBtnStateStrs(btn.Text, BtnState.Press));
            string key = recoverBtnText(btn.Text);
            if (MelraLia.MController.GetInstance().GetMotion() == null)
                return;
            //当前机械单元为4轴机器人时不让操作6轴按钮
            MelraLia.MController.GetInstance().GetMotion().AxisMove(MelraLia.MController.GetInstance().GetActiveMechUnitAxisNum() == 4 ? _jogAxisID4[key] : _jogAxisID6[key],
                   MelraLia.M_ROTATE_DIR.POSITIVE, MelraLia.M_PRESS_STATE.BTN_DOWN);
        }

        /// <summary>
        /// Ends a positive jog. The release is logged only if a press set the flag, but BTN_UP is
        /// sent either way, so a stray release still sends a stop.
        /// </summary>
        private void axisIncButtonRelease(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            DevExpress.XtraEditors.SimpleButton btn = sender as DevExpress.XtraEditors.SimpleButton;
            if (btn == null)
                return;
            if (_axisMoveButtonPressed)
            {
                // Clearing the flag here stops a later MouseLeave from the same button sending a
                // second BTN_UP.
                this._axisMoveButtonPressed = false;
                BLL.Log.Logger.LogOperation(GetBtnStateStrs(btn.Text, BtnState.Release));
            }
            string key = recoverBtnText(btn.Text);

            if (MelraLia.MController.GetInstance().GetMotion() == null)
                return;
            MelraLia.MController.GetInstance().GetMotion().AxisMove(MelraLia.MController.GetInstance().GetActiveMechUnitAxisNum() == 4 ? _jogAxisID4[key] : _jogAxisID6[key],
                     MelraLia.M_ROTATE_DIR.POSITIVE, MelraLia.M_PRESS_STATE.BTN_UP);
        }

        /// <summary>
        /// Sends BTN_UP when the pointer leaves during a press. The flag is not cleared, so a
        /// following MouseUp on the button still logs and sends BTN_UP again.
        /// </summary>
        private void axisIncButtonMouseLeave(object sender, EventArgs e)
        {
            if (!_axisMoveButtonPressed)
                return;
            if (MelraLia.MController.GetInstance().GetMotion() == null)
                return;
            DevExpress.XtraEditors.SimpleButton btn = sender as DevExpress.XtraEditors.SimpleButton;
            if (btn == null)
                return;
            BLL.Log.Logger.LogOperation(GetBtnStateStrs(btn.Text, BtnState.Release));
            // The key is recovered from the current label, so the stop targets the same table
            // entry the press used as long as the label and active unit have not changed in
            // between.
            string key = recoverBtnText(btn.Text);
            if (MelraLia.MController.GetInstance().GetMotion() == null)
                return;
            MelraLia.MController.GetInstance().GetMotion().AxisMove(MelraLia.MController.GetInstance().GetActiveMechUnitAxisNum() == 4 ? _jogAxisID4[key] : _jogAxisID6[key],
                     MelraLia.M_ROTATE_DIR.POSITIVE, MelraLia.M_PRESS_STATE.BTN_UP);
        }

        /// <summary>
        /// Same as axisIncButtonPress, but starts the jog with REVERSE direction.
        /// </summary>
        private void axisDecButtonPress(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            DevExpress.XtraEditors.SimpleButton btn = sender as DevExpress.XtraEditors.SimpleButton;
            if (btn == null)
                return;
            this._axisMoveButtonPressed = true;
            BLL.Log.Logger.LogOperation(GetBtnStateStrs(btn.Text, BtnState.Press));
            string key = recoverBtnText(btn.Text);            
            if (MelraLia.MController.GetInstance().GetMotion() == null)
                return;
            MelraLia.MController.GetInstance().GetMotion().AxisMove(MelraLia.MController.GetInstance().GetActiveMechUnitAxisNum() == 4 ? _jogAxisID4[key] : _jogAxisID6[key],
                     MelraLia.M_ROTATE_DIR.REVERSE, MelraLia.M_PRESS_STATE.BTN_DOWN);
        }

        /// <summary>
        /// Same as axisIncButtonRelease, but stops with REVERSE direction; BTN_UP is sent whether
        /// or not the flag was set.
        /// </summary>
        private void axisDecButtonRelease(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            DevExpress.XtraEditors.SimpleButton btn = sender as DevExpress.XtraEditors.SimpleButton;
            if (btn == null)
                return;
            if (_axisMoveButtonPressed)
            {
                this._axisMoveButtonPressed = false;
                BLL.Log.Logger.LogOperation(GetBtnStateStrs(btn.Text, BtnState.Release));
            }
            string key = recoverBtnText(btn.Text);
            if (MelraLia.MController.GetInstance().GetMotion() == null)
                return;
            MelraLia.MController.GetInstance().GetMotion().AxisMove(MelraLia.MController.GetInstance().GetActiveMechUnitAxisNum() == 4 ? _jogAxisID4[key] : _jogAxisID6[key],
                     MelraLia.M_ROTATE_DIR.REVERSE, MelraLia.M_PRESS_STATE.BTN_UP);
        }

        /// <summary>
        /// Same as axisIncButtonMouseLeave with REVERSE, and it likewise leaves the flag set.
        /// </summary>
        private void axisDecButtonMouseLeave(object sender, EventArgs e)
        {
            if (!_axisMoveButtonPressed)
                return;
            if (MelraLia.MController.GetInstance().GetMotion() == null)
                return;
            DevExpress.XtraEditors.SimpleButton btn = sender as DevExpress.XtraEditors.SimpleButton;
            if (btn == null)
                return;
            BLL.Log.Logger.LogOperation(GetBtnStateStrs(btn.Text, BtnState.Release));
            string key = recoverBtnText(btn.Text);
            if (MelraLia.MController.GetInstance().GetMotion() == null)
                return;
            MelraLia.MController.GetInstance().GetMotion().AxisMove(MelraLia.MController.GetInstance().GetActiveMechUnitAxisNum() == 4 ? _jogAxisID4[key] : _jogAxisID6[key],
                     MelraLia.M_ROTATE_DIR.REVERSE, MelraLia.M_PRESS_STATE.BTN_UP);
        }

        #endregion

        #region ------------- 机械单元格式 -------------

        /// <summary>
        /// Gives the robot panel and the four external-unit panels a flat style. Each external
        /// panel's coordinate combo is reduced to one ConstantData.Joint item, which is selected
        /// and made read-only. Clearing first means a repeat call still leaves exactly one item.
        /// </summary>
        private void mechUnitFormat()
        {
            this.panRobot.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panEx1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.combEx1Coord.Properties.Items.Clear();
            this.combEx1Coord.Properties.Items.Add(Braneza.DralaRaLab.DTO.Core.ConstantData.Joint);
            this.combEx1Coord.SelectedItem = this.combEx1Coord.Properties.Items[0];
            this.combEx1Coord.ReadOnly = true;
            this.panEx2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.combEx2Coord.Properties.Items.Clear();
            this.combEx2Coord.Properties.Items.Add(Braneza.DralaRaLab.DTO.Core.ConstantData.Joint);
            this.combEx2Coord.SelectedItem = this.combEx2Coord.Properties.Items[0];
            this.combEx2Coord.ReadOnly = true;
            this.panEx3.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.combEx3Coord.Properties.Items.Clear();
            this.combEx3Coord.Properties.Items.Add(Braneza.DralaRaLab.DTO.Core.ConstantData.Joint);
            this.combEx3Coord.SelectedItem = this.combEx3Coord.Properties.Items[0];
            this.combEx3Coord.ReadOnly = true;
            this.panEx4.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.combEx4Coord.Properties.Items.Clear();
            this.combEx4Coord.Properties.Items.Add(Braneza.DralaRaLab.DTO.Core.ConstantData.Joint);
            this.combEx4Coord.SelectedItem = this.combEx4Coord.Properties.Items[0];
            this.combEx4Coord.ReadOnly = true;
        }

        #endregion
    }
}
