using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.BLL.Helper;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class InterferenceAreaSetView_Page1 : UserControl, InterferenceZoneSubView
    {
        /// <summary>
        /// Wires up a page whose data lives in the base view's presenter. Every method except
        /// RefreshView and the Validating handlers reads _baseView._presenter without a null check,
        /// so they need a non-null baseView.
        /// </summary>
        public InterferenceAreaSetView_Page1(InterferenceAreaSettingsV25View baseView = null)
        {
            InitializeComponent();
            comboBoxEdit_AlarmTrig.EditValue = DTOTools.GTR("是");
            comboBoxEdit_AlarmTrig.Properties.Items.AddRange(new string[] { DTOTools.GTR("否"), DTOTools.GTR("是") });
            comboBoxEdit_CofS.EditValue = DTOTools.GTR("内侧");
            comboBoxEdit_CofS.Properties.Items.AddRange(new string[] { DTOTools.GTR("内侧"), DTOTools.GTR("外侧") });
            _baseView = baseView;
            _toolTip = new ToolTip();
            _toolTip.SetToolTip(returnButton, DTOTools.GTR("这意味着舍弃当前界面的所有编辑"));
            BindMaskRule();
            CombboxInit();
        }
        public InterferenceAreaSettingsV25View _baseView = null;
        private ToolTip _toolTip = null;

        private void BindMaskRule()
        {
            #region textEdit - 输入和输入绑定。
            textEdit_In.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            // "D" accepts whole numbers only, while "f3" allows three decimal places.
            textEdit_In.Properties.Mask.EditMask = "D";
            textEdit_Out.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEdit_Out.Properties.Mask.EditMask = "D";
            textEdit_SafeGap.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEdit_SafeGap.Properties.Mask.EditMask = "f3";
            textEdit_SafeGap.Properties.Mask.UseMaskAsDisplayFormat = true;
            #endregion
        }
        private void CombboxInit()
        {
            // Drops the designer's placeholder items, so only the two stop-category entries
            // remain, at indexes 0 and 1.
            comboBoxEdit_StopCat.Properties.Items.Clear();

            List<string> list = new List<string> { };
            list.Insert(0, DTOTools.GTR("0类停机"));
            list.Insert(1, DTOTools.GTR("1类停机"));
            foreach (string oneItem in list)
            {
                comboBoxEdit_StopCat.Properties.Items.Add(oneItem);
            }
            #region 修改下拉框选项事件
            comboBoxEdit_StopCat.SelectedIndexChanged += delegate (object sender, EventArgs arg)
            {
                // Writes the stop type as soon as the selection changes, not only on save. Index 1
                // gives 1; any other index, including -1, gives 0.
                _baseView._presenter._interferZoneTmp.i16StopType = comboBoxEdit_StopCat.SelectedIndex == 1 ? (short)1 : (short)0;
            };
            #endregion
        }
        public int RefreshView()
        {
            try
            {
                // Returns -2 when there is nothing to show and -1 if an exception occurs; 0 means
                // the view was filled.
                if (_baseView == null || _baseView._presenter == null) return -2;
                // The stored index is zero-based, but the caption is one-based: u16Index 0 shows
                // "1".
                labelCaption.Text = (_baseView._presenter._interferZoneTmp.u16Index + 1).ToString();
                textEdit_Description.Text = _baseView._presenter._interferZoneTmp.cRemarks;
                if (!_baseView._presenter.IOInputRule(_baseView._presenter._interferZoneTmp.i32Input))
                {
                    checkEdit_IOInActivated.Checked = false;
                    // Called directly because assigning the same Checked value raises no
                    // CheckedChanged. Without the call, the editor's enabled state could go stale.
                    checkEdit_IOInActivated_CheckedChanged(null, null);
                    textEdit_In.Text = _baseView._presenter._interferZoneTmp.i32Input.ToString();
                }
                else
                {
                    checkEdit_IOInActivated.Checked = true;
                    checkEdit_IOInActivated_CheckedChanged(null, null);
                    textEdit_In.Text = _baseView._presenter._interferZoneTmp.i32Input.ToString();
                }
                if (!_baseView._presenter.IOInputRule(_baseView._presenter._interferZoneTmp.i32Output))
                {
                    checkEdit_IOOutActivated.Checked = false;
                    checkEdit_IOOutActivated_CheckedChanged(null, null);
                    textEdit_Out.Text = _baseView._presenter._interferZoneTmp.i32Output.ToString();
                }
                else
                {
                    checkEdit_IOOutActivated.Checked = true;
                    checkEdit_IOOutActivated_CheckedChanged(null, null);
                    textEdit_Out.Text = _baseView._presenter._interferZoneTmp.i32Output.ToString();
                }
                // 警报
                if (_baseView._presenter._interferZoneTmp.u16IsAlert == 0 || _baseView._presenter._interferZoneTmp.u16IsAlert == 1)
                {
                    comboBoxEdit_AlarmTrig.SelectedIndex = _baseView._presenter._interferZoneTmp.u16IsAlert == 1 ? 1 : 0;
                }
                // 内外侧
                comboBoxEdit_CofS.SelectedIndex = (_baseView._presenter._interferZoneTmp.u16Scope == 0 || _baseView._presenter._interferZoneTmp.u16Scope == 1) ? _baseView._presenter._interferZoneTmp.u16Scope : 0;
                // 安全距离
                textEdit_SafeGap.Text = _baseView._presenter.DistanceInputRule(_baseView._presenter._interferZoneTmp.f32SafeL) ? _baseView._presenter._interferZoneTmp.f32SafeL.ToString("0.000") : "10.000";
                //停机方式
                comboBoxEdit_StopCat.SelectedIndex = _baseView._presenter._interferZoneTmp.i16StopType == 1 ? 1 : 0;
                return 0;
            }
            catch (Exception ee)
            {
                Logger.LogException(ee);
                return -1;
            }
        }
        public int SaveData(bool checkFlag = true)
        {
            try
            {
                // The non-short-circuit & always runs the length rule. Only checkFlag decides
                // whether a failure blocks the save. With checkFlag false, any description is
                // stored as typed.
                if (!_baseView._presenter.DescriptionLenRule(textEdit_Description.Text) & checkFlag)
                {
                    Logger.PrintTranslatedWarning(InterferenceAreaSettingsV25Presenter.ErrInfo_Description);
                    XtraMessageBox.Show(DTOTools.GTR(InterferenceAreaSettingsV25Presenter.ErrInfo_Description));
                    return -1;
                }
                // Fields are written one at a time. If a later conversion throws, the fields
                // before it stay written and the method returns -1.
                _baseView._presenter._interferZoneTmp.cRemarks = textEdit_Description.Text;
                // 输入输出
                _baseView._presenter._interferZoneTmp.i32Input = Convert.ToInt32(textEdit_In.Text);
                _baseView._presenter._interferZoneTmp.i32Output = Convert.ToInt32(textEdit_Out.Text);
                // 警报
                _baseView._presenter._interferZoneTmp.u16IsAlert = comboBoxEdit_AlarmTrig.SelectedIndex == 1 ? (ushort)1 : (ushort)0;
                // 内外侧
                _baseView._presenter._interferZoneTmp.u16Scope = Convert.ToUInt16(comboBoxEdit_CofS.SelectedIndex);
                // 安全距离
                _baseView._presenter._interferZoneTmp.f32SafeL = Convert.ToSingle(textEdit_SafeGap.Text);
                // 停机方式
                _baseView._presenter._interferZoneTmp.i16StopType = comboBoxEdit_StopCat.SelectedIndex == 1 ? (short)1 : (short)0;
                // 干涉区类型与控制器保持一致。
                _baseView._presenter._interferZoneTmp.i16ZoneType = 0;
                return 0;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return -1;
            }
        }
        public void returnButton_Click(object sender, EventArgs e)
        {
            // 返回之前，先把编辑后的内容写到临时存储区。
            SaveData(checkFlag: false);
            // 和编辑前的内容比较，如果不同，则弹窗提示。
            if (!_baseView._presenter._interferZoneTmp.CompareTo(_baseView._presenter._interferZoneTmpCopy) ||
                !_baseView._presenter._interferZoneWobjParamTmp.CompareTo(_baseView._presenter._interferZoneWobjParamTmpCopy))
            {
                DialogResult dr = DevMessageboxHelper.Show(DTOTools.GTR("是否舍弃新增的编辑并退出"), DTOTools.GTR("提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.None);
                if (dr != DialogResult.OK)
                {
                    return;
                }
            }
            _baseView.PageSwitch(0);
        }

        private void nexPageButton_Click(object sender, EventArgs e)
        {
            // Moves to page 2 only when SaveData returns 0, so a failed check keeps the user on
            // this page.
            if (SaveData() == 0)
            {
                _baseView.PageSwitch(2);
            }
        }

        private void checkEdit_IOInActivated_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit_IOInActivated.Checked)
            {
                textEdit_In.Enabled = true;
            }
            else
            {
                // "-1" is written whenever the input is switched off.
                textEdit_In.Text = "-1";
                textEdit_In.Enabled = false;
            }
        }

        private void checkEdit_IOOutActivated_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit_IOOutActivated.Checked)
            {
                textEdit_Out.Enabled = true;
            }
            else
            {
                textEdit_Out.Text = "-1";
                textEdit_Out.Enabled = false;
            }
        }

        private void textEdit_InOut_Validating(object sender, CancelEventArgs e)
        {
            // Null-conditional calls make validation do nothing when no base view or presenter is
            // attached.
            _baseView?._presenter?.TextEdit_InOut_Validating(sender, e);
        }

        private void textEdit_SafeGap_Validating(object sender, CancelEventArgs e)
        {
            _baseView?._presenter?.TextEdit_Distance_Validating(sender, e);
        }

        private void textEdit_Description_Validating(object sender, CancelEventArgs e)
        {
            _baseView?._presenter?.TextEdit_Description_Validating(sender, e);
        }
    }
}
