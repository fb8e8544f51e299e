using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    partial class SlavePage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.slaveTitleLabel = new InoLabelControl();
            this.masterIPLabel = new InoLabelControl();
            this.slaveIPLabel = new InoLabelControl();
            this.deviceIndexLabel = new InoLabelControl();
            this.connStateLabel = new InoLabelControl();
            this.curSlaveIPAndPort = new InoLabelControl();
            this.curSlaveConnStatus = new InoLabelControl();
            this.masterIP = new InoTextEdit();
            this.curSlaveID = new InoTextEdit();
            this.btnConnectAndDisconnect = new InoSimpleButton();
            this.btnSave = new InoSimpleButton();
            this.btnBack = new InoSimpleButton();
            this.pictureEdit = new InoPictureEdit();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.masterIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.curSlaveID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // slaveTitleLabel
            // 
            this.slaveTitleLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.slaveTitleLabel.Location = new System.Drawing.Point(5, 5);
            this.slaveTitleLabel.Margin = new System.Windows.Forms.Padding(5);
            this.slaveTitleLabel.Name = "slaveTitleLabel";
            this.slaveTitleLabel.Size = new System.Drawing.Size(79, 14);
            this.slaveTitleLabel.TabIndex = 3;
            this.slaveTitleLabel.Text = UITools.GTR("传送带0：从控");
            // 
            // masterIPLabel
            // 
            this.masterIPLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.masterIPLabel.Location = new System.Drawing.Point(5, 216);
            this.masterIPLabel.Margin = new System.Windows.Forms.Padding(5);
            this.masterIPLabel.Name = "masterIPLabel";
            this.masterIPLabel.Size = new System.Drawing.Size(83, 14);
            this.masterIPLabel.TabIndex = 11;
            this.masterIPLabel.Text = UITools.GTR("主控设备IP地址");
            // 
            // slaveIPLabel
            // 
            this.slaveIPLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.slaveIPLabel.Location = new System.Drawing.Point(5, 243);
            this.slaveIPLabel.Margin = new System.Windows.Forms.Padding(5);
            this.slaveIPLabel.Name = "slaveIPLabel";
            this.slaveIPLabel.Size = new System.Drawing.Size(83, 14);
            this.slaveIPLabel.TabIndex = 12;
            this.slaveIPLabel.Text = UITools.GTR("从控设备IP地址");
            // 
            // deviceIndexLabel
            // 
            this.deviceIndexLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.deviceIndexLabel.Location = new System.Drawing.Point(5, 270);
            this.deviceIndexLabel.Margin = new System.Windows.Forms.Padding(5);
            this.deviceIndexLabel.Name = "deviceIndexLabel";
            this.deviceIndexLabel.Size = new System.Drawing.Size(48, 14);
            this.deviceIndexLabel.TabIndex = 13;
            this.deviceIndexLabel.Text = UITools.GTR("成员索引");
            // 
            // connStateLabel
            // 
            this.connStateLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.connStateLabel.Location = new System.Drawing.Point(5, 297);
            this.connStateLabel.Margin = new System.Windows.Forms.Padding(5);
            this.connStateLabel.Name = "connStateLabel";
            this.connStateLabel.Size = new System.Drawing.Size(48, 14);
            this.connStateLabel.TabIndex = 14;
            this.connStateLabel.Text = UITools.GTR("连接状态");
            // 
            // curSlaveIPAndPort
            // 
            this.curSlaveIPAndPort.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.curSlaveIPAndPort, 2);
            this.curSlaveIPAndPort.Location = new System.Drawing.Point(98, 243);
            this.curSlaveIPAndPort.Margin = new System.Windows.Forms.Padding(5);
            this.curSlaveIPAndPort.Name = "curSlaveIPAndPort";
            this.curSlaveIPAndPort.Size = new System.Drawing.Size(51, 14);
            this.curSlaveIPAndPort.TabIndex = 15;
            this.curSlaveIPAndPort.Text = UITools.GTR("0.0.0.0:0");
            // 
            // curSlaveConnStatus
            // 
            this.curSlaveConnStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.curSlaveConnStatus, 2);
            this.curSlaveConnStatus.Location = new System.Drawing.Point(98, 297);
            this.curSlaveConnStatus.Margin = new System.Windows.Forms.Padding(5);
            this.curSlaveConnStatus.Name = "curSlaveConnStatus";
            this.curSlaveConnStatus.Size = new System.Drawing.Size(36, 14);
            this.curSlaveConnStatus.TabIndex = 16;
            this.curSlaveConnStatus.Text = UITools.GTR("未连接");
            // 
            // masterIP
            // 
            this.masterIP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.masterIP, 2);
            this.masterIP.EditValue = "0.0.0.0";
            this.masterIP.Location = new System.Drawing.Point(98, 213);
            this.masterIP.Margin = new System.Windows.Forms.Padding(5);
            this.masterIP.MinimumSize = new System.Drawing.Size(70, 20);
            this.masterIP.Name = "masterIP";
            this.masterIP.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.masterIP.Properties.Appearance.Options.UseTextOptions = true;
            this.masterIP.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.masterIP.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.masterIP.Properties.MaskSettings.Set("mask", "(([01]?[0-9]?[0-9])|(2[0-4][0-9])|(25[0-5]))\\.(([01]?[0-9]?[0-9])|(2[0-4][0-9])|(25[0-5]))\\.(([01]?[0-9]?[0-9])|(2[0-4][0-9])|(25[0-5]))\\.(([01]?[0-9]?[0-9])|(2[0-4][0-9])|(25[0-5]))");
            this.masterIP.Size = new System.Drawing.Size(114, 20);
            this.masterIP.TabIndex = 17;
            this.masterIP.EditValueChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // curSlaveID
            // 
            this.curSlaveID.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.curSlaveID, 2);
            this.curSlaveID.EditValue = "2";
            this.curSlaveID.Location = new System.Drawing.Point(98, 267);
            this.curSlaveID.Margin = new System.Windows.Forms.Padding(5);
            this.curSlaveID.MinimumSize = new System.Drawing.Size(70, 20);
            this.curSlaveID.Name = "curSlaveID";
            this.curSlaveID.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.curSlaveID.Properties.Appearance.Options.UseTextOptions = true;
            this.curSlaveID.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.curSlaveID.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.curSlaveID.Properties.MaskSettings.Set("mask", "((-)?[2-5])");
            this.curSlaveID.Properties.MaskSettings.Set("showPlaceholders", false);
            this.curSlaveID.Size = new System.Drawing.Size(114, 20);
            this.curSlaveID.TabIndex = 18;
            this.curSlaveID.EditValueChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // btnConnectAndDisconnect
            // 
            this.btnConnectAndDisconnect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnConnectAndDisconnect.AutoSize = true;
            this.btnConnectAndDisconnect.Location = new System.Drawing.Point(5, 341);
            this.btnConnectAndDisconnect.Margin = new System.Windows.Forms.Padding(5);
            this.btnConnectAndDisconnect.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnConnectAndDisconnect.Name = "btnConnectAndDisconnect";
            this.btnConnectAndDisconnect.Size = new System.Drawing.Size(80, 25);
            this.btnConnectAndDisconnect.TabIndex = 19;
            this.btnConnectAndDisconnect.Text = UITools.GTR("连接");
            this.btnConnectAndDisconnect.Click += new System.EventHandler(this.btnConnAndDisconnClicked);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSave.AutoSize = true;
            this.btnSave.Location = new System.Drawing.Point(98, 341);
            this.btnSave.Margin = new System.Windows.Forms.Padding(5);
            this.btnSave.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 25);
            this.btnSave.TabIndex = 20;
            this.btnSave.Text = UITools.GTR("保存");
            this.btnSave.Click += new System.EventHandler(this.btnSaveClicked);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBack.AutoSize = true;
            this.btnBack.Location = new System.Drawing.Point(188, 341);
            this.btnBack.Margin = new System.Windows.Forms.Padding(5);
            this.btnBack.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(80, 25);
            this.btnBack.TabIndex = 21;
            this.btnBack.Text = UITools.GTR("返回");
            this.btnBack.Click += new System.EventHandler(this.btnBackClicked);
            // 
            // pictureEdit
            // 
            this.pictureEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.pictureEdit, 4);
            this.pictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit.Location = new System.Drawing.Point(5, 49);
            this.pictureEdit.Margin = new System.Windows.Forms.Padding(5);
            this.pictureEdit.MinimumSize = new System.Drawing.Size(411, 154);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Properties.AllowFocused = false;
            this.pictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit.Size = new System.Drawing.Size(411, 154);
            this.pictureEdit.TabIndex = 22;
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
            this.inoTableLayoutPanel1.Controls.Add(this.masterIPLabel, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.pictureEdit, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.masterIP, 1, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.slaveIPLabel, 0, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.curSlaveIPAndPort, 1, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.deviceIndexLabel, 0, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.curSlaveConnStatus, 1, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.curSlaveID, 1, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.connStateLabel, 0, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.slaveTitleLabel, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnConnectAndDisconnect, 0, 8);
            this.inoTableLayoutPanel1.Controls.Add(this.btnSave, 1, 8);
            this.inoTableLayoutPanel1.Controls.Add(this.btnBack, 2, 8);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 10;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(421, 371);
            this.inoTableLayoutPanel1.TabIndex = 23;
            // 
            // SlavePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "SlavePage";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(441, 391);
            ((System.ComponentModel.ISupportInitialize)(this.masterIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.curSlaveID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private InoLabelControl slaveTitleLabel;
        private InoLabelControl masterIPLabel;
        private InoLabelControl slaveIPLabel;
        private InoLabelControl deviceIndexLabel;
        private InoLabelControl connStateLabel;
        private InoLabelControl curSlaveIPAndPort;
        private InoLabelControl curSlaveConnStatus;
        private InoTextEdit masterIP;
        private InoTextEdit curSlaveID;
        private InoSimpleButton btnConnectAndDisconnect;
        private InoSimpleButton btnSave;
        private InoSimpleButton btnBack;
        private InoPictureEdit pictureEdit;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
