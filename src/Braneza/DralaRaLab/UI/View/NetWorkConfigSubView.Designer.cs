using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class NetWorkConfigSubView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.radioBtnGetUnderIp = new InoRadioButton();
            this.radioBtnGetIpAuto = new InoRadioButton();
            this.labelIp = new InoLabelControl();
            this.textEdit_Ip = new InoTextEdit();
            this.labelIpSecondInfo = new InoLabelControl();
            this.IpFirstInfo = new InoGroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IpFirstInfo)).BeginInit();
            this.IpFirstInfo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioBtnGetUnderIp
            // 
            this.radioBtnGetUnderIp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioBtnGetUnderIp.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.radioBtnGetUnderIp, 2);
            this.radioBtnGetUnderIp.Location = new System.Drawing.Point(5, 57);
            this.radioBtnGetUnderIp.Margin = new System.Windows.Forms.Padding(5);
            this.radioBtnGetUnderIp.Name = "radioBtnGetUnderIp";
            this.radioBtnGetUnderIp.Size = new System.Drawing.Size(128, 18);
            this.radioBtnGetUnderIp.TabIndex = 16;
            this.radioBtnGetUnderIp.Tag = "1";
            this.radioBtnGetUnderIp.Text = UITools.GTR("使用下面的 IP 地址");
            this.radioBtnGetUnderIp.UseVisualStyleBackColor = true;
            this.radioBtnGetUnderIp.CheckedChanged += new System.EventHandler(this.radioBtnGetIp_CheckedChanged);
            // 
            // radioBtnGetIpAuto
            // 
            this.radioBtnGetIpAuto.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioBtnGetIpAuto.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.radioBtnGetIpAuto, 2);
            this.radioBtnGetIpAuto.Location = new System.Drawing.Point(5, 29);
            this.radioBtnGetIpAuto.Margin = new System.Windows.Forms.Padding(5);
            this.radioBtnGetIpAuto.Name = "radioBtnGetIpAuto";
            this.radioBtnGetIpAuto.Size = new System.Drawing.Size(116, 18);
            this.radioBtnGetIpAuto.TabIndex = 15;
            this.radioBtnGetIpAuto.Tag = "0";
            this.radioBtnGetIpAuto.Text = UITools.GTR("自动获取 IP 地址");
            this.radioBtnGetIpAuto.UseVisualStyleBackColor = true;
            this.radioBtnGetIpAuto.CheckedChanged += new System.EventHandler(this.radioBtnGetIp_CheckedChanged);
            // 
            // labelIp
            // 
            this.labelIp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIp.Location = new System.Drawing.Point(5, 88);
            this.labelIp.Margin = new System.Windows.Forms.Padding(5);
            this.labelIp.Name = "labelIp";
            this.labelIp.Size = new System.Drawing.Size(51, 14);
            this.labelIp.TabIndex = 11;
            this.labelIp.Text = UITools.GTR("IP 地址：");
            // 
            // textEdit_Ip
            // 
            this.textEdit_Ip.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_Ip.Location = new System.Drawing.Point(66, 85);
            this.textEdit_Ip.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_Ip.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_Ip.Name = "textEdit_Ip";
            this.textEdit_Ip.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Ip.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Ip.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.textEdit_Ip.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textEdit_Ip.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textEdit_Ip.Properties.MaskSettings.Set("mask", "(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)");
            this.textEdit_Ip.Properties.MaskSettings.Set("showPlaceholders", false);
            this.textEdit_Ip.Size = new System.Drawing.Size(157, 20);
            this.textEdit_Ip.TabIndex = 17;
            // 
            // labelIpSecondInfo
            // 
            this.labelIpSecondInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIpSecondInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelIpSecondInfo.Appearance.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            this.labelIpSecondInfo.Appearance.Options.UseFont = true;
            this.labelIpSecondInfo.Appearance.Options.UseForeColor = true;
            this.labelIpSecondInfo.Location = new System.Drawing.Point(15, 188);
            this.labelIpSecondInfo.Margin = new System.Windows.Forms.Padding(15, 5, 5, 5);
            this.labelIpSecondInfo.Name = "labelIpSecondInfo";
            this.labelIpSecondInfo.Size = new System.Drawing.Size(85, 14);
            this.labelIpSecondInfo.TabIndex = 19;
            this.labelIpSecondInfo.Text = UITools.GTR("网口2   未连接");
            // 
            // IpFirstInfo
            // 
            this.IpFirstInfo.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.IpFirstInfo.AppearanceCaption.Options.UseFont = true;
            this.IpFirstInfo.AutoSize = true;
            this.IpFirstInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.IpFirstInfo.Controls.Add(this.tableLayoutPanel1);
            this.IpFirstInfo.Location = new System.Drawing.Point(5, 5);
            this.IpFirstInfo.Margin = new System.Windows.Forms.Padding(5);
            this.IpFirstInfo.Name = "IpFirstInfo";
            this.IpFirstInfo.Padding = new System.Windows.Forms.Padding(5);
            this.IpFirstInfo.Size = new System.Drawing.Size(242, 143);
            this.IpFirstInfo.TabIndex = 22;
            this.IpFirstInfo.Text = UITools.GTR("网口1   动态 IP：0.0.0.0");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.radioBtnGetUnderIp, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.radioBtnGetIpAuto, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelIp, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textEdit_Ip, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(7, 26);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(228, 110);
            this.tableLayoutPanel1.TabIndex = 23;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel1.SetColumnSpan(this.labelControl1, 2);
            this.labelControl1.Location = new System.Drawing.Point(5, 5);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(63, 14);
            this.labelControl1.TabIndex = 9;
            this.labelControl1.Text = UITools.GTR("IP 获取方式");
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.labelIpSecondInfo, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.IpFirstInfo, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(5, 5);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(252, 207);
            this.tableLayoutPanel2.TabIndex = 25;
            // 
            // NetWorkConfigSubView
            // 
            this.Load += new System.EventHandler(this.NetWorkConfigSubView_Load);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel2);
            this.DoubleBuffered = true;
            this.Name = "NetWorkConfigSubView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(265, 220);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IpFirstInfo)).EndInit();
            this.IpFirstInfo.ResumeLayout(false);
            this.IpFirstInfo.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private InoRadioButton radioBtnGetUnderIp;
        private InoRadioButton radioBtnGetIpAuto;
        private InoLabelControl labelIp;
        private InoTextEdit textEdit_Ip;
        private InoLabelControl labelIpSecondInfo;
        private InoGroupControl IpFirstInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    }
}
