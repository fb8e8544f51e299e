namespace Braneza.DralaRaLab.UI.View
{
    public partial class IDCalibFinishView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        public SyvaTia.Business.InoGroupControl panelIDCalibFinish;
        public SyvaTia.Business.InoTableLayoutPanel inoTableLayoutPanel12;
        public SyvaTia.Business.InoSimpleButton btnIDCalibOK;
        public SyvaTia.Business.InoLabelControl labelPage4Tips;

        private System.ComponentModel.IContainer components = null;

        public IDCalibFinishView()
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
            this.panelIDCalibFinish = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel12 = new SyvaTia.Business.InoTableLayoutPanel();
            this.btnIDCalibOK = new SyvaTia.Business.InoSimpleButton();
            this.labelPage4Tips = new SyvaTia.Business.InoLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelIDCalibFinish)).BeginInit();
            this.panelIDCalibFinish.SuspendLayout();
            this.inoTableLayoutPanel12.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelIDCalibFinish
            // 
            this.panelIDCalibFinish.AutoSize = true;
            this.panelIDCalibFinish.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelIDCalibFinish.Controls.Add(this.inoTableLayoutPanel12);
            this.panelIDCalibFinish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelIDCalibFinish.Location = new System.Drawing.Point(0, 0);
            this.panelIDCalibFinish.Margin = new System.Windows.Forms.Padding(5);
            this.panelIDCalibFinish.MinimumSize = new System.Drawing.Size(566, 266);
            this.panelIDCalibFinish.Name = "panelIDCalibFinish";
            this.panelIDCalibFinish.Padding = new System.Windows.Forms.Padding(5);
            this.panelIDCalibFinish.Size = new System.Drawing.Size(566, 266);
            this.panelIDCalibFinish.TabIndex = 3;
            this.panelIDCalibFinish.Text = UITools.GTR("校准完成");
            // 
            // inoTableLayoutPanel12
            // 
            this.inoTableLayoutPanel12.AutoSize = true;
            this.inoTableLayoutPanel12.ColumnCount = 3;
            this.inoTableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel12.Controls.Add(this.btnIDCalibOK, 1, 3);
            this.inoTableLayoutPanel12.Controls.Add(this.labelPage4Tips, 1, 1);
            this.inoTableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel12.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel12.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel12.Name = "inoTableLayoutPanel12";
            this.inoTableLayoutPanel12.RowCount = 5;
            this.inoTableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel12.Size = new System.Drawing.Size(552, 231);
            this.inoTableLayoutPanel12.TabIndex = 101;
            // 
            // btnIDCalibOK
            // 
            this.btnIDCalibOK.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnIDCalibOK.AutoSize = true;
            this.btnIDCalibOK.Location = new System.Drawing.Point(228, 125);
            this.btnIDCalibOK.Margin = new System.Windows.Forms.Padding(5);
            this.btnIDCalibOK.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnIDCalibOK.Name = "btnIDCalibOK";
            this.btnIDCalibOK.Size = new System.Drawing.Size(80, 25);
            this.btnIDCalibOK.TabIndex = 1;
            this.btnIDCalibOK.Text = UITools.GTR("确认");
            // 
            // labelPage4Tips
            // 
            this.labelPage4Tips.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPage4Tips.Location = new System.Drawing.Point(228, 81);
            this.labelPage4Tips.Margin = new System.Windows.Forms.Padding(5);
            this.labelPage4Tips.Name = "labelPage4Tips";
            this.labelPage4Tips.Size = new System.Drawing.Size(96, 14);
            this.labelPage4Tips.TabIndex = 0;
            this.labelPage4Tips.Text = UITools.GTR("空载校准已完成！");
            // 
            // IDCalibFinishView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelIDCalibFinish);
            this.DoubleBuffered = true;
            this.Name = "IDCalibFinishView";
            this.Size = new System.Drawing.Size(566, 266);
            ((System.ComponentModel.ISupportInitialize)(this.panelIDCalibFinish)).EndInit();
            this.panelIDCalibFinish.ResumeLayout(false);
            this.panelIDCalibFinish.PerformLayout();
            this.inoTableLayoutPanel12.ResumeLayout(false);
            this.inoTableLayoutPanel12.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
