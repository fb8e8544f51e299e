namespace DralaRa.DeviceNet
{
    partial class DeviceNetSlaverPage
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
            this.xtraTabControlSlaver = new DevExpress.XtraTab.XtraTabControl();
            this.tabSlaver = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.labelVendorName = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.labelDesc = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelProdType = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelProdCode = new System.Windows.Forms.Label();
            this.labelVendCode = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textCommType = new DevExpress.XtraEditors.TextEdit();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.spinEditOutSize = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.spinEditOutStartAddr = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxOut = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.spinEditInSize = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.spinEditInStartAddr = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxIn = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelAddressRange = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new System.Windows.Forms.Label();
            this.textPollRate = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.labelCommType = new System.Windows.Forms.Label();
            this.simpleBtnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditNodeID = new DevExpress.XtraEditors.SpinEdit();
            this.labelNodeId = new System.Windows.Forms.Label();
            this.panelMain = new System.Windows.Forms.Panel();
            this.inoTableLayoutPanelMain = new SyvaTia.Business.InoTableLayoutPanel();
            this.inoTableLayoutPanelDeviceInfo = new SyvaTia.Business.InoTableLayoutPanel();
            this.inoTableLayoutPanelCommon = new SyvaTia.Business.InoTableLayoutPanel();
            this.inoTableLayoutPanelIn = new SyvaTia.Business.InoTableLayoutPanel();
            this.inoTableLayoutPanelOut = new SyvaTia.Business.InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSlaver)).BeginInit();
            this.xtraTabControlSlaver.SuspendLayout();
            this.tabSlaver.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textCommType.Properties)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditOutSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditOutStartAddr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxOut.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditInSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditInStartAddr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxIn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPollRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditNodeID.Properties)).BeginInit();
            this.panelMain.SuspendLayout();
            this.inoTableLayoutPanelMain.SuspendLayout();
            this.inoTableLayoutPanelDeviceInfo.SuspendLayout();
            this.inoTableLayoutPanelCommon.SuspendLayout();
            this.inoTableLayoutPanelIn.SuspendLayout();
            this.inoTableLayoutPanelOut.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControlSlaver
            // 
            this.xtraTabControlSlaver.Location = new System.Drawing.Point(3, 12);
            this.xtraTabControlSlaver.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.xtraTabControlSlaver.Name = "xtraTabControlSlaver";
            this.xtraTabControlSlaver.SelectedTabPage = this.tabSlaver;
            this.xtraTabControlSlaver.Size = new System.Drawing.Size(780, 713);
            this.xtraTabControlSlaver.TabIndex = 4;
            this.xtraTabControlSlaver.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabSlaver});
            this.xtraTabControlSlaver.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControlSlaver_SelectedPageChanged);
            // 
            // tabSlaver
            // 
            this.tabSlaver.AutoScroll = true;
            this.tabSlaver.Controls.Add(this.inoTableLayoutPanelMain);
            this.tabSlaver.Name = "tabSlaver";
            this.tabSlaver.Size = new System.Drawing.Size(778, 687);
            this.tabSlaver.Text = SyvaTia.Business.UITools.GTR("从站节点");
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.inoTableLayoutPanelDeviceInfo);
            this.groupBox4.Location = new System.Drawing.Point(3, 257);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox4.Size = new System.Drawing.Size(606, 164);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = SyvaTia.Business.UITools.GTR("设备信息");
            // 
            // labelVendorName
            // 
            this.labelVendorName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelVendorName.AutoSize = true;
            this.labelVendorName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelVendorName.Location = new System.Drawing.Point(243, 10);
            this.labelVendorName.Name = "labelVendorName";
            this.labelVendorName.Size = new System.Drawing.Size(102, 14);
            this.labelVendorName.TabIndex = 2;
            this.labelVendorName.Text = SyvaTia.Business.UITools.GTR("labelVendorName");
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label9.Location = new System.Drawing.Point(170, 44);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 14);
            this.label9.TabIndex = 0;
            this.label9.Text = SyvaTia.Business.UITools.GTR("设备名称：");
            // 
            // labelDesc
            // 
            this.labelDesc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDesc.AutoSize = true;
            this.labelDesc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDesc.Location = new System.Drawing.Point(243, 78);
            this.labelDesc.Name = "labelDesc";
            this.labelDesc.Size = new System.Drawing.Size(57, 14);
            this.labelDesc.TabIndex = 8;
            this.labelDesc.Text = SyvaTia.Business.UITools.GTR("labelDesc");
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(170, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 14);
            this.label6.TabIndex = 0;
            this.label6.Text = SyvaTia.Business.UITools.GTR("厂商名称：");
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label11.Location = new System.Drawing.Point(170, 78);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(43, 14);
            this.label11.TabIndex = 7;
            this.label11.Text = SyvaTia.Business.UITools.GTR("描述：");
            // 
            // labelName
            // 
            this.labelName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelName.AutoSize = true;
            this.labelName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelName.Location = new System.Drawing.Point(243, 44);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(62, 14);
            this.labelName.TabIndex = 1;
            this.labelName.Text = SyvaTia.Business.UITools.GTR("labelName");
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(3, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 14);
            this.label8.TabIndex = 9;
            this.label8.Text = SyvaTia.Business.UITools.GTR("厂商代码：");
            // 
            // labelProdType
            // 
            this.labelProdType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelProdType.AutoSize = true;
            this.labelProdType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelProdType.Location = new System.Drawing.Point(76, 44);
            this.labelProdType.Name = "labelProdType";
            this.labelProdType.Size = new System.Drawing.Size(84, 14);
            this.labelProdType.TabIndex = 14;
            this.labelProdType.Text = SyvaTia.Business.UITools.GTR("labelProdType");
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label10.Location = new System.Drawing.Point(3, 78);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(67, 14);
            this.label10.TabIndex = 10;
            this.label10.Text = SyvaTia.Business.UITools.GTR("产品代码：");
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(3, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 14);
            this.label3.TabIndex = 13;
            this.label3.Text = SyvaTia.Business.UITools.GTR("产品类型：");
            // 
            // labelProdCode
            // 
            this.labelProdCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelProdCode.AutoSize = true;
            this.labelProdCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelProdCode.Location = new System.Drawing.Point(76, 78);
            this.labelProdCode.Name = "labelProdCode";
            this.labelProdCode.Size = new System.Drawing.Size(84, 14);
            this.labelProdCode.TabIndex = 11;
            this.labelProdCode.Text = SyvaTia.Business.UITools.GTR("labelProdCode");
            // 
            // labelVendCode
            // 
            this.labelVendCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelVendCode.AutoSize = true;
            this.labelVendCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelVendCode.Location = new System.Drawing.Point(76, 10);
            this.labelVendCode.Name = "labelVendCode";
            this.labelVendCode.Size = new System.Drawing.Size(88, 14);
            this.labelVendCode.TabIndex = 12;
            this.labelVendCode.Text = SyvaTia.Business.UITools.GTR("labelVendCode");
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.inoTableLayoutPanelCommon);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(606, 248);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = SyvaTia.Business.UITools.GTR("常规");
            // 
            // textCommType
            // 
            this.textCommType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textCommType.Location = new System.Drawing.Point(343, 3);
            this.textCommType.Name = "textCommType";
            this.textCommType.Size = new System.Drawing.Size(100, 20);
            this.textCommType.TabIndex = 32;
            // 
            // groupBox3
            // 
            this.inoTableLayoutPanelCommon.SetColumnSpan(this.groupBox3, 3);
            this.groupBox3.Controls.Add(this.inoTableLayoutPanelOut);
            this.groupBox3.Location = new System.Drawing.Point(270, 58);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(261, 146);
            this.groupBox3.TabIndex = 31;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = SyvaTia.Business.UITools.GTR("Out");
            // 
            // spinEditOutSize
            // 
            this.spinEditOutSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.spinEditOutSize.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditOutSize.Location = new System.Drawing.Point(93, 55);
            this.spinEditOutSize.Name = "spinEditOutSize";
            this.spinEditOutSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditOutSize.Size = new System.Drawing.Size(100, 20);
            this.spinEditOutSize.TabIndex = 36;
            this.spinEditOutSize.EditValueChanged += new System.EventHandler(this.spinEditOutSize_EditValueChanged);
            // 
            // labelControl7
            // 
            this.labelControl7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl7.Location = new System.Drawing.Point(3, 58);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(84, 14);
            this.labelControl7.TabIndex = 35;
            this.labelControl7.Text = SyvaTia.Business.UITools.GTR("过程数据长度：");
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(3, 6);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(84, 14);
            this.labelControl2.TabIndex = 25;
            this.labelControl2.Text = SyvaTia.Business.UITools.GTR("映射变量类型：");
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl4.Location = new System.Drawing.Point(3, 32);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(84, 14);
            this.labelControl4.TabIndex = 28;
            this.labelControl4.Text = SyvaTia.Business.UITools.GTR("映射开始地址：");
            // 
            // spinEditOutStartAddr
            // 
            this.spinEditOutStartAddr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.spinEditOutStartAddr.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditOutStartAddr.Location = new System.Drawing.Point(93, 29);
            this.spinEditOutStartAddr.Name = "spinEditOutStartAddr";
            this.spinEditOutStartAddr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditOutStartAddr.Size = new System.Drawing.Size(100, 20);
            this.spinEditOutStartAddr.TabIndex = 27;
            this.spinEditOutStartAddr.EditValueChanged += new System.EventHandler(this.spinEditOut_EditValueChanged);
            // 
            // comboBoxOut
            // 
            this.comboBoxOut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxOut.Location = new System.Drawing.Point(93, 3);
            this.comboBoxOut.Name = "comboBoxOut";
            this.comboBoxOut.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxOut.Size = new System.Drawing.Size(100, 20);
            this.comboBoxOut.TabIndex = 26;
            // 
            // groupBox2
            // 
            this.inoTableLayoutPanelCommon.SetColumnSpan(this.groupBox2, 2);
            this.groupBox2.Controls.Add(this.inoTableLayoutPanelIn);
            this.groupBox2.Location = new System.Drawing.Point(3, 58);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(261, 146);
            this.groupBox2.TabIndex = 30;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = SyvaTia.Business.UITools.GTR("In");
            // 
            // spinEditInSize
            // 
            this.spinEditInSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.spinEditInSize.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditInSize.Location = new System.Drawing.Point(93, 55);
            this.spinEditInSize.Name = "spinEditInSize";
            this.spinEditInSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditInSize.Size = new System.Drawing.Size(100, 20);
            this.spinEditInSize.TabIndex = 35;
            this.spinEditInSize.EditValueChanged += new System.EventHandler(this.spinEditInSize_EditValueChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl5.Location = new System.Drawing.Point(3, 58);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(84, 14);
            this.labelControl5.TabIndex = 34;
            this.labelControl5.Text = SyvaTia.Business.UITools.GTR("过程数据长度：");
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(3, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(84, 14);
            this.labelControl1.TabIndex = 25;
            this.labelControl1.Text = SyvaTia.Business.UITools.GTR("映射变量类型：");
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl6.Location = new System.Drawing.Point(3, 32);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(84, 14);
            this.labelControl6.TabIndex = 28;
            this.labelControl6.Text = SyvaTia.Business.UITools.GTR("映射开始地址：");
            // 
            // spinEditInStartAddr
            // 
            this.spinEditInStartAddr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.spinEditInStartAddr.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditInStartAddr.Location = new System.Drawing.Point(93, 29);
            this.spinEditInStartAddr.Name = "spinEditInStartAddr";
            this.spinEditInStartAddr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditInStartAddr.Size = new System.Drawing.Size(100, 20);
            this.spinEditInStartAddr.TabIndex = 27;
            this.spinEditInStartAddr.EditValueChanged += new System.EventHandler(this.spinEditIn_EditValueChanged);
            // 
            // comboBoxIn
            // 
            this.comboBoxIn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxIn.Location = new System.Drawing.Point(93, 3);
            this.comboBoxIn.Name = "comboBoxIn";
            this.comboBoxIn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxIn.Size = new System.Drawing.Size(100, 20);
            this.comboBoxIn.TabIndex = 26;
            // 
            // labelAddressRange
            // 
            this.labelAddressRange.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanelCommon.SetColumnSpan(this.labelAddressRange, 5);
            this.labelAddressRange.Location = new System.Drawing.Point(3, 210);
            this.labelAddressRange.Name = "labelAddressRange";
            this.labelAddressRange.Size = new System.Drawing.Size(38, 14);
            this.labelAddressRange.TabIndex = 29;
            this.labelAddressRange.Text = SyvaTia.Business.UITools.GTR("remark");
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(449, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 14);
            this.label2.TabIndex = 17;
            this.label2.Text = SyvaTia.Business.UITools.GTR("ms");
            // 
            // textPollRate
            // 
            this.textPollRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textPollRate.Location = new System.Drawing.Point(343, 30);
            this.textPollRate.Name = "textPollRate";
            this.textPollRate.Size = new System.Drawing.Size(100, 20);
            this.textPollRate.TabIndex = 16;
            this.textPollRate.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.textPollRate_InvalidValue);
            this.textPollRate.Leave += new System.EventHandler(this.textPollRate_Leave);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(270, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 14);
            this.label5.TabIndex = 13;
            this.label5.Text = SyvaTia.Business.UITools.GTR("轮询率：");
            // 
            // labelCommType
            // 
            this.labelCommType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCommType.AutoSize = true;
            this.labelCommType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCommType.Location = new System.Drawing.Point(270, 6);
            this.labelCommType.Name = "labelCommType";
            this.labelCommType.Size = new System.Drawing.Size(67, 14);
            this.labelCommType.TabIndex = 7;
            this.labelCommType.Text = SyvaTia.Business.UITools.GTR("通信类型：");
            // 
            // simpleBtnConfirm
            // 
            this.simpleBtnConfirm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.simpleBtnConfirm.Location = new System.Drawing.Point(64, 29);
            this.simpleBtnConfirm.Name = "simpleBtnConfirm";
            this.simpleBtnConfirm.Size = new System.Drawing.Size(101, 23);
            this.simpleBtnConfirm.TabIndex = 6;
            this.simpleBtnConfirm.Text = SyvaTia.Business.UITools.GTR("修改节点ID");
            this.simpleBtnConfirm.Click += new System.EventHandler(this.simpleBtnConfirm_Click);
            // 
            // spinEditNodeID
            // 
            this.spinEditNodeID.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.spinEditNodeID.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditNodeID.Location = new System.Drawing.Point(64, 3);
            this.spinEditNodeID.Name = "spinEditNodeID";
            this.spinEditNodeID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditNodeID.Size = new System.Drawing.Size(101, 20);
            this.spinEditNodeID.TabIndex = 5;
            this.spinEditNodeID.EditValueChanged += new System.EventHandler(this.spinEditNodeID_EditValueChanged);
            // 
            // labelNodeId
            // 
            this.labelNodeId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNodeId.AutoSize = true;
            this.labelNodeId.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelNodeId.Location = new System.Drawing.Point(3, 6);
            this.labelNodeId.Name = "labelNodeId";
            this.labelNodeId.Size = new System.Drawing.Size(55, 14);
            this.labelNodeId.TabIndex = 0;
            this.labelNodeId.Text = SyvaTia.Business.UITools.GTR("节点ID：");
            // 
            // panelMain
            // 
            this.panelMain.AutoScroll = true;
            this.panelMain.Controls.Add(this.xtraTabControlSlaver);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(923, 742);
            this.panelMain.TabIndex = 5;
            // 
            // inoTableLayoutPanelMain
            // 
            this.inoTableLayoutPanelMain.AutoSize = true;
            this.inoTableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanelMain.ColumnCount = 2;
            this.inoTableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanelMain.Controls.Add(this.groupBox1, 0, 0);
            this.inoTableLayoutPanelMain.Controls.Add(this.groupBox4, 0, 3);
            this.inoTableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanelMain.Name = "inoTableLayoutPanelMain";
            this.inoTableLayoutPanelMain.RowCount = 4;
            this.inoTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanelMain.Size = new System.Drawing.Size(778, 687);
            this.inoTableLayoutPanelMain.TabIndex = 8;
            // 
            // inoTableLayoutPanelDeviceInfo
            // 
            this.inoTableLayoutPanelDeviceInfo.AutoSize = true;
            this.inoTableLayoutPanelDeviceInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanelDeviceInfo.ColumnCount = 5;
            this.inoTableLayoutPanelDeviceInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanelDeviceInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanelDeviceInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanelDeviceInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanelDeviceInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanelDeviceInfo.Controls.Add(this.labelDesc, 3, 2);
            this.inoTableLayoutPanelDeviceInfo.Controls.Add(this.labelVendorName, 3, 0);
            this.inoTableLayoutPanelDeviceInfo.Controls.Add(this.labelName, 3, 1);
            this.inoTableLayoutPanelDeviceInfo.Controls.Add(this.labelProdCode, 1, 2);
            this.inoTableLayoutPanelDeviceInfo.Controls.Add(this.label9, 2, 1);
            this.inoTableLayoutPanelDeviceInfo.Controls.Add(this.label11, 2, 2);
            this.inoTableLayoutPanelDeviceInfo.Controls.Add(this.labelProdType, 1, 1);
            this.inoTableLayoutPanelDeviceInfo.Controls.Add(this.label8, 0, 0);
            this.inoTableLayoutPanelDeviceInfo.Controls.Add(this.label6, 2, 0);
            this.inoTableLayoutPanelDeviceInfo.Controls.Add(this.label10, 0, 2);
            this.inoTableLayoutPanelDeviceInfo.Controls.Add(this.labelVendCode, 1, 0);
            this.inoTableLayoutPanelDeviceInfo.Controls.Add(this.label3, 0, 1);
            this.inoTableLayoutPanelDeviceInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanelDeviceInfo.Location = new System.Drawing.Point(5, 20);
            this.inoTableLayoutPanelDeviceInfo.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanelDeviceInfo.Name = "inoTableLayoutPanelDeviceInfo";
            this.inoTableLayoutPanelDeviceInfo.RowCount = 4;
            this.inoTableLayoutPanelDeviceInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.inoTableLayoutPanelDeviceInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.inoTableLayoutPanelDeviceInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.inoTableLayoutPanelDeviceInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.inoTableLayoutPanelDeviceInfo.Size = new System.Drawing.Size(596, 139);
            this.inoTableLayoutPanelDeviceInfo.TabIndex = 5;
            // 
            // inoTableLayoutPanelCommon
            // 
            this.inoTableLayoutPanelCommon.AutoSize = true;
            this.inoTableLayoutPanelCommon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanelCommon.ColumnCount = 6;
            this.inoTableLayoutPanelCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanelCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanelCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanelCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanelCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanelCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanelCommon.Controls.Add(this.labelNodeId, 0, 0);
            this.inoTableLayoutPanelCommon.Controls.Add(this.groupBox3, 2, 2);
            this.inoTableLayoutPanelCommon.Controls.Add(this.spinEditNodeID, 1, 0);
            this.inoTableLayoutPanelCommon.Controls.Add(this.simpleBtnConfirm, 1, 1);
            this.inoTableLayoutPanelCommon.Controls.Add(this.labelAddressRange, 0, 3);
            this.inoTableLayoutPanelCommon.Controls.Add(this.labelCommType, 2, 0);
            this.inoTableLayoutPanelCommon.Controls.Add(this.label2, 4, 1);
            this.inoTableLayoutPanelCommon.Controls.Add(this.textCommType, 3, 0);
            this.inoTableLayoutPanelCommon.Controls.Add(this.textPollRate, 3, 1);
            this.inoTableLayoutPanelCommon.Controls.Add(this.label5, 2, 1);
            this.inoTableLayoutPanelCommon.Controls.Add(this.groupBox2, 0, 2);
            this.inoTableLayoutPanelCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanelCommon.Location = new System.Drawing.Point(3, 18);
            this.inoTableLayoutPanelCommon.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanelCommon.Name = "inoTableLayoutPanelCommon";
            this.inoTableLayoutPanelCommon.RowCount = 5;
            this.inoTableLayoutPanelCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanelCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanelCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanelCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanelCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanelCommon.Size = new System.Drawing.Size(600, 227);
            this.inoTableLayoutPanelCommon.TabIndex = 5;
            // 
            // inoTableLayoutPanelIn
            // 
            this.inoTableLayoutPanelIn.AutoSize = true;
            this.inoTableLayoutPanelIn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanelIn.ColumnCount = 3;
            this.inoTableLayoutPanelIn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanelIn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanelIn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanelIn.Controls.Add(this.spinEditInSize, 1, 2);
            this.inoTableLayoutPanelIn.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanelIn.Controls.Add(this.spinEditInStartAddr, 1, 1);
            this.inoTableLayoutPanelIn.Controls.Add(this.labelControl5, 0, 2);
            this.inoTableLayoutPanelIn.Controls.Add(this.comboBoxIn, 1, 0);
            this.inoTableLayoutPanelIn.Controls.Add(this.labelControl6, 0, 1);
            this.inoTableLayoutPanelIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanelIn.Location = new System.Drawing.Point(3, 18);
            this.inoTableLayoutPanelIn.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanelIn.Name = "inoTableLayoutPanelIn";
            this.inoTableLayoutPanelIn.RowCount = 4;
            this.inoTableLayoutPanelIn.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanelIn.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanelIn.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanelIn.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanelIn.Size = new System.Drawing.Size(255, 125);
            this.inoTableLayoutPanelIn.TabIndex = 32;
            // 
            // inoTableLayoutPanelOut
            // 
            this.inoTableLayoutPanelOut.AutoSize = true;
            this.inoTableLayoutPanelOut.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanelOut.ColumnCount = 3;
            this.inoTableLayoutPanelOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanelOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanelOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanelOut.Controls.Add(this.spinEditOutSize, 1, 2);
            this.inoTableLayoutPanelOut.Controls.Add(this.labelControl2, 0, 0);
            this.inoTableLayoutPanelOut.Controls.Add(this.spinEditOutStartAddr, 1, 1);
            this.inoTableLayoutPanelOut.Controls.Add(this.labelControl7, 0, 2);
            this.inoTableLayoutPanelOut.Controls.Add(this.comboBoxOut, 1, 0);
            this.inoTableLayoutPanelOut.Controls.Add(this.labelControl4, 0, 1);
            this.inoTableLayoutPanelOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanelOut.Location = new System.Drawing.Point(3, 18);
            this.inoTableLayoutPanelOut.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanelOut.Name = "inoTableLayoutPanelOut";
            this.inoTableLayoutPanelOut.RowCount = 4;
            this.inoTableLayoutPanelOut.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanelOut.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanelOut.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanelOut.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanelOut.Size = new System.Drawing.Size(255, 125);
            this.inoTableLayoutPanelOut.TabIndex = 33;
            // 
            // DeviceNetSlaverPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMain);
            this.Name = "DeviceNetSlaverPage";
            this.Size = new System.Drawing.Size(923, 742);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSlaver)).EndInit();
            this.xtraTabControlSlaver.ResumeLayout(false);
            this.tabSlaver.ResumeLayout(false);
            this.tabSlaver.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textCommType.Properties)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditOutSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditOutStartAddr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxOut.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditInSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditInStartAddr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxIn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPollRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditNodeID.Properties)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.inoTableLayoutPanelMain.ResumeLayout(false);
            this.inoTableLayoutPanelMain.PerformLayout();
            this.inoTableLayoutPanelDeviceInfo.ResumeLayout(false);
            this.inoTableLayoutPanelDeviceInfo.PerformLayout();
            this.inoTableLayoutPanelCommon.ResumeLayout(false);
            this.inoTableLayoutPanelCommon.PerformLayout();
            this.inoTableLayoutPanelIn.ResumeLayout(false);
            this.inoTableLayoutPanelIn.PerformLayout();
            this.inoTableLayoutPanelOut.ResumeLayout(false);
            this.inoTableLayoutPanelOut.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelNodeId;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlSlaver;
        private DevExpress.XtraTab.XtraTabPage tabSlaver;
        private DevExpress.XtraEditors.SpinEdit spinEditNodeID;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label labelDesc;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label labelVendorName;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panelMain;
        private DevExpress.XtraEditors.SimpleButton simpleBtnConfirm;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelCommType;
        private System.Windows.Forms.Label labelProdType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelVendCode;
        private System.Windows.Forms.Label labelProdCode;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.TextEdit textPollRate;
        private System.Windows.Forms.GroupBox groupBox3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SpinEdit spinEditOutStartAddr;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxOut;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelAddressRange;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SpinEdit spinEditInStartAddr;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxIn;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textCommType;
        private DevExpress.XtraEditors.SpinEdit spinEditOutSize;
        private DevExpress.XtraEditors.SpinEdit spinEditInSize;
        private SyvaTia.Business.InoTableLayoutPanel inoTableLayoutPanelMain;
        private SyvaTia.Business.InoTableLayoutPanel inoTableLayoutPanelDeviceInfo;
        private SyvaTia.Business.InoTableLayoutPanel inoTableLayoutPanelCommon;
        private SyvaTia.Business.InoTableLayoutPanel inoTableLayoutPanelOut;
        private SyvaTia.Business.InoTableLayoutPanel inoTableLayoutPanelIn;
    }
}
