/*
 * Second page of the interference-zone wizard: it edits the two points that define a box zone and
 * keeps, alongside them, a copy of the workpiece OFrame and UFrame parameters that were current
 * when the points were taken. RefreshView loads the presenter's temporary zone (_interferZoneTmp)
 * into the controls. SaveData writes the text boxes back into either f32Diagonal or f32PointL,
 * chosen by the set-type combo. The finish button first compares the stored frame copy with the
 * controller's live workpiece data, then validates, transmits and returns the base view to page 0.
 * Typing into a point field or capturing the robot's current position refreshes that frame copy
 * from the controller's current workpiece. Tool and workpiece change events enable or disable the
 * point inputs using the same three conditions that CheckToolWobjValid applies.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraLayout.Converter;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.View;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;
using Log = Braneza.DralaRaLab.BLL.Log;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class InterferenceAreaSetView_Page2 : UserControl, InterferenceZoneSubView
    {
        /// <summary>
        /// Owner view whose _presenter holds the temporary zone and frame data. RefreshView and
        /// both page buttons check it for null; the other handlers expect it to be set.
        /// </summary>
        public InterferenceAreaSettingsV25View _baseView = null;

        /// <summary>
        /// Workpiece index the shown frame parameters belong to. RefreshView loads it from the zone
        /// and WobjStr overwrites it. SaveData stores it back into u16WobjNum, and the finish
        /// button checks the frames against it.
        /// </summary>
        private ushort wobjNum = 0;//记录当前工件index
        /// <summary>
        /// Set by a key press in a point field. The validating handlers refresh the frame copy only
        /// when this is set, so moving focus through a field without typing leaves the captured
        /// parameters alone.
        /// </summary>
        private bool _entranceFlag = false;

        // Obtain the context of the current synchronization
        public SynchronizationContext SyncContext { get; private set; }

        /// <summary>
        /// The default null argument lets the control be built without an owner. The page buttons
        /// then do nothing, and RefreshView returns -2.
        /// </summary>
        public InterferenceAreaSetView_Page2(InterferenceAreaSettingsV25View baseView = null)
        {
            InitializeComponent();
            // Combo index 0 is the diagonal-points mode and index 1 is base point plus offset;
            // every SelectedIndex check in this class relies on that order.
            comboBoxEdit_LocateMethod.EditValue = DTOTools.GTR("对角点");
            comboBoxEdit_LocateMethod.Properties.Items.AddRange(new object[] { DTOTools.GTR("对角点"), DTOTools.GTR("基准点 + 偏移") });
            _baseView = baseView;
            // Must run on the UI thread, because ToolWobjChangedHandler posts its control updates
            // through this context.
            SyncContext = SynchronizationContext.Current;

            // Runs after InitializeComponent because it walks the control tree that call creates.
            BindMaskRule(this);
            // The controller singleton keeps these handlers and this control reachable until
            // ReleaseModelEvents removes them.
            MController.GetInstance().GetTool().CurrentIdChanged += ToolWobjChangedHandler;
            MController.GetInstance().GetWobj().CurrentIdChanged += ToolWobjChangedHandler;
        }

        ~InterferenceAreaSetView_Page2()
        {

        }

        /// <summary>
        /// Counterpart of the constructor's subscriptions; the owner is expected to call it when
        /// discarding the page.
        /// </summary>
        public void ReleaseModelEvents()
        {
            MController.GetInstance().GetTool().CurrentIdChanged -= ToolWobjChangedHandler;
            MController.GetInstance().GetWobj().CurrentIdChanged -= ToolWobjChangedHandler;
        }

        /// <summary>
        /// 将textEdit控件输入的文本限制范围
        /// </summary>
        /// <param name="container"></param>
        private void BindMaskRule(Control container)
        {
            // Recurses into every non-TextEdit control, so text boxes inside the nested groups and
            // table panels are reached too.
            foreach (Control cont in container.Controls)
            {
                var textEdit = cont as TextEdit;
                if (textEdit != null)
                {
                    textEdit.Properties.Mask.MaskType = MaskType.Numeric;
                    // Every text box, including the read-only O and U frame boxes, gets a numeric
                    // mask with three decimals, matching the "0.000" format used when filling
                    // them.
                    textEdit.Properties.Mask.EditMask = "n3";
                    // Only the point boxes get handlers. CP2 has its own validator because in
                    // offset mode its values follow a different presenter rule.
                    if (textEdit.Name.StartsWith("textEdit_CP1"))
                    {
                        textEdit.KeyDown += textEdit_Entrance;
                        textEdit.Validating += textEdit_Pos_Validating;
                    }
                    else if (textEdit.Name.StartsWith("textEdit_CP2"))
                    {
                        textEdit.KeyDown += textEdit_Entrance;
                        textEdit.Validating += textEdit_CP2_Validating;
                    }
                }
                else
                {
                    BindMaskRule(cont);
                }
            }
        }

        #region 选择工具、工件时更新状态

        /// <summary>
        /// Controller events may arrive off the UI thread, so the work is posted to SyncContext.
        /// Because Post is asynchronous, even a direct call (as from RefreshView) applies its
        /// result after the caller returns.
        /// </summary>
        private void ToolWobjChangedHandler(object sender, EventArgs e)
        {
            SyncContext.Post(e2 =>
            {
                try
                {
                    ushort ndx = MController.GetInstance().GetTool().GetCurrentId();
                    M_ToolData toolTmp = new M_ToolData();
                    MController.GetInstance().GetTool().GetToolParam(ndx, ref toolTmp);
                    // Inputs stay enabled only when the tool is robot-held, the workpiece is not
                    // robot-held and the workpiece UFFix is set; any other combination disables
                    // them.
                    if (toolTmp.RobHold == false)
                    {
                        this.ControlsUnenable(false, this);
                        return;
                    }

                    ushort ndx2 = MController.GetInstance().GetWobj().GetCurrentId();
                    M_WobjData wobjTmp = new M_WobjData();
                    MController.GetInstance().GetWobj().GetWobjParam(ndx2, ref wobjTmp);
                    if (wobjTmp.RobHold == true)
                    {
                        this.ControlsUnenable(false, this);
                        return;
                    }

                    if (wobjTmp.UFFix == false)
                    {
                        this.ControlsUnenable(false, this);
                        return;
                    }
                    this.ControlsUnenable(true, this);
                    // This line comes after the blanket enable so that, in offset mode (index 1),
                    // the second capture button is switched back off; offsets are typed, not
                    // captured.
                    simpleButton_CurPosition2.Enabled = !(comboBoxEdit_LocateMethod.SelectedIndex == 1);
                }
                catch (Exception exp)
                {
                    Log.Logger.LogException(exp);
                }
            }, null);
        }

        #endregion

        #region 启用/禁用按钮

        /// <summary>
        /// Matches controls by name prefix: point boxes, capture buttons and the combo. Frame boxes
        /// start with textEdit_O or textEdit_U, so they are skipped; every other control is
        /// searched recursively. An exception is logged and stops the remaining walk.
        /// </summary>
        public void ControlsUnenable(bool enableFlag, Control container)
        {
            try
            {
                foreach (Control cont in container.Controls)
                {
                    if (cont.Name.StartsWith("textEdit_CP"))
                    {
                        cont.Enabled = enableFlag;
                    }
                    else if (cont.Name.StartsWith("simpleButton_CurPosition"))
                    {
                        cont.Enabled = enableFlag;
                    }
                    else if (cont.Name.StartsWith("comboBoxEdit"))
                    {
                        cont.Enabled = enableFlag;
                    }
                    else
                        ControlsUnenable(enableFlag, cont);
                }
            }
            catch (Exception ex)
            {
                Log.Logger.LogException(ex);
            }

        }

        #endregion

        #region 刷新界面

        /// <summary>
        /// Also updates wobjNum as a side effect, so setting the group caption through this method
        /// changes which workpiece the zone is saved with. Every "0" character in the translated
        /// caption is replaced, e.g. index 12 gives "Wobj[12]".
        /// </summary>
        private string WobjStr(ushort index)
        {
            wobjNum = index;
            return UITools.GTR("工件: Wobj[0]").Replace("0", index.ToString());
        }

        /// <summary>
        /// Returns -2 without an owner or presenter, -1 on an exception and 0 on success.
        /// </summary>
        public int RefreshView()
        {
            try
            {
                _entranceFlag = false;

                if (_baseView == null || _baseView._presenter == null)
                    return -2;

                // Fills the "{0}" placeholder of the caption, e.g. zone index 2 gives the caption
                // for zone 2.
                var zoneIndex = _baseView._presenter._interferZoneTmp.u16Index.ToString();

                //更新工件号
                this.labelCaption.Text = UITools.GTR("干涉区{0}设置").Replace("{0}", zoneIndex.ToString());
                wobjNum = _baseView._presenter._interferZoneTmp.u16WobjNum;
                this.GroupWobjIndex.Text = WobjStr(wobjNum);

                //更新定位方式
                comboBoxEdit_LocateMethod.SelectedIndex = _baseView._presenter._interferZoneTmp.u16SetType == 0 || _baseView._presenter._interferZoneTmp.u16SetType == 1 ? _baseView._presenter._interferZoneTmp.u16SetType : 0;

                // The statement above maps u16SetType 0 or 1 straight to the combo index; any
                // other value, e.g. 5, falls back to 0 (diagonal).
                ShowWobjParam();
                // Called explicitly so the labels, picture and point values are loaded even when
                // setting SelectedIndex did not change it and so raised no event.
                comboBoxEdit_LocateMethod_SelectedIndexChanged(null, null);//刷新界面
                // Reapplies the enable rules, because the combo handler just enabled the second
                // capture button unconditionally in diagonal mode.
                ToolWobjChangedHandler(null, null);
                return 0;
            }
            catch (Exception ex)
            {
                Log.Logger.LogException(ex);
                return -1;
            }
        }

        #endregion

        #region 保存数据

        /// <summary>
        /// Set type and wobjNum are written first and the six values are copied before any range
        /// check, so a rejected value stays in the temporary zone. Text that Convert.ToSingle
        /// cannot parse, such as an empty box, throws, is logged and returns -1.
        /// </summary>
        public int SaveData(bool checkFlag = true)
        {
            try
            {
                _baseView._presenter._interferZoneTmp.u16SetType = Convert.ToUInt16(comboBoxEdit_LocateMethod.SelectedIndex);
                _baseView._presenter._interferZoneTmp.u16WobjNum = wobjNum;

                if (comboBoxEdit_LocateMethod.SelectedIndex == 1)
                {
                    // In offset mode, slots 0-2 hold the base point X/Y/Z and slots 3-5 hold the
                    // Lx/Ly/Lz offsets.
                    _baseView._presenter._interferZoneTmp.f32PointL[0] = Convert.ToSingle(textEdit_CP1X.Text);
                    _baseView._presenter._interferZoneTmp.f32PointL[1] = Convert.ToSingle(textEdit_CP1Y.Text);
                    _baseView._presenter._interferZoneTmp.f32PointL[2] = Convert.ToSingle(textEdit_CP1Z.Text);
                    _baseView._presenter._interferZoneTmp.f32PointL[3] = Convert.ToSingle(textEdit_CP2X.Text);
                    _baseView._presenter._interferZoneTmp.f32PointL[4] = Convert.ToSingle(textEdit_CP2Y.Text);
                    _baseView._presenter._interferZoneTmp.f32PointL[5] = Convert.ToSingle(textEdit_CP2Z.Text);
                    // checkFlag false (used by the back button) stores the values without range
                    // checks.
                    if (checkFlag)
                    {
                        // Base coordinates use OffsetInputRule and offsets use OffsetInputRule2.
                        // The first failing value shows its message and returns -1.
                        for (int i = 0; i < 3; i++)
                        {
                            if (_baseView._presenter.OffsetInputRule(_baseView._presenter._interferZoneTmp.f32PointL[i]) == false)
                            {
                                XtraMessageBox.Show(DTOTools.GTR("基点参数限制为[-10000.000, 10000.000]"));
                                return -1;
                            }
                        }
                        for (int i = 0; i < 3; i++)
                        {
                            if (_baseView._presenter.OffsetInputRule2(_baseView._presenter._interferZoneTmp.f32PointL[i + 3]) == false)
                            {
                                XtraMessageBox.Show(DTOTools.GTR("偏移参数限制为[-10000.000, 0.000) , (0.000, 10000.000]"));
                                return -1;
                            }
                        }
                    }
                }
                else
                {
                    // In diagonal mode, slots 0-2 are the first corner and slots 3-5 the opposite
                    // corner. This array is separate from f32PointL, so each mode keeps its own
                    // values.
                    _baseView._presenter._interferZoneTmp.f32Diagonal[0] = Convert.ToSingle(textEdit_CP1X.Text);
                    _baseView._presenter._interferZoneTmp.f32Diagonal[1] = Convert.ToSingle(textEdit_CP1Y.Text);
                    _baseView._presenter._interferZoneTmp.f32Diagonal[2] = Convert.ToSingle(textEdit_CP1Z.Text);
                    _baseView._presenter._interferZoneTmp.f32Diagonal[3] = Convert.ToSingle(textEdit_CP2X.Text);
                    _baseView._presenter._interferZoneTmp.f32Diagonal[4] = Convert.ToSingle(textEdit_CP2Y.Text);
                    _baseView._presenter._interferZoneTmp.f32Diagonal[5] = Convert.ToSingle(textEdit_CP2Z.Text);
                    if (checkFlag)
                    {
                        for (int i = 0; i < 6; i++)
                        {
                            if (_baseView._presenter.OffsetInputRule(_baseView._presenter._interferZoneTmp.f32Diagonal[i]) == false)
                            {
                                XtraMessageBox.Show(DTOTools.GTR("点位参数限制为[-10000.000, 10000.000]"));
                                return -1;
                            }
                        }
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                Log.Logger.LogException(ex);
                return -1;
            }
        }

        #endregion

        /// <summary>
        /// Saves without validation so the typed values survive going back, then switches the owner
        /// to page 1.
        /// </summary>
        private void returnButton_Click(object sender, EventArgs e)
        {
            if (_baseView == null)
                return;

            SaveData(false);
            _baseView.PageSwitch(1);
        }

        /// <summary>
        /// Order: rights check, frame consistency check, validated save, then transmission. Any
        /// failure leaves the page open.
        /// </summary>
        private void nexPageButton_Click(object sender, EventArgs e)
        {
            if (_baseView == null || _baseView._presenter == null)
                return;
            
            Log.Logger.LogTranslatedOperation("控制器参数设置-工作原点-干涉区设置-干涉区设置-完成并保存:单击");

            if (!_baseView._presenter.CheckRights())
                return;

            // A -2 (index above GetCount) or -1 (frame mismatch) both land here. The frame copy is
            // refreshed and the user must press again, and the next press passes once the copy
            // matches.
            int ok = CheckWobjParam(wobjNum);
            if (ok != 0)
            {
                UpdateWobjParam(wobjNum);
                XtraMessageBox.Show(DTOTools.GTR("注意: 取点工件参数已更新"));
                return;
            }
            ok = SaveData();
            if(ok != 0)
            {
                return;
            }
            // The waiting form is closed on both paths below; an early return without
            // CloseWaitingForm would leave it open.
            FormsManage.CreateWaitingForm(DTOTools.GTR("保存干涉区参数中"), DTOTools.GTR("干涉区参数传输中, 请稍后"));

            // A nonzero result from the presenter's transmission keeps the page open so the user
            // can retry.
            if (_baseView._presenter.SaveInterferZoneTmpSingle() != 0)
            {
                FormsManage.CloseWaitingForm();
                return;
            }

            _baseView.PageSwitch(0);
            FormsManage.CloseWaitingForm();
        }

        /// <summary>
        /// 定位方式选择设改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxEdit_LocateMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching modes reloads all six point boxes from that mode's own array, so unsaved
            // typing in the boxes is replaced and no values are converted between modes.
            if (comboBoxEdit_LocateMethod.SelectedIndex == 1)
            {
                this.simpleButton_CurPosition1.Text = UITools.GTR("取基准点");
                this.simpleButton_CurPosition2.Text = UITools.GTR("偏移");
                this.simpleButton_CurPosition2.Enabled = false;
                this.labelControl_CP2X.Text = "Lx";
                this.labelControl_CP2Y.Text = "Ly";
                this.labelControl_CP2Z.Text = "Lz";
                // The old picture is disposed only after the new one is assigned, so the picture
                // edit never shows a disposed image.
                Image oldImage = this.pictureEdit_Coord.Image;
                this.pictureEdit_Coord.Image = Image.FromFile(ImageHelper.SettingInterferenceArea_BaseOffset);
                oldImage?.Dispose();
                // With no owner or presenter, the null-conditional chain yields null and the box
                // is cleared.
                textEdit_CP1X.Text = _baseView?._presenter?._interferZoneTmp.f32PointL[0].ToString("0.000");
                textEdit_CP1Y.Text = _baseView?._presenter?._interferZoneTmp.f32PointL[1].ToString("0.000");
                textEdit_CP1Z.Text = _baseView?._presenter?._interferZoneTmp.f32PointL[2].ToString("0.000");

                textEdit_CP2X.Text = _baseView?._presenter?._interferZoneTmp.f32PointL[3].ToString("0.000");
                textEdit_CP2Y.Text = _baseView?._presenter?._interferZoneTmp.f32PointL[4].ToString("0.000");
                textEdit_CP2Z.Text = _baseView?._presenter?._interferZoneTmp.f32PointL[5].ToString("0.000");
            }
            else
            {
                this.simpleButton_CurPosition1.Text = UITools.GTR("取点1");
                this.simpleButton_CurPosition2.Text = UITools.GTR("取点2");
                this.simpleButton_CurPosition2.Enabled = true;
                this.labelControl_CP2X.Text = "X";
                this.labelControl_CP2Y.Text = "Y";
                this.labelControl_CP2Z.Text = "Z";
                Image oldImage = this.pictureEdit_Coord.Image;
                this.pictureEdit_Coord.Image = Image.FromFile(ImageHelper.SettingInterferenceArea_Diagnal);
                oldImage?.Dispose();
                textEdit_CP1X.Text = _baseView?._presenter?._interferZoneTmp.f32Diagonal[0].ToString("0.000");
                textEdit_CP1Y.Text = _baseView?._presenter?._interferZoneTmp.f32Diagonal[1].ToString("0.000");
                textEdit_CP1Z.Text = _baseView?._presenter?._interferZoneTmp.f32Diagonal[2].ToString("0.000");

                textEdit_CP2X.Text = _baseView?._presenter?._interferZoneTmp.f32Diagonal[3].ToString("0.000");
                textEdit_CP2Y.Text = _baseView?._presenter?._interferZoneTmp.f32Diagonal[4].ToString("0.000");
                textEdit_CP2Z.Text = _baseView?._presenter?._interferZoneTmp.f32Diagonal[5].ToString("0.000");
            }
        }

        /// <summary>
        /// Registered as a KeyDown handler; any key, including navigation keys, marks the field as
        /// entered.
        /// </summary>
        private void textEdit_Entrance(object sender, EventArgs e)
        {
            _entranceFlag = true;
        }

        /// <summary>
        /// CP1失去焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textEdit_Pos_Validating(object sender, CancelEventArgs e)
        {
            // Presenter validation runs on every validation, before the flag check, and may cancel
            // the focus change through e.
            _baseView._presenter.TextEdit_Offset_Validating(sender, e);
            if (_entranceFlag == false)
                return;
            // The flag is consumed here so one burst of typing triggers at most one frame refresh.
            _entranceFlag = false;

            ushort ndx2 = MController.GetInstance().GetWobj().GetCurrentId();
            if (ndx2 < 0 || ndx2 > MController.GetInstance().GetWobj().GetCount())
                return;

            if (CheckToolWobjValid() == false)
                return;

            // Rebinds the zone to the controller's current workpiece and copies its frames,
            // keeping the typed point paired with the frame it was entered in.
            this.GroupWobjIndex.Text = WobjStr(ndx2);
            UpdateWobjParam(ndx2);            
        }

        /// <summary>
        /// CP2失去焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textEdit_CP2_Validating(object sender, CancelEventArgs e)
        {
            // Offset mode validates CP2 with the second presenter rule, matching SaveData's use of
            // OffsetInputRule2 for slots 3-5.
            if (comboBoxEdit_LocateMethod.SelectedIndex == 1)
            {
                _baseView._presenter.TextEdit_Offset_Validating2(sender, e);
            }
            else
            {
                _baseView._presenter.TextEdit_Offset_Validating(sender, e);
            }

            if (_entranceFlag == false)
                return;
            _entranceFlag = false;

            ushort ndx2 = MController.GetInstance().GetWobj().GetCurrentId();
            if (ndx2 < 0 || ndx2 > MController.GetInstance().GetWobj().GetCount())
                return;

            if (CheckToolWobjValid() == false)
                return;

            this.GroupWobjIndex.Text = WobjStr(ndx2);
            UpdateWobjParam(ndx2);
        }

        /// <summary>
        /// 判断当前工具和工件是否合适
        /// </summary>
        /// <returns></returns>
        private bool CheckToolWobjValid()
        {
            // These are the same three conditions ToolWobjChangedHandler uses to enable the
            // inputs, so the two must change together.
            ushort ndx = MController.GetInstance().GetTool().GetCurrentId();
            M_ToolData toolTmp = new M_ToolData();
            MController.GetInstance().GetTool().GetToolParam(ndx, ref toolTmp);
            if (toolTmp.RobHold == false)
                return false;

            ushort ndx2 = MController.GetInstance().GetWobj().GetCurrentId();
            M_WobjData wobjTmp = new M_WobjData();
            MController.GetInstance().GetWobj().GetWobjParam(ndx2, ref wobjTmp);
            if (wobjTmp.RobHold == true)
                return false;

            if (wobjTmp.UFFix == false)
                return false;

            return true;
        }

        /// <summary>
        /// Fills only X/Y/Z (RPosData 0-2) from the tool position reported by GetCurPointT2W.
        /// Setting Text here does not go through KeyDown, so the frame copy is refreshed directly
        /// below.
        /// </summary>
        private void simpleButton_CurPosition1_MouseClick(object sender, MouseEventArgs e)
        {
            ushort ndx2 = MController.GetInstance().GetWobj().GetCurrentId();
            if (ndx2 < 0 || ndx2 > MController.GetInstance().GetWobj().GetCount())
                return;

            M_RobPos pos = new M_RobPos();
            if (_baseView._presenter.GetCurPointT2W(ref pos) == false)
                return;

            textEdit_CP1X.Text = pos.RPosData[0].ToString("0.000");
            textEdit_CP1Y.Text = pos.RPosData[1].ToString("0.000");
            textEdit_CP1Z.Text = pos.RPosData[2].ToString("0.000");

            this.GroupWobjIndex.Text = WobjStr(ndx2);
            UpdateWobjParam(ndx2);
        }

        /// <summary>
        /// Mirrors point 1 for the second corner. In offset mode the button is disabled, so this
        /// runs only in diagonal mode.
        /// </summary>
        private void simpleButton_CurPosition2_MouseClick(object sender, MouseEventArgs e)
        {
            ushort ndx2 = MController.GetInstance().GetWobj().GetCurrentId();
            if (ndx2 < 0 || ndx2 > MController.GetInstance().GetWobj().GetCount())
                return;

            M_RobPos pos = new M_RobPos();
            if (_baseView._presenter.GetCurPointT2W(ref pos) == false)
                return;

            textEdit_CP2X.Text = pos.RPosData[0].ToString("0.000");
            textEdit_CP2Y.Text = pos.RPosData[1].ToString("0.000");
            textEdit_CP2Z.Text = pos.RPosData[2].ToString("0.000");

            this.GroupWobjIndex.Text = WobjStr(ndx2);
            UpdateWobjParam(ndx2);
        }

        /// <summary>
        /// InterWobjParams holds OFrame in slots 0-5 and UFrame in slots 6-11. The 0.0009 tolerance
        /// treats values equal at three decimals as the same: 100.0004 against 100.0000 passes,
        /// while 100.001 against 100.000 returns -1.
        /// </summary>
        private int CheckWobjParam(ushort tmp)
        {
            if (tmp > MController.GetInstance().GetWobj().GetCount())
                return -2;
            M_WobjData wobjTmp = new M_WobjData();
            MController.GetInstance().GetWobj().GetWobjParam(tmp, ref wobjTmp);

            for (int i = 0; i < 6; i++)
            {
                if (Math.Abs(_baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[i] - wobjTmp.OFrame.Data[i]) > 0.0009)
                    return -1;
                if (Math.Abs(_baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[i + 6] - wobjTmp.UFrame.Data[i]) > 0.0009)
                    return -1;
            }
            return 0;
        }

        /// <summary>
        /// Copies the controller's frames into the stored copy only when GetWobjParam reports
        /// success; otherwise the previous copy and display remain.
        /// </summary>
        private void UpdateWobjParam(ushort tmp)
        {
            try
            {
                if (tmp > MController.GetInstance().GetWobj().GetCount())
                    return;

                M_WobjData wobjTmp = new M_WobjData();
                bool ret = MController.GetInstance().GetWobj().GetWobjParam(tmp, ref wobjTmp);
                if (ret == true)
                {
                    for (int i = 0; i < 6; i++)
                    {
                        _baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[i] = wobjTmp.OFrame.Data[i];
                        _baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[i + 6] = wobjTmp.UFrame.Data[i];
                    }
                    ShowWobjParam();
                }
            }
            catch (Exception ex)
            {
                Log.Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Shows the stored copy, not the live controller data, so the disabled boxes reflect what
        /// will be saved with the zone.
        /// </summary>
        private void ShowWobjParam()
        {
            textEdit_OX.Text = _baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[0].ToString("0.000");
            textEdit_OY.Text = _baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[1].ToString("0.000");
            textEdit_OZ.Text = _baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[2].ToString("0.000");
            textEdit_OA.Text = _baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[3].ToString("0.000");
            textEdit_OB.Text = _baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[4].ToString("0.000");
            textEdit_OC.Text = _baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[5].ToString("0.000");

            textEdit_UX.Text = _baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[6].ToString("0.000");
            textEdit_UY.Text = _baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[7].ToString("0.000");
            textEdit_UZ.Text = _baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[8].ToString("0.000");
            textEdit_UA.Text = _baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[9].ToString("0.000");
            textEdit_UB.Text = _baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[10].ToString("0.000");
            textEdit_UC.Text = _baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[11].ToString("0.000");
        }
    }
}
