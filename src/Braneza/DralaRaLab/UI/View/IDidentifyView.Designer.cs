using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class IDidentifyView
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
            this.panelIDidentify = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel14 = new SyvaTia.Business.InoTableLayoutPanel();
            this.btnIDidentifyStart = new SyvaTia.Business.InoSimpleButton();
            this.labelIDidentifyTrajectory = new SyvaTia.Business.InoLabelControl();
            this.labelPage6P1 = new SyvaTia.Business.InoLabelControl();
            this.labelPage6Tips = new SyvaTia.Business.InoLabelControl();
            this.btnIDGotoP1 = new SyvaTia.Business.InoSimpleButton();
            this.JPosPage6P1 = new Braneza.DralaRaLab.UI.View.JPosBodyLabelTwoRows();
            this.labelPage6P2 = new SyvaTia.Business.InoLabelControl();
            this.JPosPage6P2 = new Braneza.DralaRaLab.UI.View.JPosBodyLabelTwoRows();
            this.btnIDGotoP2 = new SyvaTia.Business.InoSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelIDidentify)).BeginInit();
            this.panelIDidentify.SuspendLayout();
            this.inoTableLayoutPanel14.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelIDidentify
            // 
            this.panelIDidentify.AutoSize = true;
            this.panelIDidentify.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelIDidentify.Controls.Add(this.inoTableLayoutPanel14);
            this.panelIDidentify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelIDidentify.Location = new System.Drawing.Point(0, 0);
            this.panelIDidentify.Margin = new System.Windows.Forms.Padding(5);
            this.panelIDidentify.MinimumSize = new System.Drawing.Size(566, 266);
            this.panelIDidentify.Name = "panelIDidentify";
            this.panelIDidentify.Padding = new System.Windows.Forms.Padding(5);
            this.panelIDidentify.Size = new System.Drawing.Size(566, 266);
            this.panelIDidentify.TabIndex = 1;
            this.panelIDidentify.Text = UITools.GTR("负载辨识");
            // 
            // inoTableLayoutPanel14
            // 
            this.inoTableLayoutPanel14.AutoSize = true;
            this.inoTableLayoutPanel14.ColumnCount = 9;
            this.inoTableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel14.Controls.Add(this.btnIDidentifyStart, 0, 4);
            this.inoTableLayoutPanel14.Controls.Add(this.labelIDidentifyTrajectory, 0, 1);
            this.inoTableLayoutPanel14.Controls.Add(this.labelPage6P1, 0, 2);
            this.inoTableLayoutPanel14.Controls.Add(this.labelPage6Tips, 0, 0);
            this.inoTableLayoutPanel14.Controls.Add(this.btnIDGotoP1, 3, 2);
            this.inoTableLayoutPanel14.Controls.Add(this.JPosPage6P1, 1, 2);
            this.inoTableLayoutPanel14.Controls.Add(this.labelPage6P2, 0, 3);
            this.inoTableLayoutPanel14.Controls.Add(this.JPosPage6P2, 1, 3);
            this.inoTableLayoutPanel14.Controls.Add(this.btnIDGotoP2, 3, 3);
            this.inoTableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel14.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel14.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel14.Name = "inoTableLayoutPanel14";
            this.inoTableLayoutPanel14.RowCount = 6;
            this.inoTableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel14.Size = new System.Drawing.Size(552, 231);
            this.inoTableLayoutPanel14.TabIndex = 101;
            // 
            // btnIDidentifyStart
            // 
            this.btnIDidentifyStart.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnIDidentifyStart.AutoSize = true;
            this.inoTableLayoutPanel14.SetColumnSpan(this.btnIDidentifyStart, 8);
            this.btnIDidentifyStart.Location = new System.Drawing.Point(165, 157);
            this.btnIDidentifyStart.Margin = new System.Windows.Forms.Padding(5);
            this.btnIDidentifyStart.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnIDidentifyStart.Name = "btnIDidentifyStart";
            this.btnIDidentifyStart.Size = new System.Drawing.Size(80, 25);
            this.btnIDidentifyStart.TabIndex = 56;
            this.btnIDidentifyStart.Text = UITools.GTR("开始辨识");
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
            // labelPage6Tips
            // 
            this.labelPage6Tips.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel14.SetColumnSpan(this.labelPage6Tips, 8);
            this.labelPage6Tips.Location = new System.Drawing.Point(5, 5);
            this.labelPage6Tips.Margin = new System.Windows.Forms.Padding(5);
            this.labelPage6Tips.Name = "labelPage6Tips";
            this.labelPage6Tips.Size = new System.Drawing.Size(294, 14);
            this.labelPage6Tips.TabIndex = 0;
            this.labelPage6Tips.Text = UITools.GTR("将对负载 ToolX 进行负载辨识，ToolX 的质量为 X kg。");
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
            // JPosPage6P1
            // 
            this.JPosPage6P1.Location = new System.Drawing.Point(75, 53);
            this.JPosPage6P1.Margin = new System.Windows.Forms.Padding(5);
            this.JPosPage6P1.Name = "JPosPage6P1";
            this.JPosPage6P1.Size = new System.Drawing.Size(240, 42);
            this.JPosPage6P1.TabIndex = 59;
            this.JPosPage6P1.Text = UITools.GTR("J1:0.000 J2:0.000 J3:0.000 J4:0.000 J5:0.000 J6:0.000 ");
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
            // JPosPage6P2
            // 
            this.JPosPage6P2.Location = new System.Drawing.Point(75, 105);
            this.JPosPage6P2.Margin = new System.Windows.Forms.Padding(5);
            this.JPosPage6P2.Name = "JPosPage6P2";
            this.JPosPage6P2.Size = new System.Drawing.Size(240, 42);
            this.JPosPage6P2.TabIndex = 60;
            this.JPosPage6P2.Text = UITools.GTR("J1:0.000 J2:0.000 J3:0.000 J4:0.000 J5:0.000 J6:0.000 ");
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
            // IDidentifyView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelIDidentify);
            this.DoubleBuffered = true;
            this.Name = "IDidentifyView";
            this.Size = new System.Drawing.Size(566, 266);
            ((System.ComponentModel.ISupportInitialize)(this.panelIDidentify)).EndInit();
            this.panelIDidentify.ResumeLayout(false);
            this.panelIDidentify.PerformLayout();
            this.inoTableLayoutPanel14.ResumeLayout(false);
            this.inoTableLayoutPanel14.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        public InoGroupControl panelIDidentify;
        public InoTableLayoutPanel inoTableLayoutPanel14;
        public InoSimpleButton btnIDidentifyStart;
        public InoLabelControl labelIDidentifyTrajectory;
        public InoSimpleButton btnIDGotoP2;
        public InoSimpleButton btnIDGotoP1;
        public InoLabelControl labelPage6P1;
        public InoLabelControl labelPage6P2;
        public InoLabelControl labelPage6Tips;
        public JPosBodyLabelTwoRows JPosPage6P1;
        public JPosBodyLabelTwoRows JPosPage6P2;
    }
}
