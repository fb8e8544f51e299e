/*
 * Builds a panel where the user turns debug logging on or off for each named function and picks a
 * level for it. InitControls puts a header row made of labelAll, checkAll and comboAll first, adds
 * one label, check and combo row per name, and then Layout places every row in a table. LogSwitchs
 * maps each non-header row to an entry of debugSwitchCollect: the check becomes log_mode and the
 * combo index becomes log_level. The header check and combo copy their values onto the other rows.
 * Until InitControls runs, the lists are empty, so LogSwitchs leaves _logSwitch unchanged.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public class ControllerDebugSubView : DevExpress.XtraEditors.XtraUserControl
    {
        private InoLabelControl labelAll;
        private InoComboBoxEdit comboAll;
        private InoCheckEdit checkAll;
        /// <summary>
        /// These three lists run in parallel. Index 0 is the header row, and index i (i ≥ 1) holds
        /// names[i-1] and maps to debugSwitchCollect[i-1].
        /// </summary>
        private List<InoCheckEdit> _checks = new List<InoCheckEdit>();
        private List<InoComboBoxEdit> _comboBox = new List<InoComboBoxEdit>();
        private List<InoLabelControl> _label = new List<InoLabelControl>();
        private TableLayoutPanel _table = new TableLayoutPanel();
        /// <summary>
        /// One instance is refilled and returned on every get, so every caller receives the same
        /// object.
        /// </summary>
        private readonly M_LOGSWITCH_COLLECT _logSwitch = new M_LOGSWITCH_COLLECT();
        private System.ComponentModel.IContainer components = null;

        public ControllerDebugSubView()
        {
            InitializeComponent();

            // Hiding the text editor limits the user to choosing from the list.
            comboAll.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        }

        public void InitControls(string[] names, string[] levels)
        {
            _label.Add(labelAll);
            _checks.Add(checkAll);
            _comboBox.Add(comboAll);

            //添加全局等级
            for (int i = 0; i < levels.Length; i++)
            {
                // The caller's array is overwritten in place with the translated text. The same
                // happens to names below.
                levels[i] = UITools.GTR(levels[i]);
                comboAll.Properties.Items.Add(levels[i]);
            }
            // The combo index, not the text, is what gets stored as log_level, so the order of
            // levels defines the numeric level.
            comboAll.SelectedIndex = 0;

            string strRecord = UITools.GTR("记录");

            //添加功能记录
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = UITools.GTR(names[i]);
                InoLabelControl newLabel = new InoLabelControl()
                {
                    Text = names[i]
                };

                InoCheckEdit newCheck = new InoCheckEdit()
                {
                    Text = strRecord
                };


                InoComboBoxEdit newCombo = new InoComboBoxEdit();
                newCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                foreach (string level in levels)
                {
                    newCombo.Properties.Items.Add(level);
                    newCombo.SelectedIndex = 0;
                }

                _comboBox.Add(newCombo);
                _checks.Add(newCheck);
                _label.Add(newLabel);
            }

            Layout();
        }

        private void Layout()
        {
            SuspendLayout();

            // With three names, _checks has 4 entries, so numItems is 6 and RowCount is 7.
            // Controls fill rows 0 to 3 of columns 0 to 2.
            int numItems = _checks.Count() + 2;
            int numCols = 4;

            _table.ColumnCount = numCols;
            _table.RowCount = numItems + 1;

            for (int i = 0; i < numCols; i++)
            {
                _table.ColumnStyles.Add(new ColumnStyle());
            }

            for (int j = 0; j < numItems; j++)
            {
                _table.RowStyles.Add(new RowStyle());
            }            

            for (int i = 0; i < _checks.Count(); i++)
            {
                _table.RowStyles.Add(new RowStyle());

                // Adding the header controls here moves them out of this control's own Controls
                // collection, because a control has only one parent.
                _table.Controls.Add(_label[i], 0, i);
                _table.Controls.Add(_checks[i], 1, i);
                _table.Controls.Add(_comboBox[i], 2, i);

                _label[i].Anchor = AnchorStyles.Left;
                _checks[i].Anchor = AnchorStyles.Left;
                _comboBox[i].Anchor = AnchorStyles.Left;
            }

            _table.RowStyles.Add(new RowStyle());

            // Setting Parent adds the table to this control. Docking and GrowAndShrink let the
            // control size itself to the rows.
            _table.Parent = this;
            _table.Location = new System.Drawing.Point(5, 5);
            _table.Dock = DockStyle.Fill;
            _table.AutoSize = true;
            _table.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(5);

            ResumeLayout();
        }

        public M_LOGSWITCH_COLLECT LogSwitchs
        {
            get 
            {
                for (int i = 1; i < _checks.Count; i++)
                {
                    // Checked gives 1 and unchecked gives 0. The loop requires debugSwitchCollect
                    // to hold at least as many entries as there are names.
                    _logSwitch.debugSwitchCollect[i - 1].log_mode = (short)(_checks[i].Checked ? 1 : 0);
                    _logSwitch.debugSwitchCollect[i - 1].log_level = (short)(_comboBox[i].SelectedIndex);
                }
                return _logSwitch;
            }
            set
            {
                for (int i = 1; i < _checks.Count; i++)
                {
                    // Any log_mode other than 1 leaves the row unchecked.
                    _checks[i].Checked = value.debugSwitchCollect[i - 1].log_mode == 1 ? true : false;
                    // log_level is used directly as the combo index, so it must lie within the
                    // level count.
                    _comboBox[i].SelectedIndex = value.debugSwitchCollect[i - 1].log_level;
                }
            }
        }

        #region 事件
        private void checkAll_CheckedChanged(object sender, EventArgs e)
        {
            // Each row stays editable afterwards, so the header check only sets them all at once.
            for (int i = 1; i < _checks.Count; i++)
            {
                _checks[i].Checked = checkAll.Checked;
            }
        }

        private void comboAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The header level is pushed to the rows only while the select-all check is on.
            // Otherwise, changing it leaves the rows as they are.
            if (!checkAll.Checked)
                return;

            for (int i = 1; i < _checks.Count; i++)
            {
                _comboBox[i].SelectedIndex = comboAll.SelectedIndex;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelAll = new InoLabelControl();
            this.comboAll = new InoComboBoxEdit();
            this.checkAll = new InoCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAll.Properties)).BeginInit();
            this.SuspendLayout();
            this.labelAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAll.Location = new System.Drawing.Point(5, 8);
            this.labelAll.Margin = new System.Windows.Forms.Padding(5);
            this.labelAll.Name = "labelAll";
            this.labelAll.Size = new System.Drawing.Size(24, 14);
            this.labelAll.TabIndex = 3;
            this.labelAll.Text = UITools.GTR("功能");
            this.comboAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboAll.EditValue = "级别";
            this.comboAll.Location = new System.Drawing.Point(124, 5);
            this.comboAll.Margin = new System.Windows.Forms.Padding(5);
            this.comboAll.MinimumSize = new System.Drawing.Size(100, 20);
            this.comboAll.Name = "comboAll";
            this.comboAll.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboAll.Size = new System.Drawing.Size(100, 20);
            this.comboAll.TabIndex = 5;
            this.comboAll.SelectedIndexChanged += new System.EventHandler(this.comboAll_SelectedIndexChanged);
            this.checkAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkAll.Location = new System.Drawing.Point(39, 5);
            this.checkAll.Margin = new System.Windows.Forms.Padding(5);
            this.checkAll.Name = "checkAll";
            this.checkAll.Properties.Caption = UITools.GTR("全选");
            this.checkAll.Size = new System.Drawing.Size(75, 20);
            this.checkAll.TabIndex = 4;
            this.checkAll.CheckedChanged += new System.EventHandler(this.checkAll_CheckedChanged);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.labelAll);
            this.Controls.Add(this.comboAll);
            this.Controls.Add(this.checkAll);
            this.DoubleBuffered = true;
            this.Name = "ControllerDebugSubView";
            this.Size = new System.Drawing.Size(229, 30);
            ((System.ComponentModel.ISupportInitialize)(this.comboAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAll.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
