/*
 * Edits one end monitoring object, the presenter's `_interferToolTmp` reached through the parent
 * `_baseView`, as one of four types picked in a combo box. Indices 1–3 each host a sub panel in
 * `panelControl1`, and index 0 hosts none. `RefreshView` pushes the model into the controls, and
 * `SaveData` pulls the controls back into it, passing type-specific fields to the active sub
 * panel. The return button discards edits after asking for confirmation. The finish button
 * validates, writes the object and its activation status to the controller while a waiting form is
 * shown, then sends the parent back to page 0. `InitializeComponent` must run first, then the
 * combo items are added, then the sub panels and `_switchDict` are built.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class InterferenceToolSetView : System.Windows.Forms.UserControl, InterferenceZoneSubView
    {
        #region 变量
        /// <summary>
        /// Parent view that owns the presenter and its model. While it is null, refresh and save
        /// return -2 and both buttons do nothing.
        /// </summary>
        public InterferenceAreaSettingsV25View _baseView = null;
        #endregion
        private System.Windows.Forms.ToolTip _toolTip = null;

        /// <summary>
        /// 当前切换的页签
        /// </summary>
        public int _switchIndex = 0;
        /// <summary>
        /// 切换页签控件集合
        /// </summary>
        public System.Collections.Generic.Dictionary<int, System.Windows.Forms.Control> _switchDict = null;

        /// <summary>
        /// The three sub panels, stored under keys 1, 2 and 3 in `_switchDict`; each is given this
        /// view so it can reach the same presenter.
        /// </summary>
        public InterferenceToolSetView_MTCPPanel _MTCPBoxPanel = null;
        public InterferenceToolSetView_BallPanel _BallBoxPanel = null;
        public InterferenceToolSetView_ToolBoxPanel _ToolBoxPanel = null;

        #region 实现初始化子视图接口
        /// <summary>
        /// 子视图初始化与绑定
        /// </summary>
        public void SubViewInitialAndBind()
        {
            try
            {
                _MTCPBoxPanel = new InterferenceToolSetView_MTCPPanel(this);
                _BallBoxPanel = new InterferenceToolSetView_BallPanel(this);
                _ToolBoxPanel = new InterferenceToolSetView_ToolBoxPanel(this);

                // Key 0 (TCP) maps to null, so choosing TCP clears the panel and shows no extra
                // fields.
                _switchDict = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Control>(0);
                _switchDict.Add(0, null);
                _switchDict.Add(1, _MTCPBoxPanel);
                _switchDict.Add(2, _BallBoxPanel);
                _switchDict.Add(3, _ToolBoxPanel);
            }
            catch (System.Exception err)
            {
                BLL.Log.Logger.LogException(err);
            }
        }

        /// <summary>
        /// 子视图页面切换
        /// </summary>
        /// <param name="pageNum">页签编号</param>
        public void PageSwitch(int pageNum = 0)
        {
            try
            {
                // Clearing first keeps at most one sub panel hosted. A key outside 0..3, such as
                // -1 when nothing is selected, throws after the clear, which leaves the panel
                // empty and `_switchIndex` holding the requested number; the exception is logged
                // here.
                panelControl1.Controls.Clear();
                _switchIndex = pageNum;
                panelControl1.Controls.Add(_switchDict[pageNum]);
            }
            catch (Exception err)
            {
                BLL.Log.Logger.LogException(err);
            }
        }
        #endregion

        /// <summary>
        /// 界面构建
        /// </summary>
        public InterferenceToolSetView(InterferenceAreaSettingsV25View baseView = null)
        {
            InitializeComponent();

            // Item order fixes the index meaning used by `_switchDict`, `u16Type` and `SaveData`:
            // 0 TCP, 1 MTCP, 2 sphere, 3 tool box.
            comboBoxEdit_InterferenceToolType.Properties.Items.AddRange(new object[] { "TCP", "MTCP", DTO.Core.DTOTools.GTR("球体"), DTO.Core.DTOTools.GTR("工具长方体包围盒") });

            _baseView = baseView;

            _toolTip = new ToolTip();
            _toolTip.SetToolTip(returnButton, DTO.Core.DTOTools.GTR("这意味着舍弃当前界面的所有编辑."));
            // Runs last, so the sub panels exist before any `RefreshView` or `PageSwitch` uses
            // `_switchDict`.
            SubViewInitialAndBind();
        }

        /// <summary>
        /// 返回
        /// </summary>
        public void returnButton_Click(object sender, EventArgs e)
        {
            if (_baseView == null)
                return;

            // Copies the current edits into the model without length checks or message boxes, so
            // the comparison below sees what the user typed.
            SaveData(false);

            // Compares the working object and its MTCP parameters with their copies; any
            // difference asks before leaving, and Cancel keeps the user on this page.
            if (!_baseView._presenter._interferToolTmp.CompareTo(_baseView._presenter._interferToolTmpCopy)
                || !_baseView._presenter._interferToolMTCPToolParamTmp.CompareTo(_baseView._presenter._interferToolMTCPToolParamTmpCopy))
            {
                //界面数据基础上进行了更改
                DialogResult dialogResult = UI.Presenter.DevMessageboxHelper.Show(DTO.Core.DTOTools.GTR("是否舍弃新增的编辑并退出"),
                                                                                  DTO.Core.DTOTools.GTR("提示"),
                                                                                  System.Windows.Forms.MessageBoxButtons.OKCancel,
                                                                                  System.Windows.Forms.MessageBoxIcon.None);
                if (dialogResult != DialogResult.OK)
                    return;
            }
            _baseView.PageSwitch(0);
        }

        /// <summary>
        /// 完成并保存
        /// </summary>
        private void nexPageButton_Click(object sender, EventArgs e)
        {
            // The order matters: rights check, then validated save, then controller writes. Both
            // early failures return before the waiting form is created.
            if (_baseView == null || _baseView._presenter == null)
                return;
            BLL.Log.Logger.LogOperation(DTO.Core.DTOTools.GTR("控制器参数设置-工作原点-干涉区设置-末端监测对象设置-完成并保存:单击"));

            if (!_baseView._presenter.CheckRights())
                return;
            if (SaveData() != 0)
                return;

            // Every exit below this point must close the waiting form, as the two failure returns
            // and the success path do.
            BLL.ControllerManager.FormsManage.CreateWaitingForm(DTO.Core.DTOTools.GTR("保存末端监测对象参数中"), DTO.Core.DTOTools.GTR("末端监测状态传输中, 请稍后"));

            if (_baseView._presenter.SaveInterferToolTmpSingle() != 0)
            {
                BLL.ControllerManager.FormsManage.CloseWaitingForm();
                return;
            }

            {
                // Clears all 16 activation flags, then sets only the entry at `_itoolActivate`, so
                // exactly one object is marked active when the status is sent.
                for (ushort i = 0; i < 16; i++)
                    _baseView._presenter._interferTools.uint16IZonesIndex[i] = 0;
                _baseView._presenter._interferTools.uint16IZonesIndex[_baseView._presenter._itoolActivate] = 1;

                //激活当前序号的干涉区组

                if (_baseView._presenter.SaveInterferToolsStatus() != 0)
                {
                    BLL.ControllerManager.FormsManage.CloseWaitingForm();
                    return;
                }

                // Returns the parent to its first page before closing the waiting form.
                _baseView.PageSwitch(0);
                BLL.ControllerManager.FormsManage.CloseWaitingForm();
            }

        }

        private void comboBoxEdit_InterferenceToolType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refreshes only for indices 1–3, because key 0 holds null. The `as` cast with `?.`
            // also skips a panel that does not implement the sub-view interface.
            PageSwitch(comboBoxEdit_InterferenceToolType.SelectedIndex);
            if (comboBoxEdit_InterferenceToolType.SelectedIndex >= 1 && comboBoxEdit_InterferenceToolType.SelectedIndex <= 3)
            {
                (_switchDict[comboBoxEdit_InterferenceToolType.SelectedIndex] as InterferenceZoneSubView)?.RefreshView();
            }
        }

        /// <summary>
        /// 将数据模型显示在视图
        /// </summary>
        /// <returns></returns>
        public int RefreshView()
        {
            try
            {
                // Returns -2 when there is no model, -1 on an exception, and 0 on success.
                if (_baseView == null || _baseView._presenter == null || _baseView._presenter._interferToolTmp == null)
                    return -2;

                string si = _baseView._presenter._interferToolTmp.u16Index.ToString();
                // Puts the object's index into the translated caption; for example, `u16Index` 3
                // replaces "{0}" with "3".
                labelCaption.Text = UI.View.UITools.GTR("末端监测对象{0}设置").Replace("{0}", si ?? "");

                textEdit_Description.Text = _baseView._presenter._interferToolTmp.cRemarks;
                // A stored type outside 0..3 falls back to 0 (TCP); for example, 7 shows as TCP
                // and no sub panel.
                comboBoxEdit_InterferenceToolType.SelectedIndex = (_baseView._presenter._interferToolTmp.u16Type >= 0 && _baseView._presenter._interferToolTmp.u16Type <= 3) ? (int)_baseView._presenter._interferToolTmp.u16Type : 0;

                // Switches and refreshes explicitly, so both happen even when the selected index
                // did not change.
                PageSwitch(comboBoxEdit_InterferenceToolType.SelectedIndex);
                if (comboBoxEdit_InterferenceToolType.SelectedIndex >= 1 && comboBoxEdit_InterferenceToolType.SelectedIndex <= 3)
                {
                    (_switchDict[comboBoxEdit_InterferenceToolType.SelectedIndex] as InterferenceZoneSubView)?.RefreshView();
                }

                return 0;
            }
            catch (Exception err)
            {
                BLL.Log.Logger.LogException(err);
                return -1;
            }
        }
        /// <summary>
        /// 显示保存视图中的数据到模型
        /// </summary>
        /// <returns></returns>
        public int SaveData(bool checkFlag = true)
        {
            try
            {
                if (_baseView == null || _baseView._presenter == null || _baseView._presenter._interferToolTmp == null)
                    return -2;

                // When `checkFlag` is false, an over-long description is not rejected and is
                // written to the model below.
                if (!_baseView._presenter.DescriptionLenRule(textEdit_Description.Text) && checkFlag)
                {
                    BLL.Log.Logger.PrintWarning("备注长度有误, 限制为31个英文字符");
                    DevExpress.XtraEditors.XtraMessageBox.Show("备注长度有误, 限制为31个英文字符");
                    return -1;
                }
                _baseView._presenter._interferToolTmp.cRemarks = textEdit_Description.Text;

                // Stays -1 only for an unrecognised index; each known branch replaces it with 0 or
                // the sub panel's result.
                int setRet = -1;
                if (comboBoxEdit_InterferenceToolType.SelectedIndex == 0)
                {
                    _baseView._presenter._interferToolTmp.u16Type = System.Convert.ToUInt16(comboBoxEdit_InterferenceToolType.SelectedIndex);
                    setRet = 0;
                }
                else if (comboBoxEdit_InterferenceToolType.SelectedIndex == 1)
                {
                    _baseView._presenter._interferToolTmp.u16Type = System.Convert.ToUInt16(comboBoxEdit_InterferenceToolType.SelectedIndex);
                    setRet = _MTCPBoxPanel.SaveData(checkFlag);
                }
                else if (comboBoxEdit_InterferenceToolType.SelectedIndex == 2)
                {
                    _baseView._presenter._interferToolTmp.u16Type = System.Convert.ToUInt16(comboBoxEdit_InterferenceToolType.SelectedIndex);
                    setRet = _BallBoxPanel.SaveData(checkFlag);
                }
                else if (comboBoxEdit_InterferenceToolType.SelectedIndex == 3)
                {
                    _baseView._presenter._interferToolTmp.u16Type = System.Convert.ToUInt16(comboBoxEdit_InterferenceToolType.SelectedIndex);
                    // Called without `checkFlag`, so the tool box panel uses its own default
                    // whatever the caller asked.
                    setRet = _ToolBoxPanel.SaveData();
                }
                else
                {
                    // With `checkFlag` false, an index such as -1 leaves `u16Type` unchanged and
                    // falls through with -1, returning without logging.
                    if (checkFlag)
                    {
                        BLL.Log.Logger.PrintError("保存末端监测工具类型出错");
                        return -1;
                    }
                }
                if (setRet != 0)
                    return setRet;

                // Here the value is 0 only when the active branch succeeded; otherwise it is the
                // sub panel's own error code.
                return setRet;
            }
            catch (Exception err)
            {
                BLL.Log.Logger.LogException(err);
                return -1;
            }
        }

        /// <summary>
        /// 参数名称
        /// </summary>
        private void textEdit_Description_Validating(object sender, CancelEventArgs e)
        {
            // Delegates validation to the presenter; with no parent or presenter, the event is
            // left untouched.
            _baseView?._presenter?.TextEdit_Description_Validating(sender, e);
        }

        public void ReleaseModelEvents()
        {
            // Only the tool box panel is asked to release its model events here.
            _ToolBoxPanel.ReleaseModelEvents();
        }
    }
}
