namespace DralaRa.EtherCAT
{
    partial class EtherCATCardBoard
    {
        private void InitializeComponentPart3()
        {
            this.DARadio2_3.Text = SyvaTia.Business.UITools.GTR("输出预设值");
            this.DARadio2_3.UseVisualStyleBackColor = true;

            this.labelStop2.Location = new System.Drawing.Point(429, 25);
            this.labelStop2.Margin = new System.Windows.Forms.Padding(2);
            this.labelStop2.Name = "labelStop2";
            this.labelStop2.Size = new System.Drawing.Size(96, 14);
            this.labelStop2.TabIndex = 8;
            this.labelStop2.Text = SyvaTia.Business.UITools.GTR("停止后输出状态：");

            this.DARadio2_2.AutoSize = true;
            this.DARadio2_2.Location = new System.Drawing.Point(553, 49);
            this.DARadio2_2.Margin = new System.Windows.Forms.Padding(2);
            this.DARadio2_2.Name = "DARadio2_2";
            this.DARadio2_2.Size = new System.Drawing.Size(73, 18);
            this.DARadio2_2.TabIndex = 24;
            this.DARadio2_2.TabStop = true;
            this.DARadio2_2.Text = SyvaTia.Business.UITools.GTR("输出保持");
            this.DARadio2_2.UseVisualStyleBackColor = true;

            this.DARadio2_1.AutoSize = true;
            this.DARadio2_1.Location = new System.Drawing.Point(553, 25);
            this.DARadio2_1.Margin = new System.Windows.Forms.Padding(2);
            this.DARadio2_1.Name = "DARadio2_1";
            this.DARadio2_1.Size = new System.Drawing.Size(73, 18);
            this.DARadio2_1.TabIndex = 23;
            this.DARadio2_1.TabStop = true;
            this.DARadio2_1.Text = SyvaTia.Business.UITools.GTR("输出清零");
            this.DARadio2_1.UseVisualStyleBackColor = true;

            this.ADCheck2_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ADCheck2_1.Location = new System.Drawing.Point(2, 99);
            this.ADCheck2_1.Margin = new System.Windows.Forms.Padding(2);
            this.ADCheck2_1.Name = "ADCheck2_1";
            this.ADCheck2_1.Properties.Caption = SyvaTia.Business.UITools.GTR("断线标志");
            this.ADCheck2_1.Size = new System.Drawing.Size(86, 26);
            this.ADCheck2_1.TabIndex = 5;

            this.ADCheck2_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ADCheck2_2.Location = new System.Drawing.Point(92, 99);
            this.ADCheck2_2.Margin = new System.Windows.Forms.Padding(2);
            this.ADCheck2_2.Name = "ADCheck2_2";
            this.ADCheck2_2.Properties.Caption = SyvaTia.Business.UITools.GTR("超限标志");
            this.ADCheck2_2.Size = new System.Drawing.Size(159, 26);
            this.ADCheck2_2.TabIndex = 6;

            this.ADCheck2_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ADCheck2_3.Location = new System.Drawing.Point(STOP_OUTPUT_MODE_PRESETVALUE, 99);
            this.ADCheck2_3.Margin = new System.Windows.Forms.Padding(2);
            this.ADCheck2_3.Name = "ADCheck2_3";
            this.ADCheck2_3.Properties.AutoWidth = true;
            this.ADCheck2_3.Properties.Caption = SyvaTia.Business.UITools.GTR("峰值保持功能");
            this.ADCheck2_3.Size = new System.Drawing.Size(94, 26);
            this.ADCheck2_3.TabIndex = 7;

            this.ADCheck2_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ADCheck2_4.Location = new System.Drawing.Point(354, 100);
            this.ADCheck2_4.Name = "ADCheck2_4";
            this.ADCheck2_4.Properties.AutoWidth = true;
            this.ADCheck2_4.Properties.Caption = SyvaTia.Business.UITools.GTR("溢出检测");
            this.ADCheck2_4.Size = new System.Drawing.Size(70, 24);
            this.ADCheck2_4.TabIndex = 26;

            this.labelFilterParam2.Location = new System.Drawing.Point(2, 75);
            this.labelFilterParam2.Margin = new System.Windows.Forms.Padding(2);
            this.labelFilterParam2.Name = "labelFilterParam2";
            this.labelFilterParam2.Size = new System.Drawing.Size(60, 14);
            this.labelFilterParam2.TabIndex = 3;
            this.labelFilterParam2.Text = SyvaTia.Business.UITools.GTR("滤波参数：");

            this.comboBoxFilterParam2.Location = new System.Drawing.Point(92, 75);
            this.comboBoxFilterParam2.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxFilterParam2.Name = "comboBoxFilterParam2";
            this.comboBoxFilterParam2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxFilterParam2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxFilterParam2.Size = new System.Drawing.Size(158, 20);
            this.comboBoxFilterParam2.TabIndex = 4;

            this.labelControl17.Location = new System.Drawing.Point(3, 50);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(84, 14);
            this.labelControl17.TabIndex = 27;
            this.labelControl17.Text = SyvaTia.Business.UITools.GTR("数字输出范围：");

            this.comboBoxValueRange2.Location = new System.Drawing.Point(93, 50);
            this.comboBoxValueRange2.Name = "comboBoxValueRange2";
            this.comboBoxValueRange2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxValueRange2.Size = new System.Drawing.Size(157, 20);
            this.comboBoxValueRange2.TabIndex = 28;

            this.tabGeneralDigital.Controls.Add(this.tableGeneralDigital);
            this.tabGeneralDigital.Name = "tabGeneralDigital";
            this.tabGeneralDigital.Size = new System.Drawing.Size(867, 703);
            this.tabGeneralDigital.Text = SyvaTia.Business.UITools.GTR("一般配置");

            this.tableGeneralDigital.AutoSize = true;
            this.tableGeneralDigital.ColumnCount = 2;
            this.tableGeneralDigital.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableGeneralDigital.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableGeneralDigital.Controls.Add(this.tableIN, 0, 1);
            this.tableGeneralDigital.Controls.Add(this.tableOUT, 0, 0);
            this.tableGeneralDigital.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableGeneralDigital.Location = new System.Drawing.Point(0, 0);
            this.tableGeneralDigital.Margin = new System.Windows.Forms.Padding(0);
            this.tableGeneralDigital.Name = "tableGeneralDigital";
            this.tableGeneralDigital.RowCount = 3;
            this.tableGeneralDigital.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableGeneralDigital.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableGeneralDigital.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableGeneralDigital.Size = new System.Drawing.Size(867, 703);
            this.tableGeneralDigital.TabIndex = 10;

            this.tableIN.AutoSize = true;
            this.tableIN.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableIN.ColumnCount = 1;
            this.tableIN.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableIN.Controls.Add(this.inoGroupControl1, 0, 1);
            this.tableIN.Controls.Add(this.inoGroupControl2, 0, 1);
            this.tableIN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableIN.Location = new System.Drawing.Point(0, 338);
            this.tableIN.Margin = new System.Windows.Forms.Padding(0);
            this.tableIN.Name = "tableIN";
            this.tableIN.RowCount = 1;
            this.tableIN.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableIN.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableIN.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableIN.Size = new System.Drawing.Size(636, 176);
            this.tableIN.TabIndex = 8;

            this.inoGroupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.inoGroupControl1.AppearanceCaption.Options.UseFont = true;
            this.inoGroupControl1.AutoSize = true;
            this.inoGroupControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoGroupControl1.Controls.Add(this.inoTableLayoutPanel3);
            this.inoGroupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoGroupControl1.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            this.inoGroupControl1.Location = new System.Drawing.Point(4, 92);
            this.inoGroupControl1.Margin = new System.Windows.Forms.Padding(4);
            this.inoGroupControl1.MinimumSize = new System.Drawing.Size(375, 80);
            this.inoGroupControl1.Name = "inoGroupControl1";
            this.inoGroupControl1.Padding = new System.Windows.Forms.Padding(4);
            this.inoGroupControl1.Size = new System.Drawing.Size(628, 80);
            this.inoGroupControl1.TabIndex = 3;
            this.inoGroupControl1.Text = SyvaTia.Business.UITools.GTR("通道1");

            this.inoTableLayoutPanel3.AutoSize = true;
            this.inoTableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel3.ColumnCount = 3;
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.Controls.Add(this.inoLabelControl1, 0, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.comFilterTime1, 1, 0);
            this.inoTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel3.Location = new System.Drawing.Point(6, 25);
            this.inoTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel3.Name = "inoTableLayoutPanel3";
            this.inoTableLayoutPanel3.RowCount = 2;
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.Size = new System.Drawing.Size(616, 49);
            this.inoTableLayoutPanel3.TabIndex = 0;

            this.inoLabelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoLabelControl1.Location = new System.Drawing.Point(5, 6);
            this.inoLabelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl1.Name = "inoLabelControl1";
            this.inoLabelControl1.Size = new System.Drawing.Size(60, 14);
            this.inoLabelControl1.TabIndex = 0;
            this.inoLabelControl1.Text = SyvaTia.Business.UITools.GTR("滤波时间：");

            this.comFilterTime1.Location = new System.Drawing.Point(73, 3);
            this.comFilterTime1.Name = "comFilterTime1";
            this.comFilterTime1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comFilterTime1.Size = new System.Drawing.Size(100, 20);
            this.comFilterTime1.TabIndex = 1;

            this.inoGroupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.inoGroupControl2.AppearanceCaption.Options.UseFont = true;
            this.inoGroupControl2.AutoSize = true;
            this.inoGroupControl2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoGroupControl2.Controls.Add(this.inoTableLayoutPanel4);
            this.inoGroupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoGroupControl2.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            this.inoGroupControl2.Location = new System.Drawing.Point(4, 4);
            this.inoGroupControl2.Margin = new System.Windows.Forms.Padding(4);
            this.inoGroupControl2.MinimumSize = new System.Drawing.Size(375, 80);
            this.inoGroupControl2.Name = "inoGroupControl2";
            this.inoGroupControl2.Padding = new System.Windows.Forms.Padding(4);
            this.inoGroupControl2.Size = new System.Drawing.Size(628, 80);
            this.inoGroupControl2.TabIndex = 2;
            this.inoGroupControl2.Text = SyvaTia.Business.UITools.GTR("通道0");

            this.inoTableLayoutPanel4.AutoSize = true;
            this.inoTableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel4.ColumnCount = 3;
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.Controls.Add(this.inoLabelControl2, 0, 0);
            this.inoTableLayoutPanel4.Controls.Add(this.comFilterTime0, 1, 0);
            this.inoTableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel4.Location = new System.Drawing.Point(6, 25);
            this.inoTableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel4.Name = "inoTableLayoutPanel4";
            this.inoTableLayoutPanel4.RowCount = 2;
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.Size = new System.Drawing.Size(616, 49);
            this.inoTableLayoutPanel4.TabIndex = 0;

            this.inoLabelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoLabelControl2.Location = new System.Drawing.Point(5, 6);
            this.inoLabelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl2.Name = "inoLabelControl2";
            this.inoLabelControl2.Size = new System.Drawing.Size(60, 14);
            this.inoLabelControl2.TabIndex = 0;
            this.inoLabelControl2.Text = SyvaTia.Business.UITools.GTR("滤波时间：");

            this.comFilterTime0.Location = new System.Drawing.Point(73, 3);
            this.comFilterTime0.Name = "comFilterTime0";
            this.comFilterTime0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comFilterTime0.Size = new System.Drawing.Size(100, 20);
            this.comFilterTime0.TabIndex = 1;

            this.tableOUT.AutoSize = true;
            this.tableOUT.ColumnCount = 1;
            this.tableOUT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableOUT.Controls.Add(this.groupOutput1, 0, 1);
            this.tableOUT.Controls.Add(this.groupOutput0, 0, 0);
            this.tableOUT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableOUT.Location = new System.Drawing.Point(0, 0);
            this.tableOUT.Margin = new System.Windows.Forms.Padding(0);
            this.tableOUT.Name = "tableOUT";
            this.tableOUT.RowCount = 2;
            this.tableOUT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableOUT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableOUT.Size = new System.Drawing.Size(636, 338);
            this.tableOUT.TabIndex = 9;

            this.groupOutput1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.groupOutput1.AppearanceCaption.Options.UseFont = true;
            this.groupOutput1.AutoSize = true;
            this.groupOutput1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupOutput1.Controls.Add(this.tableOutput1);
            this.groupOutput1.Controls.Add(this.inoTableLayoutPanel14);
            this.groupOutput1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupOutput1.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            this.groupOutput1.Location = new System.Drawing.Point(4, 173);
            this.groupOutput1.Margin = new System.Windows.Forms.Padding(4);
            this.groupOutput1.MinimumSize = new System.Drawing.Size(628, 100);
            this.groupOutput1.Name = "groupOutput1";
            this.groupOutput1.Padding = new System.Windows.Forms.Padding(4);
            this.groupOutput1.Size = new System.Drawing.Size(628, 161);
            this.groupOutput1.TabIndex = 3;
            this.groupOutput1.Text = SyvaTia.Business.UITools.GTR("通道1");

            this.tableOutput1.AutoSize = true;
            this.tableOutput1.ColumnCount = 1;
            this.tableOutput1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableOutput1.Controls.Add(this.tableOutputPre1, 0, 1);
            this.tableOutput1.Controls.Add(this.tableOutputBit1, 0, 0);
            this.tableOutput1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableOutput1.Location = new System.Drawing.Point(6, 51);
            this.tableOutput1.Margin = new System.Windows.Forms.Padding(0);
            this.tableOutput1.Name = "tableOutput1";
            this.tableOutput1.RowCount = 2;
            this.tableOutput1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableOutput1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableOutput1.Size = new System.Drawing.Size(616, 104);
            this.tableOutput1.TabIndex = 10;

            this.tableOutputPre1.AutoSize = true;
            this.tableOutputPre1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableOutputPre1.ColumnCount = 10;
            this.tableOutputPre1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableOutputPre1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableOutputPre1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableOutputPre1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableOutputPre1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableOutputPre1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableOutputPre1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableOutputPre1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableOutputPre1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableOutputPre1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableOutputPre1.Controls.Add(this.labelControl8, 0, 0);
            this.tableOutputPre1.Controls.Add(this.preBtn1_7, 9, 1);
            this.tableOutputPre1.Controls.Add(this.preBtn1_6, 8, 1);
            this.tableOutputPre1.Controls.Add(this.preBtn1_5, 7, 1);
            this.tableOutputPre1.Controls.Add(this.preBtn1_4, 6, 1);
            this.tableOutputPre1.Controls.Add(this.preBtn1_3, 5, 1);
            this.tableOutputPre1.Controls.Add(this.preBtn1_2, 4, 1);
            this.tableOutputPre1.Controls.Add(this.preBtn1_1, 3, 1);
            this.tableOutputPre1.Controls.Add(this.preBtn1_0, 2, 1);
            this.tableOutputPre1.Controls.Add(this.inoLabelControl41, 1, 1);
            this.tableOutputPre1.Controls.Add(this.inoLabelControl42, 9, 0);
            this.tableOutputPre1.Controls.Add(this.inoLabelControl43, 8, 0);
            this.tableOutputPre1.Controls.Add(this.inoLabelControl44, 7, 0);
            this.tableOutputPre1.Controls.Add(this.inoLabelControl45, 6, 0);
            this.tableOutputPre1.Controls.Add(this.inoLabelControl46, 5, 0);
            this.tableOutputPre1.Controls.Add(this.inoLabelControl47, 4, 0);
            this.tableOutputPre1.Controls.Add(this.inoLabelControl48, 3, 0);
            this.tableOutputPre1.Controls.Add(this.inoLabelControl49, 2, 0);
            this.tableOutputPre1.Controls.Add(this.inoLabelControl50, 1, 0);
            this.tableOutputPre1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableOutputPre1.Location = new System.Drawing.Point(0, 52);
            this.tableOutputPre1.Margin = new System.Windows.Forms.Padding(0);
            this.tableOutputPre1.Name = "tableOutputPre1";
            this.tableOutputPre1.RowCount = 2;
            this.tableOutputPre1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableOutputPre1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableOutputPre1.Size = new System.Drawing.Size(616, 52);
            this.tableOutputPre1.TabIndex = 2;

            this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl8.Location = new System.Drawing.Point(2, 2);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl8.Name = "labelControl8";
            this.tableOutputPre1.SetRowSpan(this.labelControl8, 2);
            this.labelControl8.Size = new System.Drawing.Size(48, 48);
            this.labelControl8.TabIndex = 17;
            this.labelControl8.Text = SyvaTia.Business.UITools.GTR("预设值：");

            this.preBtn1_7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.preBtn1_7.AutoSize = true;
            this.preBtn1_7.Location = new System.Drawing.Point(552, 26);
            this.preBtn1_7.Margin = new System.Windows.Forms.Padding(4);
            this.preBtn1_7.MinimumSize = new System.Drawing.Size(60, 20);
            this.preBtn1_7.Name = "preBtn1_7";
            this.preBtn1_7.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.preBtn1_7.Size = new System.Drawing.Size(60, 22);
            this.preBtn1_7.TabIndex = 16;
            this.preBtn1_7.Text = SyvaTia.Business.UITools.GTR("FALSE");

            this.preBtn1_6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.preBtn1_6.AutoSize = true;
            this.preBtn1_6.Location = new System.Drawing.Point(484, 26);
            this.preBtn1_6.Margin = new System.Windows.Forms.Padding(4);
            this.preBtn1_6.MinimumSize = new System.Drawing.Size(60, 20);
            this.preBtn1_6.Name = "preBtn1_6";
            this.preBtn1_6.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.preBtn1_6.Size = new System.Drawing.Size(60, 22);
            this.preBtn1_6.TabIndex = 15;
            this.preBtn1_6.Text = SyvaTia.Business.UITools.GTR("FALSE");

            this.preBtn1_5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.preBtn1_5.AutoSize = true;
            this.preBtn1_5.Location = new System.Drawing.Point(416, 26);
            this.preBtn1_5.Margin = new System.Windows.Forms.Padding(4);
            this.preBtn1_5.MinimumSize = new System.Drawing.Size(60, 20);
            this.preBtn1_5.Name = "preBtn1_5";
            this.preBtn1_5.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.preBtn1_5.Size = new System.Drawing.Size(60, 22);
            this.preBtn1_5.TabIndex = 14;
            this.preBtn1_5.Text = SyvaTia.Business.UITools.GTR("FALSE");

            this.preBtn1_4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.preBtn1_4.AutoSize = true;
            this.preBtn1_4.Location = new System.Drawing.Point(348, 26);
            this.preBtn1_4.Margin = new System.Windows.Forms.Padding(4);
            this.preBtn1_4.MinimumSize = new System.Drawing.Size(60, 20);
            this.preBtn1_4.Name = "preBtn1_4";
            this.preBtn1_4.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.preBtn1_4.Size = new System.Drawing.Size(60, 22);
            this.preBtn1_4.TabIndex = 13;
            this.preBtn1_4.Text = SyvaTia.Business.UITools.GTR("FALSE");

            this.preBtn1_3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.preBtn1_3.AutoSize = true;
            this.preBtn1_3.Location = new System.Drawing.Point(280, 26);
            this.preBtn1_3.Margin = new System.Windows.Forms.Padding(4);
            this.preBtn1_3.MinimumSize = new System.Drawing.Size(60, 20);
            this.preBtn1_3.Name = "preBtn1_3";
            this.preBtn1_3.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.preBtn1_3.Size = new System.Drawing.Size(60, 22);
            this.preBtn1_3.TabIndex = 12;
            this.preBtn1_3.Text = SyvaTia.Business.UITools.GTR("FALSE");

            this.preBtn1_2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.preBtn1_2.AutoSize = true;
            this.preBtn1_2.Location = new System.Drawing.Point(212, 26);
            this.preBtn1_2.Margin = new System.Windows.Forms.Padding(4);
            this.preBtn1_2.MinimumSize = new System.Drawing.Size(60, 20);
            this.preBtn1_2.Name = "preBtn1_2";
            this.preBtn1_2.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.preBtn1_2.Size = new System.Drawing.Size(60, 22);
            this.preBtn1_2.TabIndex = 11;
            this.preBtn1_2.Text = SyvaTia.Business.UITools.GTR("FALSE");

            this.preBtn1_1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.preBtn1_1.AutoSize = true;
            this.preBtn1_1.Location = new System.Drawing.Point(144, 26);
            this.preBtn1_1.Margin = new System.Windows.Forms.Padding(4);
            this.preBtn1_1.MinimumSize = new System.Drawing.Size(60, 20);
            this.preBtn1_1.Name = "preBtn1_1";
            this.preBtn1_1.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.preBtn1_1.Size = new System.Drawing.Size(60, 22);
            this.preBtn1_1.TabIndex = 10;
            this.preBtn1_1.Text = SyvaTia.Business.UITools.GTR("FALSE");

            this.preBtn1_0.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.preBtn1_0.AutoSize = true;
            this.preBtn1_0.Location = new System.Drawing.Point(76, 26);
            this.preBtn1_0.Margin = new System.Windows.Forms.Padding(4);
            this.preBtn1_0.MinimumSize = new System.Drawing.Size(60, 20);
            this.preBtn1_0.Name = "preBtn1_0";
            this.preBtn1_0.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.preBtn1_0.Size = new System.Drawing.Size(60, 22);
            this.preBtn1_0.TabIndex = 4;
            this.preBtn1_0.Text = SyvaTia.Business.UITools.GTR("FALSE");

            this.inoLabelControl41.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoLabelControl41.Location = new System.Drawing.Point(56, 26);
            this.inoLabelControl41.Margin = new System.Windows.Forms.Padding(4);
            this.inoLabelControl41.Name = "inoLabelControl41";
            this.inoLabelControl41.Size = new System.Drawing.Size(12, 22);
            this.inoLabelControl41.TabIndex = 9;
            this.inoLabelControl41.Text = SyvaTia.Business.UITools.GTR("I");

            this.inoLabelControl42.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl42.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.inoLabelControl42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoLabelControl42.Location = new System.Drawing.Point(552, 4);
            this.inoLabelControl42.Margin = new System.Windows.Forms.Padding(4);
            this.inoLabelControl42.Name = "inoLabelControl42";
            this.inoLabelControl42.Size = new System.Drawing.Size(60, 14);
            this.inoLabelControl42.TabIndex = 8;
            this.inoLabelControl42.Text = SyvaTia.Business.UITools.GTR("7");

            this.inoLabelControl43.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl43.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.inoLabelControl43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoLabelControl43.Location = new System.Drawing.Point(484, 4);
            this.inoLabelControl43.Margin = new System.Windows.Forms.Padding(4);
            this.inoLabelControl43.Name = "inoLabelControl43";
            this.inoLabelControl43.Size = new System.Drawing.Size(60, 14);
            this.inoLabelControl43.TabIndex = 7;
            this.inoLabelControl43.Text = SyvaTia.Business.UITools.GTR("6");

            this.inoLabelControl44.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl44.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.inoLabelControl44.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoLabelControl44.Location = new System.Drawing.Point(416, 4);
            this.inoLabelControl44.Margin = new System.Windows.Forms.Padding(4);
            this.inoLabelControl44.Name = "inoLabelControl44";
            this.inoLabelControl44.Size = new System.Drawing.Size(60, 14);
            this.inoLabelControl44.TabIndex = 6;
            this.inoLabelControl44.Text = SyvaTia.Business.UITools.GTR("5");

            this.inoLabelControl45.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl45.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.inoLabelControl45.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoLabelControl45.Location = new System.Drawing.Point(348, 4);
            this.inoLabelControl45.Margin = new System.Windows.Forms.Padding(4);
            this.inoLabelControl45.Name = "inoLabelControl45";
            this.inoLabelControl45.Size = new System.Drawing.Size(60, 14);
            this.inoLabelControl45.TabIndex = 5;
            this.inoLabelControl45.Text = SyvaTia.Business.UITools.GTR("4");

            this.inoLabelControl46.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl46.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.inoLabelControl46.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoLabelControl46.Location = new System.Drawing.Point(280, 4);
            this.inoLabelControl46.Margin = new System.Windows.Forms.Padding(4);
            this.inoLabelControl46.Name = "inoLabelControl46";
            this.inoLabelControl46.Size = new System.Drawing.Size(60, 14);
            this.inoLabelControl46.TabIndex = 4;
            this.inoLabelControl46.Text = SyvaTia.Business.UITools.GTR("3");

            this.inoLabelControl47.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl47.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.inoLabelControl47.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoLabelControl47.Location = new System.Drawing.Point(212, 4);
            this.inoLabelControl47.Margin = new System.Windows.Forms.Padding(4);
            this.inoLabelControl47.Name = "inoLabelControl47";
            this.inoLabelControl47.Size = new System.Drawing.Size(60, 14);
            this.inoLabelControl47.TabIndex = 3;
            this.inoLabelControl47.Text = SyvaTia.Business.UITools.GTR("2");

            this.inoLabelControl48.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl48.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.inoLabelControl48.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoLabelControl48.Location = new System.Drawing.Point(144, 4);
            this.inoLabelControl48.Margin = new System.Windows.Forms.Padding(4);
            this.inoLabelControl48.Name = "inoLabelControl48";
            this.inoLabelControl48.Size = new System.Drawing.Size(60, 14);
            this.inoLabelControl48.TabIndex = 2;
            this.inoLabelControl48.Text = SyvaTia.Business.UITools.GTR("1");

            this.inoLabelControl49.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl49.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.inoLabelControl49.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoLabelControl49.Location = new System.Drawing.Point(76, 4);
            this.inoLabelControl49.Margin = new System.Windows.Forms.Padding(4);
            this.inoLabelControl49.Name = "inoLabelControl49";
            this.inoLabelControl49.Size = new System.Drawing.Size(60, 14);
            this.inoLabelControl49.TabIndex = 1;
            this.inoLabelControl49.Text = SyvaTia.Business.UITools.GTR("0");

            this.inoLabelControl50.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoLabelControl50.Location = new System.Drawing.Point(56, 4);
            this.inoLabelControl50.Margin = new System.Windows.Forms.Padding(4);
            this.inoLabelControl50.Name = "inoLabelControl50";
            this.inoLabelControl50.Size = new System.Drawing.Size(12, 14);
            this.inoLabelControl50.TabIndex = 0;
            this.inoLabelControl50.Text = SyvaTia.Business.UITools.GTR("组");

            this.tableOutputBit1.AutoSize = true;
            this.tableOutputBit1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableOutputBit1.ColumnCount = 10;
            this.tableOutputBit1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableOutputBit1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableOutputBit1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableOutputBit1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableOutputBit1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableOutputBit1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableOutputBit1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableOutputBit1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableOutputBit1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableOutputBit1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableOutputBit1.Controls.Add(this.labelControl11, 0, 0);
            this.tableOutputBit1.Controls.Add(this.bitBtn1_7, 9, 1);
            this.tableOutputBit1.Controls.Add(this.bitBtn1_6, 8, 1);
            this.tableOutputBit1.Controls.Add(this.bitBtn1_5, 7, 1);
            this.tableOutputBit1.Controls.Add(this.bitBtn1_4, 6, 1);
            this.tableOutputBit1.Controls.Add(this.bitBtn1_3, 5, 1);
            this.tableOutputBit1.Controls.Add(this.bitBtn1_2, 4, 1);
            this.tableOutputBit1.Controls.Add(this.bitBtn1_1, 3, 1);
            this.tableOutputBit1.Controls.Add(this.bitBtn1_0, 2, 1);
            this.tableOutputBit1.Controls.Add(this.inoLabelControl51, 1, 1);
            this.tableOutputBit1.Controls.Add(this.inoLabelControl52, 9, 0);
            this.tableOutputBit1.Controls.Add(this.inoLabelControl53, 8, 0);
            this.tableOutputBit1.Controls.Add(this.inoLabelControl54, 7, 0);
            this.tableOutputBit1.Controls.Add(this.inoLabelControl55, 6, 0);
            this.tableOutputBit1.Controls.Add(this.inoLabelControl56, 5, 0);
            this.tableOutputBit1.Controls.Add(this.inoLabelControl57, 4, 0);
            this.tableOutputBit1.Controls.Add(this.inoLabelControl58, 3, 0);
            this.tableOutputBit1.Controls.Add(this.inoLabelControl59, 2, 0);
            this.tableOutputBit1.Controls.Add(this.inoLabelControl60, 1, 0);
            this.tableOutputBit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableOutputBit1.Location = new System.Drawing.Point(0, 0);
            this.tableOutputBit1.Margin = new System.Windows.Forms.Padding(0);
            this.tableOutputBit1.Name = "tableOutputBit1";
            this.tableOutputBit1.RowCount = 2;
            this.tableOutputBit1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableOutputBit1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableOutputBit1.Size = new System.Drawing.Size(616, 52);
            this.tableOutputBit1.TabIndex = 1;

            this.labelControl11.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl11.Location = new System.Drawing.Point(2, 2);
            this.labelControl11.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl11.Name = "labelControl11";
            this.tableOutputBit1.SetRowSpan(this.labelControl11, 2);
            this.labelControl11.Size = new System.Drawing.Size(48, 48);
            this.labelControl11.TabIndex = 17;
            this.labelControl11.Text = SyvaTia.Business.UITools.GTR("位设置：");

            this.bitBtn1_7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.bitBtn1_7.AutoSize = true;
            this.bitBtn1_7.Location = new System.Drawing.Point(552, 26);
            this.bitBtn1_7.Margin = new System.Windows.Forms.Padding(4);
            this.bitBtn1_7.MinimumSize = new System.Drawing.Size(60, 20);
            this.bitBtn1_7.Name = "bitBtn1_7";
            this.bitBtn1_7.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.bitBtn1_7.Size = new System.Drawing.Size(60, 22);
            this.bitBtn1_7.TabIndex = 16;
            this.bitBtn1_7.Text = SyvaTia.Business.UITools.GTR("FALSE");

            this.bitBtn1_6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.bitBtn1_6.AutoSize = true;
            this.bitBtn1_6.Location = new System.Drawing.Point(484, 26);
            this.bitBtn1_6.Margin = new System.Windows.Forms.Padding(4);
            this.bitBtn1_6.MinimumSize = new System.Drawing.Size(60, 20);
            this.bitBtn1_6.Name = "bitBtn1_6";
            this.bitBtn1_6.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.bitBtn1_6.Size = new System.Drawing.Size(60, 22);
            this.bitBtn1_6.TabIndex = 15;
            this.bitBtn1_6.Text = SyvaTia.Business.UITools.GTR("FALSE");

            this.bitBtn1_5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.bitBtn1_5.AutoSize = true;
            this.bitBtn1_5.Location = new System.Drawing.Point(416, 26);
            this.bitBtn1_5.Margin = new System.Windows.Forms.Padding(4);
            this.bitBtn1_5.MinimumSize = new System.Drawing.Size(60, 20);
            this.bitBtn1_5.Name = "bitBtn1_5";
            this.bitBtn1_5.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.bitBtn1_5.Size = new System.Drawing.Size(60, 22);
            this.bitBtn1_5.TabIndex = 14;
            this.bitBtn1_5.Text = SyvaTia.Business.UITools.GTR("FALSE");

            this.bitBtn1_4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.bitBtn1_4.AutoSize = true;
            this.bitBtn1_4.Location = new System.Drawing.Point(348, 26);
            this.bitBtn1_4.Margin = new System.Windows.Forms.Padding(4);
            this.bitBtn1_4.MinimumSize = new System.Drawing.Size(60, 20);
            this.bitBtn1_4.Name = "bitBtn1_4";
            this.bitBtn1_4.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.bitBtn1_4.Size = new System.Drawing.Size(60, 22);
            this.bitBtn1_4.TabIndex = 13;
            this.bitBtn1_4.Text = SyvaTia.Business.UITools.GTR("FALSE");

            this.bitBtn1_3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.bitBtn1_3.AutoSize = true;
            this.bitBtn1_3.Location = new System.Drawing.Point(280, 26);
            this.bitBtn1_3.Margin = new System.Windows.Forms.Padding(4);
            this.bitBtn1_3.MinimumSize = new System.Drawing.Size(60, 20);
            this.bitBtn1_3.Name = "bitBtn1_3";
            this.bitBtn1_3.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.bitBtn1_3.Size = new System.Drawing.Size(60, 22);
            this.bitBtn1_3.TabIndex = 12;
            this.bitBtn1_3.Text = SyvaTia.Business.UITools.GTR("FALSE");

            this.bitBtn1_2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.bitBtn1_2.AutoSize = true;
            this.bitBtn1_2.Location = new System.Drawing.Point(212, 26);
            this.bitBtn1_2.Margin = new System.Windows.Forms.Padding(4);
            this.bitBtn1_2.MinimumSize = new System.Drawing.Size(60, 20);
            this.bitBtn1_2.Name = "bitBtn1_2";
            this.bitBtn1_2.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.bitBtn1_2.Size = new System.Drawing.Size(60, 22);
            this.bitBtn1_2.TabIndex = 11;
            this.bitBtn1_2.Text = SyvaTia.Business.UITools.GTR("FALSE");

            this.bitBtn1_1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.bitBtn1_1.AutoSize = true;
        }
    }
}
