/*
 * Edits one end-monitoring tool entry held by the base view's presenter in _interferToolTmp.
 * RefreshView copies the entry's number, remark and type into the controls, and SaveData writes
 * them back, handing type-specific fields to the panel picked by the combo index. That index is
 * the shared key: it is stored as u16Type, it is the key into _switchDict, and it selects the
 * branch in SaveData. Return compares the edited entry with its copies and asks before discarding;
 * finish validates, saves through the presenter and goes back to page 0. When _baseView is null,
 * both buttons do nothing and RefreshView and SaveData return -2.
 */
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class SP_InterferenceToolSetView : UserControl, InterferenceZoneSubView
    {
        public SP_InterferenceAreaSettingsV25View _baseView = null;
        private ToolTip _toolTip = null;

        /// <summary>
        /// Index of the page that PageSwitch last put into panelControl1.
        /// </summary>
        public int _switchIndex = 0;
        /// <summary>
        /// Maps combo index to the panel shown for that type; key 0 (TCP) maps to null, so TCP has
        /// no extra panel.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, Control> _switchDict = null;
        public SP_InterferenceToolSetView_MTCPPanel _MTCPBoxPanel = null;
        public SP_InterferenceToolSetView_BallPanel _BallBoxPanel = null;
        public SP_InterferenceToolSetView_ToolBoxPanel _ToolBoxPanel = null;

        public SP_InterferenceToolSetView(SP_InterferenceAreaSettingsV25View baseView = null)
        {
            InitializeComponent();
            // Item order fixes the meaning of each index (0 TCP, 1 MTCP, 2 sphere, 3 tool box)
            // that SaveData and _switchDict rely on, so keep them in step.
            comboBoxEdit_InterferenceToolType.Properties.Items.AddRange(new object[] { "TCP", "MTCP", DTOTools.GTR("球体"), DTOTools.GTR("工具长方体包围盒")});
            _baseView = baseView;
            _toolTip = new ToolTip();
            _toolTip.SetToolTip(returnButton, DTOTools.GTR("这意味着舍弃当前界面的所有编辑."));

            SubViewInitialAndBind();
        }

        public void returnButton_Click(object sender, EventArgs e)
        {
            if (this._baseView == null)
                return;

            // Writes the current control values into _interferToolTmp without validation, so the
            // comparison below sees unsaved edits.
            this.SaveData(false);

            // A confirmation is asked only when either CompareTo returns false; otherwise the page
            // is left at once.
            if (!this._baseView._presenter._interferToolTmp.CompareTo(this._baseView._presenter._interferToolTmpCopy)
                || !this._baseView._presenter._interferToolMTCPToolParamTmp.CompareTo(this._baseView._presenter._interferToolMTCPToolParamTmpCopy))
            {
                System.Windows.Forms.DialogResult result 
                    = DevMessageboxHelper.Show(DTOTools.GTR("是否舍弃新增的编辑并退出"), DTOTools.GTR("提示"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.None);

                if (result != DialogResult.OK)
                    return;
            }
            this._baseView.PageSwitch(0);
        }

        private void nexPageButton_Click(object sender, EventArgs e)
        {
            if(this._baseView == null || this._baseView._presenter == null)
                return;

            BLL.Log.Logger.LogTranslatedOperation("控制器参数设置-功能安全设置-笛卡尔位置监控-末端监测对象设置-完成并保存:单击");
            if (!this._baseView._presenter.CheckRights())
                return;

            // Validated save into the temporary entry; any nonzero result keeps the user on this
            // page.
            if (this.SaveData(true) != 0)
                return;

            // Persists the entry through the presenter; only a result of 0 leads back to page 0.
            if (this._baseView._presenter.SaveInterferToolTmpSingle() != 0)
                return;
            this._baseView.PageSwitch(0);
        }
        private void comboBoxEdit_InterferenceToolType_SelectedIndexChanged(object sender, EventArgs e)
        {
            PageSwitch(comboBoxEdit_InterferenceToolType.SelectedIndex);

            // Only indices 1 to 3 have panels to refresh; index 0 maps to null, and a panel that
            // is not an InterferenceZoneSubView is skipped by the as-cast.
            if (0 < comboBoxEdit_InterferenceToolType.SelectedIndex && comboBoxEdit_InterferenceToolType.SelectedIndex <= 3)
            {
                (_switchDict[comboBoxEdit_InterferenceToolType.SelectedIndex] as InterferenceZoneSubView)?.RefreshView();
            }
        }

        #region PublicVoid
        public int RefreshView()
        {
            try
            {
                if (!(this._baseView != null && this._baseView._presenter != null) || this._baseView._presenter._interferToolTmp == null)
                    return -2;

                // Shown as one-based, so u16Index 0 appears as "1".
                labelCaption.Text = (this._baseView._presenter._interferToolTmp.u16Index + 1).ToString();

                textEdit_Description.Text = this._baseView._presenter._interferToolTmp.cRemarks;
                // Stored types outside 0 to 3 fall back to index 0; for example, u16Type 5 selects
                // TCP.
                comboBoxEdit_InterferenceToolType.SelectedIndex = _baseView._presenter._interferToolTmp.u16Type < 0 || _baseView._presenter._interferToolTmp.u16Type >= 4 ? 0 : _baseView._presenter._interferToolTmp.u16Type;

                // Called directly so the panel matches the selection whether or not a change event
                // ran.
                PageSwitch(comboBoxEdit_InterferenceToolType.SelectedIndex);
                if (0 < comboBoxEdit_InterferenceToolType.SelectedIndex && comboBoxEdit_InterferenceToolType.SelectedIndex <= 3)
                {
                    (_switchDict[comboBoxEdit_InterferenceToolType.SelectedIndex] as InterferenceZoneSubView)?.RefreshView();
                }

                return 0;
            }
            catch (Exception ex)
            {
                Braneza.DralaRaLab.BLL.Log.Logger.LogException(ex);
                return -1;
            }
        }
        public int SaveData(bool checkFlag = true)
        {
            try
            {
                if (!(this._baseView != null && this._baseView._presenter != null) || this._baseView._presenter._interferToolTmp == null)
                    return -2;

                // The single & always runs DescriptionLenRule, but it blocks the save only when
                // checkFlag is true, so an unchecked save stores any remark.
                if (!this._baseView._presenter.DescriptionLenRule(textEdit_Description.Text) & checkFlag)
                {
                    BLL.Log.Logger.PrintTranslatedWarning("备注长度有误, 限制为31个英文字符");
                    DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("备注长度有误, 限制为31个英文字符"));
                    return -1;
                }
                this._baseView._presenter._interferToolTmp.cRemarks = textEdit_Description.Text;

                // Stays -1 unless a branch sets it, so an unknown index also returns -1 when
                // checkFlag is false.
                int rev = -1;
                if (comboBoxEdit_InterferenceToolType.SelectedIndex == 0)
                {
                    this._baseView._presenter._interferToolTmp.u16Type = System.Convert.ToUInt16(comboBoxEdit_InterferenceToolType.SelectedIndex);
                    rev = 0;
                }
                else if (comboBoxEdit_InterferenceToolType.SelectedIndex == 1)
                {
                    this._baseView._presenter._interferToolTmp.u16Type = System.Convert.ToUInt16(comboBoxEdit_InterferenceToolType.SelectedIndex);
                    rev = _MTCPBoxPanel.SaveData(checkFlag);
                }
                else if (comboBoxEdit_InterferenceToolType.SelectedIndex == 2)
                {
                    this._baseView._presenter._interferToolTmp.u16Type = System.Convert.ToUInt16(comboBoxEdit_InterferenceToolType.SelectedIndex);
                    rev = _BallBoxPanel.SaveData(checkFlag);
                }
                else if (comboBoxEdit_InterferenceToolType.SelectedIndex == 3)
                {
                    this._baseView._presenter._interferToolTmp.u16Type = System.Convert.ToUInt16(comboBoxEdit_InterferenceToolType.SelectedIndex);
                    // Unlike the MTCP and sphere panels, the tool-box panel gets no checkFlag.
                    rev = _ToolBoxPanel.SaveData();
                }
                else
                {
                    if (checkFlag)
                    {
                        BLL.Log.Logger.PrintTranslatedError("保存末端监测工具类型出错");
                        return -1;
                    }
                }

                // The result is 0 for TCP; otherwise it is the sub-panel's own code.
                if (rev != 0)
                    return rev;

                return rev;
            }
            catch (Exception ex)
            {
                Braneza.DralaRaLab.BLL.Log.Logger.LogException(ex);
                return -1;
            }
        }

        private void textEdit_Description_Validating(object sender, CancelEventArgs e)
        {
            this._baseView?._presenter?.TextEdit_Description_Validating(sender, e);
        }
        #endregion

        #region MTCP
        /// <summary>
        /// Forwards only to the tool-box panel; the MTCP and sphere panels get no such call here.
        /// </summary>
        public void ReleaseModelEvents()
        {
            _ToolBoxPanel.ReleaseModelEvents();
        }
        #endregion
    }
}
