using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class MakeSoftPackage
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.btnConfirm = new InoSimpleButton();
            this.labelControl1 = new InoLabelControl();
            this.buttonSoftPath = new DevExpress.XtraEditors.ButtonEdit();
            this.radioButton_Existing = new InoRadioButton();
            this.radioButton_External = new InoRadioButton();
            this.labelSelectType = new InoLabelControl();
            this.buttonParamPath = new DevExpress.XtraEditors.ButtonEdit();
            this.panelControl1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSoftPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonParamPath.Properties)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnConfirm.AutoSize = true;
            this.btnConfirm.Location = new System.Drawing.Point(5, 111);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(5);
            this.btnConfirm.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(80, 25);
            this.btnConfirm.TabIndex = 2;
            this.btnConfirm.Text = UITools.GTR("制作");
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 6);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(115, 14);
            this.labelControl1.TabIndex = 34;
            this.labelControl1.Text = UITools.GTR("1：导入已有版本包：");
            // 
            // buttonSoftPath
            // 
            this.buttonSoftPath.Location = new System.Drawing.Point(170, 3);
            this.buttonSoftPath.Name = "buttonSoftPath";
            this.buttonSoftPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonSoftPath.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.buttonSoftPath.Size = new System.Drawing.Size(497, 20);
            this.buttonSoftPath.TabIndex = 36;
            this.buttonSoftPath.Click += new System.EventHandler(this.buttonEditPath_Click);
            // 
            // radioButton_Existing
            // 
            this.radioButton_Existing.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButton_Existing.AutoSize = true;
            this.radioButton_Existing.Checked = true;
            this.radioButton_Existing.Location = new System.Drawing.Point(5, 55);
            this.radioButton_Existing.Margin = new System.Windows.Forms.Padding(5);
            this.radioButton_Existing.Name = "radioButton_Existing";
            this.radioButton_Existing.Size = new System.Drawing.Size(157, 18);
            this.radioButton_Existing.TabIndex = 38;
            this.radioButton_Existing.TabStop = true;
            this.radioButton_Existing.Text = UITools.GTR("使用当前机型库的参数包");
            this.radioButton_Existing.UseVisualStyleBackColor = true;
            this.radioButton_Existing.Click += new System.EventHandler(this.radioButton_Existing_Click);
            // 
            // radioButton_External
            // 
            this.radioButton_External.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButton_External.AutoSize = true;
            this.radioButton_External.Location = new System.Drawing.Point(5, 83);
            this.radioButton_External.Margin = new System.Windows.Forms.Padding(5);
            this.radioButton_External.Name = "radioButton_External";
            this.radioButton_External.Size = new System.Drawing.Size(109, 18);
            this.radioButton_External.TabIndex = 39;
            this.radioButton_External.Text = UITools.GTR("导入外部参数包");
            this.radioButton_External.UseVisualStyleBackColor = true;
            this.radioButton_External.Click += new System.EventHandler(this.radioButton_External_Click);
            // 
            // labelSelectType
            // 
            this.labelSelectType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSelectType.Location = new System.Drawing.Point(5, 31);
            this.labelSelectType.Margin = new System.Windows.Forms.Padding(5);
            this.labelSelectType.Name = "labelSelectType";
            this.labelSelectType.Size = new System.Drawing.Size(79, 14);
            this.labelSelectType.TabIndex = 37;
            this.labelSelectType.Text = UITools.GTR("2：选择参数包");
            // 
            // buttonParamPath
            // 
            this.buttonParamPath.Location = new System.Drawing.Point(170, 81);
            this.buttonParamPath.Name = "buttonParamPath";
            this.buttonParamPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonParamPath.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.buttonParamPath.Size = new System.Drawing.Size(497, 20);
            this.buttonParamPath.TabIndex = 40;
            this.buttonParamPath.Click += new System.EventHandler(this.buttonParamPath_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.AutoSize = true;
            this.panelControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelControl1.ColumnCount = 3;
            this.panelControl1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelControl1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelControl1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelControl1.Controls.Add(this.btnConfirm, 0, 4);
            this.panelControl1.Controls.Add(this.buttonParamPath, 1, 3);
            this.panelControl1.Controls.Add(this.labelControl1, 0, 0);
            this.panelControl1.Controls.Add(this.radioButton_External, 0, 3);
            this.panelControl1.Controls.Add(this.radioButton_Existing, 0, 2);
            this.panelControl1.Controls.Add(this.buttonSoftPath, 1, 0);
            this.panelControl1.Controls.Add(this.labelSelectType, 0, 1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(10, 10);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.RowCount = 6;
            this.panelControl1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelControl1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelControl1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelControl1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelControl1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelControl1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelControl1.Size = new System.Drawing.Size(709, 185);
            this.panelControl1.TabIndex = 41;
            // 
            // MakeSoftPackage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(729, 205);
            this.Controls.Add(this.panelControl1);
            this.DoubleBuffered = true;
            this.Name = "MakeSoftPackage";
            this.Padding = new System.Windows.Forms.Padding(5);
            ((System.ComponentModel.ISupportInitialize)(this.buttonSoftPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonParamPath.Properties)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private InoSimpleButton btnConfirm;
        private InoLabelControl labelControl1;
        private DevExpress.XtraEditors.ButtonEdit buttonSoftPath;
        private InoRadioButton radioButton_Existing;
        private InoRadioButton radioButton_External;
        private InoLabelControl labelSelectType;
        private DevExpress.XtraEditors.ButtonEdit buttonParamPath;
        private InoTableLayoutPanel panelControl1;
    }
}
