namespace DralaRa.EtherCAT
{
    partial class EtherCATCardBoard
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
        private void InitializeComponentPart2()
        {
            this.numericDigitalquantity3.Margin = new System.Windows.Forms.Padding(2);
            this.numericDigitalquantity3.Maximum = new decimal(new int[] {
            20400,
            0,
            0,
            0});
            this.numericDigitalquantity3.Minimum = new decimal(new int[] {
            20400,
            0,
            0,
            -2147483648});
            this.numericDigitalquantity3.Name = "numericDigitalquantity3";
            this.numericDigitalquantity3.Size = new System.Drawing.Size(90, 22);
            this.numericDigitalquantity3.TabIndex = 22;
            // 
            // DARadio3_3
            // 
            this.DARadio3_3.AutoSize = true;
            this.DARadio3_3.Location = new System.Drawing.Point(553, 75);
            this.DARadio3_3.Margin = new System.Windows.Forms.Padding(2);
            this.DARadio3_3.Name = "DARadio3_3";
            this.DARadio3_3.Size = new System.Drawing.Size(85, 18);
            this.DARadio3_3.TabIndex = 25;
            this.DARadio3_3.TabStop = true;
            this.DARadio3_3.Text = SyvaTia.Business.UITools.GTR("输出预设值");
            this.DARadio3_3.UseVisualStyleBackColor = true;
            // 
            // labelStop3
            // 
            this.labelStop3.Location = new System.Drawing.Point(429, 25);
            this.labelStop3.Margin = new System.Windows.Forms.Padding(2);
            this.labelStop3.Name = "labelStop3";
            this.labelStop3.Size = new System.Drawing.Size(96, 14);
            this.labelStop3.TabIndex = 8;
            this.labelStop3.Text = SyvaTia.Business.UITools.GTR("停止后输出状态：");
            // 
            // DARadio3_2
            // 
            this.DARadio3_2.AutoSize = true;
            this.DARadio3_2.Location = new System.Drawing.Point(553, 49);
            this.DARadio3_2.Margin = new System.Windows.Forms.Padding(2);
            this.DARadio3_2.Name = "DARadio3_2";
            this.DARadio3_2.Size = new System.Drawing.Size(73, 18);
            this.DARadio3_2.TabIndex = 24;
            this.DARadio3_2.TabStop = true;
            this.DARadio3_2.Text = SyvaTia.Business.UITools.GTR("输出保持");
            this.DARadio3_2.UseVisualStyleBackColor = true;
            // 
            // DARadio3_1
            // 
            this.DARadio3_1.AutoSize = true;
            this.DARadio3_1.Location = new System.Drawing.Point(553, 25);
            this.DARadio3_1.Margin = new System.Windows.Forms.Padding(2);
            this.DARadio3_1.Name = "DARadio3_1";
            this.DARadio3_1.Size = new System.Drawing.Size(73, 18);
            this.DARadio3_1.TabIndex = 23;
            this.DARadio3_1.TabStop = true;
            this.DARadio3_1.Text = SyvaTia.Business.UITools.GTR("输出清零");
            this.DARadio3_1.UseVisualStyleBackColor = true;
            // 
            // ADCheck3_1
            // 
            this.ADCheck3_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ADCheck3_1.Location = new System.Drawing.Point(2, 99);
            this.ADCheck3_1.Margin = new System.Windows.Forms.Padding(2);
            this.ADCheck3_1.Name = "ADCheck3_1";
            this.ADCheck3_1.Properties.Caption = SyvaTia.Business.UITools.GTR("断线标志");
            this.ADCheck3_1.Size = new System.Drawing.Size(86, 26);
            this.ADCheck3_1.TabIndex = 5;
            // 
            // ADCheck3_2
            // 
            this.ADCheck3_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ADCheck3_2.Location = new System.Drawing.Point(92, 99);
            this.ADCheck3_2.Margin = new System.Windows.Forms.Padding(2);
            this.ADCheck3_2.Name = "ADCheck3_2";
            this.ADCheck3_2.Properties.Caption = SyvaTia.Business.UITools.GTR("超限标志");
            this.ADCheck3_2.Size = new System.Drawing.Size(159, 26);
            this.ADCheck3_2.TabIndex = 6;
            // 
            // ADCheck3_3
            // 
            this.ADCheck3_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ADCheck3_3.Location = new System.Drawing.Point(STOP_OUTPUT_MODE.PRESETVALUE, 99);
            this.ADCheck3_3.Margin = new System.Windows.Forms.Padding(2);
            this.ADCheck3_3.Name = "ADCheck3_3";
            this.ADCheck3_3.Properties.AutoWidth = true;
            this.ADCheck3_3.Properties.Caption = SyvaTia.Business.UITools.GTR("峰值保持功能");
            this.ADCheck3_3.Size = new System.Drawing.Size(94, 26);
            this.ADCheck3_3.TabIndex = 7;
            // 
            // ADCheck3_4
            // 
            this.ADCheck3_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ADCheck3_4.Location = new System.Drawing.Point(354, 100);
            this.ADCheck3_4.Name = "ADCheck3_4";
            this.ADCheck3_4.Properties.AutoWidth = true;
            this.ADCheck3_4.Properties.Caption = SyvaTia.Business.UITools.GTR("溢出检测");
            this.ADCheck3_4.Size = new System.Drawing.Size(70, 24);
            this.ADCheck3_4.TabIndex = 26;
            // 
            // labelFilterParam3
            // 
            this.labelFilterParam3.Location = new System.Drawing.Point(2, 75);
            this.labelFilterParam3.Margin = new System.Windows.Forms.Padding(2);
            this.labelFilterParam3.Name = "labelFilterParam3";
            this.labelFilterParam3.Size = new System.Drawing.Size(60, 14);
            this.labelFilterParam3.TabIndex = 3;
            this.labelFilterParam3.Text = SyvaTia.Business.UITools.GTR("滤波参数：");
            // 
            // comboBoxFilterParam3
            // 
            this.comboBoxFilterParam3.Location = new System.Drawing.Point(92, 75);
            this.comboBoxFilterParam3.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxFilterParam3.Name = "comboBoxFilterParam3";
            this.comboBoxFilterParam3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxFilterParam3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxFilterParam3.Size = new System.Drawing.Size(158, 20);
            this.comboBoxFilterParam3.TabIndex = 4;
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(3, 50);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(84, 14);
            this.labelControl25.TabIndex = 27;
            this.labelControl25.Text = SyvaTia.Business.UITools.GTR("数字输出范围：");
            // 
            // comboBoxValueRange3
            // 
            this.comboBoxValueRange3.Location = new System.Drawing.Point(93, 50);
            this.comboBoxValueRange3.Name = "comboBoxValueRange3";
            this.comboBoxValueRange3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxValueRange3.Size = new System.Drawing.Size(157, 20);
            this.comboBoxValueRange3.TabIndex = 28;
            // 
            // groupChannel0
            // 
            this.groupChannel0.AutoSize = true;
            this.groupChannel0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupChannel0.Controls.Add(this.tableLayoutPanel2);
            this.groupChannel0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupChannel0.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.groupChannel0.Location = new System.Drawing.Point(4, 4);
            this.groupChannel0.Margin = new System.Windows.Forms.Padding(4);
            this.groupChannel0.MinimumSize = new System.Drawing.Size(750, 128);
            this.groupChannel0.Name = "groupChannel0";
            this.groupChannel0.Padding = new System.Windows.Forms.Padding(8);
            this.groupChannel0.Size = new System.Drawing.Size(859, 167);
            this.groupChannel0.TabIndex = 0;
            this.groupChannel0.Text = SyvaTia.Business.UITools.GTR("通道-0");
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 11;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.checkEnableChannel0, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelTransMode0, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxTransMode0, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelAnalogQuantity0, 4, 4);
            this.tableLayoutPanel2.Controls.Add(this.textAnalogQuantity0, 5, 4);
            this.tableLayoutPanel2.Controls.Add(this.labelUnit0, 6, 4);
            this.tableLayoutPanel2.Controls.Add(this.labelEqual0, 7, 4);
            this.tableLayoutPanel2.Controls.Add(this.labelDigitalquantity0, 8, 4);
            this.tableLayoutPanel2.Controls.Add(this.numericDigitalquantity0, 9, 4);
            this.tableLayoutPanel2.Controls.Add(this.DARadio0_3, 5, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelStop0, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.DARadio0_2, 5, 2);
            this.tableLayoutPanel2.Controls.Add(this.DARadio0_1, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.ADCheck0_1, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.ADCheck0_2, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.ADCheck0_3, 2, 4);
            this.tableLayoutPanel2.Controls.Add(this.ADCheck0_4, 3, 4);
            this.tableLayoutPanel2.Controls.Add(this.labelFilterParam0, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxFilterParam0, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelControl1, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxValueRange0, 1, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(10, 29);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 6;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(839, 128);
            this.tableLayoutPanel2.TabIndex = 7;
            // 
            // checkEnableChannel0
            // 
            this.checkEnableChannel0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkEnableChannel0.Location = new System.Drawing.Point(2, 2);
            this.checkEnableChannel0.Margin = new System.Windows.Forms.Padding(2);
            this.checkEnableChannel0.Name = "checkEnableChannel0";
            this.checkEnableChannel0.Properties.Caption = SyvaTia.Business.UITools.GTR("使能通道");
            this.checkEnableChannel0.Size = new System.Drawing.Size(86, 19);
            this.checkEnableChannel0.TabIndex = 0;
            // 
            // labelTransMode0
            // 
            this.labelTransMode0.Location = new System.Drawing.Point(2, 25);
            this.labelTransMode0.Margin = new System.Windows.Forms.Padding(2);
            this.labelTransMode0.Name = "labelTransMode0";
            this.labelTransMode0.Size = new System.Drawing.Size(60, 14);
            this.labelTransMode0.TabIndex = 1;
            this.labelTransMode0.Text = SyvaTia.Business.UITools.GTR("转换模式：");
            // 
            // comboBoxTransMode0
            // 
            this.comboBoxTransMode0.AllowDrop = true;
            this.comboBoxTransMode0.Location = new System.Drawing.Point(92, 25);
            this.comboBoxTransMode0.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxTransMode0.MinimumSize = new System.Drawing.Size(157, 19);
            this.comboBoxTransMode0.Name = "comboBoxTransMode0";
            this.comboBoxTransMode0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxTransMode0.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxTransMode0.Size = new System.Drawing.Size(158, 20);
            this.comboBoxTransMode0.TabIndex = 2;
            // 
            // labelAnalogQuantity0
            // 
            this.labelAnalogQuantity0.Appearance.Options.UseTextOptions = true;
            this.labelAnalogQuantity0.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelAnalogQuantity0.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelAnalogQuantity0.Location = new System.Drawing.Point(429, 99);
            this.labelAnalogQuantity0.Margin = new System.Windows.Forms.Padding(2);
            this.labelAnalogQuantity0.Name = "labelAnalogQuantity0";
            this.labelAnalogQuantity0.Size = new System.Drawing.Size(120, 26);
            this.labelAnalogQuantity0.TabIndex = 12;
            this.labelAnalogQuantity0.Text = SyvaTia.Business.UITools.GTR("模拟量：");
            // 
            // textAnalogQuantity0
            // 
            this.textAnalogQuantity0.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textAnalogQuantity0.Location = new System.Drawing.Point(553, 102);
            this.textAnalogQuantity0.Margin = new System.Windows.Forms.Padding(2);
            this.textAnalogQuantity0.Name = "textAnalogQuantity0";
            this.textAnalogQuantity0.Size = new System.Drawing.Size(89, 20);
            this.textAnalogQuantity0.TabIndex = 13;
            // 
            // labelUnit0
            // 
            this.labelUnit0.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelUnit0.Location = new System.Drawing.Point(646, 99);
            this.labelUnit0.Margin = new System.Windows.Forms.Padding(2);
            this.labelUnit0.Name = "labelUnit0";
            this.labelUnit0.Size = new System.Drawing.Size(8, 14);
            this.labelUnit0.TabIndex = 14;
            this.labelUnit0.Text = SyvaTia.Business.UITools.GTR("V");
            // 
            // labelEqual0
            // 
            this.labelEqual0.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelEqual0.Location = new System.Drawing.Point(658, 99);
            this.labelEqual0.Margin = new System.Windows.Forms.Padding(2);
            this.labelEqual0.Name = "labelEqual0";
            this.labelEqual0.Size = new System.Drawing.Size(8, 19);
            this.labelEqual0.TabIndex = 15;
            this.labelEqual0.Text = SyvaTia.Business.UITools.GTR("=");
            // 
            // labelDigitalquantity0
            // 
            this.labelDigitalquantity0.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelDigitalquantity0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDigitalquantity0.Location = new System.Drawing.Point(670, 99);
            this.labelDigitalquantity0.Margin = new System.Windows.Forms.Padding(2);
            this.labelDigitalquantity0.Name = "labelDigitalquantity0";
            this.labelDigitalquantity0.Size = new System.Drawing.Size(48, 26);
            this.labelDigitalquantity0.TabIndex = 16;
            this.labelDigitalquantity0.Text = SyvaTia.Business.UITools.GTR("数字量：");
            // 
            // numericDigitalquantity0
            // 
            this.numericDigitalquantity0.Location = new System.Drawing.Point(722, 99);
            this.numericDigitalquantity0.Margin = new System.Windows.Forms.Padding(2);
            this.numericDigitalquantity0.Maximum = new decimal(new int[] {
            20400,
            0,
            0,
            0});
            this.numericDigitalquantity0.Minimum = new decimal(new int[] {
            20400,
            0,
            0,
            -2147483648});
            this.numericDigitalquantity0.Name = "numericDigitalquantity0";
            this.numericDigitalquantity0.Size = new System.Drawing.Size(90, 22);
            this.numericDigitalquantity0.TabIndex = 22;
            // 
            // DARadio0_3
            // 
            this.DARadio0_3.AutoSize = true;
            this.DARadio0_3.Location = new System.Drawing.Point(553, 75);
            this.DARadio0_3.Margin = new System.Windows.Forms.Padding(2);
            this.DARadio0_3.Name = "DARadio0_3";
            this.DARadio0_3.Size = new System.Drawing.Size(85, 18);
            this.DARadio0_3.TabIndex = 25;
            this.DARadio0_3.TabStop = true;
            this.DARadio0_3.Text = SyvaTia.Business.UITools.GTR("输出预设值");
            this.DARadio0_3.UseVisualStyleBackColor = true;
            // 
            // labelStop0
            // 
            this.labelStop0.Location = new System.Drawing.Point(429, 25);
            this.labelStop0.Margin = new System.Windows.Forms.Padding(2);
            this.labelStop0.Name = "labelStop0";
            this.labelStop0.Size = new System.Drawing.Size(96, 14);
            this.labelStop0.TabIndex = 8;
            this.labelStop0.Text = SyvaTia.Business.UITools.GTR("停止后输出状态：");
            // 
            // DARadio0_2
            // 
            this.DARadio0_2.AutoSize = true;
            this.DARadio0_2.Location = new System.Drawing.Point(553, 49);
            this.DARadio0_2.Margin = new System.Windows.Forms.Padding(2);
            this.DARadio0_2.Name = "DARadio0_2";
            this.DARadio0_2.Size = new System.Drawing.Size(73, 18);
            this.DARadio0_2.TabIndex = 24;
            this.DARadio0_2.TabStop = true;
            this.DARadio0_2.Text = SyvaTia.Business.UITools.GTR("输出保持");
            this.DARadio0_2.UseVisualStyleBackColor = true;
            // 
            // DARadio0_1
            // 
            this.DARadio0_1.AutoSize = true;
            this.DARadio0_1.Location = new System.Drawing.Point(553, 25);
            this.DARadio0_1.Margin = new System.Windows.Forms.Padding(2);
            this.DARadio0_1.Name = "DARadio0_1";
            this.DARadio0_1.Size = new System.Drawing.Size(73, 18);
            this.DARadio0_1.TabIndex = 23;
            this.DARadio0_1.TabStop = true;
            this.DARadio0_1.Text = SyvaTia.Business.UITools.GTR("输出清零");
            this.DARadio0_1.UseVisualStyleBackColor = true;
            // 
            // ADCheck0_1
            // 
            this.ADCheck0_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ADCheck0_1.Location = new System.Drawing.Point(2, 99);
            this.ADCheck0_1.Margin = new System.Windows.Forms.Padding(2);
            this.ADCheck0_1.Name = "ADCheck0_1";
            this.ADCheck0_1.Properties.Caption = SyvaTia.Business.UITools.GTR("断线标志");
            this.ADCheck0_1.Size = new System.Drawing.Size(86, 26);
            this.ADCheck0_1.TabIndex = 5;
            // 
            // ADCheck0_2
            // 
            this.ADCheck0_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ADCheck0_2.Location = new System.Drawing.Point(92, 99);
            this.ADCheck0_2.Margin = new System.Windows.Forms.Padding(2);
            this.ADCheck0_2.Name = "ADCheck0_2";
            this.ADCheck0_2.Properties.Caption = SyvaTia.Business.UITools.GTR("超限标志");
            this.ADCheck0_2.Size = new System.Drawing.Size(159, 26);
            this.ADCheck0_2.TabIndex = 6;
            // 
            // ADCheck0_3
            // 
            this.ADCheck0_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ADCheck0_3.Location = new System.Drawing.Point(STOP_OUTPUT_MODE.PRESETVALUE, 99);
            this.ADCheck0_3.Margin = new System.Windows.Forms.Padding(2);
            this.ADCheck0_3.Name = "ADCheck0_3";
            this.ADCheck0_3.Properties.AutoWidth = true;
            this.ADCheck0_3.Properties.Caption = SyvaTia.Business.UITools.GTR("峰值保持功能");
            this.ADCheck0_3.Size = new System.Drawing.Size(94, 26);
            this.ADCheck0_3.TabIndex = 7;
            // 
            // ADCheck0_4
            // 
            this.ADCheck0_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ADCheck0_4.Location = new System.Drawing.Point(354, 100);
            this.ADCheck0_4.Name = "ADCheck0_4";
            this.ADCheck0_4.Properties.AutoWidth = true;
            this.ADCheck0_4.Properties.Caption = SyvaTia.Business.UITools.GTR("溢出检测");
            this.ADCheck0_4.Size = new System.Drawing.Size(70, 24);
            this.ADCheck0_4.TabIndex = 26;
            // 
            // labelFilterParam0
            // 
            this.labelFilterParam0.Location = new System.Drawing.Point(2, 75);
            this.labelFilterParam0.Margin = new System.Windows.Forms.Padding(2);
            this.labelFilterParam0.Name = "labelFilterParam0";
            this.labelFilterParam0.Size = new System.Drawing.Size(60, 14);
            this.labelFilterParam0.TabIndex = 3;
            this.labelFilterParam0.Text = SyvaTia.Business.UITools.GTR("滤波参数：");
            // 
            // comboBoxFilterParam0
            // 
            this.comboBoxFilterParam0.Location = new System.Drawing.Point(92, 75);
            this.comboBoxFilterParam0.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxFilterParam0.Name = "comboBoxFilterParam0";
            this.comboBoxFilterParam0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxFilterParam0.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxFilterParam0.Size = new System.Drawing.Size(158, 20);
            this.comboBoxFilterParam0.TabIndex = 4;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(3, 50);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(84, 14);
            this.labelControl1.TabIndex = 27;
            this.labelControl1.Text = SyvaTia.Business.UITools.GTR("数字输出范围：");
            // 
            // comboBoxValueRange0
            // 
            this.comboBoxValueRange0.Location = new System.Drawing.Point(93, 50);
            this.comboBoxValueRange0.Name = "comboBoxValueRange0";
            this.comboBoxValueRange0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxValueRange0.Size = new System.Drawing.Size(157, 20);
            this.comboBoxValueRange0.TabIndex = 28;
            // 
            // groupChannel1
            // 
            this.groupChannel1.AutoSize = true;
            this.groupChannel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupChannel1.Controls.Add(this.tableLayoutPanel1);
            this.groupChannel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupChannel1.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.groupChannel1.Location = new System.Drawing.Point(4, 179);
            this.groupChannel1.Margin = new System.Windows.Forms.Padding(4);
            this.groupChannel1.MinimumSize = new System.Drawing.Size(750, 128);
            this.groupChannel1.Name = "groupChannel1";
            this.groupChannel1.Padding = new System.Windows.Forms.Padding(8);
            this.groupChannel1.Size = new System.Drawing.Size(859, 167);
            this.groupChannel1.TabIndex = 1;
            this.groupChannel1.Text = SyvaTia.Business.UITools.GTR("通道-1");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 11;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.checkEnableChannel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxTransMode1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelAnalogQuantity1, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.textAnalogQuantity1, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelUnit1, 6, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelEqual1, 7, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelDigitalquantity1, 8, 4);
            this.tableLayoutPanel1.Controls.Add(this.numericDigitalquantity1, 9, 4);
            this.tableLayoutPanel1.Controls.Add(this.DARadio1_3, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelStop1, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.DARadio1_2, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.DARadio1_1, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.ADCheck1_1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.ADCheck1_2, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.ADCheck1_3, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.ADCheck1_4, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelFilterParam1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxFilterParam1, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl9, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxValueRange1, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 29);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(839, 128);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // checkEnableChannel1
            // 
            this.checkEnableChannel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkEnableChannel1.Location = new System.Drawing.Point(2, 2);
            this.checkEnableChannel1.Margin = new System.Windows.Forms.Padding(2);
            this.checkEnableChannel1.Name = "checkEnableChannel1";
            this.checkEnableChannel1.Properties.Caption = SyvaTia.Business.UITools.GTR("使能通道");
            this.checkEnableChannel1.Size = new System.Drawing.Size(86, 19);
            this.checkEnableChannel1.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(2, 25);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = SyvaTia.Business.UITools.GTR("转换模式：");
            // 
            // comboBoxTransMode1
            // 
            this.comboBoxTransMode1.AllowDrop = true;
            this.comboBoxTransMode1.Location = new System.Drawing.Point(92, 25);
            this.comboBoxTransMode1.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxTransMode1.MinimumSize = new System.Drawing.Size(157, 19);
            this.comboBoxTransMode1.Name = "comboBoxTransMode1";
            this.comboBoxTransMode1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxTransMode1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxTransMode1.Size = new System.Drawing.Size(158, 20);
            this.comboBoxTransMode1.TabIndex = 2;
            // 
            // labelAnalogQuantity1
            // 
            this.labelAnalogQuantity1.Appearance.Options.UseTextOptions = true;
            this.labelAnalogQuantity1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelAnalogQuantity1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelAnalogQuantity1.Location = new System.Drawing.Point(429, 99);
            this.labelAnalogQuantity1.Margin = new System.Windows.Forms.Padding(2);
            this.labelAnalogQuantity1.Name = "labelAnalogQuantity1";
            this.labelAnalogQuantity1.Size = new System.Drawing.Size(120, 26);
            this.labelAnalogQuantity1.TabIndex = 12;
            this.labelAnalogQuantity1.Text = SyvaTia.Business.UITools.GTR("模拟量：");
            // 
            // textAnalogQuantity1
            // 
            this.textAnalogQuantity1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textAnalogQuantity1.Location = new System.Drawing.Point(553, 102);
            this.textAnalogQuantity1.Margin = new System.Windows.Forms.Padding(2);
            this.textAnalogQuantity1.Name = "textAnalogQuantity1";
            this.textAnalogQuantity1.Size = new System.Drawing.Size(89, 20);
            this.textAnalogQuantity1.TabIndex = 13;
            // 
            // labelUnit1
            // 
            this.labelUnit1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelUnit1.Location = new System.Drawing.Point(646, 99);
            this.labelUnit1.Margin = new System.Windows.Forms.Padding(2);
            this.labelUnit1.Name = "labelUnit1";
            this.labelUnit1.Size = new System.Drawing.Size(8, 14);
            this.labelUnit1.TabIndex = 14;
            this.labelUnit1.Text = SyvaTia.Business.UITools.GTR("V");
            // 
            // labelEqual1
            // 
            this.labelEqual1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelEqual1.Location = new System.Drawing.Point(658, 99);
            this.labelEqual1.Margin = new System.Windows.Forms.Padding(2);
            this.labelEqual1.Name = "labelEqual1";
            this.labelEqual1.Size = new System.Drawing.Size(8, 19);
            this.labelEqual1.TabIndex = 15;
            this.labelEqual1.Text = SyvaTia.Business.UITools.GTR("=");
            // 
            // labelDigitalquantity1
            // 
            this.labelDigitalquantity1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelDigitalquantity1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDigitalquantity1.Location = new System.Drawing.Point(670, 99);
            this.labelDigitalquantity1.Margin = new System.Windows.Forms.Padding(2);
            this.labelDigitalquantity1.Name = "labelDigitalquantity1";
            this.labelDigitalquantity1.Size = new System.Drawing.Size(48, 26);
            this.labelDigitalquantity1.TabIndex = 16;
            this.labelDigitalquantity1.Text = SyvaTia.Business.UITools.GTR("数字量：");
            // 
            // numericDigitalquantity1
            // 
            this.numericDigitalquantity1.Location = new System.Drawing.Point(722, 99);
            this.numericDigitalquantity1.Margin = new System.Windows.Forms.Padding(2);
            this.numericDigitalquantity1.Maximum = new decimal(new int[] {
            20400,
            0,
            0,
            0});
            this.numericDigitalquantity1.Minimum = new decimal(new int[] {
            20400,
            0,
            0,
            -2147483648});
            this.numericDigitalquantity1.Name = "numericDigitalquantity1";
            this.numericDigitalquantity1.Size = new System.Drawing.Size(90, 22);
            this.numericDigitalquantity1.TabIndex = 22;
            // 
            // DARadio1_3
            // 
            this.DARadio1_3.AutoSize = true;
            this.DARadio1_3.Location = new System.Drawing.Point(553, 75);
            this.DARadio1_3.Margin = new System.Windows.Forms.Padding(2);
            this.DARadio1_3.Name = "DARadio1_3";
            this.DARadio1_3.Size = new System.Drawing.Size(85, 18);
            this.DARadio1_3.TabIndex = 25;
            this.DARadio1_3.TabStop = true;
            this.DARadio1_3.Text = SyvaTia.Business.UITools.GTR("输出预设值");
            this.DARadio1_3.UseVisualStyleBackColor = true;
            // 
            // labelStop1
            // 
            this.labelStop1.Location = new System.Drawing.Point(429, 25);
            this.labelStop1.Margin = new System.Windows.Forms.Padding(2);
            this.labelStop1.Name = "labelStop1";
            this.labelStop1.Size = new System.Drawing.Size(96, 14);
            this.labelStop1.TabIndex = 8;
            this.labelStop1.Text = SyvaTia.Business.UITools.GTR("停止后输出状态：");
            // 
            // DARadio1_2
            // 
            this.DARadio1_2.AutoSize = true;
            this.DARadio1_2.Location = new System.Drawing.Point(553, 49);
            this.DARadio1_2.Margin = new System.Windows.Forms.Padding(2);
            this.DARadio1_2.Name = "DARadio1_2";
            this.DARadio1_2.Size = new System.Drawing.Size(73, 18);
            this.DARadio1_2.TabIndex = 24;
            this.DARadio1_2.TabStop = true;
            this.DARadio1_2.Text = SyvaTia.Business.UITools.GTR("输出保持");
            this.DARadio1_2.UseVisualStyleBackColor = true;
            // 
            // DARadio1_1
            // 
            this.DARadio1_1.AutoSize = true;
            this.DARadio1_1.Location = new System.Drawing.Point(553, 25);
            this.DARadio1_1.Margin = new System.Windows.Forms.Padding(2);
            this.DARadio1_1.Name = "DARadio1_1";
            this.DARadio1_1.Size = new System.Drawing.Size(73, 18);
            this.DARadio1_1.TabIndex = 23;
            this.DARadio1_1.TabStop = true;
            this.DARadio1_1.Text = SyvaTia.Business.UITools.GTR("输出清零");
            this.DARadio1_1.UseVisualStyleBackColor = true;
            // 
            // ADCheck1_1
            // 
            this.ADCheck1_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ADCheck1_1.Location = new System.Drawing.Point(2, 99);
            this.ADCheck1_1.Margin = new System.Windows.Forms.Padding(2);
            this.ADCheck1_1.Name = "ADCheck1_1";
            this.ADCheck1_1.Properties.Caption = SyvaTia.Business.UITools.GTR("断线标志");
            this.ADCheck1_1.Size = new System.Drawing.Size(86, 26);
            this.ADCheck1_1.TabIndex = 5;
            // 
            // ADCheck1_2
            // 
            this.ADCheck1_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ADCheck1_2.Location = new System.Drawing.Point(92, 99);
            this.ADCheck1_2.Margin = new System.Windows.Forms.Padding(2);
            this.ADCheck1_2.Name = "ADCheck1_2";
            this.ADCheck1_2.Properties.Caption = SyvaTia.Business.UITools.GTR("超限标志");
            this.ADCheck1_2.Size = new System.Drawing.Size(159, 26);
            this.ADCheck1_2.TabIndex = 6;
            // 
            // ADCheck1_3
            // 
            this.ADCheck1_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ADCheck1_3.Location = new System.Drawing.Point(STOP_OUTPUT_MODE.PRESETVALUE, 99);
            this.ADCheck1_3.Margin = new System.Windows.Forms.Padding(2);
            this.ADCheck1_3.Name = "ADCheck1_3";
            this.ADCheck1_3.Properties.AutoWidth = true;
            this.ADCheck1_3.Properties.Caption = SyvaTia.Business.UITools.GTR("峰值保持功能");
            this.ADCheck1_3.Size = new System.Drawing.Size(94, 26);
            this.ADCheck1_3.TabIndex = 7;
            // 
            // ADCheck1_4
            // 
            this.ADCheck1_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ADCheck1_4.Location = new System.Drawing.Point(354, 100);
            this.ADCheck1_4.Name = "ADCheck1_4";
            this.ADCheck1_4.Properties.AutoWidth = true;
            this.ADCheck1_4.Properties.Caption = SyvaTia.Business.UITools.GTR("溢出检测");
            this.ADCheck1_4.Size = new System.Drawing.Size(70, 24);
            this.ADCheck1_4.TabIndex = 26;
            // 
            // labelFilterParam1
            // 
            this.labelFilterParam1.Location = new System.Drawing.Point(2, 75);
            this.labelFilterParam1.Margin = new System.Windows.Forms.Padding(2);
            this.labelFilterParam1.Name = "labelFilterParam1";
            this.labelFilterParam1.Size = new System.Drawing.Size(60, 14);
            this.labelFilterParam1.TabIndex = 3;
            this.labelFilterParam1.Text = SyvaTia.Business.UITools.GTR("滤波参数：");
            // 
            // comboBoxFilterParam1
            // 
            this.comboBoxFilterParam1.Location = new System.Drawing.Point(92, 75);
            this.comboBoxFilterParam1.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxFilterParam1.Name = "comboBoxFilterParam1";
            this.comboBoxFilterParam1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxFilterParam1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxFilterParam1.Size = new System.Drawing.Size(158, 20);
            this.comboBoxFilterParam1.TabIndex = 4;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(3, 50);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(84, 14);
            this.labelControl9.TabIndex = 27;
            this.labelControl9.Text = SyvaTia.Business.UITools.GTR("数字输出范围：");
            // 
            // comboBoxValueRange1
            // 
            this.comboBoxValueRange1.Location = new System.Drawing.Point(93, 50);
            this.comboBoxValueRange1.Name = "comboBoxValueRange1";
            this.comboBoxValueRange1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxValueRange1.Size = new System.Drawing.Size(157, 20);
            this.comboBoxValueRange1.TabIndex = 28;
            // 
            // groupChannel2
            // 
            this.groupChannel2.AutoSize = true;
            this.groupChannel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupChannel2.Controls.Add(this.tableLayoutPanel3);
            this.groupChannel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupChannel2.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.groupChannel2.Location = new System.Drawing.Point(4, 354);
            this.groupChannel2.Margin = new System.Windows.Forms.Padding(4);
            this.groupChannel2.MinimumSize = new System.Drawing.Size(750, 128);
            this.groupChannel2.Name = "groupChannel2";
            this.groupChannel2.Padding = new System.Windows.Forms.Padding(8);
            this.groupChannel2.Size = new System.Drawing.Size(859, 167);
            this.groupChannel2.TabIndex = 2;
            this.groupChannel2.Text = SyvaTia.Business.UITools.GTR("通道-2");
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 11;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.checkEnableChannel2, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelControl10, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxTransMode2, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelAnalogQuantity2, 4, 4);
            this.tableLayoutPanel3.Controls.Add(this.textAnalogQuantity2, 5, 4);
            this.tableLayoutPanel3.Controls.Add(this.labelUnit2, 6, 4);
            this.tableLayoutPanel3.Controls.Add(this.labelEqual2, 7, 4);
            this.tableLayoutPanel3.Controls.Add(this.labelDigitalquantity2, 8, 4);
            this.tableLayoutPanel3.Controls.Add(this.numericDigitalquantity2, 9, 4);
            this.tableLayoutPanel3.Controls.Add(this.DARadio2_3, 5, 3);
            this.tableLayoutPanel3.Controls.Add(this.labelStop2, 4, 1);
            this.tableLayoutPanel3.Controls.Add(this.DARadio2_2, 5, 2);
            this.tableLayoutPanel3.Controls.Add(this.DARadio2_1, 5, 1);
            this.tableLayoutPanel3.Controls.Add(this.ADCheck2_1, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.ADCheck2_2, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.ADCheck2_3, 2, 4);
            this.tableLayoutPanel3.Controls.Add(this.ADCheck2_4, 3, 4);
            this.tableLayoutPanel3.Controls.Add(this.labelFilterParam2, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxFilterParam2, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.labelControl17, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxValueRange2, 1, 2);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(10, 29);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 6;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(839, 128);
            this.tableLayoutPanel3.TabIndex = 7;
            // 
            // checkEnableChannel2
            // 
            this.checkEnableChannel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkEnableChannel2.Location = new System.Drawing.Point(2, 2);
            this.checkEnableChannel2.Margin = new System.Windows.Forms.Padding(2);
            this.checkEnableChannel2.Name = "checkEnableChannel2";
            this.checkEnableChannel2.Properties.Caption = SyvaTia.Business.UITools.GTR("使能通道");
            this.checkEnableChannel2.Size = new System.Drawing.Size(86, 19);
            this.checkEnableChannel2.TabIndex = 0;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(2, 25);
            this.labelControl10.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(60, 14);
            this.labelControl10.TabIndex = 1;
            this.labelControl10.Text = SyvaTia.Business.UITools.GTR("转换模式：");
            // 
            // comboBoxTransMode2
            // 
            this.comboBoxTransMode2.AllowDrop = true;
            this.comboBoxTransMode2.Location = new System.Drawing.Point(92, 25);
            this.comboBoxTransMode2.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxTransMode2.MinimumSize = new System.Drawing.Size(157, 19);
            this.comboBoxTransMode2.Name = "comboBoxTransMode2";
            this.comboBoxTransMode2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxTransMode2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxTransMode2.Size = new System.Drawing.Size(158, 20);
            this.comboBoxTransMode2.TabIndex = 2;
            // 
            // labelAnalogQuantity2
            // 
            this.labelAnalogQuantity2.Appearance.Options.UseTextOptions = true;
            this.labelAnalogQuantity2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelAnalogQuantity2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelAnalogQuantity2.Location = new System.Drawing.Point(429, 99);
            this.labelAnalogQuantity2.Margin = new System.Windows.Forms.Padding(2);
            this.labelAnalogQuantity2.Name = "labelAnalogQuantity2";
            this.labelAnalogQuantity2.Size = new System.Drawing.Size(120, 26);
            this.labelAnalogQuantity2.TabIndex = 12;
            this.labelAnalogQuantity2.Text = SyvaTia.Business.UITools.GTR("模拟量：");
            // 
            // textAnalogQuantity2
            // 
            this.textAnalogQuantity2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textAnalogQuantity2.Location = new System.Drawing.Point(553, 102);
            this.textAnalogQuantity2.Margin = new System.Windows.Forms.Padding(2);
            this.textAnalogQuantity2.Name = "textAnalogQuantity2";
            this.textAnalogQuantity2.Size = new System.Drawing.Size(89, 20);
            this.textAnalogQuantity2.TabIndex = 13;
            // 
            // labelUnit2
            // 
            this.labelUnit2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelUnit2.Location = new System.Drawing.Point(646, 99);
            this.labelUnit2.Margin = new System.Windows.Forms.Padding(2);
            this.labelUnit2.Name = "labelUnit2";
            this.labelUnit2.Size = new System.Drawing.Size(8, 14);
            this.labelUnit2.TabIndex = 14;
            this.labelUnit2.Text = SyvaTia.Business.UITools.GTR("V");
            // 
            // labelEqual2
            // 
            this.labelEqual2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelEqual2.Location = new System.Drawing.Point(658, 99);
            this.labelEqual2.Margin = new System.Windows.Forms.Padding(2);
            this.labelEqual2.Name = "labelEqual2";
            this.labelEqual2.Size = new System.Drawing.Size(8, 19);
            this.labelEqual2.TabIndex = 15;
            this.labelEqual2.Text = SyvaTia.Business.UITools.GTR("=");
            // 
            // labelDigitalquantity2
            // 
            this.labelDigitalquantity2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelDigitalquantity2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDigitalquantity2.Location = new System.Drawing.Point(670, 99);
            this.labelDigitalquantity2.Margin = new System.Windows.Forms.Padding(2);
            this.labelDigitalquantity2.Name = "labelDigitalquantity2";
            this.labelDigitalquantity2.Size = new System.Drawing.Size(48, 26);
            this.labelDigitalquantity2.TabIndex = 16;
            this.labelDigitalquantity2.Text = SyvaTia.Business.UITools.GTR("数字量：");
            // 
            // numericDigitalquantity2
            // 
            this.numericDigitalquantity2.Location = new System.Drawing.Point(722, 99);
            this.numericDigitalquantity2.Margin = new System.Windows.Forms.Padding(2);
            this.numericDigitalquantity2.Maximum = new decimal(new int[] {
            20400,
            0,
            0,
            0});
            this.numericDigitalquantity2.Minimum = new decimal(new int[] {
            20400,
            0,
            0,
            -2147483648});
            this.numericDigitalquantity2.Name = "numericDigitalquantity2";
            this.numericDigitalquantity2.Size = new System.Drawing.Size(90, 22);
            this.numericDigitalquantity2.TabIndex = 22;
            // 
            // DARadio2_3
            // 
            this.DARadio2_3.AutoSize = true;
            this.DARadio2_3.Location = new System.Drawing.Point(553, 75);
            this.DARadio2_3.Margin = new System.Windows.Forms.Padding(2);
            this.DARadio2_3.Name = "DARadio2_3";
            this.DARadio2_3.Size = new System.Drawing.Size(85, 18);
            this.DARadio2_3.TabIndex = 25;
            this.DARadio2_3.TabStop = true;
        }

        #endregion
    }
}
