namespace Braneza.DralaRaLab.UI.View
{
    partial class IDTrajectoryInfoView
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
            this.JPosPage1P1 = new Braneza.DralaRaLab.UI.View.JPosBodyLabelTwoRows();
            this.panelIDTrajectoryInfo = new SyvaTia.Business.InoTableLayoutPanel();
            this.groupIDBtnTips = new SyvaTia.Business.InoGroupControl();
            this.evbevioTableLayoutPanel9 = new SyvaTia.Business.InoTableLayoutPanel();
            this.labelPage1BtnTips = new SyvaTia.Business.InoLabelControl();
            this.btnIDReCalibrate = new SyvaTia.Business.InoSimpleButton();
            this.groupIDTrajectoryInfo = new SyvaTia.Business.InoGroupControl();
            this.evbevioTableLayoutPanel5 = new SyvaTia.Business.InoTableLayoutPanel();
            this.JPosPage1P2 = new Braneza.DralaRaLab.UI.View.JPosBodyLabelTwoRows();
            this.labelPage1Tips = new SyvaTia.Business.InoLabelControl();
            this.labelPage1P2 = new SyvaTia.Business.InoLabelControl();
            this.labelNoTrajectoryInfo = new SyvaTia.Business.InoLabelControl();
            this.labelIsCalibOrNot = new SyvaTia.Business.InoLabelControl();
            this.labelCalibYOrN = new SyvaTia.Business.InoLabelControl();
            this.labelCalibTrajectory = new SyvaTia.Business.InoLabelControl();
            this.labelPage1P1 = new SyvaTia.Business.InoLabelControl();
            this.panelIDTrajectoryInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupIDBtnTips)).BeginInit();
            this.groupIDBtnTips.SuspendLayout();
            this.evbevioTableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupIDTrajectoryInfo)).BeginInit();
            this.groupIDTrajectoryInfo.SuspendLayout();
            this.evbevioTableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // JPosPage1P1
            // 
            this.JPosPage1P1.Location = new System.Drawing.Point(147, 91);
            this.JPosPage1P1.Margin = new System.Windows.Forms.Padding(5);
            this.JPosPage1P1.Name = "JPosPage1P1";
            this.JPosPage1P1.Size = new System.Drawing.Size(240, 42);
            this.JPosPage1P1.TabIndex = 103;
            this.JPosPage1P1.Text = UITools.GTR("J1:0.000 J2:0.000 J3:0.000 J4:0.000 J5:0.000 J6:0.000 ");
            // 
            // panelIDTrajectoryInfo
            // 
            this.panelIDTrajectoryInfo.AutoSize = true;
            this.panelIDTrajectoryInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelIDTrajectoryInfo.ColumnCount = 1;
            this.panelIDTrajectoryInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelIDTrajectoryInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelIDTrajectoryInfo.Controls.Add(this.groupIDBtnTips, 0, 1);
            this.panelIDTrajectoryInfo.Controls.Add(this.groupIDTrajectoryInfo, 0, 0);
            this.panelIDTrajectoryInfo.Location = new System.Drawing.Point(0, 0);
            this.panelIDTrajectoryInfo.Margin = new System.Windows.Forms.Padding(0);
            this.panelIDTrajectoryInfo.MinimumSize = new System.Drawing.Size(566, 266);
            this.panelIDTrajectoryInfo.Name = "panelIDTrajectoryInfo";
            this.panelIDTrajectoryInfo.RowCount = 2;
            this.panelIDTrajectoryInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelIDTrajectoryInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelIDTrajectoryInfo.Size = new System.Drawing.Size(576, 346);
            this.panelIDTrajectoryInfo.TabIndex = 101;
            // 
            // groupIDBtnTips
            // 
            this.groupIDBtnTips.AutoSize = true;
            this.groupIDBtnTips.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupIDBtnTips.Controls.Add(this.evbevioTableLayoutPanel9);
            this.groupIDBtnTips.Location = new System.Drawing.Point(5, 240);
            this.groupIDBtnTips.Margin = new System.Windows.Forms.Padding(5);
            this.groupIDBtnTips.MinimumSize = new System.Drawing.Size(566, 0);
            this.groupIDBtnTips.Name = "groupIDBtnTips";
            this.groupIDBtnTips.Padding = new System.Windows.Forms.Padding(5);
            this.groupIDBtnTips.Size = new System.Drawing.Size(566, 101);
            this.groupIDBtnTips.TabIndex = 1;
            this.groupIDBtnTips.Text = UITools.GTR("空载校准");
            // 
            // evbevioTableLayoutPanel9
            // 
            this.evbevioTableLayoutPanel9.AutoSize = true;
            this.evbevioTableLayoutPanel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.evbevioTableLayoutPanel9.ColumnCount = 4;
            this.evbevioTableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.evbevioTableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.evbevioTableLayoutPanel9.Controls.Add(this.labelPage1BtnTips, 2, 1);
            this.evbevioTableLayoutPanel9.Controls.Add(this.btnIDReCalibrate, 1, 1);
            this.evbevioTableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel9.Location = new System.Drawing.Point(7, 28);
            this.evbevioTableLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel9.Name = "evbevioTableLayoutPanel9";
            this.evbevioTableLayoutPanel9.RowCount = 3;
            this.evbevioTableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.evbevioTableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.evbevioTableLayoutPanel9.Size = new System.Drawing.Size(552, 66);
            this.evbevioTableLayoutPanel9.TabIndex = 101;
            // 
            // labelPage1BtnTips
            // 
            this.labelPage1BtnTips.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPage1BtnTips.Location = new System.Drawing.Point(143, 5);
            this.labelPage1BtnTips.Margin = new System.Windows.Forms.Padding(5);
            this.labelPage1BtnTips.Name = "labelPage1BtnTips";
            this.labelPage1BtnTips.Size = new System.Drawing.Size(355, 56);
            this.labelPage1BtnTips.TabIndex = 33;
            this.labelPage1BtnTips.Text = UITools.GTR("提示");
            // 
            // btnIDReCalibrate
            // 
            this.btnIDReCalibrate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnIDReCalibrate.AutoSize = true;
            this.btnIDReCalibrate.Location = new System.Drawing.Point(53, 20);
            this.btnIDReCalibrate.Margin = new System.Windows.Forms.Padding(5);
            this.btnIDReCalibrate.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnIDReCalibrate.Name = "btnIDReCalibrate";
            this.btnIDReCalibrate.Size = new System.Drawing.Size(80, 25);
            this.btnIDReCalibrate.TabIndex = 31;
            this.btnIDReCalibrate.Text = UITools.GTR("空载校准");
            // 
            // groupIDTrajectoryInfo
            // 
            this.groupIDTrajectoryInfo.AutoSize = true;
            this.groupIDTrajectoryInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupIDTrajectoryInfo.Controls.Add(this.evbevioTableLayoutPanel5);
            this.groupIDTrajectoryInfo.Location = new System.Drawing.Point(5, 5);
            this.groupIDTrajectoryInfo.Margin = new System.Windows.Forms.Padding(5);
            this.groupIDTrajectoryInfo.MinimumSize = new System.Drawing.Size(566, 0);
            this.groupIDTrajectoryInfo.Name = "groupIDTrajectoryInfo";
            this.groupIDTrajectoryInfo.Padding = new System.Windows.Forms.Padding(5);
            this.groupIDTrajectoryInfo.Size = new System.Drawing.Size(566, 225);
            this.groupIDTrajectoryInfo.TabIndex = 0;
            this.groupIDTrajectoryInfo.Text = UITools.GTR("轨迹信息");
            // 
            // evbevioTableLayoutPanel5
            // 
            this.evbevioTableLayoutPanel5.AutoSize = true;
            this.evbevioTableLayoutPanel5.ColumnCount = 3;
            this.evbevioTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.evbevioTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.evbevioTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.evbevioTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.evbevioTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.evbevioTableLayoutPanel5.Controls.Add(this.JPosPage1P2, 1, 5);
            this.evbevioTableLayoutPanel5.Controls.Add(this.labelPage1Tips, 0, 2);
            this.evbevioTableLayoutPanel5.Controls.Add(this.labelPage1P2, 0, 5);
            this.evbevioTableLayoutPanel5.Controls.Add(this.labelNoTrajectoryInfo, 1, 1);
            this.evbevioTableLayoutPanel5.Controls.Add(this.labelIsCalibOrNot, 0, 0);
            this.evbevioTableLayoutPanel5.Controls.Add(this.labelCalibYOrN, 1, 0);
            this.evbevioTableLayoutPanel5.Controls.Add(this.labelCalibTrajectory, 0, 1);
            this.evbevioTableLayoutPanel5.Controls.Add(this.labelPage1P1, 0, 3);
            this.evbevioTableLayoutPanel5.Controls.Add(this.JPosPage1P1, 1, 3);
            this.evbevioTableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel5.Location = new System.Drawing.Point(7, 28);
            this.evbevioTableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel5.Name = "evbevioTableLayoutPanel5";
            this.evbevioTableLayoutPanel5.RowCount = 9;
            this.evbevioTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel5.Size = new System.Drawing.Size(552, 190);
            this.evbevioTableLayoutPanel5.TabIndex = 31;
            // 
            // JPosPage1P2
            // 
            this.JPosPage1P2.Location = new System.Drawing.Point(147, 143);
            this.JPosPage1P2.Margin = new System.Windows.Forms.Padding(5);
            this.JPosPage1P2.Name = "JPosPage1P2";
            this.JPosPage1P2.Size = new System.Drawing.Size(240, 42);
            this.JPosPage1P2.TabIndex = 104;
            this.JPosPage1P2.Text = UITools.GTR("J1:0.000 J2:0.000 J3:0.000 J4:0.000 J5:0.000 J6:0.000 ");
            // 
            // labelPage1Tips
            // 
            this.labelPage1Tips.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPage1Tips.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPage1Tips.Appearance.Options.UseFont = true;
            this.evbevioTableLayoutPanel5.SetColumnSpan(this.labelPage1Tips, 2);
            this.labelPage1Tips.Location = new System.Drawing.Point(5, 53);
            this.labelPage1Tips.Margin = new System.Windows.Forms.Padding(5);
            this.labelPage1Tips.Name = "labelPage1Tips";
            this.labelPage1Tips.Size = new System.Drawing.Size(432, 28);
            this.labelPage1Tips.TabIndex = 3;
            this.labelPage1Tips.Text = UITools.GTR("※提示：空载校准轨迹同时也是带载辨识轨迹，请确保安装负载后以下轨迹可达。\r\n            如不可达，可点" +
    "击【空载校准】按钮，进行重新校准。");
            this.labelPage1Tips.Visible = false;
            // 
            // labelPage1P2
            // 
            this.labelPage1P2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPage1P2.Location = new System.Drawing.Point(5, 157);
            this.labelPage1P2.Margin = new System.Windows.Forms.Padding(5);
            this.labelPage1P2.Name = "labelPage1P2";
            this.labelPage1P2.Size = new System.Drawing.Size(54, 14);
            this.labelPage1P2.TabIndex = 17;
            this.labelPage1P2.Text = UITools.GTR("校准点P2:");
            this.labelPage1P2.Visible = false;
            // 
            // labelNoTrajectoryInfo
            // 
            this.labelNoTrajectoryInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNoTrajectoryInfo.Location = new System.Drawing.Point(147, 29);
            this.labelNoTrajectoryInfo.Margin = new System.Windows.Forms.Padding(5);
            this.labelNoTrajectoryInfo.Name = "labelNoTrajectoryInfo";
            this.labelNoTrajectoryInfo.Size = new System.Drawing.Size(12, 14);
            this.labelNoTrajectoryInfo.TabIndex = 30;
            this.labelNoTrajectoryInfo.Text = UITools.GTR("无");
            // 
            // labelIsCalibOrNot
            // 
            this.labelIsCalibOrNot.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIsCalibOrNot.Location = new System.Drawing.Point(5, 5);
            this.labelIsCalibOrNot.Margin = new System.Windows.Forms.Padding(5);
            this.labelIsCalibOrNot.Name = "labelIsCalibOrNot";
            this.labelIsCalibOrNot.Size = new System.Drawing.Size(120, 14);
            this.labelIsCalibOrNot.TabIndex = 0;
            this.labelIsCalibOrNot.Text = UITools.GTR("是否已进行空载校准：");
            // 
            // labelCalibYOrN
            // 
            this.labelCalibYOrN.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCalibYOrN.Location = new System.Drawing.Point(147, 5);
            this.labelCalibYOrN.Margin = new System.Windows.Forms.Padding(5);
            this.labelCalibYOrN.Name = "labelCalibYOrN";
            this.labelCalibYOrN.Size = new System.Drawing.Size(12, 14);
            this.labelCalibYOrN.TabIndex = 1;
            this.labelCalibYOrN.Text = UITools.GTR("否");
            // 
            // labelCalibTrajectory
            // 
            this.labelCalibTrajectory.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCalibTrajectory.Location = new System.Drawing.Point(5, 29);
            this.labelCalibTrajectory.Margin = new System.Windows.Forms.Padding(5);
            this.labelCalibTrajectory.Name = "labelCalibTrajectory";
            this.labelCalibTrajectory.Size = new System.Drawing.Size(132, 14);
            this.labelCalibTrajectory.TabIndex = 2;
            this.labelCalibTrajectory.Text = UITools.GTR("已完成的空载校准轨迹：");
            // 
            // labelPage1P1
            // 
            this.labelPage1P1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPage1P1.Location = new System.Drawing.Point(5, 105);
            this.labelPage1P1.Margin = new System.Windows.Forms.Padding(5);
            this.labelPage1P1.Name = "labelPage1P1";
            this.labelPage1P1.Size = new System.Drawing.Size(54, 14);
            this.labelPage1P1.TabIndex = 4;
            this.labelPage1P1.Text = UITools.GTR("校准点P1:");
            this.labelPage1P1.Visible = false;
            // 
            // IDTrajectoryInfoView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelIDTrajectoryInfo);
            this.DoubleBuffered = true;
            this.Name = "IDTrajectoryInfoView";
            this.Size = new System.Drawing.Size(576, 346);
            this.panelIDTrajectoryInfo.ResumeLayout(false);
            this.panelIDTrajectoryInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupIDBtnTips)).EndInit();
            this.groupIDBtnTips.ResumeLayout(false);
            this.groupIDBtnTips.PerformLayout();
            this.evbevioTableLayoutPanel9.ResumeLayout(false);
            this.evbevioTableLayoutPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupIDTrajectoryInfo)).EndInit();
            this.groupIDTrajectoryInfo.ResumeLayout(false);
            this.groupIDTrajectoryInfo.PerformLayout();
            this.evbevioTableLayoutPanel5.ResumeLayout(false);
            this.evbevioTableLayoutPanel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public SyvaTia.Business.InoTableLayoutPanel panelIDTrajectoryInfo;
        public SyvaTia.Business.InoGroupControl groupIDBtnTips;
        public SyvaTia.Business.InoTableLayoutPanel evbevioTableLayoutPanel9;
        public SyvaTia.Business.InoLabelControl labelPage1BtnTips;
        public SyvaTia.Business.InoSimpleButton btnIDReCalibrate;
        public SyvaTia.Business.InoGroupControl groupIDTrajectoryInfo;
        public SyvaTia.Business.InoTableLayoutPanel evbevioTableLayoutPanel5;
        public SyvaTia.Business.InoLabelControl labelPage1Tips;
        public SyvaTia.Business.InoLabelControl labelPage1P2;
        public SyvaTia.Business.InoLabelControl labelNoTrajectoryInfo;
        public SyvaTia.Business.InoLabelControl labelIsCalibOrNot;
        public SyvaTia.Business.InoLabelControl labelCalibYOrN;
        public SyvaTia.Business.InoLabelControl labelCalibTrajectory;
        public SyvaTia.Business.InoLabelControl labelPage1P1;
        public JPosBodyLabelTwoRows JPosPage1P1;
        public JPosBodyLabelTwoRows JPosPage1P2;
    }
}
