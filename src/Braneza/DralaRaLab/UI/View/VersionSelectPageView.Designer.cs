using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class VersionSelectPageView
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.inoLabelControl1 = new InoLabelControl();
            this.inoLabelControl2 = new InoLabelControl();
            this.inoLabelControl4 = new InoLabelControl();
            this.textEditSoft = new DevExpress.XtraEditors.ButtonEdit();
            this.cmbEditVersion = new InoComboBoxEdit();
            this.inoLabelControl3 = new InoLabelControl();
            this.panel5 = new System.Windows.Forms.Panel();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSoft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEditVersion.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 5;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.inoLabelControl1, 1, 8);
            this.inoTableLayoutPanel1.Controls.Add(this.inoLabelControl3, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.panel5, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.inoLabelControl2, 2, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.inoLabelControl4, 2, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.textEditSoft, 2, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.cmbEditVersion, 2, 6);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 10;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(897, 505);
            this.inoTableLayoutPanel1.TabIndex = 14;
            // 
            // inoLabelControl1
            // 
            this.inoLabelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.inoLabelControl1, 2);
            this.inoLabelControl1.Location = new System.Drawing.Point(210, 486);
            this.inoLabelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl1.Name = "inoLabelControl1";
            this.inoLabelControl1.Size = new System.Drawing.Size(180, 14);
            this.inoLabelControl1.TabIndex = 10;
            this.inoLabelControl1.Text = UITools.GTR("拖入或选择版本包以便进入下一步");
            // 
            // inoLabelControl2
            // 
            this.inoLabelControl2.Visible = false;
            this.inoLabelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoLabelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 16F);
            this.inoLabelControl2.Appearance.Options.UseFont = true;
            this.inoLabelControl2.Location = new System.Drawing.Point(270, 171);
            this.inoLabelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl2.Name = "inoLabelControl2";
            this.inoLabelControl2.Size = new System.Drawing.Size(44, 27);
            this.inoLabelControl2.TabIndex = 12;
            this.inoLabelControl2.Text = UITools.GTR("版本");
            // 
            // inoLabelControl4
            // 
            this.inoLabelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoLabelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 16F);
            this.inoLabelControl4.Appearance.Options.UseFont = true;
            this.inoLabelControl4.Location = new System.Drawing.Point(270, 72);
            this.inoLabelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl4.Name = "inoLabelControl4";
            this.inoLabelControl4.Size = new System.Drawing.Size(44, 27);
            this.inoLabelControl4.TabIndex = 13;
            this.inoLabelControl4.Text = UITools.GTR("路径");
            // 
            // textEditSoft
            // 
            this.textEditSoft.Location = new System.Drawing.Point(268, 106);
            this.textEditSoft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEditSoft.Name = "textEditSoft";
            this.textEditSoft.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEditSoft.Properties.Appearance.Options.UseFont = true;
            this.textEditSoft.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textEditSoft.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.textEditSoft.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.textEdit1_Properties_ButtonClick);
            this.textEditSoft.Size = new System.Drawing.Size(626, 28);
            this.textEditSoft.TabIndex = 8;
            this.textEditSoft.EditValueChanged += new System.EventHandler(this.textEdit1_EditValueChanged);
            // 
            // cmbEditVersion
            // 
            this.cmbEditVersion.Visible = false;
            this.cmbEditVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbEditVersion.Location = new System.Drawing.Point(268, 205);
            this.cmbEditVersion.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbEditVersion.MinimumSize = new System.Drawing.Size(100, 20);
            this.cmbEditVersion.Name = "cmbEditVersion";
            this.cmbEditVersion.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.cmbEditVersion.Properties.Appearance.Options.UseFont = true;
            this.cmbEditVersion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbEditVersion.Size = new System.Drawing.Size(626, 28);
            this.cmbEditVersion.TabIndex = 9;
            this.cmbEditVersion.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit1_SelectedIndexChanged);
            // 
            // inoLabelControl3
            // 
            this.inoLabelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoLabelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.inoLabelControl3.Appearance.Options.UseFont = true;
            this.inoTableLayoutPanel1.SetColumnSpan(this.inoLabelControl3, 2);
            this.inoLabelControl3.Location = new System.Drawing.Point(210, 5);
            this.inoLabelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl3.Name = "inoLabelControl3";
            this.inoLabelControl3.Size = new System.Drawing.Size(123, 27);
            this.inoLabelControl3.TabIndex = 11;
            this.inoLabelControl3.Text = UITools.GTR("选择版本包:");
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(246, 146, 30);
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.MinimumSize = new System.Drawing.Size(199, 499);
            this.panel5.Name = "panel5";
            this.inoTableLayoutPanel1.SetRowSpan(this.panel5, 9);
            this.panel5.Size = new System.Drawing.Size(199, 499);
            this.panel5.TabIndex = 19;
            // 
            // VersionSelectPageView
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "VersionSelectPageView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(907, 515);
            this.Load += new System.EventHandler(this.VersionSelectPageView_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.VersionSelectPageView_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.VersionSelectPageView_DragEnter);
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSoft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEditVersion.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.ButtonEdit textEditSoft;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private InoComboBoxEdit cmbEditVersion;
        private InoLabelControl inoLabelControl1;
        private InoLabelControl inoLabelControl3;
        private InoLabelControl inoLabelControl2;
        private InoLabelControl inoLabelControl4;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private System.Windows.Forms.Panel panel5;
    }
}
