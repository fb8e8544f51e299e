namespace Braneza.DralaRaLab.UI.View
{
    public partial class IDCalibOngoningView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        public SyvaTia.Business.InoGroupControl panelIDCalibOngoning;
        public SyvaTia.Business.InoTableLayoutPanel inoTableLayoutPanel11;
        public SyvaTia.Business.InoSimpleButton btnIDCalibEnd;
        public SyvaTia.Business.InoLabelControl labelPage3Tips;
        public SyvaTia.Business.InoLabelControl inoLabelControl1;

        private System.ComponentModel.IContainer components = null;

        public IDCalibOngoningView()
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
            this.panelIDCalibOngoning = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel11 = new SyvaTia.Business.InoTableLayoutPanel();
            this.btnIDCalibEnd = new SyvaTia.Business.InoSimpleButton();
            this.labelPage3Tips = new SyvaTia.Business.InoLabelControl();
            this.inoLabelControl1 = new SyvaTia.Business.InoLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelIDCalibOngoning)).BeginInit();
            this.panelIDCalibOngoning.SuspendLayout();
            this.inoTableLayoutPanel11.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelIDCalibOngoning
            // 
            this.panelIDCalibOngoning.AutoSize = true;
            this.panelIDCalibOngoning.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelIDCalibOngoning.Controls.Add(this.inoTableLayoutPanel11);
            this.panelIDCalibOngoning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelIDCalibOngoning.Location = new System.Drawing.Point(0, 0);
            this.panelIDCalibOngoning.Margin = new System.Windows.Forms.Padding(5);
            this.panelIDCalibOngoning.MinimumSize = new System.Drawing.Size(566, 266);
            this.panelIDCalibOngoning.Name = "panelIDCalibOngoning";
            this.panelIDCalibOngoning.Padding = new System.Windows.Forms.Padding(5);
            this.panelIDCalibOngoning.Size = new System.Drawing.Size(566, 266);
            this.panelIDCalibOngoning.TabIndex = 3;
            this.panelIDCalibOngoning.Text = UITools.GTR("校准中");
            // 
            // inoTableLayoutPanel11
            // 
            this.inoTableLayoutPanel11.AutoSize = true;
            this.inoTableLayoutPanel11.ColumnCount = 3;
            this.inoTableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel11.Controls.Add(this.btnIDCalibEnd, 1, 4);
            this.inoTableLayoutPanel11.Controls.Add(this.labelPage3Tips, 1, 1);
            this.inoTableLayoutPanel11.Controls.Add(this.inoLabelControl1, 1, 2);
            this.inoTableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel11.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel11.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel11.Name = "inoTableLayoutPanel11";
            this.inoTableLayoutPanel11.RowCount = 6;
            this.inoTableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel11.Size = new System.Drawing.Size(552, 231);
            this.inoTableLayoutPanel11.TabIndex = 101;
            // 
            // btnIDCalibEnd
            // 
            this.btnIDCalibEnd.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnIDCalibEnd.AutoSize = true;
            this.btnIDCalibEnd.Location = new System.Drawing.Point(236, 137);
            this.btnIDCalibEnd.Margin = new System.Windows.Forms.Padding(5);
            this.btnIDCalibEnd.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnIDCalibEnd.Name = "btnIDCalibEnd";
            this.btnIDCalibEnd.Size = new System.Drawing.Size(80, 25);
            this.btnIDCalibEnd.TabIndex = 1;
            this.btnIDCalibEnd.Text = UITools.GTR("终止校准");
            // 
            // labelPage3Tips
            // 
            this.labelPage3Tips.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelPage3Tips.Location = new System.Drawing.Point(246, 69);
            this.labelPage3Tips.Margin = new System.Windows.Forms.Padding(5);
            this.labelPage3Tips.Name = "labelPage3Tips";
            this.labelPage3Tips.Size = new System.Drawing.Size(60, 14);
            this.labelPage3Tips.TabIndex = 0;
            this.labelPage3Tips.Text = UITools.GTR("空载校准中");
            // 
            // inoLabelControl1
            // 
            this.inoLabelControl1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.inoLabelControl1.Location = new System.Drawing.Point(198, 93);
            this.inoLabelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl1.Name = "inoLabelControl1";
            this.inoLabelControl1.Size = new System.Drawing.Size(156, 14);
            this.inoLabelControl1.TabIndex = 2;
            this.inoLabelControl1.Text = UITools.GTR("机器人高速运行，请勿靠近！");
            // 
            // IDCalibOngoningView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelIDCalibOngoning);
            this.DoubleBuffered = true;
            this.Name = "IDCalibOngoningView";
            this.Size = new System.Drawing.Size(566, 266);
            ((System.ComponentModel.ISupportInitialize)(this.panelIDCalibOngoning)).EndInit();
            this.panelIDCalibOngoning.ResumeLayout(false);
            this.panelIDCalibOngoning.PerformLayout();
            this.inoTableLayoutPanel11.ResumeLayout(false);
            this.inoTableLayoutPanel11.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
