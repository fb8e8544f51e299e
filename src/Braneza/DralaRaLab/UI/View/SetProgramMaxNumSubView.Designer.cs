using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class SetProgramMaxNumSubView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.labelCurNum = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.radioNumDefault = new System.Windows.Forms.RadioButton();
            this.radioNumExtend = new System.Windows.Forms.RadioButton();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // labelCurNum
            this.labelCurNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCurNum.Location = new System.Drawing.Point(43, 5);
            this.labelCurNum.Margin = new System.Windows.Forms.Padding(5);
            this.labelCurNum.Name = "labelCurNum";
            this.labelCurNum.Size = new System.Drawing.Size(24, 14);
            this.labelCurNum.TabIndex = 10;
            this.labelCurNum.Text = UITools.GTR("未知");
            // labelControl1
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 5);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(28, 14);
            this.labelControl1.TabIndex = 9;
            this.labelControl1.Text = UITools.GTR("当前:");
            // groupControl1
            this.groupControl1.AutoSize = true;
            this.groupControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.SetColumnSpan(this.groupControl1, 2);
            this.groupControl1.Controls.Add(this.inoTableLayoutPanel2);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(5, 29);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(240, 81);
            this.groupControl1.TabIndex = 8;
            this.groupControl1.Text = UITools.GTR("程序数量设置");
            // radioNumDefault
            this.radioNumDefault.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioNumDefault.AutoSize = true;
            this.radioNumDefault.Location = new System.Drawing.Point(5, 5);
            this.radioNumDefault.Margin = new System.Windows.Forms.Padding(5);
            this.radioNumDefault.Name = "radioNumDefault";
            this.radioNumDefault.Size = new System.Drawing.Size(219, 18);
            this.radioNumDefault.TabIndex = 0;
            this.radioNumDefault.TabStop = true;
            this.radioNumDefault.Text = UITools.GTR("默认设置（允许创建24个程序文件）");
            this.radioNumDefault.UseVisualStyleBackColor = true;
            // radioNumExtend
            this.radioNumExtend.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioNumExtend.AutoSize = true;
            this.radioNumExtend.Location = new System.Drawing.Point(5, 33);
            this.radioNumExtend.Margin = new System.Windows.Forms.Padding(5);
            this.radioNumExtend.Name = "radioNumExtend";
            this.radioNumExtend.Size = new System.Drawing.Size(226, 18);
            this.radioNumExtend.TabIndex = 1;
            this.radioNumExtend.TabStop = true;
            this.radioNumExtend.Text = UITools.GTR("扩展设置（允许创建256个程序文件）");
            this.radioNumExtend.UseVisualStyleBackColor = true;
            // inoTableLayoutPanel1
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 2;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelCurNum, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.groupControl1, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(5);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(250, 115);
            this.inoTableLayoutPanel1.TabIndex = 11;
            // inoTableLayoutPanel2
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 2;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.radioNumDefault, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.radioNumExtend, 0, 1);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(2, 23);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 3;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(236, 56);
            this.inoTableLayoutPanel2.TabIndex = 12;
            // SetProgramMaxNumSubView
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "SetProgramMaxNumSubView";
            this.Size = new System.Drawing.Size(250, 115);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelCurNum;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.RadioButton radioNumDefault;
        private System.Windows.Forms.RadioButton radioNumExtend;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoTableLayoutPanel inoTableLayoutPanel2;
    }
}
