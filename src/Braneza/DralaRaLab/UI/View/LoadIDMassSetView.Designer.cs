using DevExpress.XtraEditors;
using Braneza.DralaRaLab.UI.Presenter;
using System.Drawing;
using System.Windows.Forms;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    partial class LoadIDMassSetView
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            groupIDToolNumSelect = new InoGroupControl();
            tableLayoutPanel10 = new InoTableLayoutPanel();
            combIDToolNum = new InoComboBoxEdit();
            labelControl5 = new InoLabelControl();
            labelPage5Tips = new InoLabelControl();
            inoLabelWobjNo = new InoLabelControl();
            combIDWobjNum = new InoComboBoxEdit();
            groupIDMassSet = new InoGroupControl();
            tableLayoutPanel11 = new InoTableLayoutPanel();
            txtPage5Mass = new InoTextEdit();
            labelIDMassKnow = new InoLabelControl();
            labelIDEnterMass = new InoLabelControl();
            radiobtnMassNo = new InoCheckEdit();
            radiobtnMassYes = new InoCheckEdit();
            labelIDSetMass = new InoLabelControl();
            inoTableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)groupIDToolNumSelect).BeginInit();
            groupIDToolNumSelect.SuspendLayout();
            tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)combIDToolNum.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)combIDWobjNum.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupIDMassSet).BeginInit();
            groupIDMassSet.SuspendLayout();
            tableLayoutPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtPage5Mass.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radiobtnMassNo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radiobtnMassYes.Properties).BeginInit();
            inoTableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // groupIDToolNumSelect
            // 
            groupIDToolNumSelect.AutoSize = true;
            groupIDToolNumSelect.Controls.Add(tableLayoutPanel10);
            groupIDToolNumSelect.Location = new Point(5, 5);
            groupIDToolNumSelect.Margin = new Padding(5);
            groupIDToolNumSelect.MinimumSize = new Size(560, 0);
            groupIDToolNumSelect.Name = "groupIDToolNumSelect";
            groupIDToolNumSelect.Padding = new Padding(5);
            groupIDToolNumSelect.Size = new Size(560, 89);
            groupIDToolNumSelect.TabIndex = 22;
            groupIDToolNumSelect.Text = ""+UITools.GTR("确认工具");
            // 
            // tableLayoutPanel10
            // 
            tableLayoutPanel10.AutoSize = true;
            tableLayoutPanel10.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel10.ColumnCount = 5;
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel10.Controls.Add(combIDToolNum, 1, 0);
            tableLayoutPanel10.Controls.Add(labelControl5, 0, 0);
            tableLayoutPanel10.Controls.Add(labelPage5Tips, 0, 1);
            tableLayoutPanel10.Controls.Add(combIDWobjNum, 4, 0);
            tableLayoutPanel10.Controls.Add(inoLabelWobjNo, 3, 0);
            tableLayoutPanel10.Dock = DockStyle.Fill;
            tableLayoutPanel10.Location = new Point(7, 28);
            tableLayoutPanel10.Margin = new Padding(0);
            tableLayoutPanel10.Name = "tableLayoutPanel10";
            tableLayoutPanel10.RowCount = 3;
            tableLayoutPanel10.RowStyles.Add(new RowStyle());
            tableLayoutPanel10.RowStyles.Add(new RowStyle());
            tableLayoutPanel10.RowStyles.Add(new RowStyle());
            tableLayoutPanel10.Size = new Size(546, 54);
            tableLayoutPanel10.TabIndex = 23;
            // 
            // combIDToolNum
            // 
            combIDToolNum.Anchor = AnchorStyles.Left;
            combIDToolNum.EditValue = "Tool0";
            combIDToolNum.Location = new Point(123, 5);
            combIDToolNum.Margin = new Padding(5);
            combIDToolNum.MinimumSize = new Size(100, 21);
            combIDToolNum.Name = "combIDToolNum";
            combIDToolNum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            combIDToolNum.Properties.Items.AddRange(new object[] { "Tool0", "Tool1", "Tool2", "Tool3", "Tool4", "Tool5", "Tool6", "Tool7", "Tool8", "Tool9", "Tool10", "Tool11", "Tool12", "Tool13", "Tool14", "Tool15" });
            combIDToolNum.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            combIDToolNum.Size = new Size(100, 20);
            combIDToolNum.TabIndex = 2;
            // 
            // labelControl5
            // 
            labelControl5.Anchor = AnchorStyles.Left;
            labelControl5.Location = new Point(5, 8);
            labelControl5.Margin = new Padding(5);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new Size(108, 14);
            labelControl5.TabIndex = 0;
            labelControl5.Text = ""+UITools.GTR("夹持负载的工具号：");
            // 
            // labelPage5Tips
            // 
            labelPage5Tips.Anchor = AnchorStyles.Left;
            labelPage5Tips.AutoSizeMode = LabelAutoSizeMode.Vertical;
            tableLayoutPanel10.SetColumnSpan(labelPage5Tips, 5);
            labelPage5Tips.Location = new Point(5, 35);
            labelPage5Tips.Margin = new Padding(5);
            labelPage5Tips.Name = "labelPage5Tips";
            labelPage5Tips.Size = new Size(536, 14);
            labelPage5Tips.TabIndex = 1;
            labelPage5Tips.Text = ""+UITools.GTR("※提示：");
            // 
            // inoLabelWobjNo
            // 
            inoLabelWobjNo.Anchor = AnchorStyles.Right;
            inoLabelWobjNo.Location = new Point(283, 8);
            inoLabelWobjNo.Margin = new Padding(5);
            inoLabelWobjNo.Name = "inoLabelWobjNo";
            inoLabelWobjNo.Size = new Size(108, 14);
            inoLabelWobjNo.TabIndex = 3;
            inoLabelWobjNo.Text = ""+UITools.GTR("夹持负载的工件号：");
            // 
            // combIDWobjNum
            // 
            combIDWobjNum.Anchor = AnchorStyles.Left;
            combIDWobjNum.EditValue = "Wobj0";
            combIDWobjNum.Location = new Point(401, 5);
            combIDWobjNum.Margin = new Padding(5);
            combIDWobjNum.MinimumSize = new Size(100, 21);
            combIDWobjNum.Name = "combIDWobjNum";
            combIDWobjNum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            combIDWobjNum.Properties.Items.AddRange(new object[] { "Wobj0", "Wobj1", "Wobj2", "Wobj3", "Wobj4", "Wobj5", "Wobj6", "Wobj7", "Wobj8", "Wobj9", "Wobj10", "Wobj11", "Wobj12", "Wobj13", "Wobj14", "Wobj15" });
            combIDWobjNum.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            combIDWobjNum.Size = new Size(100, 21);
            combIDWobjNum.TabIndex = 4;
            // 
            // groupIDMassSet
            // 
            groupIDMassSet.AutoSize = true;
            groupIDMassSet.Controls.Add(tableLayoutPanel11);
            groupIDMassSet.Location = new Point(5, 104);
            groupIDMassSet.Margin = new Padding(5);
            groupIDMassSet.MinimumSize = new Size(560, 0);
            groupIDMassSet.Name = "groupIDMassSet";
            groupIDMassSet.Padding = new Padding(5);
            groupIDMassSet.Size = new Size(560, 119);
            groupIDMassSet.TabIndex = 23;
            groupIDMassSet.Text = ""+UITools.GTR("质量设置");
            // 
            // tableLayoutPanel11
            // 
            tableLayoutPanel11.AutoSize = true;
            tableLayoutPanel11.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel11.ColumnCount = 4;
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel11.Controls.Add(txtPage5Mass, 1, 2);
            tableLayoutPanel11.Controls.Add(labelIDMassKnow, 0, 1);
            tableLayoutPanel11.Controls.Add(labelIDEnterMass, 0, 2);
            tableLayoutPanel11.Controls.Add(radiobtnMassNo, 2, 1);
            tableLayoutPanel11.Controls.Add(radiobtnMassYes, 1, 1);
            tableLayoutPanel11.Controls.Add(labelIDSetMass, 0, 0);
            tableLayoutPanel11.Dock = DockStyle.Fill;
            tableLayoutPanel11.Location = new Point(7, 28);
            tableLayoutPanel11.Margin = new Padding(0);
            tableLayoutPanel11.Name = "tableLayoutPanel11";
            tableLayoutPanel11.RowCount = 4;
            tableLayoutPanel11.RowStyles.Add(new RowStyle());
            tableLayoutPanel11.RowStyles.Add(new RowStyle());
            tableLayoutPanel11.RowStyles.Add(new RowStyle());
            tableLayoutPanel11.RowStyles.Add(new RowStyle());
            tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel11.Size = new Size(546, 84);
            tableLayoutPanel11.TabIndex = 23;
            // 
            // txtPage5Mass
            // 
            txtPage5Mass.Anchor = AnchorStyles.Left;
            txtPage5Mass.EditValue = "0.00";
            txtPage5Mass.Enabled = false;
            txtPage5Mass.Location = new Point(99, 59);
            txtPage5Mass.Margin = new Padding(5);
            txtPage5Mass.MinimumSize = new Size(70, 20);
            txtPage5Mass.Name = "txtPage5Mass";
            txtPage5Mass.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            txtPage5Mass.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            txtPage5Mass.Properties.MaskSettings.Set("mask", "f");
            txtPage5Mass.Size = new Size(70, 20);
            txtPage5Mass.TabIndex = 6;
            // 
            // labelIDMassKnow
            // 
            labelIDMassKnow.Anchor = AnchorStyles.Left;
            labelIDMassKnow.Location = new Point(5, 32);
            labelIDMassKnow.Margin = new Padding(5);
            labelIDMassKnow.Name = "labelIDMassKnow";
            labelIDMassKnow.Size = new Size(84, 14);
            labelIDMassKnow.TabIndex = 1;
            labelIDMassKnow.Text = ""+UITools.GTR("质量是否已知：");
            // 
            // labelIDEnterMass
            // 
            labelIDEnterMass.Anchor = AnchorStyles.Left;
            labelIDEnterMass.Location = new Point(5, 62);
            labelIDEnterMass.Margin = new Padding(5);
            labelIDEnterMass.Name = "labelIDEnterMass";
            labelIDEnterMass.Size = new Size(83, 14);
            labelIDEnterMass.TabIndex = 2;
            labelIDEnterMass.Text = ""+UITools.GTR("输入质量(kg)：");
            // 
            // radiobtnMassNo
            // 
            radiobtnMassNo.Anchor = AnchorStyles.Left;
            radiobtnMassNo.EditValue = true;
            radiobtnMassNo.Location = new Point(179, 29);
            radiobtnMassNo.Margin = new Padding(5);
            radiobtnMassNo.Name = "radiobtnMassNo";
            radiobtnMassNo.Properties.Caption = ""+UITools.GTR("否");
            radiobtnMassNo.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadioGroup;
            radiobtnMassNo.Properties.RadioGroupIndex = 1;
            radiobtnMassNo.Size = new Size(45, 20);
            radiobtnMassNo.TabIndex = 5;
            // 
            // radiobtnMassYes
            // 
            radiobtnMassYes.TabStop = false;
            radiobtnMassYes.Anchor = AnchorStyles.Left;
            radiobtnMassYes.Location = new Point(99, 29);
            radiobtnMassYes.Margin = new Padding(5);
            radiobtnMassYes.Name = "radiobtnMassYes";
            radiobtnMassYes.Properties.Caption = ""+UITools.GTR("是");
            radiobtnMassYes.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadioGroup;
            radiobtnMassYes.Properties.RadioGroupIndex = 1;
            radiobtnMassYes.Size = new Size(45, 20);
            radiobtnMassYes.TabIndex = 3;
            // 
            // labelIDSetMass
            // 
            labelIDSetMass.Anchor = AnchorStyles.Left;
            tableLayoutPanel11.SetColumnSpan(labelIDSetMass, 3);
            labelIDSetMass.Location = new Point(5, 5);
            labelIDSetMass.Margin = new Padding(5);
            labelIDSetMass.Name = "labelIDSetMass";
            labelIDSetMass.Size = new Size(144, 14);
            labelIDSetMass.TabIndex = 0;
            labelIDSetMass.Text = ""+UITools.GTR("安装负载并设置负载质量：");
            // 
            // inoTableLayoutPanel1
            // 
            inoTableLayoutPanel1.AutoSize = true;
            inoTableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            inoTableLayoutPanel1.ColumnCount = 2;
            inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            inoTableLayoutPanel1.Controls.Add(groupIDToolNumSelect, 0, 0);
            inoTableLayoutPanel1.Controls.Add(groupIDMassSet, 0, 1);
            inoTableLayoutPanel1.Dock = DockStyle.Fill;
            inoTableLayoutPanel1.Location = new Point(0, 0);
            inoTableLayoutPanel1.Margin = new Padding(0);
            inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            inoTableLayoutPanel1.RowCount = 3;
            inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            inoTableLayoutPanel1.Size = new Size(570, 228);
            inoTableLayoutPanel1.TabIndex = 24;
            // 
            // LoadIDMassSetView
            // 
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(inoTableLayoutPanel1);
            DoubleBuffered = true;
            Name = "LoadIDMassSetView";
            Size = new Size(570, 228);
            ((System.ComponentModel.ISupportInitialize)groupIDToolNumSelect).EndInit();
            groupIDToolNumSelect.ResumeLayout(false);
            groupIDToolNumSelect.PerformLayout();
            tableLayoutPanel10.ResumeLayout(false);
            tableLayoutPanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)combIDToolNum.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)combIDWobjNum.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupIDMassSet).EndInit();
            groupIDMassSet.ResumeLayout(false);
            groupIDMassSet.PerformLayout();
            tableLayoutPanel11.ResumeLayout(false);
            tableLayoutPanel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtPage5Mass.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)radiobtnMassNo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)radiobtnMassYes.Properties).EndInit();
            inoTableLayoutPanel1.ResumeLayout(false);
            inoTableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        public InoGroupControl groupIDToolNumSelect;
        public InoTableLayoutPanel tableLayoutPanel10;
        public InoComboBoxEdit combIDToolNum;
        public InoLabelControl labelControl5;
        public InoLabelControl labelPage5Tips;
        public InoGroupControl groupIDMassSet;
        public InoTableLayoutPanel tableLayoutPanel11;
        public InoTextEdit txtPage5Mass;
        public InoLabelControl labelIDMassKnow;
        public InoLabelControl labelIDEnterMass;
        public InoCheckEdit radiobtnMassNo;
        public InoCheckEdit radiobtnMassYes;
        public InoLabelControl labelIDSetMass;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        public InoLabelControl inoLabelWobjNo;
        public InoComboBoxEdit combIDWobjNum;
    }
}
