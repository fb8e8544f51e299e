/*
 * Edits the two defining points of one interference zone held in the base view's presenter
 * (`_interferZoneTmp`), along with the workpiece frame parameters captured with them. A zone can
 * be given either as two diagonal corners (combo index 0) or as a base point plus offsets (index
 * 1). `RefreshView` loads the zone into the controls. `SaveData` writes the controls back into
 * `f32Diagonal` or `f32PointL`, depending on the method. The finish button checks rights, confirms
 * the captured workpiece parameters still match the controller, saves, and returns to page 0. Tool
 * and workpiece change events from `MController` are posted to the UI context to enable or disable
 * editing, and stay attached until `ReleaseModelEvents` is called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;
using MelraLia;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class SP_InterferenceAreaSetView_Page2 : UserControl,InterferenceZoneSubView
    {
        /// <summary>
        /// Captured from the thread that builds the control, so `ToolWobjChangedHandler` can post
        /// `sv` back to it whatever thread raises the change event.
        /// </summary>
        public SynchronizationContext SyncContext { get; private set; }
        /// <summary>
        /// Owner of the presenter and of page switching. The validating handlers and the capture
        /// buttons use it and its presenter without a null check, so both must be set before the
        /// user can interact.
        /// </summary>
        public SP_InterferenceAreaSettingsV25View _baseView = null;

        /// <summary>
        /// Set by every KeyDown in a CP1/CP2 field, whatever the key. It is consumed and cleared by
        /// the next Validating of such a field, which then re-captures the current workpiece;
        /// `RefreshView` also clears it.
        /// </summary>
        private bool _entranceFlag = false;   //功能：回车键判定,用于决定取点是否配置到工件。
        
        /// <summary>
        /// Order matters: controls must exist before the combo items are added and before
        /// `BindMaskRule` walks the tree.
        /// </summary>
        public SP_InterferenceAreaSetView_Page2(SP_InterferenceAreaSettingsV25View baseView = null)
        {
            InitializeComponent();
            // Only the current text is set here; the real selection is applied by `RefreshView`
            // through `SelectedIndex`.
            comboBoxEdit_LocateMethod.EditValue = DTOTools.GTR("对角点");
            comboBoxEdit_LocateMethod.Properties.Items.AddRange(new object[] { DTOTools.GTR("对角点"), DTOTools.GTR("基准点 + 偏移") });   
            _baseView = baseView;
            SyncContext = SynchronizationContext.Current;
            BindMaskRule(this);
            // These subscriptions keep this page referenced from the controller's tool and
            // workpiece objects until `ReleaseModelEvents` removes them.
            MController.GetInstance().GetTool().CurrentIdChanged += ToolWobjChangedHandler;
            MController.GetInstance().GetWobj().CurrentIdChanged += ToolWobjChangedHandler;
        }
        ~SP_InterferenceAreaSetView_Page2()
        {
        }
        /// <summary>
        /// Counterpart of the two subscriptions in the constructor; call it once when the page is
        /// discarded.
        /// </summary>
        public void ReleaseModelEvents()
        {
            MController.GetInstance().GetTool().CurrentIdChanged -= ToolWobjChangedHandler;
            MController.GetInstance().GetWobj().CurrentIdChanged -= ToolWobjChangedHandler;
        }

        private void BindMaskRule(Control container)
        {
            foreach (Control ctrl in container.Controls)
            {
                if (ctrl is TextEdit textEdit)
                {
                    // `ComboBoxEdit` derives from `TextEdit`, so the method combo would match the
                    // type test and is skipped by name.
                    if (textEdit.Name == "comboBoxEdit_LocateMethod")
                    {
                        continue;
                    }
                    // With the mask also used as display format, a value such as 12.5 shows as
                    // 12.500.
                    textEdit.Properties.Mask.MaskType = MaskType.Numeric;
                    textEdit.Properties.Mask.EditMask = "f3";
                    textEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
                    // CP1 fields always use the presenter's general validation; CP2 fields pick
                    // their rule at validation time from the selected method.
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
                    BindMaskRule(ctrl);
                }
            }
        }
        /// <summary>
        /// `Post` queues `sv` asynchronously, so the enable state changes after this returns;
        /// `RefreshView` calls this directly with nulls for the same effect.
        /// </summary>
        private void ToolWobjChangedHandler(object sender, EventArgs e)
        {
            SyncContext.Post(sv, null);
        }
        /// <summary>
        /// Sets `Enabled` to `enableFlag` on CP text fields, capture buttons and the combo, and
        /// recurses only into controls that match none of those prefixes. Exceptions are logged and
        /// swallowed.
        /// </summary>
        public void ControlsUnenable(bool enableFlag, Control container)
        {
            try
            {
                foreach (Control ctrl in container.Controls)
                {
                    if (ctrl.Name.StartsWith("textEdit_CP"))
                        ctrl.Enabled = enableFlag;
                    else if (ctrl.Name.StartsWith("simpleButton_CurPosition"))
                        ctrl.Enabled = enableFlag;
                    else if (ctrl.Name.StartsWith("comboBoxEdit"))
                        ctrl.Enabled = enableFlag;
                    else
                        ControlsUnenable(enableFlag, ctrl);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// Returns -2 when the base view or presenter is missing, -1 on an exception, and 0 on
        /// success.
        /// </summary>
        public int RefreshView()
        {
            try
            {
                _entranceFlag = false;
                if (_baseView == null || _baseView._presenter == null)
                    return -2;
                // Shown 1-based: a stored index of 0 displays as "1".
                labelCaption.Text = (_baseView._presenter._interferZoneTmp.u16Index + 1).ToString();
                labelControl_WobjIndex.Text = _baseView._presenter._interferZoneTmp.u16WobjNum.ToString();
                // Any `u16SetType` other than 0 or 1 falls back to 0; for example, 5 selects the
                // diagonal method.
                comboBoxEdit_LocateMethod.SelectedIndex = (_baseView._presenter._interferZoneTmp.u16SetType == 0 || _baseView._presenter._interferZoneTmp.u16SetType == 1) ? _baseView._presenter._interferZoneTmp.u16SetType : 0;
                ShowWobjParam();
                // The combo event fires only when the index actually changes, so this explicit
                // call reloads the point fields even when the stored method equals the current
                // selection.
                comboBoxEdit_LocateMethod_SelectedIndexChanged(null, null);      // 此处触发对点值的刷新操作
                ToolWobjChangedHandler(null, null);
                return 0;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return -1;
            }
        }
        /// <summary>
        /// Writes the method, the workpiece number and six point values into the array for the
        /// selected method, leaving the other method's array untouched. A non-numeric field throws,
        /// is logged and returns -1, with earlier fields already written. Range failures also
        /// return -1 after the values have been stored.
        /// </summary>
        public int SaveData(bool checkFlag = true) //新增checkFlag == true 做对点值限制， false则不限制； 上一步都不做对点值限制；完成并保存时，判定限制
        {
            try
            {
                //切记：除【运行状态参数】外（其他顺序不可变）
                _baseView._presenter._interferZoneTmp.u16SetType = Convert.ToUInt16(comboBoxEdit_LocateMethod.SelectedIndex);
                // This label holds the workpiece number captured with the points, not necessarily
                // the controller's current one.
                _baseView._presenter._interferZoneTmp.u16WobjNum = Convert.ToUInt16(labelControl_WobjIndex.Text);

                // Base point plus offset: indices 0–2 are the base point and 3–5 are the offsets.
                if (comboBoxEdit_LocateMethod.SelectedIndex == 1)
                {
                    _baseView._presenter._interferZoneTmp.f32PointL[0] = Convert.ToSingle(textEdit_CP1X.Text);      //Lx
                    _baseView._presenter._interferZoneTmp.f32PointL[1] = Convert.ToSingle(textEdit_CP1Y.Text);      //Ly
                    _baseView._presenter._interferZoneTmp.f32PointL[2] = Convert.ToSingle(textEdit_CP1Z.Text);      //Lz
                    _baseView._presenter._interferZoneTmp.f32PointL[3] = Convert.ToSingle(textEdit_CP2X.Text);      //Dx
                    _baseView._presenter._interferZoneTmp.f32PointL[4] = Convert.ToSingle(textEdit_CP2Y.Text);      //Dy
                    _baseView._presenter._interferZoneTmp.f32PointL[5] = Convert.ToSingle(textEdit_CP2Z.Text);      //Dz

                    // The first out-of-range value stops the check with a single message. For
                    // example, an offset of 0 fails the second loop under the rule its message
                    // states.
                    if (checkFlag)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            if (!_baseView._presenter.OffsetInputRule(_baseView._presenter._interferZoneTmp.f32PointL[i]))  // 若在[-10000.000,10000.000]之外则显示警告框
                            {
                                XtraMessageBox.Show(DTOTools.GTR("基点参数限制为[-10000.000, 10000.000]"));
                                return -1;
                            }
                        }
                        for (int j = 0; j < 3; j++)
                        {
                            if (!_baseView._presenter.OffsetInputRule2(_baseView._presenter._interferZoneTmp.f32PointL[j + 3]))  // 若在[-10000.000, 0.000) , (0.000, 10000.000]之外则显示警告框
                            {
                                XtraMessageBox.Show(DTOTools.GTR("偏移参数限制为[-10000.000, 0.000) , (0.000, 10000.000]"));
                                return -1;
                            }
                        }
                    }
                }
                else
                {
                    // Diagonal method: the two corners go into `f32Diagonal`, and all six values
                    // are checked against the same rule.
                    _baseView._presenter._interferZoneTmp.f32Diagonal[0] = Convert.ToSingle(textEdit_CP1X.Text);   //CP1X
                    _baseView._presenter._interferZoneTmp.f32Diagonal[1] = Convert.ToSingle(textEdit_CP1Y.Text);   //CP1Y
                    _baseView._presenter._interferZoneTmp.f32Diagonal[2] = Convert.ToSingle(textEdit_CP1Z.Text);   //CP1Z
                    _baseView._presenter._interferZoneTmp.f32Diagonal[3] = Convert.ToSingle(textEdit_CP2X.Text);   //CP2X
                    _baseView._presenter._interferZoneTmp.f32Diagonal[4] = Convert.ToSingle(textEdit_CP2Y.Text);   //CP2Y
                    _baseView._presenter._interferZoneTmp.f32Diagonal[5] = Convert.ToSingle(textEdit_CP2Z.Text);   //CP2Z

                    if (checkFlag)
                    {
                        for (int i = 0; i < 6; i++)
                        {
                            if (!_baseView._presenter.OffsetInputRule(_baseView._presenter._interferZoneTmp.f32Diagonal[i]))      // 若在[-10000.000,10000.000]之外则显示警告框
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
                Logger.LogException(ex);
                return -1;
            }
        }

        /// <summary>
        /// Saves without range checks, so half-entered values survive going back to page 1; the
        /// result of `SaveData` is ignored.
        /// </summary>
        private void returnButton_Click(object sender, EventArgs e)
        {
            if (_baseView == null)
                return;

            //不做范围判断
            SaveData(false);
            _baseView.PageSwitch(1);
        }
        /// <summary>
        /// Steps run in order: log, rights check, workpiece consistency check, range-checked save,
        /// presenter save, then return to page 0. Any failing step leaves the page open.
        /// </summary>
        private void nexPageButton_Click(object sender, EventArgs e)
        {
            if (_baseView == null || _baseView._presenter == null)
                return;

            Logger.LogTranslatedOperation(DTOTools.GTR("控制器参数设置-功能安全设置-笛卡尔位置监控-干涉区设置-完成并保存:单击"));   //干涉区设置界面，完成并保存

            if (!_baseView._presenter.CheckRights())
                return;

            // Any nonzero result, including -2 for a number above `GetCount()`, reloads the
            // parameters, shows a notice and stops, so the user must click again to save.
            if (CheckWobjParam(Convert.ToUInt16(labelControl_WobjIndex.Text)) != 0) //工件已更改，刷新数据
            {
                UpdateWobjParam(Convert.ToUInt16(labelControl_WobjIndex.Text));
                XtraMessageBox.Show(DTOTools.GTR("注意: 取点工件参数已更新"));
                return;
            }

            if (SaveData(true) != 0)
            {
                return;
            }

            // Persists the temporary zone through the presenter; a nonzero result keeps this page
            // open.
            if (_baseView._presenter.SaveInterferZoneTmpSingle() != 0)
            {
                return;
            }
            _baseView.PageSwitch(0);
            return;
        }

        /// <summary>
        /// Switches captions, picture and field contents to the selected method. Each method reads
        /// its own stored array, so switching shows that method's saved values rather than
        /// converting the current ones.
        /// </summary>
        private void comboBoxEdit_LocateMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEdit_LocateMethod.SelectedIndex == 1)   // 1：基准点 + 偏移
            {
                simpleButton_CurPosition1.Text = DTOTools.GTR("取基准点");
                simpleButton_CurPosition2.Text = DTOTools.GTR("偏移");
                // Offsets are typed, not captured; `sv` reapplies this after it re-enables
                // everything.
                simpleButton_CurPosition2.Enabled = false;

                labelControl_CP2X.Text = "Lx";
                labelControl_CP2Y.Text = "Ly";
                labelControl_CP2Z.Text = "Lz";

                // 装载基准点位图片
                Image oldImage = pictureEdit_Coord.Image;
                pictureEdit_Coord.Image = Image.FromFile(ImageHelper.SettingInterferenceArea_BaseOffset);
                // The old image is disposed only after the new one is assigned, so the picture
                // control never shows a disposed image.
                oldImage?.Dispose();

                // 刷新LCS下的点数值
                textEdit_CP1X.Text = _baseView?._presenter?._interferZoneTmp.f32PointL[0].ToString("0.000");
                textEdit_CP1Y.Text = _baseView?._presenter?._interferZoneTmp.f32PointL[1].ToString("0.000");
                textEdit_CP1Z.Text = _baseView?._presenter?._interferZoneTmp.f32PointL[2].ToString("0.000");
                textEdit_CP2X.Text = _baseView?._presenter?._interferZoneTmp.f32PointL[3].ToString("0.000");
                textEdit_CP2Y.Text = _baseView?._presenter?._interferZoneTmp.f32PointL[4].ToString("0.000");
                textEdit_CP2Z.Text = _baseView?._presenter?._interferZoneTmp.f32PointL[5].ToString("0.000");
            }
            else    // 对角点
            {
                simpleButton_CurPosition1.Text = DTOTools.GTR("取点1");
                simpleButton_CurPosition2.Text = DTOTools.GTR("取点2");
                simpleButton_CurPosition2.Enabled = true;

                labelControl_CP2X.Text = "X";
                labelControl_CP2Y.Text = "Y";
                labelControl_CP2Z.Text = "Z";

                // 装载对角点位图片
                Image oldImage = pictureEdit_Coord.Image;
                pictureEdit_Coord.Image = Image.FromFile(ImageHelper.SettingInterferenceArea_Diagnal);
                oldImage?.Dispose();

                // 刷新WCS下的点数值
                textEdit_CP1X.Text = _baseView?._presenter?._interferZoneTmp.f32Diagonal[0].ToString("0.000");
                textEdit_CP1Y.Text = _baseView?._presenter?._interferZoneTmp.f32Diagonal[1].ToString("0.000");
                textEdit_CP1Z.Text = _baseView?._presenter?._interferZoneTmp.f32Diagonal[2].ToString("0.000");
                textEdit_CP2X.Text = _baseView?._presenter?._interferZoneTmp.f32Diagonal[3].ToString("0.000");
                textEdit_CP2Y.Text = _baseView?._presenter?._interferZoneTmp.f32Diagonal[4].ToString("0.000");
                textEdit_CP2Z.Text = _baseView?._presenter?._interferZoneTmp.f32Diagonal[5].ToString("0.000");
            }
        }

        /// <summary>
        /// Registered as a KeyDown handler, and it does not look at which key was pressed.
        /// </summary>
        private void textEdit_Entrance(object sender, EventArgs e)
        {
            _entranceFlag = true;
        }
        /// <summary>
        /// Runs the presenter's validation first. The workpiece re-capture then depends only on
        /// `_entranceFlag`, not on whether validation cancelled.
        /// </summary>
        private void textEdit_Pos_Validating(object sender, CancelEventArgs e)
        {
            _baseView._presenter.TextEdit_Offset_Validating(sender, e);

            if (_entranceFlag == false)
                return;
            _entranceFlag = false;  //捕获回车键，需要重置标志位

            ushort tmp = MController.GetInstance().GetWobj().GetCurrentId();
            // A current id above `GetCount()` leaves the workpiece label and parameters unchanged.
            if (tmp < 0 || tmp > MController.GetInstance().GetWobj().GetCount())
                return;

            labelControl_WobjIndex.Text = tmp.ToString();
            UpdateWobjParam(tmp);
        }
        /// <summary>
        /// In offset mode CP2 holds offsets and uses the presenter's second rule; in diagonal mode
        /// it is a corner and uses the same rule as CP1.
        /// </summary>
        private void textEdit_CP2_Validating(object sender, CancelEventArgs e)
        {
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
            _entranceFlag = false;  //捕获回车键，需要重置标志位

            ushort tmp = MController.GetInstance().GetWobj().GetCurrentId();
            if (tmp < 0 || tmp > MController.GetInstance().GetWobj().GetCount())
                return;

            labelControl_WobjIndex.Text = tmp.ToString();
            UpdateWobjParam(tmp);
        }
        /// <summary>
        /// Reads the current position through the presenter and copies its first three values into
        /// CP1. If the read fails nothing changes; on success the current workpiece number and
        /// parameters are recorded with it.
        /// </summary>
        private void simpleButton_CurPosition1_MouseClick(object sender, MouseEventArgs e)
        {
            ushort tmp = MController.GetInstance().GetWobj().GetCurrentId();
            if (tmp < 0 || tmp > MController.GetInstance().GetWobj().GetCount())
                return;

            M_RobPos robPos = new M_RobPos();
            if (!_baseView._presenter.GetCurPointT2W(ref robPos))
                return;

            textEdit_CP1X.Text = robPos.RPosData[0].ToString("0.000");
            textEdit_CP1Y.Text = robPos.RPosData[1].ToString("0.000");
            textEdit_CP1Z.Text = robPos.RPosData[2].ToString("0.000");
            labelControl_WobjIndex.Text = tmp.ToString();
            UpdateWobjParam(tmp);
        }
        /// <summary>
        /// Same as the first capture but fills CP2; this button is disabled in offset mode.
        /// </summary>
        private void simpleButton_CurPosition2_MouseClick(object sender, MouseEventArgs e)
        {
            ushort tmp = MController.GetInstance().GetWobj().GetCurrentId();
            if (tmp < 0 || tmp > MController.GetInstance().GetWobj().GetCount())
                return;

            M_RobPos robPos = new M_RobPos();
            if (!_baseView._presenter.GetCurPointT2W(ref robPos))
                return;

            textEdit_CP2X.Text = robPos.RPosData[0].ToString("0.000");
            textEdit_CP2Y.Text = robPos.RPosData[1].ToString("0.000");
            textEdit_CP2Z.Text = robPos.RPosData[2].ToString("0.000");
            labelControl_WobjIndex.Text = tmp.ToString();
            UpdateWobjParam(tmp);
        }

        /// <summary>
        /// Returns 0 when all twelve stored values (0–5 UFrame, 6–11 OFrame) are within 0.0009 of
        /// the controller's values for workpiece `tmp`, -1 on the first difference, and -2 when
        /// `tmp` exceeds `GetCount()`. For example, stored 100.000 against 100.001 differs by
        /// 0.001, giving -1.
        /// </summary>
        private int CheckWobjParam(ushort tmp)
        {
            if (tmp > MController.GetInstance().GetWobj().GetCount())
                return -2;
            M_WobjData wobjdata = new M_WobjData();
            MController.GetInstance().GetWobj().GetWobjParam(tmp, ref wobjdata);
            for (int i = 0; i < 6; i++)
            {
                if (Math.Abs(_baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[i] - wobjdata.UFrame.Data[i]) > 0.0009)
                    return -1;
                if (Math.Abs(_baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[i + 6] - wobjdata.OFrame.Data[i]) > 0.0009)
                    return -1;
            }
            return 0;
        }
        /// <summary>
        /// Copies UFrame data into indices 0–5 and OFrame data into 6–11, then redisplays them.
        /// Nothing changes when `GetWobjParam` returns false, and exceptions are logged.
        /// </summary>
        private void UpdateWobjParam(ushort tmp)
        {
            try
            {
                if (tmp > MController.GetInstance().GetWobj().GetCount())
                    return;
                M_WobjData wobjdata = new M_WobjData();
                bool ret = MController.GetInstance().GetWobj().GetWobjParam(tmp, ref wobjdata);
                if (ret)
                {
                    for (int i = 0; i < 6; i++)
                    {
                        _baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[i] = wobjdata.UFrame.Data[i];
                        _baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[i + 6] = wobjdata.OFrame.Data[i];
                    }
                    ShowWobjParam();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        
        /// <summary>
        /// Same layout as `CheckWobjParam`: indices 0–5 fill the UFrame X–C fields and 6–11 the
        /// OFrame fields, each with three decimals.
        /// </summary>
        private void ShowWobjParam()
        {
            textEdit_UX.Text = _baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[0].ToString("0.000");
            textEdit_UY.Text = _baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[1].ToString("0.000");
            textEdit_UZ.Text = _baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[2].ToString("0.000");
            textEdit_UA.Text = _baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[3].ToString("0.000");
            textEdit_UB.Text = _baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[4].ToString("0.000");
            textEdit_UC.Text = _baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[5].ToString("0.000");
            textEdit_OX.Text = _baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[6].ToString("0.000");
            textEdit_OY.Text = _baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[7].ToString("0.000");
            textEdit_OZ.Text = _baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[8].ToString("0.000");
            textEdit_OA.Text = _baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[9].ToString("0.000");
            textEdit_OB.Text = _baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[10].ToString("0.000");
            textEdit_OC.Text = _baseView._presenter._interferZoneWobjParamTmp.InterWobjParams[11].ToString("0.000");
        }
        /// <summary>
        /// Editing is enabled only when the current tool has `RobHold` set, and the current
        /// workpiece has `RobHold` clear and `UFFix` set. Any other combination disables all point
        /// fields, capture buttons and the combo.
        /// </summary>
        private void sv(object state)
        {
            try
            {
                ushort tmp1 = MController.GetInstance().GetTool().GetCurrentId();
                M_ToolData tool = new M_ToolData();
                MController.GetInstance().GetTool().GetToolParam(tmp1, ref tool);
                if (tool.RobHold == false)
                {
                    ControlsUnenable(false, this);
                    return;
                }

                ushort tmp2 = MController.GetInstance().GetWobj().GetCurrentId();
                M_WobjData wobj = new M_WobjData();
                MController.GetInstance().GetWobj().GetWobjParam(tmp2, ref wobj);
                if (wobj.RobHold)
                {
                    ControlsUnenable(false, this);
                    return;
                }
                if (wobj.UFFix == false)
                {
                    ControlsUnenable(false, this);
                    return;
                }
                ControlsUnenable(true, this);
                // The blanket enable also turns on the second capture button, so offset mode needs
                // it switched off again here.
                if (comboBoxEdit_LocateMethod.SelectedIndex == 1)
                {
                    simpleButton_CurPosition2.Enabled = false;
                }
                else
                {
                    simpleButton_CurPosition2.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
