using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    public class LoadIDidentifyView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public LoadIDidentifyView()
        {
            InitializeComponent();
        }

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
            this.groupIDidentify = new SyvaTia.Business.InoGroupControl();
            this.tableLayoutPanel12 = new SyvaTia.Business.InoTableLayoutPanel();
            this.labelPage6Tips = new SyvaTia.Business.InoLabelControl();
            this.JposPage6P1 = new JPosBodyLabelTwoRows();
            this.labelIDidentifyTrajectory = new SyvaTia.Business.InoLabelControl();
            this.labelPage6P1 = new SyvaTia.Business.InoLabelControl();
            this.labelPage6P2 = new SyvaTia.Business.InoLabelControl();
            this.JposPage6P2 = new JPosBodyLabelTwoRows();
            this.btnIDGotoP1 = new SyvaTia.Business.InoSimpleButton();
            this.btnIDGotoP2 = new SyvaTia.Business.InoSimpleButton();
            this.btnIDidentifyStart = new SyvaTia.Business.InoSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupIDidentify)).BeginInit();
            this.groupIDidentify.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupIDidentify
            // 
            this.groupIDidentify.AutoSize = true;
            this.groupIDidentify.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupIDidentify.Controls.Add(this.tableLayoutPanel12);
            this.groupIDidentify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupIDidentify.Location = new System.Drawing.Point(0, 0);
            this.groupIDidentify.Margin = new System.Windows.Forms.Padding(5);
            this.groupIDidentify.MinimumSize = new System.Drawing.Size(560, 0);
            this.groupIDidentify.Name = "groupIDidentify";
            this.groupIDidentify.Padding = new System.Windows.Forms.Padding(5);
            this.groupIDidentify.Size = new System.Drawing.Size(560, 222);
            this.groupIDidentify.TabIndex = 1;
            this.groupIDidentify.Text = UITools.GTR("负载辨识");
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.AutoSize = true;
            this.tableLayoutPanel12.ColumnCount = 4;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel12.Controls.Add(this.labelPage6Tips, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.JposPage6P1, 1, 2);
            this.tableLayoutPanel12.Controls.Add(this.labelIDidentifyTrajectory, 0, 1);
            this.tableLayoutPanel12.Controls.Add(this.labelPage6P1, 0, 2);
            this.tableLayoutPanel12.Controls.Add(this.labelPage6P2, 0, 3);
            this.tableLayoutPanel12.Controls.Add(this.JposPage6P2, 1, 3);
            this.tableLayoutPanel12.Controls.Add(this.btnIDGotoP1, 2, 2);
            this.tableLayoutPanel12.Controls.Add(this.btnIDGotoP2, 2, 3);
            this.tableLayoutPanel12.Controls.Add(this.btnIDidentifyStart, 1, 4);
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel12.Location = new System.Drawing.Point(7, 28);
            this.tableLayoutPanel12.Margin = new System.Windows.Forms.Padding(5);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 5;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel12.Size = new System.Drawing.Size(546, 187);
            this.tableLayoutPanel12.TabIndex = 23;
            // 
            // labelPage6Tips
            // 
            this.labelPage6Tips.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel12.SetColumnSpan(this.labelPage6Tips, 3);
            this.labelPage6Tips.Location = new System.Drawing.Point(5, 5);
            this.labelPage6Tips.Margin = new System.Windows.Forms.Padding(5);
            this.labelPage6Tips.MaximumSize = new System.Drawing.Size(520, 0);
            this.labelPage6Tips.Name = "labelPage6Tips";
            this.labelPage6Tips.Size = new System.Drawing.Size(409, 14);
            this.labelPage6Tips.TabIndex = 0;
            this.labelPage6Tips.Text = UITools.GTR("将对工具 ToolX 所夹持的负载 LoadX 进行负载辨识，LoadX 的质量为 X kg。");
            // 
            // JposPage6P1
            // 
            this.JposPage6P1.Location = new System.Drawing.Point(75, 53);
            this.JposPage6P1.Margin = new System.Windows.Forms.Padding(5);
            this.JposPage6P1.MaximumSize = new System.Drawing.Size(480, 16);
            this.JposPage6P1.MinimumSize = new System.Drawing.Size(240, 42);
            this.JposPage6P1.Name = "JposPage6P1";
            this.JposPage6P1.PosData = new double[6];
            this.JposPage6P1.Size = new System.Drawing.Size(240, 42);
            this.JposPage6P1.TabIndex = 25;
            this.JposPage6P1.Text = UITools.GTR("J1:0.000 J2:0.000 J3:0.000 J4:0.000 J5:0.000 J6:0.000 ");
            // 
            // labelIDidentifyTrajectory
            // 
            this.labelIDidentifyTrajectory.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIDidentifyTrajectory.Location = new System.Drawing.Point(5, 29);
            this.labelIDidentifyTrajectory.Margin = new System.Windows.Forms.Padding(5);
            this.labelIDidentifyTrajectory.Name = "labelIDidentifyTrajectory";
            this.labelIDidentifyTrajectory.Size = new System.Drawing.Size(60, 14);
            this.labelIDidentifyTrajectory.TabIndex = 1;
            this.labelIDidentifyTrajectory.Text = UITools.GTR("辨识轨迹：");
            // 
            // labelPage6P1
            // 
            this.labelPage6P1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPage6P1.Location = new System.Drawing.Point(5, 67);
            this.labelPage6P1.Margin = new System.Windows.Forms.Padding(5);
            this.labelPage6P1.Name = "labelPage6P1";
            this.labelPage6P1.Size = new System.Drawing.Size(54, 14);
            this.labelPage6P1.TabIndex = 30;
            this.labelPage6P1.Text = UITools.GTR("校准点P1:");
            // 
            // labelPage6P2
            // 
            this.labelPage6P2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPage6P2.Location = new System.Drawing.Point(5, 119);
            this.labelPage6P2.Margin = new System.Windows.Forms.Padding(5);
            this.labelPage6P2.Name = "labelPage6P2";
            this.labelPage6P2.Size = new System.Drawing.Size(54, 14);
            this.labelPage6P2.TabIndex = 43;
            this.labelPage6P2.Text = UITools.GTR("校准点P2:");
            // 
            // JposPage6P2
            // 
            this.JposPage6P2.Location = new System.Drawing.Point(75, 105);
            this.JposPage6P2.Margin = new System.Windows.Forms.Padding(5);
            this.JposPage6P2.MaximumSize = new System.Drawing.Size(480, 16);
            this.JposPage6P2.MinimumSize = new System.Drawing.Size(240, 42);
            this.JposPage6P2.Name = "JposPage6P2";
            this.JposPage6P2.PosData = new double[6];
            this.JposPage6P2.Size = new System.Drawing.Size(240, 42);
            this.JposPage6P2.TabIndex = 26;
            this.JposPage6P2.Text = UITools.GTR("J1:0.000 J2:0.000 J3:0.000 J4:0.000 J5:0.000 J6:0.000 ");
            // 
            // btnIDGotoP1
            // 
            this.btnIDGotoP1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnIDGotoP1.AutoSize = true;
            this.btnIDGotoP1.Location = new System.Drawing.Point(325, 61);
            this.btnIDGotoP1.Margin = new System.Windows.Forms.Padding(5);
            this.btnIDGotoP1.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnIDGotoP1.Name = "btnIDGotoP1";
            this.btnIDGotoP1.Size = new System.Drawing.Size(80, 25);
            this.btnIDGotoP1.TabIndex = 57;
            this.btnIDGotoP1.Text = UITools.GTR("运动到P1");
            // 
            // btnIDGotoP2
            // 
            this.btnIDGotoP2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnIDGotoP2.AutoSize = true;
            this.btnIDGotoP2.Location = new System.Drawing.Point(325, 113);
            this.btnIDGotoP2.Margin = new System.Windows.Forms.Padding(5);
            this.btnIDGotoP2.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnIDGotoP2.Name = "btnIDGotoP2";
            this.btnIDGotoP2.Size = new System.Drawing.Size(80, 25);
            this.btnIDGotoP2.TabIndex = 58;
            this.btnIDGotoP2.Text = UITools.GTR("运动到P2");
            // 
            // btnIDidentifyStart
            // 
            this.btnIDidentifyStart.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnIDidentifyStart.AutoSize = true;
            this.btnIDidentifyStart.Location = new System.Drawing.Point(155, 157);
            this.btnIDidentifyStart.Margin = new System.Windows.Forms.Padding(5);
            this.btnIDidentifyStart.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnIDidentifyStart.Name = "btnIDidentifyStart";
            this.btnIDidentifyStart.Size = new System.Drawing.Size(80, 25);
            this.btnIDidentifyStart.TabIndex = 56;
            this.btnIDidentifyStart.Text = UITools.GTR("开始辨识");
            // 
            // LoadIDidentifyView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.groupIDidentify);
            this.DoubleBuffered = true;
            this.Name = "LoadIDidentifyView";
            this.Size = new System.Drawing.Size(560, 222);
            ((System.ComponentModel.ISupportInitialize)(this.groupIDidentify)).EndInit();
            this.groupIDidentify.ResumeLayout(false);
            this.groupIDidentify.PerformLayout();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public InoGroupControl groupIDidentify;
        public InoTableLayoutPanel tableLayoutPanel12;
        public InoLabelControl labelPage6Tips;
        public JPosBodyLabelTwoRows JposPage6P1;
        public InoLabelControl labelIDidentifyTrajectory;
        public InoLabelControl labelPage6P1;
        public InoLabelControl labelPage6P2;
        public JPosBodyLabelTwoRows JposPage6P2;
        public InoSimpleButton btnIDGotoP1;
        public InoSimpleButton btnIDGotoP2;
        public InoSimpleButton btnIDidentifyStart;
    }
}
