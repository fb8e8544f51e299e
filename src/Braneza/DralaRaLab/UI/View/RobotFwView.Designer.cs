using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    partial class RobotFwView
    {
        private System.ComponentModel.IContainer components = null;
        private ComboBoxEdit ch1FwCombo;
        private InoLabelControl inoLabelControl1;
        private InoTableLayoutPanel inoTableLayoutPanel1;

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
            this.ch1FwCombo = new ComboBoxEdit();
            this.inoLabelControl1 = new InoLabelControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ch1FwCombo.Properties)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ch1FwCombo
            // 
            this.ch1FwCombo.Location = new Point(37, 3);
            this.ch1FwCombo.Name = "ch1FwCombo";
            this.ch1FwCombo.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.ch1FwCombo.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.ch1FwCombo.Size = new Size(496, 20);
            this.ch1FwCombo.TabIndex = 9;
            this.ch1FwCombo.SelectedIndexChanged += new System.EventHandler(this.ch1FwCombo_SelectedIndexChanged);
            // 
            // inoLabelControl1
            // 
            this.inoLabelControl1.Anchor = AnchorStyles.Left;
            this.inoLabelControl1.Location = new Point(5, 6);
            this.inoLabelControl1.Margin = new Padding(5);
            this.inoLabelControl1.Name = "inoLabelControl1";
            this.inoLabelControl1.Size = new Size(24, 14);
            this.inoLabelControl1.TabIndex = 10;
            this.inoLabelControl1.Text = UITools.GTR("机型");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.inoLabelControl1, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.ch1FwCombo, 1, 0);
            this.inoTableLayoutPanel1.Dock = DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 2;
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.Size = new Size(536, 26);
            this.inoTableLayoutPanel1.TabIndex = 11;
            // 
            // RobotFwView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.Name = "RobotFwView";
            this.Size = new Size(536, 26);
            ((System.ComponentModel.ISupportInitialize)(this.ch1FwCombo.Properties)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
