/*
 * Keeps the axis panel's speed, coordinate system, tool, work object, load and mechanical-lock
 * controls in step with the controller reached through MController.GetInstance(). User edits go
 * from control events to the controller's setters; they are logged first and rolled back to the
 * controller's value when the motion state forbids the change or a setter reports failure.
 * Controller reports arrive through the ...ChangedHandler callbacks, which post onto SyncContext
 * before touching any control. Each group has a ChangedByModel flag that is set just before code
 * assigns the control and cleared right after, so the control's own change event recognises the
 * echo and does not send it back. The Init methods fill the label-to-value lists that every lookup
 * uses; until they run, handlers find no match and return.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 轴参数控件.
    /// </summary>
    public partial class AxisControlViewV22 : DevExpress.XtraEditors.XtraUserControl, IAxisControlViewV22, IView, IPluginViewObserver
    {
        #region 速度

        /// <summary>
        /// 改变了速度.
        /// </summary>
        private void tbcSpeed_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Runs when the mouse is released on the trackbar. By then
            // tbcSpeed_Properties_EditValueChanged has copied the dragged value into txtSpeed, so
            // the text box, not the trackbar, supplies the number parsed here.
            try
            {
                ushort speedNew = ushort.Parse(txtSpeed.Text);

                // A release with no net change, for example dragging from 50 and back to 50, sends
                // nothing. speedEditValueBeforeSubmit is the same value that the rollbacks below
                // restore.
                if (speedEditValueBeforeSubmit == speedNew)
                {
                    return;
                }

                // Logged before the controller checks, so an attempt that is then blocked still
                // appears in the operation log.
                Logger.LogTranslatedOperation(GetStateChangedStrs("设置速度{0}", tbcSpeed.Value.ToString()));

                // A return here still runs the finally block, so isSpeedEditing is cleared on
                // every way out of this method.
                if (MController.GetInstance().GetSpeed() == null) return;
                // A missing motion object or a vision calibration in progress blocks the change.
                // Both the text box and the trackbar are reset so that they agree again.
                if (MController.GetInstance().GetMotion() == null || MController.GetInstance().GetMotion().GetIsVisionCalibrating())
                {
                    // 机器人运动过程中无法调节速度
                    txtSpeed.EditValue = speedEditValueBeforeSubmit;
                    tbcSpeed.EditValue = speedEditValueBeforeSubmit;
                    return;
                }

                // A text that does not parse as a ushort, or overflows, throws before this point
                // and is handled by the catch. In that case no speed is sent and the
                // controls are rolled back to the value held before editing.
                MController.GetInstance().GetSpeed().SetValue(speedNew);
            }
            catch (Exception)
            {
                // Any exception in the try lands here, whether from parsing or from the controller
                // calls, and puts both controls back on speedEditValueBeforeSubmit.
                txtSpeed.EditValue = speedEditValueBeforeSubmit;
                tbcSpeed.EditValue = speedEditValueBeforeSubmit;
            }
            finally
            {
                // Clearing isSpeedEditing lets speedChangedHandler resume writing controller speed
                // reports into the controls. While it is true, those reports are dropped.
                isSpeedEditing = false;
            }
        }

        /// <summary>
        /// 轨迹条改变值回调.
        /// </summary>
        private void tbcSpeed_Properties_EditValueChanged(object sender, EventArgs e)
        {
            // Mirrors the trackbar into the text box on every value change, including changes made
            // by code when txtSpeed_Leave or speedChangedHandler set tbcSpeed.Value.
            txtSpeed.Text = tbcSpeed.EditValue.ToString();
        }

        /// <summary>
        /// 速度编辑框按下Enter，焦点丢掉，触发速度更新.
        /// </summary>
        private void txtSpeed_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == (int)System.Windows.Forms.Keys.Enter)
            {
                // Enter does not submit directly. Moving focus to labSpeed makes txtSpeed lose
                // focus, and txtSpeed_Leave then validates and sends the value.
                this.labSpeed.Focus();
            }
        }

        /// <summary>
        /// 编辑速度焦点丢失.
        /// </summary>
        private void txtSpeed_Leave(object sender, EventArgs e)
        {
            // A blank box is reverted with the editor's Undo rather than read as zero, so clearing
            // the text and leaving the box changes nothing.
            if (string.IsNullOrWhiteSpace(txtSpeed.Text))
            {
                txtSpeed.Undo();
                return;
            }

            // This check runs before any parsing, so during calibration even unparsable text is
            // replaced by speedEditValueBeforeSubmit.
            if (MController.GetInstance().GetMotion() == null || MController.GetInstance().GetMotion().GetIsVisionCalibrating())
            {
                // 机器人运动过程中无法调节速度
                txtSpeed.EditValue = speedEditValueBeforeSubmit;
                tbcSpeed.EditValue = speedEditValueBeforeSubmit;
                return;
            }

            ushort speed = 0;
            ushort.TryParse(txtSpeed.Text, out speed);
            // TryParse leaves 0 on failure, so text such as "abc", or "70000", which is beyond
            // ushort, ends up as 0 and is ignored just like a typed 0. In that case the box keeps
            // the typed text.
            if (speed == 0)
                return;

            if (tbcSpeed.Value == speed)
            {
                // 如果仍为之前的值或者转换失败显示为0%，则不Handle。
                return;
            }

            if (MController.GetInstance().GetSpeed() == null)
                return;

            // Setting the trackbar first keeps the two controls aligned; its EditValueChanged
            // handler rewrites txtSpeed with the same number.
            tbcSpeed.Value = speed;
            Logger.LogTranslatedOperation(GetStateChangedStrs("设置速度{0}", speed.ToString()));
            // As in the MouseUp path, GetSpeed() has been checked for null above.
            MController.GetInstance().GetSpeed().SetValue((ushort)speed);
        }

        /// <summary>
        /// 速度变化回调.
        /// </summary>
        private void speedChangedHandler(object data, EventArgs nothing)
        {
            // Post queues the update on SyncContext and returns at once, so the control writes run
            // where that context dispatches them rather than on the thread that raised the speed
            // event.
            SyncContext.Post(new System.Threading.SendOrPostCallback(delegate (object state) {
                lock (speedUpdateLock)
                {
                    // 没有设置速度时不更新UI
                    if (isSpeedEditing)
                        return;

                    int value = 0;

                    // data is read through ToString, so both a number and numeric text work.
                    // Anything unparsable leaves value at 0 and is dropped by the range test.
                    // Example: a report of 75 sets both controls to 75, while 0 or 150 leaves them
                    // as they are.
                    int.TryParse(data.ToString(), out value);

                    // 设置速度提示只能为1-100整数，当前速度无需提示可跳过
                    if (value <= 0 || value > 100)
                    {
                        return;
                    }

                    // Setting tbcSpeed.Value also fires the trackbar's EditValueChanged handler,
                    // which writes the same text that the next line writes.
                    tbcSpeed.Value = value;
                    txtSpeed.Text = value.ToString();
                }
            }), null);
        }

        #endregion 速度

        #region 坐标系

        /// <summary>
        /// 同步当前坐标系至界面.
        /// </summary>
        /// <param name="isRefreshAxisButton"> 是否更新轴按钮使能状态.</param>
        private void robotCoordSelectCurrent(bool isRefreshAxisButton = false)
        {
            // Does nothing unless the controller is connected, lists at least one robot mechanical
            // unit and exposes a coordinate object.
            if (MController.GetInstance().GetConnection() == null
                || MController.GetInstance().GetConnection().GetConnectionStatus() != MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
            {
                return;
            }

            List<MMechUnit> listType = MController.GetInstance().GetMechUnitList();
            if (listType == null || listType.Count == 0 || listType.Count(m => m.Type == MMechUnitType.MECH_UNIT_ROBOT) == 0)
            {
                return;
            }

            if (MController.GetInstance().GetCoord() == null)
                return;
            MCoordType coordTypeFromModel = MController.GetInstance().GetCoord().GetCurrentCoordType();
            // A coordinate type missing from robotCoordList, such as COORD_UNKNOW, leaves the
            // combo untouched.
            if (robotCoordList.Where(m => m.Value == coordTypeFromModel).Count() == 0)
            {
                return;
            }
            var targetSelectedItem = robotCoordList.Where(m => m.Value == coordTypeFromModel).First();
            // Only the combo assignment is posted; the lookup above runs on the caller's thread.
            // The flag brackets the assignment so that combRobotCoord_SelectedIndexChanged treats
            // it as a model echo and sends nothing to the controller.
            SyncContext.Post(new System.Threading.SendOrPostCallback(delegate (object state) {
                isRobotCoordChangedByModel = true;
                combRobotCoord.SelectedItem = targetSelectedItem.Key;
                isRobotCoordChangedByModel = false;
            }), null);

            // 坐标系变化时需要更新轴按钮的使能情况
            if (isRefreshAxisButton)
                axisButtonRefresh(MController.GetInstance().GetActiveMechUnit(), targetSelectedItem.Value == MCoordType.COORD_JOINT);
        }

        /// <summary>
        /// 坐标系变化回调.
        /// </summary>
        /// <param name="mCoordType"> MCoordType对象.</param>
        private void robotCoordChangedHandler(object mCoordType, EventArgs nothing)
        {
            // Runs under robotCoordUpdateLock, the same lock taken by robotCoordInit and
            // combRobotCoord_SelectedIndexChanged. The axis buttons get joint mode for COORD_JOINT
            // and COORD_UNKNOW, and non-joint mode for every other type.
            SyncContext.Post(new System.Threading.SendOrPostCallback(delegate (object state) {
                lock (robotCoordUpdateLock)
                {
                    {
                        // Axis buttons are refreshed before the membership check. This way
                        // COORD_UNKNOW, which has no combo entry, still gets joint-style
                        // buttons.
                        axisButtonRefresh(MController.GetInstance().GetActiveMechUnit(), ((MCoordType)mCoordType == MCoordType.COORD_UNKNOW || (MCoordType)mCoordType == MCoordType.COORD_JOINT));
                    }

                    if (robotCoordList.Where(m => m.Value == (MCoordType)mCoordType).Count() == 0)
                    {
                        return;
                    }
                    // Maps the label now shown back through robotCoordList. If it already equals
                    // the reported type, the combo is left alone and no selection event is raised.
                    var currentTarget = combRobotCoord.Properties.Items[combRobotCoord.SelectedIndex].ToString();
                    if (robotCoordList[currentTarget] == (MCoordType)mCoordType)
                    {
                        return;
                    }
                    var targetSelectedItem = robotCoordList.Where(m => m.Value == (MCoordType)mCoordType).First();
                    isRobotCoordChangedByModel = true;
                    combRobotCoord.SelectedItem = targetSelectedItem.Key;
                    isRobotCoordChangedByModel = false;
                }
            }), null);
        }

        /// <summary>
        /// 初始化坐标系列表.
        /// </summary>
        private void robotCoordInit()
        {
            SyncContext.Post(new System.Threading.SendOrPostCallback(delegate (object state) {
                lock (robotCoordUpdateLock)
                {
                    // Rebuilds the label-to-type map with five selectable systems. COORD_UNKNOW
                    // gets no entry, so lookups for it fail elsewhere. Clearing first lets this
                    // run again without adding duplicate labels.
                    robotCoordList.Clear();
                    robotCoordList.Add(ConstantData.JointCoordinate, MCoordType.COORD_JOINT);
                    robotCoordList.Add(ConstantData.WorldCoordinate, MCoordType.COORD_WORLD);
                    robotCoordList.Add(ConstantData.BaseCoordinate, MCoordType.COORD_BASE);
                    robotCoordList.Add(ConstantData.ToolCoordinate, MCoordType.COORD_TOOL);
                    robotCoordList.Add(ConstantData.WobjCoordinate, MCoordType.COORD_WOBJ);

                    isRobotCoordChangedByModel = true;
                    combRobotCoord.Properties.Items.Clear();
                    combRobotCoord.Properties.Items.AddRange(robotCoordList.Keys);
                    // Index 0 is selected under the model flag only as a starting point.
                    // robotCoordSelectCurrent then replaces it with the controller's type when it
                    // can read one, through a callback posted after this one.
                    combRobotCoord.SelectedItem = combRobotCoord.Properties.Items[0];
                    isRobotCoordChangedByModel = false;
                    robotCoordSelectCurrent();
                }
            }), null);
        }

        /// <summary>
        /// 更改当前坐标系.
        /// </summary>
        private void combRobotCoord_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A true flag means the change came from code syncing with the controller. The flag is
            // cleared and nothing is sent, so a controller update does not loop back as a new
            // command.
            if (isRobotCoordChangedByModel)
            {
                isRobotCoordChangedByModel = false;
                return;
            }

            var targetItem = combRobotCoord.Properties.Items[combRobotCoord.SelectedIndex].ToString();
            Logger.LogTranslatedOperation(GetStateChangedStrs("切换为当前坐标系为{0}", targetItem));
            if (MController.GetInstance().GetCoord() == null)
                return;

            lock (robotCoordUpdateLock)
            {
                // If the controller rejects the type, robotCoordSelectCurrent(true) puts the combo
                // back on the controller's current type and refreshes the axis buttons for it.
                if (!MController.GetInstance().GetCoord().SetCurrentCoordType(robotCoordList[targetItem]))
                {
                    robotCoordSelectCurrent(true);
                }
                // Reached whether or not the controller accepted the type; only a missing
                // coordinate object skips it.
                this.labSpeed.Focus();
                return;
            }
        }

        #endregion 坐标系

        #region 工具号

        /// <summary>
        /// 同步当前工具至界面.
        /// </summary>
        private void robotToolSelectCurrent()
        {
            if (MController.GetInstance().GetConnection() == null
                || MController.GetInstance().GetConnection().GetConnectionStatus() != MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
            {
                return;
            }

            List<MMechUnit> listType = MController.GetInstance().GetMechUnitList();
            if (listType == null || listType.Count == 0 || listType.Count(m => m.Type == MMechUnitType.MECH_UNIT_ROBOT) == 0)
            {
                return;
            }

            if (MController.GetInstance().GetTool() == null)
                return;
            ushort toolIdFromModel = MController.GetInstance().GetTool().GetCurrentId();
            // Uses the same guards and echo suppression as robotCoordSelectCurrent, but for the
            // tool number. An id outside robotToolList, for example 20 when the list holds Tool 0
            // to Tool 15, leaves the combo unchanged.
            if (robotToolList.Where(m => m.Value == toolIdFromModel).Count() == 0)
            {
                return;
            }
            var targetSelectedItem = robotToolList.Where(m =>  m.Value == toolIdFromModel).First();
            SyncContext.Post(new System.Threading.SendOrPostCallback(delegate (object state) {
                isRobotToolChangedByModel = true;
                combRobotTool.SelectedItem = targetSelectedItem.Key;
                isRobotToolChangedByModel = false;
            }), null);
        }

        /// <summary>
        /// 工具号变化回调.
        /// </summary>
        /// <param name="toolID"> 工具号.</param>
        private void robotToolChangedHandler(object toolID, EventArgs nothing)
        {
            SyncContext.Post(new System.Threading.SendOrPostCallback(delegate (object state) {
                lock (robotToolUpdateLock)
                {
                    // Convert.ToUInt16 accepts the boxed id as a number or as numeric text, but it
                    // throws OverflowException for values outside 0 to 65535, such as -1.
                    if (robotToolList.Where(m => m.Value == Convert.ToUInt16(toolID)).Count() == 0)
                    {
                        return;
                    }
                    var currentTarget = combRobotTool.Properties.Items[combRobotTool.SelectedIndex].ToString();
                    // The update is skipped when the label now shown already maps to the reported
                    // id.
                    if (robotToolList[currentTarget] == Convert.ToUInt16(toolID))
                    {
                        return;
                    }
                    var targetSelectedItem = robotToolList.Where(m => m.Value == Convert.ToUInt16(toolID)).First();
                    isRobotToolChangedByModel = true;
                    combRobotTool.SelectedItem = targetSelectedItem.Key;
                    isRobotToolChangedByModel = false;
                }
            }), null);
        }

        /// <summary>
        /// 初始化工具列表.
        /// </summary>
        private void robotToolInit()
        {
            SyncContext.Post(new System.Threading.SendOrPostCallback(delegate (object state) {
                lock (robotToolUpdateLock)
                {
                    robotToolList.Clear();
                    // The controller's GetCount decides how many entries exist, with 16 used when
                    // no tool object is available. With 16, the combo lists Tool 0 through Tool
                    // 15, mapped to ids 0 to 15.
                    ushort toolCounts = 16;
                    if (MController.GetInstance().GetTool() != null)
                        toolCounts = MController.GetInstance().GetTool().GetCount();
                    for (ushort i = 0; i < toolCounts; i++)
                    {
                        robotToolList.Add("Tool " + i.ToString(), i);
                    }
                    isRobotToolChangedByModel = true;
                    combRobotTool.Properties.Items.Clear();
                    combRobotTool.Properties.Items.AddRange(robotToolList.Keys);
                    // As with the coordinate combo, index 0 is a placeholder that
                    // robotToolSelectCurrent replaces when it can read the controller's id.
                    combRobotTool.SelectedItem = combRobotTool.Properties.Items[0];
                    isRobotToolChangedByModel = false;
                    robotToolSelectCurrent();
                }
            }), null);
        }

        /// <summary>
        /// 更改当前工具号.
        /// </summary>
        private void combRobotTool_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (isRobotToolChangedByModel)
            {
                isRobotToolChangedByModel = false;
                return;
            }

            string strTool = combRobotTool.Properties.Items[combRobotTool.SelectedIndex].ToString();
            Logger.LogTranslatedOperation(GetStateChangedStrs("切换当前工具号({0})", strTool));
            if (MController.GetInstance().GetTool() == null)
                return;
            // The id sent is looked up from the label through robotToolList. A rejected id makes
            // robotToolSelectCurrent restore the controller's current tool in the combo.
            if (!MController.GetInstance().GetTool().SetCurrentId(robotToolList[strTool]))
            {
                robotToolSelectCurrent();
            }
            this.labSpeed.Focus();
            return;
        }

        #endregion 工具号

        #region 工件号

        /// <summary>
        /// 同步当前工件至界面.
        /// </summary>
        private void robotWobjSelectCurrent()
        {
            if (MController.GetInstance().GetConnection() == null
                || MController.GetInstance().GetConnection().GetConnectionStatus() != MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
            {
                return;
            }

            List<MMechUnit> listType = MController.GetInstance().GetMechUnitList();
            if (listType == null || listType.Count == 0 || listType.Count(m => m.Type == MMechUnitType.MECH_UNIT_ROBOT) == 0)
            {
                return;
            }

            if (MController.GetInstance().GetWobj() == null)
                return;
            ushort wobjIdFromModel = MController.GetInstance().GetWobj().GetCurrentId();
            // An id that the controller reports but the list lacks leaves the combo on its current
            // entry.
            if (robotWobjList.Where(m => m.Value == wobjIdFromModel).Count() == 0)
            {
                return;
            }
            var targetSelectedItem = robotWobjList.Where(m => m.Value == wobjIdFromModel).First();
            SyncContext.Post(new System.Threading.SendOrPostCallback(delegate (object state) {
                isRobotWobjChangedByModel = true;
                combRobotWobj.SelectedItem = targetSelectedItem.Key;
                isRobotWobjChangedByModel = false;
            }), null);
        }

        /// <summary>
        /// 工件号变化回调.
        /// </summary>
        /// <param name="wobjID"> 工件号.</param>
        private void robotWobjChangedHandler(object wobjID, EventArgs nothing)
        {
            SyncContext.Post(new System.Threading.SendOrPostCallback(delegate (object state) {
                lock (robotWobjUpdateLock)
                {
                    // Follows robotToolChangedHandler step for step: membership check, no-op when
                    // already shown, then selection under the model flag.
                    if (robotWobjList.Where(m => m.Value == Convert.ToUInt16(wobjID)).Count() == 0)
                    {
                        return;
                    }
                    var currentTarget = combRobotWobj.Properties.Items[combRobotWobj.SelectedIndex].ToString();
                    if (robotWobjList[currentTarget] == Convert.ToUInt16(wobjID))
                    {
                        return;
                    }
                    var targetSelectedItem = robotWobjList.Where(m => m.Value == Convert.ToUInt16(wobjID)).First();
                    isRobotWobjChangedByModel = true;
                    combRobotWobj.SelectedItem = targetSelectedItem.Key;
                    isRobotWobjChangedByModel = false;
                }
            }), null);
        }

        /// <summary>
        /// 初始化工件列表.
        /// </summary>
        private void robotWobjInit()
        {
            SyncContext.Post(new System.Threading.SendOrPostCallback(delegate (object state) {
                lock (robotWobjUpdateLock)
                {
                    robotWobjList.Clear();
                    // Falls back to 16 entries when no work-object object is available. Labels run
                    // from Wobj 0 upward, one per id.
                    ushort wobjCounts = 16;
                    if (MController.GetInstance().GetWobj() != null)
                        wobjCounts = MController.GetInstance().GetWobj().GetCount();
                    for (ushort i = 0; i < wobjCounts; i++)
                    {
                        robotWobjList.Add("Wobj " + i.ToString(), i);
                    }
                    isRobotWobjChangedByModel = true;
                    combRobotWobj.Properties.Items.Clear();
                    combRobotWobj.Properties.Items.AddRange(robotWobjList.Keys);
                    combRobotWobj.SelectedItem = combRobotWobj.Properties.Items[0];
                    isRobotWobjChangedByModel = false;
                    robotWobjSelectCurrent();
                }
            }), null);
        }

        /// <summary>
        /// 更改当前工件号.
        /// </summary>
        private void combRobotWobj_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (isRobotWobjChangedByModel)
            {
                isRobotWobjChangedByModel = false;
                return;
            }

            string strWobj = combRobotWobj.Properties.Items[combRobotWobj.SelectedIndex].ToString();
            // Unlike the tool and coordinate handlers, this log entry records the numeric id
            // rather than the label, for example 3 for Wobj 3.
            Logger.LogTranslatedOperation(GetStateChangedStrs("切换当前工件号({0})", robotWobjList[strWobj].ToString()));
            if (MController.GetInstance().GetWobj() == null)
                return;
            // A failed SetCurrentId re-reads the controller's work object through
            // robotWobjSelectCurrent, so the combo does not keep showing a value the controller
            // refused.
            if (!MController.GetInstance().GetWobj().SetCurrentId(robotWobjList[strWobj]))
            {
                robotWobjSelectCurrent();
            }
            this.labSpeed.Focus();
            return;
        }

        #endregion 工件号

        #region 负载

        /// <summary>
        /// 同步当前负载至界面.
        /// </summary>
        private void robotLoadSelectCurrent()
        {
            if (MController.GetInstance().GetConnection() == null
                || MController.GetInstance().GetConnection().GetConnectionStatus() != MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
            {
                return;
            }

            List<MMechUnit> listType = MController.GetInstance().GetMechUnitList();
            if (listType == null || listType.Count == 0 || listType.Count(m => m.Type == MMechUnitType.MECH_UNIT_ROBOT) == 0)
            {
                return;
            }

            if (MController.GetInstance().GetLoad() == null)
                return;
            ushort loadIdFromModel = MController.GetInstance().GetLoad().GetCurrentId();
            // An id outside robotLoadList, such as one at or above the count read in
            // robotLoadInit, leaves the combo unchanged.
            if (robotLoadList.Where(m => m.Value == loadIdFromModel).Count() == 0)
            {
                return;
            }
            var targetSelectedItem = robotLoadList.Where(m => m.Value == loadIdFromModel).First();
            SyncContext.Post(new System.Threading.SendOrPostCallback(delegate (object state) {
                isRobotLoadChangedByModel = true;
                combRobotLoad.SelectedItem = targetSelectedItem.Key;
                isRobotLoadChangedByModel = false;
            }), null);
        }

        /// <summary>
        /// 负载号变化回调.
        /// </summary>
        /// <param name="loadID"> 负载号.</param>
        private void robotLoadChangedHandler(object loadID, EventArgs nothing)
        {
            SyncContext.Post(new System.Threading.SendOrPostCallback(delegate (object state) {
                lock (robotLoadUpdateLock)
                {
                    // Follows the same check, skip and select sequence as the tool and work-object
                    // handlers, under robotLoadUpdateLock.
                    if (robotLoadList.Where(m => m.Value == Convert.ToUInt16(loadID)).Count() == 0)
                    {
                        return;
                    }
                    var currentTarget = combRobotLoad.Properties.Items[combRobotLoad.SelectedIndex].ToString();
                    if (robotLoadList[currentTarget] == Convert.ToUInt16(loadID))
                    {
                        return;
                    }
                    var targetSelectedItem = robotLoadList.Where(m => m.Value == Convert.ToUInt16(loadID)).First();
                    isRobotLoadChangedByModel = true;
                    combRobotLoad.SelectedItem = targetSelectedItem.Key;
                    isRobotLoadChangedByModel = false;
                }
            }), null);
        }

        /// <summary>
        /// 初始化负载列表.
        /// </summary>
        private void robotLoadInit()
        {
            SyncContext.Post(new System.Threading.SendOrPostCallback(delegate (object state) {
                lock (robotLoadUpdateLock)
                {
                    robotLoadList.Clear();
                    // Falls back to 16 when no load object is available; otherwise the
                    // controller's count sets how many Load entries exist.
                    ushort loadCounts = 16;
                    if (MController.GetInstance().GetLoad() != null)
                        loadCounts = MController.GetInstance().GetLoad().GetCount();
                    for (ushort i = 0; i < loadCounts; i++)
                    {
                        robotLoadList.Add("Load " + i.ToString(), i);
                    }
                    isRobotLoadChangedByModel = true;
                    combRobotLoad.Properties.Items.Clear();
                    combRobotLoad.Properties.Items.AddRange(robotLoadList.Keys);
                    combRobotLoad.SelectedItem = combRobotLoad.Properties.Items[0];
                    isRobotLoadChangedByModel = false;
                    robotLoadSelectCurrent();
                }
            }), null);
        }

        /// <summary>
        /// 更改当前负载号.
        /// </summary>
        private void combRobotLoad_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (isRobotLoadChangedByModel)
            {
                isRobotLoadChangedByModel = false;
                return;
            }

            string strLoad = combRobotLoad.Properties.Items[combRobotLoad.SelectedIndex].ToString();
            // Records the numeric load id rather than the label, as the work-object handler does.
            Logger.LogTranslatedOperation(GetStateChangedStrs("切换当前负载号({0})", robotLoadList[strLoad].ToString()));
            if (MController.GetInstance().GetLoad() == null)
                return;
            // On refusal, robotLoadSelectCurrent resyncs the combo to the controller's current
            // load.
            if (!MController.GetInstance().GetLoad().SetCurrentId(robotLoadList[strLoad]))
            {
                robotLoadSelectCurrent();
            }
            this.labSpeed.Focus();
            return;
        }

        #endregion 负载

        #region 机械锁

        /// <summary>
        /// 初始化机械锁定状态.
        /// </summary>
        private void mechLockInit()
        {
            // The connection check runs inside the posted callback, so it sees the state at the
            // time the callback runs, not at the time of the call.
            SyncContext.Post(new System.Threading.SendOrPostCallback(delegate (object state) {
                lock (mechLockUpdateLock)
                {
                    if (MController.GetInstance().GetConnection() == null
                        || MController.GetInstance().GetConnection().GetConnectionStatus() != MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
                    {
                        return;
                    }

                    // On a virtual controller both the label and the switch are hidden, and the
                    // lock status is never read.
                    if (RobotController.IsVritualController)
                    {
                        this.labMechLock.Visible = false;
                        this.switchMechLock.Visible = false;
                        return;
                    }

                    if (MController.GetInstance().GetMechLock() == null)
                        return;

                    // When the switch already shows the controller's status, the method returns
                    // without writing to it.
                    if (switchMechLock.IsOn == MController.GetInstance().GetMechLock().GetStatus())
                    {
                        return;
                    }
                    // The flag stops switchMechLock_Toggled from sending this model value back
                    // through SetStatus.
                    isMechLockChangedByModel = true;
                    switchMechLock.IsOn = MController.GetInstance().GetMechLock().GetStatus();
                    isMechLockChangedByModel = false;
                }
            }), null);
        }

        /// <summary>
        /// 改变机械锁定.
        /// </summary>
        private void switchMechLock_Toggled(object sender, EventArgs e)
        {
            // Skips toggles caused by code. The flag is reset here as well as by the code that set
            // it.
            if (isMechLockChangedByModel)
            {
                isMechLockChangedByModel = false;
                return;
            }

            // Logged before any check, so blocked or refused attempts are still recorded.
            Logger.LogTranslatedOperation(GetOperationStrs(switchMechLock.IsOn ? UITools.GTR("打开机械锁定") : UITools.GTR("关闭机械锁定")));

            // A result of 0 from IsAnyIndAxisOnMoving blocks the change with a warning. The switch
            // is flipped back under the model flag, so the reversal does not re-enter this logic
            // or call SetStatus.
            if (MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving() == 0)
            {
                Logger.PrintTranslatedWarning(UITools.GTR("独立轴需要先复位, 才能进行机械锁定."));
                isMechLockChangedByModel = true;
                switchMechLock.IsOn = !switchMechLock.IsOn;
                isMechLockChangedByModel = false;
                return;
            }

            if (MController.GetInstance().GetMechLock() == null)
                return;
            // A false from SetStatus flips the switch back the same way, leaving it showing the
            // state from before the click.
            if (!MController.GetInstance().GetMechLock().SetStatus(switchMechLock.IsOn))
            {
                isMechLockChangedByModel = true;
                switchMechLock.IsOn = !switchMechLock.IsOn;
                isMechLockChangedByModel = false;
                return;
            }
        }

        /// <summary>
        /// 机械锁定变化回调.
        /// </summary>
        /// <param name="status"> 当前状态.</param>
        private void mechLockStatusChangedHandler(object status, EventArgs nothing)
        {
            // status is unboxed with a cast to bool, so a report of any other type throws
            // InvalidCastException inside the posted callback.
            SyncContext.Post(new System.Threading.SendOrPostCallback(delegate (object state) {
                lock (mechLockUpdateLock)
                {
                    // An equal status means the switch is already correct, and nothing is written.
                    if (switchMechLock.IsOn == (bool)status)
                    {
                        return;
                    }
                    isMechLockChangedByModel = true;
                    switchMechLock.IsOn = (bool)status;
                    isMechLockChangedByModel = false;
                }
            }), null);
        }

        #endregion
    }
}
