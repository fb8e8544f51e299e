namespace Braneza.DralaRaLab.UI.View
{
    partial class SP_InterferenceAreaSetView_Page1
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
            this.labelCaption = new DevExpress.XtraEditors.LabelControl();
            this.returnButton = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Description = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_In = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Out = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_CofS = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_AlarmTrig = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_SafeGap = new DevExpress.XtraEditors.TextEdit();
            this.nexPageButton = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_IOInActivated = new DevExpress.XtraEditors.CheckEdit();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_IOOutActivated = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_StopCat = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Description.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_In.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Out.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CofS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_AlarmTrig.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SafeGap.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IOInActivated.Properties)).BeginInit();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IOOutActivated.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_StopCat.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCaption
            // 
            this.labelCaption.Location = new System.Drawing.Point(45, 3);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(7, 14);
            this.labelCaption.TabIndex = 0;
            this.labelCaption.Text = UITools.GTR("0");
            // 
            // returnButton
            // 
            this.returnButton.Location = new System.Drawing.Point(433, 13);
            this.returnButton.Name = "returnButton";
            this.returnButton.Size = new System.Drawing.Size(75, 23);
            this.returnButton.TabIndex = 1;
            this.returnButton.Text = UITools.GTR("返回");
            this.returnButton.Click += new System.EventHandler(this.returnButton_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(16, 60);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(24, 14);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = UITools.GTR("备注");
            // 
            // textEdit_Description
            // 
            this.textEdit_Description.Location = new System.Drawing.Point(78, 60);
            this.textEdit_Description.Name = "textEdit_Description";
            this.textEdit_Description.Size = new System.Drawing.Size(213, 20);
            this.textEdit_Description.TabIndex = 4;
            this.textEdit_Description.Validating += new System.ComponentModel.CancelEventHandler(this.textEdit_Description_Validating);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(17, 296);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(61, 14);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = UITools.GTR("输入信号I/O");
            this.labelControl2.Visible = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(16, 357);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(61, 14);
            this.labelControl3.TabIndex = 7;
            this.labelControl3.Text = UITools.GTR("输出信号I/O");
            this.labelControl3.Visible = false;
            // 
            // textEdit_In
            // 
            this.textEdit_In.Location = new System.Drawing.Point(148, 293);
            this.textEdit_In.Name = "textEdit_In";
            this.textEdit_In.Size = new System.Drawing.Size(62, 20);
            this.textEdit_In.TabIndex = 8;
            this.textEdit_In.Visible = false;
            this.textEdit_In.Validating += new System.ComponentModel.CancelEventHandler(this.textEdit_InOut_Validating);
            // 
            // textEdit_Out
            // 
            this.textEdit_Out.Location = new System.Drawing.Point(150, 354);
            this.textEdit_Out.Name = "textEdit_Out";
            this.textEdit_Out.Size = new System.Drawing.Size(62, 20);
            this.textEdit_Out.TabIndex = 9;
            this.textEdit_Out.Visible = false;
            this.textEdit_Out.Validating += new System.ComponentModel.CancelEventHandler(this.textEdit_InOut_Validating);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(218, 296);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(248, 14);
            this.labelControl4.TabIndex = 10;
            this.labelControl4.Text = UITools.GTR("(OFF - 开启干涉区检查; ON - 关闭干涉区检查)");
            this.labelControl4.Visible = false;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(218, 357);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(276, 14);
            this.labelControl5.TabIndex = 11;
            this.labelControl5.Text = UITools.GTR("(OFF - 进入干涉区, 危险; ON - 未进入干涉区, 安全)");
            this.labelControl5.Visible = false;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(16, 98);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(36, 14);
            this.labelControl6.TabIndex = 12;
            this.labelControl6.Text = UITools.GTR("内外侧");
            // 
            // comboBoxEdit_CofS
            // 
            this.comboBoxEdit_CofS.EditValue = "内侧";
            this.comboBoxEdit_CofS.Location = new System.Drawing.Point(202, 95);
            this.comboBoxEdit_CofS.Name = "comboBoxEdit_CofS";
            this.comboBoxEdit_CofS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_CofS.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_CofS.ShowToolTips = false;
            this.comboBoxEdit_CofS.Size = new System.Drawing.Size(89, 20);
            this.comboBoxEdit_CofS.TabIndex = 13;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(15, 240);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(72, 14);
            this.labelControl7.TabIndex = 14;
            this.labelControl7.Text = UITools.GTR("触发报警停止");
            this.labelControl7.Visible = false;
            // 
            // comboBoxEdit_AlarmTrig
            // 
            this.comboBoxEdit_AlarmTrig.EditValue = "是";
            this.comboBoxEdit_AlarmTrig.Location = new System.Drawing.Point(121, 237);
            this.comboBoxEdit_AlarmTrig.Name = "comboBoxEdit_AlarmTrig";
            this.comboBoxEdit_AlarmTrig.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_AlarmTrig.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_AlarmTrig.ShowToolTips = false;
            this.comboBoxEdit_AlarmTrig.Size = new System.Drawing.Size(89, 20);
            this.comboBoxEdit_AlarmTrig.TabIndex = 15;
            this.comboBoxEdit_AlarmTrig.Visible = false;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(16, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(570, 2);
            this.label1.TabIndex = 17;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(17, 215);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(570, 2);
            this.label2.TabIndex = 18;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(16, 133);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(78, 14);
            this.labelControl14.TabIndex = 39;
            this.labelControl14.Text = UITools.GTR("安全距离(mm)");
            // 
            // textEdit_SafeGap
            // 
            this.textEdit_SafeGap.Location = new System.Drawing.Point(202, 130);
            this.textEdit_SafeGap.Name = "textEdit_SafeGap";
            this.textEdit_SafeGap.Size = new System.Drawing.Size(89, 20);
            this.textEdit_SafeGap.TabIndex = 40;
            this.textEdit_SafeGap.Validating += new System.ComponentModel.CancelEventHandler(this.textEdit_SafeGap_Validating);
            // 
            // nexPageButton
            // 
            this.nexPageButton.Location = new System.Drawing.Point(511, 13);
            this.nexPageButton.Name = "nexPageButton";
            this.nexPageButton.Size = new System.Drawing.Size(75, 23);
            this.nexPageButton.TabIndex = 42;
            this.nexPageButton.Text = UITools.GTR("下一步");
            this.nexPageButton.Click += new System.EventHandler(this.nexPageButton_Click);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(17, 266);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(85, 14);
            this.labelControl8.TabIndex = 43;
            this.labelControl8.Text = UITools.GTR("是否启用输入I/O");
            this.labelControl8.Visible = false;
            // 
            // checkEdit_IOInActivated
            // 
            this.checkEdit_IOInActivated.Location = new System.Drawing.Point(194, 263);
            this.checkEdit_IOInActivated.Name = "checkEdit_IOInActivated";
            this.checkEdit_IOInActivated.Properties.Caption = UITools.GTR("");
            this.checkEdit_IOInActivated.Size = new System.Drawing.Size(16, 20);
            this.checkEdit_IOInActivated.TabIndex = 44;
            this.checkEdit_IOInActivated.Visible = false;
            this.checkEdit_IOInActivated.CheckedChanged += new System.EventHandler(this.checkEdit_IOInActivated_CheckedChanged);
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
            this.flowLayoutPanel2.Size = new System.Drawing.Size(85, 20);
            this.flowLayoutPanel2.TabIndex = 75;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(3, 3);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(36, 14);
            this.labelControl9.TabIndex = 46;
            this.labelControl9.Text = UITools.GTR("干涉区");
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(58, 3);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(24, 14);
            this.labelControl11.TabIndex = 72;
            this.labelControl11.Text = UITools.GTR("设置");
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(17, 326);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(85, 14);
            this.labelControl10.TabIndex = 76;
            this.labelControl10.Text = UITools.GTR("是否启用输出I/O");
            this.labelControl10.Visible = false;
            // 
            // checkEdit_IOOutActivated
            // 
            this.checkEdit_IOOutActivated.Location = new System.Drawing.Point(196, 323);
            this.checkEdit_IOOutActivated.Name = "checkEdit_IOOutActivated";
            this.checkEdit_IOOutActivated.Properties.Caption = UITools.GTR("");
            this.checkEdit_IOOutActivated.Size = new System.Drawing.Size(16, 20);
            this.checkEdit_IOOutActivated.TabIndex = 77;
            this.checkEdit_IOOutActivated.Visible = false;
            this.checkEdit_IOOutActivated.CheckedChanged += new System.EventHandler(this.checkEdit_IOOutActivated_CheckedChanged);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(16, 171);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(48, 14);
            this.labelControl12.TabIndex = 78;
            this.labelControl12.Text = UITools.GTR("停机方式");
            // 
            // comboBoxEdit_StopCat
            // 
            this.comboBoxEdit_StopCat.EditValue = "0类停机";
            this.comboBoxEdit_StopCat.Location = new System.Drawing.Point(202, 168);
            this.comboBoxEdit_StopCat.Name = "comboBoxEdit_StopCat";
            this.comboBoxEdit_StopCat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_StopCat.Properties.Items.AddRange(new object[] {
            "否",
            "是"});
            this.comboBoxEdit_StopCat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_StopCat.ShowToolTips = false;
            this.comboBoxEdit_StopCat.Size = new System.Drawing.Size(89, 20);
            this.comboBoxEdit_StopCat.TabIndex = 79;
            // 
            // SP_InterferenceAreaSetView_Page1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxEdit_StopCat);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.checkEdit_IOOutActivated);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.flowLayoutPanel2);
            this.Controls.Add(this.checkEdit_IOInActivated);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.nexPageButton);
            this.Controls.Add(this.textEdit_SafeGap);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxEdit_AlarmTrig);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.comboBoxEdit_CofS);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.textEdit_Out);
            this.Controls.Add(this.textEdit_In);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.textEdit_Description);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.returnButton);
            this.Name = "SP_InterferenceAreaSetView_Page1";
            this.Size = new System.Drawing.Size(602, 431);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Description.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_In.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Out.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CofS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_AlarmTrig.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SafeGap.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IOInActivated.Properties)).EndInit();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IOOutActivated.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_StopCat.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelCaption;
        private DevExpress.XtraEditors.SimpleButton returnButton;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_Description;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEdit_In;
        private DevExpress.XtraEditors.TextEdit textEdit_Out;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CofS;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_AlarmTrig;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit textEdit_SafeGap;
        private DevExpress.XtraEditors.SimpleButton nexPageButton;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.CheckEdit checkEdit_IOInActivated;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.CheckEdit checkEdit_IOOutActivated;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_StopCat;
    }
}
