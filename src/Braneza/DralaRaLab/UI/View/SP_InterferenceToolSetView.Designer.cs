namespace Braneza.DralaRaLab.UI.View
{
    partial class SP_InterferenceToolSetView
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
            this.label1 = new System.Windows.Forms.Label();
            this.labelCaption = new DevExpress.XtraEditors.LabelControl();
            this.nexPageButton = new DevExpress.XtraEditors.SimpleButton();
            this.returnButton = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Description = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_InterferenceToolType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Description.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_InterferenceToolType.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(16, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(570, 2);
            this.label1.TabIndex = 19;
            // 
            // labelCaption
            // 
            this.labelCaption.Location = new System.Drawing.Point(81, 3);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(7, 14);
            this.labelCaption.TabIndex = 44;
            this.labelCaption.Text = UITools.GTR("0");
            // 
            // nexPageButton
            // 
            this.nexPageButton.Location = new System.Drawing.Point(511, 13);
            this.nexPageButton.Name = "nexPageButton";
            this.nexPageButton.Size = new System.Drawing.Size(75, 23);
            this.nexPageButton.TabIndex = 47;
            this.nexPageButton.Text = UITools.GTR("完成并保存");
            this.nexPageButton.Click += new System.EventHandler(this.nexPageButton_Click);
            // 
            // returnButton
            // 
            this.returnButton.Location = new System.Drawing.Point(433, 13);
            this.returnButton.Name = "returnButton";
            this.returnButton.Size = new System.Drawing.Size(75, 23);
            this.returnButton.TabIndex = 46;
            this.returnButton.Text = UITools.GTR("返回");
            this.returnButton.Click += new System.EventHandler(this.returnButton_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(3, 6);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(24, 14);
            this.labelControl1.TabIndex = 48;
            this.labelControl1.Text = UITools.GTR("备注");
            // 
            // textEdit_Description
            // 
            this.textEdit_Description.Location = new System.Drawing.Point(81, 3);
            this.textEdit_Description.Name = "textEdit_Description";
            this.textEdit_Description.Size = new System.Drawing.Size(205, 20);
            this.textEdit_Description.TabIndex = 49;
            this.textEdit_Description.Validating += new System.ComponentModel.CancelEventHandler(this.textEdit_Description_Validating);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(3, 45);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(72, 14);
            this.labelControl2.TabIndex = 50;
            this.labelControl2.Text = UITools.GTR("监测对象类型");
            // 
            // comboBoxEdit_InterferenceToolType
            // 
            this.comboBoxEdit_InterferenceToolType.EditValue = "TCP";
            this.comboBoxEdit_InterferenceToolType.Location = new System.Drawing.Point(81, 42);
            this.comboBoxEdit_InterferenceToolType.Name = "comboBoxEdit_InterferenceToolType";
            this.comboBoxEdit_InterferenceToolType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_InterferenceToolType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_InterferenceToolType.Size = new System.Drawing.Size(120, 20);
            this.comboBoxEdit_InterferenceToolType.TabIndex = 51;
            this.comboBoxEdit_InterferenceToolType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_InterferenceToolType_SelectedIndexChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.textEdit_Description, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxEdit_InterferenceToolType, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(20, 59);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(564, 78);
            this.tableLayoutPanel1.TabIndex = 52;
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Location = new System.Drawing.Point(20, 152);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(564, 246);
            this.panelControl1.TabIndex = 53;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.labelControl9);
            this.flowLayoutPanel2.Controls.Add(this.labelCaption);
            this.flowLayoutPanel2.Controls.Add(this.labelControl11);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(20, 16);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(121, 20);
            this.flowLayoutPanel2.TabIndex = 76;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(3, 3);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(72, 14);
            this.labelControl9.TabIndex = 46;
            this.labelControl9.Text = UITools.GTR("末端监测对象");
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(94, 3);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(24, 14);
            this.labelControl11.TabIndex = 72;
            this.labelControl11.Text = UITools.GTR("设置");
            // 
            // SP_InterferenceToolSetView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.nexPageButton);
            this.Controls.Add(this.returnButton);
            this.Controls.Add(this.label1);
            this.Name = "InterferenceToolSetView";
            this.Size = new System.Drawing.Size(602, 431);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Description.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_InterferenceToolType.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.LabelControl labelCaption;
        private DevExpress.XtraEditors.SimpleButton nexPageButton;
        private DevExpress.XtraEditors.SimpleButton returnButton;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_Description;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_InterferenceToolType;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl11;
    }
}
