/*
 * Builds one finish condition for a custom action from up to four I/O rows and appends it to the
 * presenter's CustomActionTmp.FinishItems. Each row is an input index, an On/Off value and, for
 * rows after the first, a relation to the row before. Check boxes drive the rows: row 0 must be
 * checked before rows 1 to 3 can be, and RowItemChecked enables and resets the controls listed for
 * a row in _RowItemMgr. On confirm, each checked row goes through AddFinishIOItem, which rejects
 * an index that fails IOInputRule or clashes with a stored condition, and otherwise appends the
 * row to _condiItem. The finished item is then cross-checked for clashes within itself, numbered
 * and stored, and the presenter table and parent grid are refreshed before the dialog closes.
 */
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.UI.View.Properties;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    ///安全I/O动作 -- 新增判断条件
    /// </summary>
    public class CustomActionSettingSubview_AddCond : XtraForm
    {
        /// <summary>
        /// Owner of PresenterSpe, through which the index rule, the stored conditions and the
        /// condition table are reached; it also supplies the text edit helper.
        /// </summary>
        private CustomActionSettingView _baseView;
        /// <summary>
        /// Parent dialog whose condition grid is refreshed after a successful confirm; it also
        /// supplies _baseView.
        /// </summary>
        private CustomActionSettingSubview_Detail _parentView;
        /// <summary>
        /// Condition under construction, filled by AddFinishIOItem; it is stored only when all
        /// checks pass.
        /// </summary>
        private M_CustomActionFinishItem _condiItem;

        #region 检查项

        /// <summary>
        /// Each list holds the controls of one row that are enabled and reset together when that
        /// row's check box changes.
        /// </summary>
        private System.Collections.Generic.List<System.Windows.Forms.Control> _RowItem0;
        private System.Collections.Generic.List<System.Windows.Forms.Control> _RowItem1;
        private System.Collections.Generic.List<System.Windows.Forms.Control> _RowItem2;
        private System.Collections.Generic.List<System.Windows.Forms.Control> _RowItem3;
        /// <summary>
        /// Rows by number, so index n here matches checkEdit_n and the index passed to
        /// RowItemChecked.
        /// </summary>
        private System.Collections.Generic.List<System.Collections.Generic.List<System.Windows.Forms.Control>> _RowItemMgr;

        #endregion

        /// <summary>
        /// Designer controls: row n is checkEdit_n, textEdit_n for the index, toggleSwitch_n for
        /// On/Off, and comboBoxEdit_n for the relation on rows 1 to 3; the labels frame the index
        /// as In[ ] = .
        /// </summary>
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch_0;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textEdit_0;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch_1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEdit_1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch_2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textEdit_2;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch_3;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit textEdit_3;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_3;
        private DevExpress.XtraEditors.CheckEdit checkEdit_0;
        private DevExpress.XtraEditors.CheckEdit checkEdit_1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_2;
        private DevExpress.XtraEditors.CheckEdit checkEdit_3;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Confirm;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters here. _baseView must be set before TextEditInit uses it, and RowItemInit
        /// must run before CheckEditInit, whose handlers index _RowItemMgr.
        /// </summary>
        public CustomActionSettingSubview_AddCond(CustomActionSettingSubview_Detail parentView)
        {
            // The designer must create the controls first, since every Init method below
            // dereferences them.
            InitializeComponent();

            _parentView = parentView;
            // Taken from the parent rather than passed in, so this dialog and its parent work
            // through the same base view and presenter.
            _baseView = parentView.Baseview;
            RowItemInit();
            CombboxEditInit();
            TextEditInit();
            ToggleSwitchInit();
            CheckEditInit();
        }

        void RowItemInit()
        {
            // Row 0 holds no combo because the first I/O item has nothing before it to link to.
            _RowItem0 = new System.Collections.Generic.List<System.Windows.Forms.Control>(0);
            _RowItem0.Add(textEdit_0);
            _RowItem0.Add(toggleSwitch_0);

            // Rows 1 to 3 add their relation combo as a third control, so RowItemChecked resets it
            // together with the row.
            _RowItem1 = new System.Collections.Generic.List<System.Windows.Forms.Control>(0);
            _RowItem1.Add(textEdit_1);
            _RowItem1.Add(toggleSwitch_1);
            _RowItem1.Add(comboBoxEdit_1);

            _RowItem2 = new System.Collections.Generic.List<System.Windows.Forms.Control>(0);
            _RowItem2.Add(textEdit_2);
            _RowItem2.Add(toggleSwitch_2);
            _RowItem2.Add(comboBoxEdit_2);

            _RowItem3 = new System.Collections.Generic.List<System.Windows.Forms.Control>(0);
            _RowItem3.Add(textEdit_3);
            _RowItem3.Add(toggleSwitch_3);
            _RowItem3.Add(comboBoxEdit_3);

            // Adding a row means adding its list here and wiring a check box handler that passes
            // the matching index.
            _RowItemMgr = new System.Collections.Generic.List<System.Collections.Generic.List<System.Windows.Forms.Control>>(0);
            _RowItemMgr.Add(_RowItem0);
            _RowItemMgr.Add(_RowItem1);
            _RowItemMgr.Add(_RowItem2);
            _RowItemMgr.Add(_RowItem3);
        }

        void CombboxEditInit()
        {
            // With the text editor disabled, only the listed items can be chosen, so SelectedIndex
            // stays 0 or 1 once it is set below.
            comboBoxEdit_1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            comboBoxEdit_1.Properties.Items.AddRange(new object[] { "Add", "Or" });
            comboBoxEdit_2.Properties.Items.AddRange(new object[] { "Add", "Or" });
            comboBoxEdit_3.Properties.Items.AddRange(new object[] { "Add", "Or" });

            // Combos stay disabled until RowItemChecked enables their row.
            comboBoxEdit_1.Enabled = false;
            comboBoxEdit_2.Enabled = false;
            comboBoxEdit_3.Enabled = false;

            // Index 0 is preselected so an enabled row always has a relation to read.
            comboBoxEdit_1.SelectedIndex = 0;
            comboBoxEdit_2.SelectedIndex = 0;
            comboBoxEdit_3.SelectedIndex = 0;

            comboBoxEdit_1.SelectedIndexChanged += new System.EventHandler(
                (object sender, EventArgs arg) =>
                {

                }
            );

            comboBoxEdit_2.SelectedIndexChanged += new System.EventHandler(
                (object sender, EventArgs arg) =>
                {

                }
            );

            comboBoxEdit_3.SelectedIndexChanged += new System.EventHandler(
                (object sender, EventArgs arg) =>
                {

                }
            );
        }

        void TextEditInit()
        {
            // Each index field is given a numeric mask type with format D through the base view's
            // shared helper.
            _baseView.SetTextEditAttrs(textEdit_0, MaskType.Numeric, "D");
            _baseView.SetTextEditAttrs(textEdit_1, MaskType.Numeric, "D");
            _baseView.SetTextEditAttrs(textEdit_2, MaskType.Numeric, "D");
            _baseView.SetTextEditAttrs(textEdit_3, MaskType.Numeric, "D");

            // Index fields stay locked until their row is checked.
            textEdit_0.Enabled = false;
            textEdit_1.Enabled = false;
            textEdit_2.Enabled = false;
            textEdit_3.Enabled = false;

            // The I/O index is validated by the presenter when the field loses focus.
            // AddFinishIOItem checks it again with IOInputRule on confirm.
            textEdit_0.Validating += _baseView.PresenterSpe.TextEdit_Validating_IONum;
            textEdit_1.Validating += _baseView.PresenterSpe.TextEdit_Validating_IONum;
            textEdit_2.Validating += _baseView.PresenterSpe.TextEdit_Validating_IONum;
            textEdit_3.Validating += _baseView.PresenterSpe.TextEdit_Validating_IONum;
        }

        /// <summary>
        /// 切换按键初始化
        /// </summary>
        void ToggleSwitchInit()
        {
            // This overrides the designer's EditValue = true, so every row starts at Off.
            toggleSwitch_0.IsOn = false;
            toggleSwitch_1.IsOn = false;
            toggleSwitch_2.IsOn = false;
            toggleSwitch_3.IsOn = false;

            // Toggles are locked with their rows and become editable through RowItemChecked.
            toggleSwitch_0.Enabled = false;
            toggleSwitch_1.Enabled = false;
            toggleSwitch_2.Enabled = false;
            toggleSwitch_3.Enabled = false;
        }

        void CheckEditInit()
        {
            // Only checkEdit_0 starts enabled, so a condition always starts from row 0.
            checkEdit_1.Enabled = false;
            checkEdit_2.Enabled = false;
            checkEdit_3.Enabled = false;

            checkEdit_0.CheckedChanged += new System.EventHandler(
                (object sender, EventArgs e) =>
                {
                    // Row 0 gates rows 1 to 3. Toggling it clears their checks either way, which
                    // fires their own handlers and resets those rows, so no later row can stay
                    // active without row 0.
                    if (checkEdit_0.Checked)
                    {
                        // Enabling rows 1 to 3 only makes their boxes checkable; their fields stay
                        // locked until each box is ticked.
                        checkEdit_1.Enabled = true;
                        checkEdit_2.Enabled = true;
                        checkEdit_3.Enabled = true;

                        checkEdit_1.Checked = false;
                        checkEdit_2.Checked = false;
                        checkEdit_3.Checked = false;

                        RowItemChecked(0, true);
                    }
                    else
                    {
                        checkEdit_1.Enabled = false;
                        checkEdit_2.Enabled = false;
                        checkEdit_3.Enabled = false;

                        checkEdit_1.Checked = false;
                        checkEdit_2.Checked = false;
                        checkEdit_3.Checked = false;

                        RowItemChecked(0, false);
                    }
                }
            );

            checkEdit_1.CheckedChanged += new System.EventHandler(
                (object sender, EventArgs e) =>
                {
                    // Later rows switch only their own controls and do not affect any other row.
                    RowItemChecked(1, checkEdit_1.Checked);
                }
            );

            checkEdit_2.CheckedChanged += new System.EventHandler(
                (object sender, EventArgs e) =>
                {
                    RowItemChecked(2, checkEdit_2.Checked);
                }
            );

            checkEdit_3.CheckedChanged += new System.EventHandler(
                (object sender, EventArgs e) =>
                {
                    RowItemChecked(3, checkEdit_3.Checked);
                }
            );
        }

        /// <summary>
        /// 根据行选中情况设置item
        /// </summary>
        /// <param name="index">_RowItemMgr中行号</param>
        void RowItemChecked(int index, bool checkFlag)
        {
            // A failure while resetting a row is logged and swallowed, so the check box state can
            // differ from the row's controls.
            try
            {
                // An index outside 0 to 3 makes this indexer throw, and the catch below logs it.
                foreach (var item in _RowItemMgr[index])
                {
                    // Controls are reset whether the row is being enabled or disabled, so a
                    // re-checked row starts fresh. For example, checking row 2 leaves textEdit_2
                    // at 0, toggleSwitch_2 Off and comboBoxEdit_2 on index 0.
                    item.Enabled = checkFlag;

                    // ComboBoxEdit derives from TextEdit, so it has to be tested before the
                    // TextEdit branch. If the order were swapped, the combos would take the text
                    // branch and never have their index reset.
                    if (item is DevExpress.XtraEditors.ComboBoxEdit)
                    {
                        (item as DevExpress.XtraEditors.ComboBoxEdit).SelectedIndex = 0;
                    }
                    else if (item is DevExpress.XtraEditors.ToggleSwitch)
                    {
                        (item as DevExpress.XtraEditors.ToggleSwitch).IsOn = false;
                    }
                    else if (item is DevExpress.XtraEditors.TextEdit)
                    {
                        // An enabled row gets "0" so the Convert.ToInt32 call on confirm has a
                        // number to parse. A disabled row is blanked.
                        item.Text = checkFlag ? "0" : "";
                    }
                }
            }
            catch (Exception ex)
            {
                BLL.Log.Logger.LogException(ex);
            }
        }

        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void simpleButton_Confirm_Click(object sender, EventArgs e)
        {
            // A fresh item is built on each click, so rows added before a failed check are dropped
            // when the user fixes the input and confirms again.
            _condiItem = new M_CustomActionFinishItem();

            // This loop runs at most once and acts as a breakable block. Each break falls through
            // to storing the item, while each return leaves the dialog open with nothing stored.
            for (; ; )
            {

                if (!checkEdit_0.Checked) //至少选中一行
                {
                    // With row 0 unchecked no row can be checked, so the click is ignored without
                    // a message.
                    return;
                }

                //判断RowItem0
                int Add0_res=AddFinishIOItem(Convert.ToInt32(textEdit_0.Text), -1, toggleSwitch_0.IsOn ? 1 : 0);

                // A nonzero result means AddFinishIOItem has already shown its message, so the
                // click just stops here.
                if (Add0_res!=0)
                {
                    // Row 0 is the first item and carries no relation, so -1 is passed for it.
                    return;
                }

                //判断RowItem1
                if (checkEdit_1.Checked)
                {
                    // The combo index becomes the relation and the toggle becomes 1 for On or 0
                    // for Off; rows are checked in order and the first failure ends the click.
                    int Add1_res= AddFinishIOItem(Convert.ToInt32(textEdit_1.Text), comboBoxEdit_1.SelectedIndex, toggleSwitch_1.IsOn ? 1 : 0);
                    if (Add1_res != 0)
                    {
                        return;
                    }
                }

                //判断RowItem2
                if (checkEdit_2.Checked)
                {
                    // Unchecked rows are skipped, so with rows 0 and 2 checked IoItems holds two
                    // entries and row 2's entry follows row 0's directly.
                    int Add2_res= AddFinishIOItem(Convert.ToInt32(textEdit_2.Text), comboBoxEdit_2.SelectedIndex, toggleSwitch_2.IsOn ? 1 : 0);
                    if (Add2_res != 0)
                    {
                        return;
                    }
                }

                //判断RowItem3
                if (checkEdit_3.Checked)
                {
                    // Row 3 follows the same pattern, so at most four entries reach IoItems.
                    int Add3_res= AddFinishIOItem(Convert.ToInt32(textEdit_3.Text), comboBoxEdit_3.SelectedIndex, toggleSwitch_3.IsOn ? 1 : 0);
                    if (Add3_res != 0)
                    {
                        return;
                    }
                }

                // AddFinishIOItem only compares against conditions already stored, so rows within
                // this new condition are cross-checked here. The same index with the same value in
                // two rows passes. The same index with different On/Off values is rejected and
                // nothing is stored.
                for (int i = 0; i < _condiItem.IoItems.Count; i++)
                {
                    // Starting j at i + 1 compares each pair once, so four items take six
                    // comparisons.
                    for (int j = i + 1; j < _condiItem.IoItems.Count; j++)
                    {
                        if (_condiItem.IoItems[i].IoNum == _condiItem.IoItems[j].IoNum)
                        {
                            if (_condiItem.IoItems[i].IoVal != _condiItem.IoItems[j].IoVal)
                            {
                                // The message names the index of the first clashing pair found.
                                DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("安全I/O动作-新增判断条件失败，冲突的判断条件，I/O索引 : ") + _condiItem.IoItems[i].IoNum.ToString());
                                return;
                            }
                        }
                    }
                }

                // Reached only when every checked row passed, which is the single path to storing
                // the item.
                break;
            }

            // The new item is numbered one past the rows currently in CondDt, so with 2 rows it
            // gets ItemNo 3. This is read before the add, and LoadData_CondDt below then rebuilds
            // the table from FinishItems.
            _condiItem.ItemNo = _baseView.PresenterSpe.CondDt.Rows.Count + 1;
            // The item joins the presenter's working copy of the custom action.
            _baseView.PresenterSpe.CustomActionTmp.FinishItems.Add(_condiItem);

            _baseView.PresenterSpe.LoadData_CondDt();
            // The presenter table is rebuilt before the parent is told to refresh its condition
            // grid.
            _parentView.UpdateDataTo_GridView_Cond();

            // Closing only after storing means a failure above leaves the user's input in place
            // for correction.
            Close();

        }

        /// <summary>
        /// Item内添加判断项
        /// </summary>
        /// <param name="textEditVal">索引值</param>
        /// <param name="combBoxVal">并列/或关系(0=Add, 1=Or, -1=无关系)</param>
        /// <param name="toggleVal">On/Off(1=On, 0=Off)</param>
        int AddFinishIOItem(int textEditVal, int combBoxVal, int toggleVal)
        {
            // The new entry is built locally and appended only after all checks, so a rejected row
            // leaves _condiItem.IoItems unchanged.
            M_CustomActionFinishIoItem iotmp = new M_CustomActionFinishIoItem();

            //输入判断
            if (!_baseView.PresenterSpe.IOInputRule(textEditVal))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("安全I/O动作-新增判断条件失败，错误的I/O索引"));
                // Returning -1 tells simpleButton_Confirm_Click to stop without storing.
                return -1;
            }

            // The index is stored as typed once it passes the rule.
            iotmp.IoNum = textEditVal;

            // Callers map IsOn to 1 or 0, so only those two values reach here.
            if (toggleVal != 0 && toggleVal != 1)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("安全I/O动作-新增判断条件失败，错误的并列关系"));
                return -1;
            }

            iotmp.IoVal = toggleVal;

            //检查判断条件是否冲突
            for (int i = 0; i < _baseView.PresenterSpe.CustomActionTmp.FinishItems.Count; i++)
            {
                // Every I/O item of every stored condition is scanned. A stored In[5] = On with a
                // new In[5] = Off is rejected, while a new In[5] = On passes.
                for (int j = 0; j < _baseView.PresenterSpe.CustomActionTmp.FinishItems[i].IoItems.Count; j++)
                {
                    if (_baseView.PresenterSpe.CustomActionTmp.FinishItems[i].IoItems[j].IoNum == iotmp.IoNum)
                    {
                        if (_baseView.PresenterSpe.CustomActionTmp.FinishItems[i].IoItems[j].IoVal != iotmp.IoVal)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("安全I/O动作-新增判断条件失败，冲突的判断条件，I/O索引 : ") + textEditVal.ToString());
                            return -1;
                        }
                    }
                }
            }

            if (combBoxVal != -1)
            {
                // The combo index is shifted by one, so Add (0) is stored as 1 and Or (1) as 2.
                // Row 0 passes -1, so its Relation keeps the default of
                // M_CustomActionFinishIoItem.
                iotmp.Relation = combBoxVal + 1;
            }

            //添加到示教缓存
            _condiItem.IoItems.Add(iotmp);
            // The caller treats any nonzero result as a stop.
            return 0;
        }

        /// <summary>
        /// The child controls in Controls are released by base.Dispose; components is disposed only
        /// when disposing and it is non-null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the fixed-size dialog: each editor's Properties are set between
        /// BeginInit and EndInit, layout is suspended until all controls are added, and the confirm
        /// button's Click is wired to simpleButton_Confirm_Click.
        /// </summary>
        private void InitializeComponent()
        {
            toggleSwitch_0 = new DevExpress.XtraEditors.ToggleSwitch();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            textEdit_0 = new DevExpress.XtraEditors.TextEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            toggleSwitch_1 = new DevExpress.XtraEditors.ToggleSwitch();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            textEdit_1 = new DevExpress.XtraEditors.TextEdit();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            toggleSwitch_2 = new DevExpress.XtraEditors.ToggleSwitch();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            textEdit_2 = new DevExpress.XtraEditors.TextEdit();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            toggleSwitch_3 = new DevExpress.XtraEditors.ToggleSwitch();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            textEdit_3 = new DevExpress.XtraEditors.TextEdit();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            comboBoxEdit_1 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit_2 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit_3 = new DevExpress.XtraEditors.ComboBoxEdit();
            checkEdit_0 = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_1 = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_2 = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_3 = new DevExpress.XtraEditors.CheckEdit();
            simpleButton_Confirm = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)toggleSwitch_0.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_0.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)toggleSwitch_1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)toggleSwitch_2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)toggleSwitch_3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_0.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_3.Properties).BeginInit();
            SuspendLayout();
            // 
            // toggleSwitch_0
            // 
            toggleSwitch_0.EditValue = true;
            toggleSwitch_0.Location = new System.Drawing.Point(274, 30);
            toggleSwitch_0.Name = "toggleSwitch_0";
            toggleSwitch_0.Properties.OffText = UITools.GTR("Off");
            toggleSwitch_0.Properties.OnText = UITools.GTR("On");
            toggleSwitch_0.Size = new System.Drawing.Size(100, 19);
            toggleSwitch_0.TabIndex = 7;
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(246, 32);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(22, 14);
            labelControl2.TabIndex = 6;
            labelControl2.Text = UITools.GTR("] = ");
            // 
            // textEdit_0
            // 
            textEdit_0.Location = new System.Drawing.Point(180, 29);
            textEdit_0.Name = "textEdit_0";
            textEdit_0.Size = new System.Drawing.Size(60, 20);
            textEdit_0.TabIndex = 5;
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(158, 32);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(16, 14);
            labelControl1.TabIndex = 4;
            labelControl1.Text = UITools.GTR("In[");
            // 
            // toggleSwitch_1
            // 
            toggleSwitch_1.EditValue = true;
            toggleSwitch_1.Location = new System.Drawing.Point(274, 55);
            toggleSwitch_1.Name = "toggleSwitch_1";
            toggleSwitch_1.Properties.OffText = UITools.GTR("Off");
            toggleSwitch_1.Properties.OnText = UITools.GTR("On");
            toggleSwitch_1.Size = new System.Drawing.Size(100, 19);
            toggleSwitch_1.TabIndex = 11;
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(246, 57);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(22, 14);
            labelControl3.TabIndex = 10;
            labelControl3.Text = UITools.GTR("] = ");
            // 
            // textEdit_1
            // 
            textEdit_1.Location = new System.Drawing.Point(180, 54);
            textEdit_1.Name = "textEdit_1";
            textEdit_1.Size = new System.Drawing.Size(60, 20);
            textEdit_1.TabIndex = 9;
            // 
            // labelControl4
            // 
            labelControl4.Location = new System.Drawing.Point(158, 57);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(16, 14);
            labelControl4.TabIndex = 8;
            labelControl4.Text = UITools.GTR("In[");
            // 
            // toggleSwitch_2
            // 
            toggleSwitch_2.EditValue = true;
            toggleSwitch_2.Location = new System.Drawing.Point(274, 80);
            toggleSwitch_2.Name = "toggleSwitch_2";
            toggleSwitch_2.Properties.OffText = UITools.GTR("Off");
            toggleSwitch_2.Properties.OnText = UITools.GTR("On");
            toggleSwitch_2.Size = new System.Drawing.Size(100, 19);
            toggleSwitch_2.TabIndex = 15;
            // 
            // labelControl5
            // 
            labelControl5.Location = new System.Drawing.Point(246, 82);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(22, 14);
            labelControl5.TabIndex = 14;
            labelControl5.Text = UITools.GTR("] = ");
            // 
            // textEdit_2
            // 
            textEdit_2.Location = new System.Drawing.Point(180, 79);
            textEdit_2.Name = "textEdit_2";
            textEdit_2.Size = new System.Drawing.Size(60, 20);
            textEdit_2.TabIndex = 13;
            // 
            // labelControl6
            // 
            labelControl6.Location = new System.Drawing.Point(158, 82);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(16, 14);
            labelControl6.TabIndex = 12;
            labelControl6.Text = UITools.GTR("In[");
            // 
            // toggleSwitch_3
            // 
            toggleSwitch_3.EditValue = true;
            toggleSwitch_3.Location = new System.Drawing.Point(274, 105);
            toggleSwitch_3.Name = "toggleSwitch_3";
            toggleSwitch_3.Properties.OffText = UITools.GTR("Off");
            toggleSwitch_3.Properties.OnText = UITools.GTR("On");
            toggleSwitch_3.Size = new System.Drawing.Size(100, 19);
            toggleSwitch_3.TabIndex = 19;
            // 
            // labelControl7
            // 
            labelControl7.Location = new System.Drawing.Point(246, 107);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(22, 14);
            labelControl7.TabIndex = 18;
            labelControl7.Text = UITools.GTR("] = ");
            // 
            // textEdit_3
            // 
            textEdit_3.Location = new System.Drawing.Point(180, 104);
            textEdit_3.Name = "textEdit_3";
            textEdit_3.Size = new System.Drawing.Size(60, 20);
            textEdit_3.TabIndex = 17;
            // 
            // labelControl8
            // 
            labelControl8.Location = new System.Drawing.Point(158, 107);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new System.Drawing.Size(16, 14);
            labelControl8.TabIndex = 16;
            labelControl8.Text = UITools.GTR("In[");
            // 
            // comboBoxEdit_1
            // 
            comboBoxEdit_1.Location = new System.Drawing.Point(94, 54);
            comboBoxEdit_1.Name = "comboBoxEdit_1";
            comboBoxEdit_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboBoxEdit_1.Size = new System.Drawing.Size(58, 20);
            comboBoxEdit_1.TabIndex = 20;
            // 
            // comboBoxEdit_2
            // 
            comboBoxEdit_2.Location = new System.Drawing.Point(94, 80);
            comboBoxEdit_2.Name = "comboBoxEdit_2";
            comboBoxEdit_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboBoxEdit_2.Size = new System.Drawing.Size(58, 20);
            comboBoxEdit_2.TabIndex = 21;
            // 
            // comboBoxEdit_3
            // 
            comboBoxEdit_3.Location = new System.Drawing.Point(94, 106);
            comboBoxEdit_3.Name = "comboBoxEdit_3";
            comboBoxEdit_3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboBoxEdit_3.Size = new System.Drawing.Size(58, 20);
            comboBoxEdit_3.TabIndex = 22;
            // 
            // checkEdit_0
            // 
            checkEdit_0.Location = new System.Drawing.Point(63, 26);
            checkEdit_0.Name = "checkEdit_0";
            checkEdit_0.Properties.AutoWidth = true;
            checkEdit_0.Properties.Caption = UITools.GTR("");
            checkEdit_0.Size = new System.Drawing.Size(20, 20);
            checkEdit_0.TabIndex = 23;
            // 
            // checkEdit_1
            // 
            checkEdit_1.Location = new System.Drawing.Point(63, 54);
            checkEdit_1.Name = "checkEdit_1";
            checkEdit_1.Properties.AutoWidth = true;
            checkEdit_1.Properties.Caption = UITools.GTR("");
            checkEdit_1.Size = new System.Drawing.Size(20, 20);
            checkEdit_1.TabIndex = 24;
            // 
            // checkEdit_2
            // 
            checkEdit_2.Location = new System.Drawing.Point(63, 80);
            checkEdit_2.Name = "checkEdit_2";
            checkEdit_2.Properties.AutoWidth = true;
            checkEdit_2.Properties.Caption = UITools.GTR("");
            checkEdit_2.Size = new System.Drawing.Size(20, 20);
            checkEdit_2.TabIndex = 25;
            // 
            // checkEdit_3
            // 
            checkEdit_3.Location = new System.Drawing.Point(63, 106);
            checkEdit_3.Name = "checkEdit_3";
            checkEdit_3.Properties.AutoWidth = true;
            checkEdit_3.Properties.Caption = UITools.GTR("");
            checkEdit_3.Size = new System.Drawing.Size(20, 20);
            checkEdit_3.TabIndex = 26;
            // 
            // simpleButton_Confirm
            // 
            simpleButton_Confirm.AutoSize = true;
            simpleButton_Confirm.Location = new System.Drawing.Point(158, 149);
            simpleButton_Confirm.MinimumSize = new System.Drawing.Size(89, 23);
            simpleButton_Confirm.Name = "simpleButton_Confirm";
            simpleButton_Confirm.Size = new System.Drawing.Size(89, 23);
            simpleButton_Confirm.TabIndex = 27;
            simpleButton_Confirm.Text = UITools.GTR("确认");
            simpleButton_Confirm.Click += new System.EventHandler(simpleButton_Confirm_Click);
            // 
            // CustomActionSettingSubview_AddCond
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            ClientSize = new System.Drawing.Size(425, 201);
            Controls.Add(simpleButton_Confirm);
            Controls.Add(checkEdit_3);
            Controls.Add(checkEdit_2);
            Controls.Add(checkEdit_1);
            Controls.Add(checkEdit_0);
            Controls.Add(comboBoxEdit_3);
            Controls.Add(comboBoxEdit_2);
            Controls.Add(comboBoxEdit_1);
            Controls.Add(toggleSwitch_3);
            Controls.Add(labelControl7);
            Controls.Add(textEdit_3);
            Controls.Add(labelControl8);
            Controls.Add(toggleSwitch_2);
            Controls.Add(labelControl5);
            Controls.Add(textEdit_2);
            Controls.Add(labelControl6);
            Controls.Add(toggleSwitch_1);
            Controls.Add(labelControl3);
            Controls.Add(textEdit_1);
            Controls.Add(labelControl4);
            Controls.Add(toggleSwitch_0);
            Controls.Add(labelControl2);
            Controls.Add(textEdit_0);
            Controls.Add(labelControl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            IconOptions.Image = Resources.CompleteTypeVar;
            MaximizeBox = false;
            MinimumSize = new System.Drawing.Size(427, 233);
            Name = "CustomActionSettingSubview_AddCond";
            Text = UITools.GTR("新增判断条件");
            ((System.ComponentModel.ISupportInitialize)toggleSwitch_0.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_0.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)toggleSwitch_1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)toggleSwitch_2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)toggleSwitch_3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_0.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_3.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
