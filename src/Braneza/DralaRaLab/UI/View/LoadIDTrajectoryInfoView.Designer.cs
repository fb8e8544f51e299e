using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class LoadIDTrajectoryInfoView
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
            this.groupIDTrajectoryInfo = new InoGroupControl();
            this.tableLayoutPanel3 = new InoTableLayoutPanel();
            this.JPosPage1P2 = new JPosBodyLabelTwoRows();
            this.JPosPage1P1 = new JPosBodyLabelTwoRows();
            this.labelPage1P2 = new InoLabelControl();
            this.labelNoTrajectoryInfo = new InoLabelControl();
            this.labelCalibYOrN = new InoLabelControl();
            this.labelPage1Tips = new InoLabelControl();
            this.labelPage1P1 = new InoLabelControl();
            this.labelIsCalibOrNot = new InoLabelControl();
            this.labelCalibTrajectory = new InoLabelControl();
            this.groupIDBtnTips = new InoGroupControl();
            this.tableLayoutPanel15 = new InoTableLayoutPanel();
            this.labelPage1BtnTips = new InoLabelControl();
            this.btnIDReCalibrate = new InoSimpleButton();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.groupIDTrajectoryInfo)).BeginInit();
            this.groupIDTrajectoryInfo.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupIDBtnTips)).BeginInit();
            this.groupIDBtnTips.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupIDTrajectoryInfo
            // 
            this.groupIDTrajectoryInfo.AutoSize = true;
            this.groupIDTrajectoryInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupIDTrajectoryInfo.Controls.Add(this.tableLayoutPanel3);
            this.groupIDTrajectoryInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupIDTrajectoryInfo.Location = new System.Drawing.Point(5, 5);
            this.groupIDTrajectoryInfo.Margin = new System.Windows.Forms.Padding(5);
            this.groupIDTrajectoryInfo.MinimumSize = new System.Drawing.Size(560, 0);
            this.groupIDTrajectoryInfo.Name = "groupIDTrajectoryInfo";
            this.groupIDTrajectoryInfo.Padding = new System.Windows.Forms.Padding(5);
            this.groupIDTrajectoryInfo.Size = new System.Drawing.Size(560, 255);
            this.groupIDTrajectoryInfo.TabIndex = 1;
            this.groupIDTrajectoryInfo.Text = UITools.GTR("轨迹信息");
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Controls.Add(this.JPosPage1P2, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.JPosPage1P1, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.labelPage1P2, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.labelNoTrajectoryInfo, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelCalibYOrN, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelPage1Tips, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelPage1P1, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.labelIsCalibOrNot, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelCalibTrajectory, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(7, 28);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 6;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(546, 220);
            this.tableLayoutPanel3.TabIndex = 31;
            // 
            // JPosPage1P2
            // 
            this.JPosPage1P2.Location = new System.Drawing.Point(167, 173);
            this.JPosPage1P2.Margin = new System.Windows.Forms.Padding(5);
            this.JPosPage1P2.Name = "JPosPage1P2";
            this.JPosPage1P2.Size = new System.Drawing.Size(240, 42);
            this.JPosPage1P2.TabIndex = 31;
            this.JPosPage1P2.Text = UITools.GTR("J1:0.000 J2:0.000 J3:0.000 J4:0.000 J5:0.000 J6:0.000 ");
            // 
            // JPosPage1P1
            // 
            this.JPosPage1P1.Location = new System.Drawing.Point(167, 121);
            this.JPosPage1P1.Margin = new System.Windows.Forms.Padding(5);
            this.JPosPage1P1.Name = "JPosPage1P1";
            this.JPosPage1P1.Size = new System.Drawing.Size(240, 42);
            this.JPosPage1P1.TabIndex = 31;
            this.JPosPage1P1.Text = UITools.GTR("J1:0.000 J2:0.000 J3:0.000 J4:0.000 J5:0.000 J6:0.000 ");
            // 
            // labelPage1P2
            // 
            this.labelPage1P2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPage1P2.Location = new System.Drawing.Point(5, 182);
            this.labelPage1P2.Margin = new System.Windows.Forms.Padding(5);
            this.labelPage1P2.Name = "labelPage1P2";
            this.labelPage1P2.Padding = new System.Windows.Forms.Padding(5);
            this.labelPage1P2.Size = new System.Drawing.Size(64, 24);
            this.labelPage1P2.TabIndex = 17;
            this.labelPage1P2.Text = UITools.GTR("校准点P2:");
            // 
            // labelNoTrajectoryInfo
            // 
            this.labelNoTrajectoryInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNoTrajectoryInfo.Location = new System.Drawing.Point(167, 39);
            this.labelNoTrajectoryInfo.Margin = new System.Windows.Forms.Padding(5);
            this.labelNoTrajectoryInfo.Name = "labelNoTrajectoryInfo";
            this.labelNoTrajectoryInfo.Padding = new System.Windows.Forms.Padding(5);
            this.labelNoTrajectoryInfo.Size = new System.Drawing.Size(22, 24);
            this.labelNoTrajectoryInfo.TabIndex = 31;
            this.labelNoTrajectoryInfo.Text = UITools.GTR("无");
            // 
            // labelCalibYOrN
            // 
            this.labelCalibYOrN.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCalibYOrN.Location = new System.Drawing.Point(167, 5);
            this.labelCalibYOrN.Margin = new System.Windows.Forms.Padding(5);
            this.labelCalibYOrN.Name = "labelCalibYOrN";
            this.labelCalibYOrN.Padding = new System.Windows.Forms.Padding(5);
            this.labelCalibYOrN.Size = new System.Drawing.Size(22, 24);
            this.labelCalibYOrN.TabIndex = 1;
            this.labelCalibYOrN.Text = UITools.GTR("否");
            // 
            // labelPage1Tips
            // 
            this.labelPage1Tips.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPage1Tips.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPage1Tips.Appearance.Options.UseFont = true;
            this.labelPage1Tips.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel3.SetColumnSpan(this.labelPage1Tips, 2);
            this.labelPage1Tips.Location = new System.Drawing.Point(5, 73);
            this.labelPage1Tips.Margin = new System.Windows.Forms.Padding(5);
            this.labelPage1Tips.MaximumSize = new System.Drawing.Size(520, 0);
            this.labelPage1Tips.Name = "labelPage1Tips";
            this.labelPage1Tips.Padding = new System.Windows.Forms.Padding(5);
            this.labelPage1Tips.Size = new System.Drawing.Size(520, 38);
            this.labelPage1Tips.TabIndex = 3;
            this.labelPage1Tips.Text = UITools.GTR("※提示：空载校准轨迹同时也是带载辨识轨迹，请确保安装负载后以下轨迹可达。如不可达，可点击【空载校准】按钮，进行重新校准。");
            // 
            // labelPage1P1
            // 
            this.labelPage1P1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPage1P1.Location = new System.Drawing.Point(5, 130);
            this.labelPage1P1.Margin = new System.Windows.Forms.Padding(5);
            this.labelPage1P1.Name = "labelPage1P1";
            this.labelPage1P1.Padding = new System.Windows.Forms.Padding(5);
            this.labelPage1P1.Size = new System.Drawing.Size(64, 24);
            this.labelPage1P1.TabIndex = 4;
            this.labelPage1P1.Text = UITools.GTR("校准点P1:");
            // 
            // labelIsCalibOrNot
            // 
            this.labelIsCalibOrNot.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIsCalibOrNot.Location = new System.Drawing.Point(5, 5);
            this.labelIsCalibOrNot.Margin = new System.Windows.Forms.Padding(5);
            this.labelIsCalibOrNot.Name = "labelIsCalibOrNot";
            this.labelIsCalibOrNot.Padding = new System.Windows.Forms.Padding(5);
            this.labelIsCalibOrNot.Size = new System.Drawing.Size(130, 24);
            this.labelIsCalibOrNot.TabIndex = 0;
            this.labelIsCalibOrNot.Text = UITools.GTR("是否已进行空载校准：");
            // 
            // labelCalibTrajectory
            // 
            this.labelCalibTrajectory.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCalibTrajectory.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelCalibTrajectory.Location = new System.Drawing.Point(5, 39);
            this.labelCalibTrajectory.Margin = new System.Windows.Forms.Padding(5);
            this.labelCalibTrajectory.MaximumSize = new System.Drawing.Size(180, 0);
            this.labelCalibTrajectory.Name = "labelCalibTrajectory";
            this.labelCalibTrajectory.Padding = new System.Windows.Forms.Padding(5);
            this.labelCalibTrajectory.Size = new System.Drawing.Size(152, 24);
            this.labelCalibTrajectory.TabIndex = 2;
            this.labelCalibTrajectory.Text = UITools.GTR("已完成的空载校准轨迹：");
            // 
            // groupIDBtnTips
            // 
            this.groupIDBtnTips.AutoSize = true;
            this.groupIDBtnTips.Controls.Add(this.tableLayoutPanel15);
            this.groupIDBtnTips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupIDBtnTips.Location = new System.Drawing.Point(5, 270);
            this.groupIDBtnTips.Margin = new System.Windows.Forms.Padding(5);
            this.groupIDBtnTips.MinimumSize = new System.Drawing.Size(560, 0);
            this.groupIDBtnTips.Name = "groupIDBtnTips";
            this.groupIDBtnTips.Padding = new System.Windows.Forms.Padding(5);
            this.groupIDBtnTips.Size = new System.Drawing.Size(560, 101);
            this.groupIDBtnTips.TabIndex = 2;
            this.groupIDBtnTips.Text = UITools.GTR("空载校准");
            // 
            // tableLayoutPanel15
            // 
            this.tableLayoutPanel15.AutoSize = true;
            this.tableLayoutPanel15.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel15.ColumnCount = 3;
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel15.Controls.Add(this.labelPage1BtnTips, 1, 0);
            this.tableLayoutPanel15.Controls.Add(this.btnIDReCalibrate, 0, 0);
            this.tableLayoutPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel15.Location = new System.Drawing.Point(7, 28);
            this.tableLayoutPanel15.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.RowCount = 2;
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.Size = new System.Drawing.Size(546, 66);
            this.tableLayoutPanel15.TabIndex = 24;
            // 
            // labelPage1BtnTips
            // 
            this.labelPage1BtnTips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPage1BtnTips.Location = new System.Drawing.Point(95, 5);
            this.labelPage1BtnTips.Margin = new System.Windows.Forms.Padding(5);
            this.labelPage1BtnTips.Name = "labelPage1BtnTips";
            this.labelPage1BtnTips.Size = new System.Drawing.Size(355, 56);
            this.labelPage1BtnTips.TabIndex = 32;
            this.labelPage1BtnTips.Text = UITools.GTR("提示");
            // 
            // btnIDReCalibrate
            // 
            this.btnIDReCalibrate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnIDReCalibrate.AutoSize = true;
            this.btnIDReCalibrate.Location = new System.Drawing.Point(5, 20);
            this.btnIDReCalibrate.Margin = new System.Windows.Forms.Padding(5);
            this.btnIDReCalibrate.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnIDReCalibrate.Name = "btnIDReCalibrate";
            this.btnIDReCalibrate.Size = new System.Drawing.Size(80, 25);
            this.btnIDReCalibrate.TabIndex = 31;
            this.btnIDReCalibrate.Text = UITools.GTR("空载校准");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 2;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.groupIDTrajectoryInfo, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.groupIDBtnTips, 0, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(570, 376);
            this.inoTableLayoutPanel1.TabIndex = 3;
            // 
            // LoadIDTrajectoryInfoView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "LoadIDTrajectoryInfoView";
            this.Size = new System.Drawing.Size(570, 376);
            ((System.ComponentModel.ISupportInitialize)(this.groupIDTrajectoryInfo)).EndInit();
            this.groupIDTrajectoryInfo.ResumeLayout(false);
            this.groupIDTrajectoryInfo.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupIDBtnTips)).EndInit();
            this.groupIDBtnTips.ResumeLayout(false);
            this.groupIDBtnTips.PerformLayout();
            this.tableLayoutPanel15.ResumeLayout(false);
            this.tableLayoutPanel15.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public InoGroupControl groupIDTrajectoryInfo;
        public InoLabelControl labelIsCalibOrNot;
        public InoLabelControl labelCalibTrajectory;
        public InoLabelControl labelCalibYOrN;
        public InoLabelControl labelPage1Tips;
        public InoLabelControl labelPage1P1;
        public InoLabelControl labelPage1P2;
        public InoLabelControl labelNoTrajectoryInfo;
        public InoGroupControl groupIDBtnTips;
        public InoSimpleButton btnIDReCalibrate;
        public InoLabelControl labelPage1BtnTips;
        public JPosBodyLabelTwoRows JPosPage1P1;
        public JPosBodyLabelTwoRows JPosPage1P2;
        public InoTableLayoutPanel tableLayoutPanel15;
        public InoTableLayoutPanel tableLayoutPanel3;
        private SyvaTia.Business.InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
