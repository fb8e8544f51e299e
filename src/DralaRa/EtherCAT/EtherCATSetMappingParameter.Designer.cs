namespace DralaRa.EtherCAT
{
    partial class EtherCATSetMappingParameter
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

        private void InitializeComponent()
        {
            this.inoPanelControl1 = new SyvaTia.Business.InoPanelControl();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.inoLabelControl1 = new SyvaTia.Business.InoLabelControl();
            this.spinEditStartAddress = new DevExpress.XtraEditors.SpinEdit();
            this.comboVariable = new SyvaTia.Business.InoComboBoxEdit();
            this.textMappingLength = new SyvaTia.Business.InoTextEdit();
            this.inoLabelControl3 = new SyvaTia.Business.InoLabelControl();
            this.comboTypeInfo = new SyvaTia.Business.InoComboBoxEdit();
            this.inoLabelControl2 = new SyvaTia.Business.InoLabelControl();
            this.inoLabelControl4 = new SyvaTia.Business.InoLabelControl();
            this.labelAddressRange = new SyvaTia.Business.InoLabelControl();
            this.groupMappingParameterArange = new System.Windows.Forms.GroupBox();
            this.inoTableLayoutPanel2 = new SyvaTia.Business.InoTableLayoutPanel();
            this.textMappingNum = new SyvaTia.Business.InoTextEdit();
            this.inoLabelControl5 = new SyvaTia.Business.InoLabelControl();
            this.inoLabelControl7 = new SyvaTia.Business.InoLabelControl();
            this.textEndAddress = new SyvaTia.Business.InoTextEdit();
            this.textStartAddress = new SyvaTia.Business.InoTextEdit();
            this.inoLabelControl6 = new SyvaTia.Business.InoLabelControl();
            this.btnCancel = new SyvaTia.Business.InoSimpleButton();
            this.btnOK = new SyvaTia.Business.InoSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.inoPanelControl1)).BeginInit();
            this.inoPanelControl1.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditStartAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboVariable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMappingLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTypeInfo.Properties)).BeginInit();
            this.groupMappingParameterArange.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textMappingNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEndAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textStartAddress.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // inoPanelControl1
            // 
            this.inoPanelControl1.AutoSize = true;
            this.inoPanelControl1.Controls.Add(this.inoTableLayoutPanel1);
            this.inoPanelControl1.Controls.Add(this.groupMappingParameterArange);
            this.inoPanelControl1.Controls.Add(this.btnCancel);
            this.inoPanelControl1.Controls.Add(this.btnOK);
            this.inoPanelControl1.Location = new System.Drawing.Point(5, 5);
            this.inoPanelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.inoPanelControl1.Name = "inoPanelControl1";
            this.inoPanelControl1.Padding = new System.Windows.Forms.Padding(5);
            this.inoPanelControl1.Size = new System.Drawing.Size(614, 451);
            this.inoPanelControl1.TabIndex = 0;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 4;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.inoLabelControl1, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelAddressRange, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.spinEditStartAddress, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.comboVariable, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.textMappingLength, 3, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.inoLabelControl3, 2, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.comboTypeInfo, 3, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.inoLabelControl2, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.inoLabelControl4, 2, 1);
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(58, 43);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(470, 96);
            this.inoTableLayoutPanel1.TabIndex = 13;
            // 
            // inoLabelControl1
            // 
            this.inoLabelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.inoLabelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoLabelControl1.Location = new System.Drawing.Point(5, 5);
            this.inoLabelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl1.Name = "inoLabelControl1";
            this.inoLabelControl1.Size = new System.Drawing.Size(105, 24);
            this.inoLabelControl1.TabIndex = 0;
            this.inoLabelControl1.Text = SyvaTia.Business.UITools.GTR("映射变量类型：");
            // 
            // spinEditStartAddress
            // 
            this.spinEditStartAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spinEditStartAddress.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditStartAddress.Location = new System.Drawing.Point(118, 37);
            this.spinEditStartAddress.Name = "spinEditStartAddress";
            this.spinEditStartAddress.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditStartAddress.Size = new System.Drawing.Size(129, 24);
            this.spinEditStartAddress.TabIndex = 12;
            this.spinEditStartAddress.EditValueChanged += new System.EventHandler(this.spinEditStartAddress_EditValueChanged);
            // 
            // comboVariable
            // 
            this.comboVariable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboVariable.Location = new System.Drawing.Point(120, 5);
            this.comboVariable.Margin = new System.Windows.Forms.Padding(5);
            this.comboVariable.Name = "comboVariable";
            this.comboVariable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboVariable.Size = new System.Drawing.Size(125, 24);
            this.comboVariable.TabIndex = 7;
            // 
            // textMappingLength
            // 
            this.textMappingLength.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textMappingLength.Location = new System.Drawing.Point(340, 39);
            this.textMappingLength.Margin = new System.Windows.Forms.Padding(5);
            this.textMappingLength.MinimumSize = new System.Drawing.Size(70, 20);
            this.textMappingLength.Name = "textMappingLength";
            this.textMappingLength.Size = new System.Drawing.Size(125, 24);
            this.textMappingLength.TabIndex = 4;
            // 
            // inoLabelControl3
            // 
            this.inoLabelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.inoLabelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoLabelControl3.Location = new System.Drawing.Point(255, 5);
            this.inoLabelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl3.Name = "inoLabelControl3";
            this.inoLabelControl3.Size = new System.Drawing.Size(75, 24);
            this.inoLabelControl3.TabIndex = 2;
            this.inoLabelControl3.Text = SyvaTia.Business.UITools.GTR("类型说明：");
            // 
            // comboTypeInfo
            // 
            this.comboTypeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboTypeInfo.Location = new System.Drawing.Point(340, 5);
            this.comboTypeInfo.Margin = new System.Windows.Forms.Padding(5);
            this.comboTypeInfo.Name = "comboTypeInfo";
            this.comboTypeInfo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboTypeInfo.Size = new System.Drawing.Size(125, 24);
            this.comboTypeInfo.TabIndex = 8;
            // 
            // inoLabelControl2
            // 
            this.inoLabelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.inoLabelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoLabelControl2.Location = new System.Drawing.Point(5, 39);
            this.inoLabelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl2.Name = "inoLabelControl2";
            this.inoLabelControl2.Size = new System.Drawing.Size(105, 24);
            this.inoLabelControl2.TabIndex = 1;
            this.inoLabelControl2.Text = SyvaTia.Business.UITools.GTR("映射开始地址：");
            // 
            // inoLabelControl4
            // 
            this.inoLabelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.inoLabelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoLabelControl4.Location = new System.Drawing.Point(255, 39);
            this.inoLabelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl4.Name = "inoLabelControl4";
            this.inoLabelControl4.Size = new System.Drawing.Size(75, 24);
            this.inoLabelControl4.TabIndex = 3;
            this.inoLabelControl4.Text = SyvaTia.Business.UITools.GTR("映射位数：");
            // 
            // labelAddressRange
            // 
            this.labelAddressRange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelAddressRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAddressRange.Location = new System.Drawing.Point(5, 73);
            this.labelAddressRange.Margin = new System.Windows.Forms.Padding(5);
            this.labelAddressRange.Name = "labelAddressRange";
            this.labelAddressRange.Size = new System.Drawing.Size(105, 18);
            this.labelAddressRange.TabIndex = 11;
            // 
            // groupMappingParameterArange
            // 
            this.groupMappingParameterArange.AutoSize = true;
            this.groupMappingParameterArange.Controls.Add(this.inoTableLayoutPanel2);
            this.groupMappingParameterArange.Location = new System.Drawing.Point(110, 150);
            this.groupMappingParameterArange.Name = "groupMappingParameterArange";
            this.groupMappingParameterArange.Size = new System.Drawing.Size(348, 209);
            this.groupMappingParameterArange.TabIndex = 10;
            this.groupMappingParameterArange.TabStop = false;
            this.groupMappingParameterArange.Text = SyvaTia.Business.UITools.GTR("映射参数范围");
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 2;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.textMappingNum, 1, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.inoLabelControl5, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.inoLabelControl7, 0, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.textEndAddress, 1, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.textStartAddress, 1, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.inoLabelControl6, 0, 1);
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(45, 66);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 3;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(220, 102);
            this.inoTableLayoutPanel2.TabIndex = 14;
            // 
            // textMappingNum
            // 
            this.textMappingNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textMappingNum.Location = new System.Drawing.Point(90, 73);
            this.textMappingNum.Margin = new System.Windows.Forms.Padding(5);
            this.textMappingNum.MinimumSize = new System.Drawing.Size(70, 20);
            this.textMappingNum.Name = "textMappingNum";
            this.textMappingNum.Size = new System.Drawing.Size(125, 24);
            this.textMappingNum.TabIndex = 12;
            // 
            // inoLabelControl5
            // 
            this.inoLabelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.inoLabelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoLabelControl5.Location = new System.Drawing.Point(5, 5);
            this.inoLabelControl5.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl5.Name = "inoLabelControl5";
            this.inoLabelControl5.Size = new System.Drawing.Size(75, 24);
            this.inoLabelControl5.TabIndex = 1;
            this.inoLabelControl5.Text = SyvaTia.Business.UITools.GTR("开始地址：");
            // 
            // inoLabelControl7
            // 
            this.inoLabelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.inoLabelControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoLabelControl7.Location = new System.Drawing.Point(5, 73);
            this.inoLabelControl7.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl7.Name = "inoLabelControl7";
            this.inoLabelControl7.Size = new System.Drawing.Size(75, 24);
            this.inoLabelControl7.TabIndex = 3;
            this.inoLabelControl7.Text = SyvaTia.Business.UITools.GTR("映射个数：");
            // 
            // textEndAddress
            // 
            this.textEndAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEndAddress.Location = new System.Drawing.Point(90, 39);
            this.textEndAddress.Margin = new System.Windows.Forms.Padding(5);
            this.textEndAddress.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEndAddress.Name = "textEndAddress";
            this.textEndAddress.Size = new System.Drawing.Size(125, 24);
            this.textEndAddress.TabIndex = 11;
            // 
            // textStartAddress
            // 
            this.textStartAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textStartAddress.Location = new System.Drawing.Point(90, 5);
            this.textStartAddress.Margin = new System.Windows.Forms.Padding(5);
            this.textStartAddress.MinimumSize = new System.Drawing.Size(70, 20);
            this.textStartAddress.Name = "textStartAddress";
            this.textStartAddress.Size = new System.Drawing.Size(125, 24);
            this.textStartAddress.TabIndex = 10;
            // 
            // inoLabelControl6
            // 
            this.inoLabelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.inoLabelControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoLabelControl6.Location = new System.Drawing.Point(5, 39);
            this.inoLabelControl6.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl6.Name = "inoLabelControl6";
            this.inoLabelControl6.Size = new System.Drawing.Size(75, 24);
            this.inoLabelControl6.TabIndex = 2;
            this.inoLabelControl6.Text = SyvaTia.Business.UITools.GTR("结束地址：");
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCancel.AutoSize = true;
            this.btnCancel.AutoWidthInLayoutControl = true;
            this.btnCancel.Location = new System.Drawing.Point(339, 384);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(5);
            this.btnCancel.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = SyvaTia.Business.UITools.GTR("取消");
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOK.AutoSize = true;
            this.btnOK.AutoWidthInLayoutControl = true;
            this.btnOK.Location = new System.Drawing.Point(167, 384);
            this.btnOK.Margin = new System.Windows.Forms.Padding(5);
            this.btnOK.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnOK.Name = "btnOK";
            this.btnOK.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnOK.Size = new System.Drawing.Size(80, 27);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = SyvaTia.Business.UITools.GTR("确定");
            this.btnOK.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // EtherCATSetMappingParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(622, 461);
            this.Controls.Add(this.inoPanelControl1);
            this.Name = "EtherCATSetMappingParameter";
            ((System.ComponentModel.ISupportInitialize)(this.inoPanelControl1)).EndInit();
            this.inoPanelControl1.ResumeLayout(false);
            this.inoPanelControl1.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditStartAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboVariable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMappingLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTypeInfo.Properties)).EndInit();
            this.groupMappingParameterArange.ResumeLayout(false);
            this.groupMappingParameterArange.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textMappingNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEndAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textStartAddress.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SyvaTia.Business.InoPanelControl inoPanelControl1;
        private SyvaTia.Business.InoSimpleButton btnCancel;
        private SyvaTia.Business.InoSimpleButton btnOK;
        private SyvaTia.Business.InoComboBoxEdit comboTypeInfo;
        private SyvaTia.Business.InoComboBoxEdit comboVariable;
        private SyvaTia.Business.InoTextEdit textMappingLength;
        private SyvaTia.Business.InoLabelControl inoLabelControl4;
        private SyvaTia.Business.InoLabelControl inoLabelControl3;
        private SyvaTia.Business.InoLabelControl inoLabelControl2;
        private SyvaTia.Business.InoLabelControl inoLabelControl1;
        private System.Windows.Forms.GroupBox groupMappingParameterArange;
        private SyvaTia.Business.InoTextEdit textMappingNum;
        private SyvaTia.Business.InoLabelControl inoLabelControl5;
        private SyvaTia.Business.InoTextEdit textEndAddress;
        private SyvaTia.Business.InoLabelControl inoLabelControl6;
        private SyvaTia.Business.InoTextEdit textStartAddress;
        private SyvaTia.Business.InoLabelControl inoLabelControl7;
        private SyvaTia.Business.InoLabelControl labelAddressRange;
        private DevExpress.XtraEditors.SpinEdit spinEditStartAddress;
        private SyvaTia.Business.InoTableLayoutPanel inoTableLayoutPanel1;
        private SyvaTia.Business.InoTableLayoutPanel inoTableLayoutPanel2;
    }
}
