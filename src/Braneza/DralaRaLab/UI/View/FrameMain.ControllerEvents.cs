/*
 * Keeps the main window's status bar in step with the controller. It shows which mechanical unit
 * is active and which one cooperates with the robot, the current tool, workobject and load ids,
 * and the position text. It also sets the coordinate-system icon, the safety-door label and the
 * mechanical-lock indicator. Handlers and init methods read current values from the MController
 * singleton, and most updates are posted to SyncContext and done under a lock for the kind of
 * display being changed. Every position path ends in refreshPosition, which turns a format, a
 * value array, the active unit and the tool/workobject match status into one caption. The
 * mechanical-unit handler refreshes that position after recoloring the unit buttons.
 */
using DevExpress.Export;
using DevExpress.Mvvm.Native;
using DevExpress.Pdf;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Command;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraPdfViewer.Action.Internal;
using DevExpress.XtraTreeList;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.View.Properties;
using MelraLia;
using TelveRia;
using ScintillaNET.FindReplaceDialog;
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class FrameMain : DevExpress.XtraBars.Ribbon.RibbonForm, IMainView, IPopupMsgDlg, IPluginService
    {
        /// <summary>
        /// 机械单元激活
        /// </summary>
        /// <param name="activeMechUnit">激活的机械单元</param>
        void mechUnitActive(MelraLia.MMechUnit activeMechUnit)
        {
            // A null unit leaves every button's appearance unchanged.
            if (activeMechUnit == null)
                return;

            // Captions are compared with the unit name without regard to case, and the first
            // matching branch wins; if no caption matches, no appearance changes at all. In this
            // branch the robot button gets colorMechUnitActive, which replaces any cooperate color
            // it had.
            if (DralaRa.Util.Text.EqualsIgnoreCase(activeMechUnit.Name, this.barMURobot.Caption))
            {
                this.barMURobot.ItemAppearance.Normal.BackColor = colorMechUnitActive;
                this.barMURobot.ItemAppearance.Normal.ForeColor = Color.White;
                this.barMURobot.ItemAppearance.Normal.Options.UseBackColor = true;
                this.barMURobot.ItemAppearance.Normal.Options.UseForeColor = true;
                // Clearing the Use flags stops these items' own colors from being applied, so the
                // four external buttons fall back to their default look.
                this.barMUEx1.ItemAppearance.Normal.Options.UseBackColor = false;
                this.barMUEx1.ItemAppearance.Normal.Options.UseForeColor = false;
                this.barMUEx2.ItemAppearance.Normal.Options.UseBackColor = false;
                this.barMUEx2.ItemAppearance.Normal.Options.UseForeColor = false;
                this.barMUEx3.ItemAppearance.Normal.Options.UseBackColor = false;
                this.barMUEx3.ItemAppearance.Normal.Options.UseForeColor = false;
                this.barMUEx4.ItemAppearance.Normal.Options.UseBackColor = false;
                this.barMUEx4.ItemAppearance.Normal.Options.UseForeColor = false;
            }
            else if (DralaRa.Util.Text.EqualsIgnoreCase(activeMechUnit.Name, this.barMUEx1.Caption))
            {
                // While an external unit is active, the robot button still shows cooperation. It
                // gets colorRobotCooperate when the controller's cooperate unit name equals the
                // active name, and default colors otherwise. For example, if the cooperate name
                // equals the barMUEx1 caption and that unit is active, both the robot button and
                // barMUEx1 end up colored.
                if (DralaRa.Util.Text.EqualsIgnoreCase(MController.GetInstance().GetCooperate().GetRobotCooperateMechUnitName(), activeMechUnit.Name))
                {
                    this.barMURobot.ItemAppearance.Normal.BackColor = colorRobotCooperate;
                    this.barMURobot.ItemAppearance.Normal.ForeColor = Color.White;
                    this.barMURobot.ItemAppearance.Normal.Options.UseBackColor = true;
                    this.barMURobot.ItemAppearance.Normal.Options.UseForeColor = true;
                }
                else
                {
                    this.barMURobot.ItemAppearance.Normal.Options.UseBackColor = false;
                    this.barMURobot.ItemAppearance.Normal.Options.UseForeColor = false;
                }
                // The active external button is painted with colorMechUnitActive and white text,
                // and the other external buttons are reset, so at most one external button carries
                // the active color.
                this.barMUEx1.ItemAppearance.Normal.BackColor = colorMechUnitActive;
                this.barMUEx1.ItemAppearance.Normal.ForeColor = Color.White;
                this.barMUEx1.ItemAppearance.Normal.Options.UseBackColor = true;
                this.barMUEx1.ItemAppearance.Normal.Options.UseForeColor = true;
                this.barMUEx2.ItemAppearance.Normal.Options.UseBackColor = false;
                this.barMUEx2.ItemAppearance.Normal.Options.UseForeColor = false;
                this.barMUEx3.ItemAppearance.Normal.Options.UseBackColor = false;
                this.barMUEx3.ItemAppearance.Normal.Options.UseForeColor = false;
                this.barMUEx4.ItemAppearance.Normal.Options.UseBackColor = false;
                this.barMUEx4.ItemAppearance.Normal.Options.UseForeColor = false;
            }
            else if (DralaRa.Util.Text.EqualsIgnoreCase(activeMechUnit.Name, this.barMUEx2.Caption))
            {
                // Same cooperate check as the barMUEx1 branch, applied to the unit shown on
                // barMUEx2.
                if (DralaRa.Util.Text.EqualsIgnoreCase(MController.GetInstance().GetCooperate().GetRobotCooperateMechUnitName(), activeMechUnit.Name))
                {
                    this.barMURobot.ItemAppearance.Normal.BackColor = colorRobotCooperate;
                    this.barMURobot.ItemAppearance.Normal.ForeColor = Color.White;
                    this.barMURobot.ItemAppearance.Normal.Options.UseBackColor = true;
                    this.barMURobot.ItemAppearance.Normal.Options.UseForeColor = true;
                }
                else
                {
                    this.barMURobot.ItemAppearance.Normal.Options.UseBackColor = false;
                    this.barMURobot.ItemAppearance.Normal.Options.UseForeColor = false;
                }
                this.barMUEx1.ItemAppearance.Normal.Options.UseBackColor = false;
                this.barMUEx1.ItemAppearance.Normal.Options.UseForeColor = false;
                this.barMUEx2.ItemAppearance.Normal.BackColor = colorMechUnitActive;
                this.barMUEx2.ItemAppearance.Normal.ForeColor = Color.White;
                this.barMUEx2.ItemAppearance.Normal.Options.UseBackColor = true;
                this.barMUEx2.ItemAppearance.Normal.Options.UseForeColor = true;
                this.barMUEx3.ItemAppearance.Normal.Options.UseBackColor = false;
                this.barMUEx3.ItemAppearance.Normal.Options.UseForeColor = false;
                this.barMUEx4.ItemAppearance.Normal.Options.UseBackColor = false;
                this.barMUEx4.ItemAppearance.Normal.Options.UseForeColor = false;
            }
            else if (DralaRa.Util.Text.EqualsIgnoreCase(activeMechUnit.Name, this.barMUEx3.Caption))
            {
                // Same cooperate check, applied to the unit shown on barMUEx3.
                if (DralaRa.Util.Text.EqualsIgnoreCase(MController.GetInstance().GetCooperate().GetRobotCooperateMechUnitName(), activeMechUnit.Name))
                {
                    this.barMURobot.ItemAppearance.Normal.BackColor = colorRobotCooperate;
                    this.barMURobot.ItemAppearance.Normal.ForeColor = Color.White;
                    this.barMURobot.ItemAppearance.Normal.Options.UseBackColor = true;
                    this.barMURobot.ItemAppearance.Normal.Options.UseForeColor = true;
                }
                else
                {
                    this.barMURobot.ItemAppearance.Normal.Options.UseBackColor = false;
                    this.barMURobot.ItemAppearance.Normal.Options.UseForeColor = false;
                }
                this.barMUEx1.ItemAppearance.Normal.Options.UseBackColor = false;
                this.barMUEx1.ItemAppearance.Normal.Options.UseForeColor = false;
                this.barMUEx2.ItemAppearance.Normal.Options.UseBackColor = false;
                this.barMUEx2.ItemAppearance.Normal.Options.UseForeColor = false;
                this.barMUEx3.ItemAppearance.Normal.BackColor = colorMechUnitActive;
                this.barMUEx3.ItemAppearance.Normal.ForeColor = Color.White;
                this.barMUEx3.ItemAppearance.Normal.Options.UseBackColor = true;
                this.barMUEx3.ItemAppearance.Normal.Options.UseForeColor = true;
                this.barMUEx4.ItemAppearance.Normal.Options.UseBackColor = false;
                this.barMUEx4.ItemAppearance.Normal.Options.UseForeColor = false;
            }
            else if (DralaRa.Util.Text.EqualsIgnoreCase(activeMechUnit.Name, this.barMUEx4.Caption))
            {
                // Same cooperate check, applied to the unit shown on barMUEx4.
                if (DralaRa.Util.Text.EqualsIgnoreCase(MController.GetInstance().GetCooperate().GetRobotCooperateMechUnitName(), activeMechUnit.Name))
                {
                    this.barMURobot.ItemAppearance.Normal.BackColor = colorRobotCooperate;
                    this.barMURobot.ItemAppearance.Normal.ForeColor = Color.White;
                    this.barMURobot.ItemAppearance.Normal.Options.UseBackColor = true;
                    this.barMURobot.ItemAppearance.Normal.Options.UseForeColor = true;
                }
                else
                {
                    this.barMURobot.ItemAppearance.Normal.Options.UseBackColor = false;
                    this.barMURobot.ItemAppearance.Normal.Options.UseForeColor = false;
                }
                this.barMUEx1.ItemAppearance.Normal.Options.UseBackColor = false;
                this.barMUEx1.ItemAppearance.Normal.Options.UseForeColor = false;
                this.barMUEx2.ItemAppearance.Normal.Options.UseBackColor = false;
                this.barMUEx2.ItemAppearance.Normal.Options.UseForeColor = false;
                this.barMUEx3.ItemAppearance.Normal.Options.UseBackColor = false;
                this.barMUEx3.ItemAppearance.Normal.Options.UseForeColor = false;
                this.barMUEx4.ItemAppearance.Normal.BackColor = colorMechUnitActive;
                this.barMUEx4.ItemAppearance.Normal.ForeColor = Color.White;
                this.barMUEx4.ItemAppearance.Normal.Options.UseBackColor = true;
                this.barMUEx4.ItemAppearance.Normal.Options.UseForeColor = true;
            }
        }

        /// <summary>
        /// Both arguments are ignored; the active unit and position are re-read from the controller
        /// inside work posted to SyncContext.
        /// </summary>
        private void mechUnitStatusChangedHandler(object data, System.EventArgs nothing)
        {
            SyncContext.Post(t =>
            {
                lock (mechUnitStatusUpdateLock)
                {
                    //机械单元激活：
                    MMechUnit activeMechUnit = MController.GetInstance().GetActiveMechUnit();
                    // This return leaves the whole posted delegate. A missing or unnamed active
                    // unit therefore also skips the position refresh below, and activeMechUnitName
                    // keeps its previous value.
                    if (activeMechUnit == null || string.IsNullOrEmpty(activeMechUnit.Name))
                        return;
                    // The name is recorded in activeMechUnitName before the buttons are recolored.
                    activeMechUnitName = activeMechUnit.Name;
                    mechUnitActive(activeMechUnit);
                }

                // The joint text depends on the active unit's axis count and type, so the position
                // is rebuilt after a unit change. It runs under the same positionUpdateLock that
                // the other position paths take.
                lock (positionUpdateLock)
                {
                    // The refresh happens only while a connection object exists, reports connected
                    // and a position object is available; otherwise the caption keeps its old
                    // text.
                    if (MController.GetInstance().GetConnection() != null && MController.GetInstance().GetConnection().GetConnectionStatus() == MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED && MController.GetInstance().GetPosition() != null)
                    {
                        M_ToolWobjMatchStatus toolWobjMatchStatus = MController.GetInstance().GetToolWobjMatchStatus();
                        MPosFormat mPosFormat = MController.GetInstance().GetPosition().GetPosFormat();
                        double[] positions = MController.GetInstance().GetPosition().GetCurrentPosition();
                        // The active unit is read from the controller again here rather than
                        // reusing the value from the first block.
                        MMechUnit activeMechUnit = MController.GetInstance().GetActiveMechUnit();
                        refreshPosition(mPosFormat, positions, activeMechUnit, toolWobjMatchStatus);
                    }
                }
            }, null);
        }

        /// <summary>
        /// This handler runs on the calling thread, without SyncContext. mechUnitName is turned
        /// into text with ToString, so it must not be null. An empty name clears the robot button's
        /// custom colors; any other name paints it with colorRobotCooperate and white text.
        /// </summary>
        private void robotCooperateMechUnitNameChangedHandler(object mechUnitName, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(mechUnitName.ToString()))
            {
                this.barMURobot.ItemAppearance.Normal.Options.UseBackColor = false;
                this.barMURobot.ItemAppearance.Normal.Options.UseForeColor = false;
            }
            else
            {
                this.barMURobot.ItemAppearance.Normal.BackColor = colorRobotCooperate;
                this.barMURobot.ItemAppearance.Normal.ForeColor = Color.White;
                this.barMURobot.ItemAppearance.Normal.Options.UseBackColor = true;
                this.barMURobot.ItemAppearance.Normal.Options.UseForeColor = true;
            }
        }

        //工具、工件、负载:
        void refreshMainCoord()
        {
            // The work is posted to SyncContext and done under toolWobjLoadUpdateLock. The caption
            // is written only when the tool, workobject and load objects all exist; if any is
            // null, it keeps its previous text.
            SyncContext.Post(t =>
            {
                lock (toolWobjLoadUpdateLock)
                {
                    if (MController.GetInstance().GetTool() != null && MController.GetInstance().GetWobj() != null && MController.GetInstance().GetLoad() != null)
                    {
                        // For example, current ids 1, 0 and 2 give "T:1  W:0  L:2", with two
                        // spaces between the parts.
                        barMainCoord.Caption = string.Format("T:{0}  W:{1}  L:{2}", MController.GetInstance().GetTool().GetCurrentId(), MController.GetInstance().GetWobj().GetCurrentId(), MController.GetInstance().GetLoad().GetCurrentId());
                    }
                }
            }, null);
        }

        /// <summary>
        /// The first fill uses the same path as the change handlers, so initial and later captions
        /// have one format.
        /// </summary>
        void toolWobjLoadInit()
        {
            refreshMainCoord();
        }

        /// <summary>
        /// Each of the three id handlers ignores its arguments and rebuilds the whole caption, so a
        /// change to one id also re-reads the other two.
        /// </summary>
        void toolCurrentIdChangedHandler(object sender, System.EventArgs e)
        {
            refreshMainCoord();
        }

        void wobjCurrentIdChangedHandler(object sender, System.EventArgs e)
        {
            refreshMainCoord();
        }

        void loadCurrentIdChangedHandler(object sender, System.EventArgs e)
        {
            refreshMainCoord();
        }

        /// <summary>
        /// Builds the caption of barBtnStatusCoordInfo as "[label   values]". Every caller holds
        /// positionUpdateLock around this call. The guards below return without touching the
        /// caption, so it keeps showing the last text.
        /// </summary>
        private void refreshPosition(MPosFormat format, double[] positions, MMechUnit activeMechUnit, M_ToolWobjMatchStatus toolWobjMatchStatus)
        {
            if (activeMechUnit == null)
                return;
            if (positions == null || positions.Length == 0)
                return;
            // Cartesian formats read indices 0 to 5, so they need at least six values. Joint
            // format needs at least one axis on the active unit.
            if (format != MPosFormat.FORMAT_JOINT && positions.Length < 6)
                return;
            if (format == MPosFormat.FORMAT_JOINT && activeMechUnit.AxisNum < 1)
                return;

            //显示位置信息
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("[");

            // Each label and each value except the last is followed by this three-space separator.
            string seporator = "   ";
            // A format outside these five cases adds no label, but its values are still appended.
            switch (format)
            {
                case MPosFormat.FORMAT_JOINT:
                    stringBuilder.Append(ConstantData.JointCoordinate + seporator);
                    break;
                case MPosFormat.FORMAT_BASE:
                    stringBuilder.Append(ConstantData.BaseCoordinate + seporator);
                    break;
                case MPosFormat.FORMAT_FLANGLE:
                    stringBuilder.Append(ConstantData.FlangleCoordinate + seporator);
                    break;
                case MPosFormat.FORMAT_WOBJ:
                    stringBuilder.Append(ConstantData.WobjCoordinate + seporator);
                    break;
                case MPosFormat.FORMAT_WORLD:
                    stringBuilder.Append(ConstantData.WorldCoordinate + seporator);
                    break;
            }

            // Invariant culture with "0.000" gives three decimals and a dot separator whatever the
            // user's locale. For example, 12.3456 becomes "12.346" and -0.5 becomes "-0.500".
            System.Globalization.CultureInfo cultureInfo = System.Globalization.CultureInfo.InvariantCulture;
            if (format == MPosFormat.FORMAT_JOINT)
            {
                // Only the first AxisNum values are shown, and Take stops at the array end. With
                // AxisNum 4 and six values the last two are dropped; with AxisNum 6 and three
                // values only three appear.
                double[] actualPisitions = positions.Take((int)activeMechUnit.AxisNum).ToArray();

                // For this track type, index 0 is labeled JX, index 1 JY and the last index JZ.
                // The last-index test comes first, so one axis shows only JZ, two axes show JX
                // then JZ, and indices between 1 and the last are skipped. Example: [100, 200, 50]
                // gives "JX:100.000   JY:200.000   JZ:50.000".
                if (activeMechUnit.Type == MMechUnitType.MECH_UNIT_XYZ_AXIS_TRACK)
                {
                    for (int i = 0;i < actualPisitions.Length; i++)
                    {
                        string temp = actualPisitions[i].ToString("0.000", cultureInfo);

                        if (i == actualPisitions.Length - 1)
                            stringBuilder.Append("JZ:" + temp);
                        else if (i == 0)
                            stringBuilder.Append("JX:" + temp + "   ");
                        else if (i == 1)
                            stringBuilder.Append("JY:" + temp + "   ");
                    }
                }
                else if (activeMechUnit.Type == MMechUnitType.MECH_UNIT_XZ_AXIS_TRACK) /*直线轴x对应el1*/
                {
                    // Every value but the last is labeled JX and the last is labeled JZ. For
                    // example, [300, 40] gives "JX:300.000   JZ:40.000".
                    for (int i = 0; i < actualPisitions.Length; i++)
                    {
                        string temp = actualPisitions[i].ToString("0.000", cultureInfo);

                        if (i == actualPisitions.Length - 1)
                            stringBuilder.Append("JZ:" + temp);
                        else
                            stringBuilder.Append("JX:" + temp + "   ");
                    }
                }
                else if (activeMechUnit.Type == MMechUnitType.MECH_UNIT_YZ_AXIS_TRACK) /*平面轴y对应第二轴el2*/
                {
                    // Same pattern as the XZ track but with JY labels, so [15, 40] gives
                    // "JY:15.000   JZ:40.000".
                    for (int i = 0; i < actualPisitions.Length; i++)
                    {
                        string temp = actualPisitions[i].ToString("0.000", cultureInfo);

                        if (i == actualPisitions.Length - 1)
                            stringBuilder.Append("JZ:" + temp);
                        else
                            stringBuilder.Append("JY:" + temp + "   ");
                    }
                }
                else
                {
                    // Other unit types number joints from 1, so six values give "J1:…   J2:…"
                    // through "J6:…", with no separator after the last.
                    for (int i = 0; i < actualPisitions.Length; i++)
                    {
                        string temp = actualPisitions[i].ToString("0.000", cultureInfo);

                        if (i == actualPisitions.Length - 1)
                            stringBuilder.Append("J" + (i + 1).ToString() + ":" + temp);
                        else
                            stringBuilder.Append("J" + (i + 1).ToString() + ":" + temp + "   ");
                    }
                }
            }
            else
            {
                //根据设置结果更新控件 工具坐标系工件坐标系匹配状态
                switch (toolWobjMatchStatus)
                {
                    // A mismatch replaces the whole caption with a translated message and returns
                    // before the closing bracket is added, so the partly built string is
                    // discarded.
                    case M_ToolWobjMatchStatus.TOOL_WOBJ_NOT_MATCH:
                        try
                        {
                            barBtnStatusCoordInfo.Caption = UITools.GTR("[当前工具与工件类型不匹配，无法显示当前位置]");
                        }
                        catch { }
                        return;
                    // Same handling as the mismatch case, showing the translated message about the
                    // workobject's clamp or fixed setting.
                    case M_ToolWobjMatchStatus.TOOL_WOBJ_NOT_MATCH_IN_WOBJ:
                        try
                        {
                            barBtnStatusCoordInfo.Caption = UITools.GTR("[工件中夹持属性或固定属性设置有误，无法显示当前位置]");
                        }
                        catch { }
                        return;
                    // Only a match shows values. Indices 0 to 5 are labeled X, Y, Z, A, B and C,
                    // and any values past the sixth are ignored.
                    case M_ToolWobjMatchStatus.TOOL_WOBJ_MATCH:
                        for (int i = 0; i < 6; i++)
                        {
                            string axisName = "";
                            switch (i)
                            {
                                case 0:
                                    axisName = "X";
                                    break;
                                case 1:
                                    axisName = "Y";
                                    break;
                                case 2:
                                    axisName = "Z";
                                    break;
                                case 3:
                                    axisName = "A";
                                    break;
                                case 4:
                                    axisName = "B";
                                    break;
                                case 5:
                                    axisName = "C";
                                    break;
                            }
                            string temp = positions[i].ToString("0.000", cultureInfo);

                            if (i == 5)
                                stringBuilder.Append(axisName + ":" + temp);
                            else
                                stringBuilder.Append(axisName + ":" + temp + "   ");
                        }
                        break;
                    // Any other status returns and leaves the caption unchanged.
                    default:
                        return;

                }

            }


            stringBuilder.Append("]");

            // An exception thrown while setting the caption is swallowed, so the caption keeps its
            // previous text.
            try
            {
                barBtnStatusCoordInfo.Caption = stringBuilder.ToString();
            }
            catch { }


        }

        /// <summary>
        /// Fills the position caption for the first time, using the same connection and position
        /// checks as the unit-status handler.
        /// </summary>
        void positionInit()
        {
            SyncContext.Post(t =>
            {
                lock (positionUpdateLock)
                {
                    if (MController.GetInstance().GetConnection() != null && MController.GetInstance().GetConnection().GetConnectionStatus() == MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED && MController.GetInstance().GetPosition() != null)
                    {
                        M_ToolWobjMatchStatus toolWobjMatchStatus = MController.GetInstance().GetToolWobjMatchStatus();
                        MPosFormat mPosFormat = MController.GetInstance().GetPosition().GetPosFormat();
                        double[] positions = MController.GetInstance().GetPosition().GetCurrentPosition();
                        MMechUnit activeMechUnit = MController.GetInstance().GetActiveMechUnit();
                        refreshPosition(mPosFormat, positions, activeMechUnit, toolWobjMatchStatus);
                    }
                }
            }, null);
        }

        /// <summary>
        /// 安全门状态切换
        /// </summary>
        private void saveDoorStatusChangedHandler(object toolWobjMatchStatus, System.EventArgs nothing)
        {
            // Both arguments are ignored and the state is read from the controller. Zero gives an
            // empty SafetyDoorStatus and any other value the translated safety-door label. This
            // runs without SyncContext.
            byte safeDoorState = MController.GetInstance().GetSafeDoorState();
            SafetyDoorStatus = safeDoorState == 0 ? "" : UITools.GTR("[安全门]");
        }

        /// <summary>
        /// 同步坐标系状态
        /// </summary>
        private void robotCoordChangedHandler(object mCoordType, System.EventArgs nothing)
        {
            // The argument is unboxed as MCoordType. Joint, base, tool, workobject and world each
            // pick their own icon, and any other value falls back to the joint icon.
            SyncContext.Post(t =>
            {
                barMainCoord.ImageOptions.Image = (MCoordType)mCoordType == MCoordType.COORD_JOINT ? Resources.坐标系参数Big :
                     (MCoordType)mCoordType == MCoordType.COORD_BASE ? Resources.基坐标系 :
                     (MCoordType)mCoordType == MCoordType.COORD_TOOL ? Resources.工具参数Big :
                     (MCoordType)mCoordType == MCoordType.COORD_WOBJ ? Resources.工件参数Big :
                     (MCoordType)mCoordType == MCoordType.COORD_WORLD ? Resources.世界坐标系 : Resources.坐标系参数Big;
            }, null);
        }

        /// <summary>
        /// 同步不同的格式刷新
        /// </summary>
        /// <param name="format">新的状态</param>
        private void positionFormatChangedHandler(object format, System.EventArgs nothing)
        {
            // The handler uses the format carried by the event instead of GetPosFormat(), so the
            // text follows the new format. Positions, the active unit and the match status are
            // still read from the controller.
            SyncContext.Post(t =>
            {
                lock (positionUpdateLock)
                {
                    M_ToolWobjMatchStatus toolWobjMatchStatus = MController.GetInstance().GetToolWobjMatchStatus();
                    MPosFormat mPosFormat = (MPosFormat)format;
                    double[] positions = MController.GetInstance().GetPosition().GetCurrentPosition();
                    MMechUnit activeMechUnit = MController.GetInstance().GetActiveMechUnit();
                    refreshPosition(mPosFormat, positions, activeMechUnit, toolWobjMatchStatus);
                }
            }, null);
        }

        /// <summary>
        /// 同步位置数据刷新
        /// </summary>
        private void positionChangedHandler(object nothing, System.EventArgs nothing2)
        {
            // Both arguments are ignored; all inputs are read fresh from the controller.
            SyncContext.Post(t =>
            {
                lock (positionUpdateLock)
                {
                    M_ToolWobjMatchStatus toolWobjMatchStatus = MController.GetInstance().GetToolWobjMatchStatus();
                    // If the position object is gone, the caption is left as it was.
                    if (MController.GetInstance().GetPosition() == null)
                        return;
                    MPosFormat mPosFormat = MController.GetInstance().GetPosition().GetPosFormat();
                    double[] positions = MController.GetInstance().GetPosition().GetCurrentPosition();
                    MMechUnit activeMechUnit = MController.GetInstance().GetActiveMechUnit();
                    refreshPosition(mPosFormat, positions, activeMechUnit, toolWobjMatchStatus);
                }
            }, null);
        }

        /// <summary>
        /// 同步工具坐标系与工件坐标系匹配状态
        /// </summary>
        private void toolWobjMatchStatusChangedHandler(object toolWobjMatchStatus, System.EventArgs nothing)
        {
            // The new match status comes from the event argument rather than the controller, while
            // the format and values are read from the controller. A change from mismatch to match
            // therefore brings the coordinate values back.
            SyncContext.Post(t =>
            {
                lock (positionUpdateLock)
                {
                    if (MController.GetInstance().GetPosition() == null)
                        return;
                    MPosFormat mPosFormat = MController.GetInstance().GetPosition().GetPosFormat();
                    double[] positions = MController.GetInstance().GetPosition().GetCurrentPosition();
                    MMechUnit activeMechUnit = MController.GetInstance().GetActiveMechUnit();
                    refreshPosition(mPosFormat, positions, activeMechUnit, (M_ToolWobjMatchStatus)toolWobjMatchStatus);
                }
            }, null);
        }

        private void BarBtnStatusCoordInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // While the caption contains the joint-coordinate label, a click does nothing. A
            // Cartesian display or a mismatch message lets the click through.
            if (this.barBtnStatusCoordInfo.Caption.IndexOf(ConstantData.JointCoordinate) > -1)
                return;

            // Opens the position-format view through the active controller as a floating 300 by
            // 300 document titled with the translated caption.
            ControllerManager.GetActiveController().OpenOnlyOneDocumentFloat("PosFormatSettingView", UITools.GTR("位置格式"), 300, 300, false, false);
        }

        // 机械锁定状态：
        void refreshMechLock(bool isLock)
        {
            // The work is posted to SyncContext and done under mechLockUpdateLock.
            SyncContext.Post(t =>
            {
                lock (mechLockUpdateLock)
                {
                    // Locked shows the translated lock label, always visible on a DarkOrange
                    // background. Unlocked empties and hides the item; the orange BackColor is not
                    // reset and is hidden along with the item.
                    if (isLock)
                    {
                        barBtnStatusMechLock.Caption = UITools.GTR("[机械锁定]");
                        barBtnStatusMechLock.Visibility = BarItemVisibility.Always;
                        barBtnStatusMechLock.ItemAppearance.Normal.BackColor = Color.DarkOrange;
                    }
                    else
                    {
                        barBtnStatusMechLock.Caption = "";
                        barBtnStatusMechLock.Visibility = BarItemVisibility.Never;
                    }
                }
            }, null);
        }

        void mechLockInit()
        {
            // When the controller has no mechanical-lock object, the indicator is left untouched.
            if (MController.GetInstance().GetMechLock() != null)
                refreshMechLock(MController.GetInstance().GetMechLock().GetStatus());
        }

        void mechLockStatusChangedHandler(object isLock, System.EventArgs e)
        {
            // The event argument must be a boxed bool, since it is unboxed directly before the
            // shared refresh runs.
            refreshMechLock((bool)isLock);
        }
    }
}
