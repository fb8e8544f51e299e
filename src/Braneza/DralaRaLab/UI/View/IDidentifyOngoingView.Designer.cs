using DevExpress.XtraEditors;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public class IDidentifyOngoingView : XtraUserControl
    {
        public InoGroupControl panelIDidentifyOngoing;
        public InoTableLayoutPanel inoTableLayoutPanel15;
        public InoSimpleButton btnIDidentifyEnd;
        public InoLabelControl labelPage7Tips;
        public InoLabelControl inoLabelControl2;
        private System.ComponentModel.IContainer components = null;

        public IDidentifyOngoingView()
        {
            InitializeComponent();
        }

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
        private void InitializeComponent()
        {
            this.panelIDidentifyOngoing = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel15 = new SyvaTia.Business.InoTableLayoutPanel();
            this.btnIDidentifyEnd = new SyvaTia.Business.InoSimpleButton();
            this.labelPage7Tips = new SyvaTia.Business.InoLabelControl();
            this.inoLabelControl2 = new SyvaTia.Business.InoLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelIDidentifyOngoing)).BeginInit();
            this.panelIDidentifyOngoing.SuspendLayout();
            this.inoTableLayoutPanel15.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelIDidentifyOngoing
            // 
            this.panelIDidentifyOngoing.AutoSize = true;
            this.panelIDidentifyOngoing.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelIDidentifyOngoing.Controls.Add(this.inoTableLayoutPanel15);
            this.panelIDidentifyOngoing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelIDidentifyOngoing.Location = new System.Drawing.Point(0, 0);
            this.panelIDidentifyOngoing.Margin = new System.Windows.Forms.Padding(5);
            this.panelIDidentifyOngoing.MinimumSize = new System.Drawing.Size(566, 266);
            this.panelIDidentifyOngoing.Name = "panelIDidentifyOngoing";
            this.panelIDidentifyOngoing.Padding = new System.Windows.Forms.Padding(5);
            this.panelIDidentifyOngoing.Size = new System.Drawing.Size(566, 266);
            this.panelIDidentifyOngoing.TabIndex = 5;
            this.panelIDidentifyOngoing.Text = UITools.GTR("辨识中");
            // 
            // inoTableLayoutPanel15
            // 
            this.inoTableLayoutPanel15.AutoSize = true;
            this.inoTableLayoutPanel15.ColumnCount = 3;
            this.inoTableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel15.Controls.Add(this.btnIDidentifyEnd, 1, 4);
            this.inoTableLayoutPanel15.Controls.Add(this.labelPage7Tips, 1, 1);
            this.inoTableLayoutPanel15.Controls.Add(this.inoLabelControl2, 1, 2);
            this.inoTableLayoutPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel15.Location = new System.Drawing.Point(7, 26);
            this.inoTableLayoutPanel15.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel15.Name = "inoTableLayoutPanel15";
            this.inoTableLayoutPanel15.RowCount = 6;
            this.inoTableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F)); // 20
            this.inoTableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F)); // 20
            this.inoTableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel15.Size = new System.Drawing.Size(552, 233);
            this.inoTableLayoutPanel15.TabIndex = 101;
            // 
            // btnIDidentifyEnd
            // 
            this.btnIDidentifyEnd.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnIDidentifyEnd.AutoSize = true;
            this.btnIDidentifyEnd.Location = new System.Drawing.Point(236, 136);
            this.btnIDidentifyEnd.Margin = new System.Windows.Forms.Padding(5);
            this.btnIDidentifyEnd.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnIDidentifyEnd.Name = "btnIDidentifyEnd";
            this.btnIDidentifyEnd.Size = new System.Drawing.Size(80, 25);
            this.btnIDidentifyEnd.TabIndex = 3;
            this.btnIDidentifyEnd.Text = UITools.GTR("终止辨识");
            // 
            // labelPage7Tips
            // 
            this.labelPage7Tips.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelPage7Tips.Appearance.Options.UseTextOptions = true;
            this.labelPage7Tips.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelPage7Tips.Location = new System.Drawing.Point(246, 72);
            this.labelPage7Tips.Margin = new System.Windows.Forms.Padding(5);
            this.labelPage7Tips.Name = "labelPage7Tips";
            this.labelPage7Tips.Size = new System.Drawing.Size(60, 14);
            this.labelPage7Tips.TabIndex = 2;
            this.labelPage7Tips.Text = UITools.GTR("负载辨识中");
            // 
            // inoLabelControl2
            // 
            this.inoLabelControl2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.inoLabelControl2.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.inoLabelControl2.Location = new System.Drawing.Point(198, 96);
            this.inoLabelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl2.Name = "inoLabelControl2";
            this.inoLabelControl2.Size = new System.Drawing.Size(156, 14);
            this.inoLabelControl2.TabIndex = 4;
            this.inoLabelControl2.Text = UITools.GTR("机器人高速运行，请勿靠近！");
            // 
            // IDidentifyOngoingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelIDidentifyOngoing);
            this.DoubleBuffered = true;
            this.Name = "IDidentifyOngoingView";
            this.Size = new System.Drawing.Size(566, 266);
            ((System.ComponentModel.ISupportInitialize)(this.panelIDidentifyOngoing)).EndInit();
            this.panelIDidentifyOngoing.ResumeLayout(false);
            this.panelIDidentifyOngoing.PerformLayout();
            this.inoTableLayoutPanel15.ResumeLayout(false);
            this.inoTableLayoutPanel15.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
