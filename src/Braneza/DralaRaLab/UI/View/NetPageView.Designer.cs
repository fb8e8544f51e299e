using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class NetPageView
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.updateBspCheckEdit = new InoCheckEdit();
            this.rcTypeCfgGroup = new InoGroupControl();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            this.manualCfgRadio = new InoRadioButton();
            this.autoCfgRadio = new InoRadioButton();
            this.groupControl1 = new InoGroupControl();
            this.inoTableLayoutPanel3 = new InoTableLayoutPanel();
            this.updateRadio = new InoRadioButton();
            this.installRadio = new InoRadioButton();
            this.startBtn = new InoSimpleButton();
            this.rcIpText = new InoTextEdit();
            this.labelControl1 = new InoLabelControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.inoLabelControl5 = new InoLabelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.inoLabelControl1 = new InoLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.updateBspCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcTypeCfgGroup)).BeginInit();
            this.rcTypeCfgGroup.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.inoTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rcIpText.Properties)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // updateBspCheckEdit
            // 
            this.updateBspCheckEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.updateBspCheckEdit, 2);
            this.updateBspCheckEdit.Location = new System.Drawing.Point(240, 300);
            this.updateBspCheckEdit.Margin = new System.Windows.Forms.Padding(5);
            this.updateBspCheckEdit.Name = "updateBspCheckEdit";
            this.updateBspCheckEdit.Properties.AutoWidth = true;
            this.updateBspCheckEdit.Properties.Caption = UITools.GTR("更新底层系统镜像");
            this.updateBspCheckEdit.Size = new System.Drawing.Size(118, 19);
            this.updateBspCheckEdit.TabIndex = 12;
            this.updateBspCheckEdit.CheckedChanged += new System.EventHandler(this.updateBspCheckEdit_CheckedChanged);
            // 
            // rcTypeCfgGroup
            // 
            this.rcTypeCfgGroup.AutoSize = true;
            this.inoTableLayoutPanel1.SetColumnSpan(this.rcTypeCfgGroup, 2);
            this.rcTypeCfgGroup.Controls.Add(this.inoTableLayoutPanel2);
            this.rcTypeCfgGroup.Location = new System.Drawing.Point(240, 201);
            this.rcTypeCfgGroup.Margin = new System.Windows.Forms.Padding(5);
            this.rcTypeCfgGroup.MinimumSize = new System.Drawing.Size(266, 0);
            this.rcTypeCfgGroup.Name = "rcTypeCfgGroup";
            this.rcTypeCfgGroup.Padding = new System.Windows.Forms.Padding(5);
            this.rcTypeCfgGroup.Size = new System.Drawing.Size(266, 89);
            this.rcTypeCfgGroup.TabIndex = 11;
            this.rcTypeCfgGroup.Text = UITools.GTR("机器人型号配置");
            this.rcTypeCfgGroup.Visible = false;
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.ColumnCount = 2;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.manualCfgRadio, 0, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.autoCfgRadio, 0, 0);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(7, 26);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 3;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(252, 56);
            this.inoTableLayoutPanel2.TabIndex = 2;
            // 
            // manualCfgRadio
            // 
            this.manualCfgRadio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.manualCfgRadio.AutoSize = true;
            this.manualCfgRadio.Location = new System.Drawing.Point(5, 33);
            this.manualCfgRadio.Margin = new System.Windows.Forms.Padding(5);
            this.manualCfgRadio.Name = "manualCfgRadio";
            this.manualCfgRadio.Size = new System.Drawing.Size(73, 18);
            this.manualCfgRadio.TabIndex = 1;
            this.manualCfgRadio.Text = UITools.GTR("手动修改");
            this.manualCfgRadio.UseVisualStyleBackColor = true;
            // 
            // autoCfgRadio
            // 
            this.autoCfgRadio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.autoCfgRadio.AutoSize = true;
            this.autoCfgRadio.Checked = true;
            this.autoCfgRadio.Location = new System.Drawing.Point(5, 5);
            this.autoCfgRadio.Margin = new System.Windows.Forms.Padding(5);
            this.autoCfgRadio.Name = "autoCfgRadio";
            this.autoCfgRadio.Size = new System.Drawing.Size(97, 18);
            this.autoCfgRadio.TabIndex = 0;
            this.autoCfgRadio.TabStop = true;
            this.autoCfgRadio.Text = UITools.GTR("使用当前设置");
            this.autoCfgRadio.UseVisualStyleBackColor = true;
            // 
            // groupControl1
            // 
            this.groupControl1.AutoSize = true;
            this.inoTableLayoutPanel1.SetColumnSpan(this.groupControl1, 2);
            this.groupControl1.Controls.Add(this.inoTableLayoutPanel3);
            this.groupControl1.Location = new System.Drawing.Point(240, 102);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl1.MinimumSize = new System.Drawing.Size(266, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl1.Size = new System.Drawing.Size(266, 89);
            this.groupControl1.TabIndex = 10;
            this.groupControl1.Text = UITools.GTR("版本更新方式");
            // 
            // inoTableLayoutPanel3
            // 
            this.inoTableLayoutPanel3.AutoSize = true;
            this.inoTableLayoutPanel3.ColumnCount = 2;
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel3.Controls.Add(this.updateRadio, 0, 1);
            this.inoTableLayoutPanel3.Controls.Add(this.installRadio, 0, 0);
            this.inoTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel3.Location = new System.Drawing.Point(7, 26);
            this.inoTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel3.Name = "inoTableLayoutPanel3";
            this.inoTableLayoutPanel3.RowCount = 3;
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.Size = new System.Drawing.Size(252, 56);
            this.inoTableLayoutPanel3.TabIndex = 3;
            // 
            // updateRadio
            // 
            this.updateRadio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.updateRadio.AutoSize = true;
            this.updateRadio.Location = new System.Drawing.Point(5, 33);
            this.updateRadio.Margin = new System.Windows.Forms.Padding(5);
            this.updateRadio.Name = "updateRadio";
            this.updateRadio.Size = new System.Drawing.Size(49, 18);
            this.updateRadio.TabIndex = 0;
            this.updateRadio.Text = UITools.GTR("升级");
            this.updateRadio.UseVisualStyleBackColor = true;
            // 
            // installRadio
            // 
            this.installRadio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.installRadio.AutoSize = true;
            this.installRadio.Checked = true;
            this.installRadio.Location = new System.Drawing.Point(5, 5);
            this.installRadio.Margin = new System.Windows.Forms.Padding(5);
            this.installRadio.Name = "installRadio";
            this.installRadio.Size = new System.Drawing.Size(49, 18);
            this.installRadio.TabIndex = 0;
            this.installRadio.TabStop = true;
            this.installRadio.Text = UITools.GTR("刷机");
            this.installRadio.UseVisualStyleBackColor = true;
            this.installRadio.Visible = false;
            this.installRadio.CheckedChanged += new System.EventHandler(this.installRadio_CheckedChanged);
            // 
            // startBtn
            // 
            this.startBtn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.startBtn.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.startBtn.Appearance.Options.UseFont = true;
            this.startBtn.AutoSize = true;
            this.inoTableLayoutPanel1.SetColumnSpan(this.startBtn, 2);
            this.startBtn.Location = new System.Drawing.Point(240, 389);
            this.startBtn.Margin = new System.Windows.Forms.Padding(5);
            this.startBtn.MinimumSize = new System.Drawing.Size(80, 25);
            this.startBtn.Name = "startBtn";
            this.startBtn.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.startBtn.Size = new System.Drawing.Size(80, 26);
            this.startBtn.TabIndex = 8;
            this.startBtn.Text = UITools.GTR("启动");
            this.startBtn.Click += new System.EventHandler(this.startBtn_Click);
            // 
            // rcIpText
            // 
            this.rcIpText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rcIpText.EditValue = "192.168.23.25";
            this.rcIpText.Location = new System.Drawing.Point(297, 72);
            this.rcIpText.Margin = new System.Windows.Forms.Padding(5);
            this.rcIpText.MinimumSize = new System.Drawing.Size(70, 20);
            this.rcIpText.Name = "rcIpText";
            this.rcIpText.Properties.Appearance.Options.UseTextOptions = true;
            this.rcIpText.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rcIpText.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.rcIpText.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.rcIpText.Properties.MaskSettings.Set("allowBlankInput", true);
            this.rcIpText.Properties.MaskSettings.Set("mask", "(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0" +
        "-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)");
            this.rcIpText.Properties.MaskSettings.Set("showPlaceholders", false);
            this.rcIpText.Size = new System.Drawing.Size(109, 20);
            this.rcIpText.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(240, 75);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(47, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = UITools.GTR("控制器IP");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 5;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 2, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.inoLabelControl5, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.rcIpText, 3, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.startBtn, 2, 7);
            this.inoTableLayoutPanel1.Controls.Add(this.groupControl1, 2, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.updateBspCheckEdit, 2, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.rcTypeCfgGroup, 2, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.inoLabelControl1, 1, 9);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 10;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(511, 505);
            this.inoTableLayoutPanel1.TabIndex = 1;
            // 
            // inoLabelControl5
            // 
            this.inoLabelControl5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoLabelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.inoLabelControl5.Appearance.Options.UseFont = true;
            this.inoTableLayoutPanel1.SetColumnSpan(this.inoLabelControl5, 3);
            this.inoLabelControl5.Location = new System.Drawing.Point(210, 5);
            this.inoLabelControl5.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl5.Name = "inoLabelControl5";
            this.inoLabelControl5.Size = new System.Drawing.Size(100, 27);
            this.inoLabelControl5.TabIndex = 17;
            this.inoLabelControl5.Text = UITools.GTR("网络更新:");
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(146)))), ((int)(((byte)(30)))));
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.MinimumSize = new System.Drawing.Size(199, 499);
            this.panel1.Name = "panel1";
            this.inoTableLayoutPanel1.SetRowSpan(this.panel1, 10);
            this.panel1.Size = new System.Drawing.Size(199, 499);
            this.panel1.TabIndex = 19;
            // 
            // inoLabelControl1
            // 
            this.inoLabelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.inoLabelControl1, 3);
            this.inoLabelControl1.Location = new System.Drawing.Point(210, 486);
            this.inoLabelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl1.Name = "inoLabelControl1";
            this.inoLabelControl1.Size = new System.Drawing.Size(240, 14);
            this.inoLabelControl1.TabIndex = 18;
            this.inoLabelControl1.Text = UITools.GTR("完成机器人控制器的网络更新以便进入下一步");
            // 
            // NetPageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "NetPageView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(521, 515);
            ((System.ComponentModel.ISupportInitialize)(this.updateBspCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcTypeCfgGroup)).EndInit();
            this.rcTypeCfgGroup.ResumeLayout(false);
            this.rcTypeCfgGroup.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.inoTableLayoutPanel3.ResumeLayout(false);
            this.inoTableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rcIpText.Properties)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private InoRadioButton updateRadio;
        private InoTextEdit rcIpText;
        private InoLabelControl labelControl1;
        private InoSimpleButton startBtn;
        private event System.EventHandler StartEvent;
        private InoGroupControl groupControl1;
        private InoRadioButton installRadio;
        private InoGroupControl rcTypeCfgGroup;
        private InoRadioButton manualCfgRadio;
        private InoRadioButton autoCfgRadio;
        private InoCheckEdit updateBspCheckEdit;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoLabelControl inoLabelControl1;
        private InoLabelControl inoLabelControl5;
        private InoTableLayoutPanel inoTableLayoutPanel3;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
    }
}
