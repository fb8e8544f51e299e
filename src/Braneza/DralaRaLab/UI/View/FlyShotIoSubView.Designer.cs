using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class FlyShotIoSubView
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

        #region XtraUserControl Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.inoTableLayoutPanel2 = new SyvaTia.Business.InoTableLayoutPanel();
            this.groupControl = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.radioOut15 = new SyvaTia.Business.InoRadioButton();
            this.radioOut14 = new SyvaTia.Business.InoRadioButton();
            this.labelStatus = new SyvaTia.Business.InoLabelControl();
            this.labelStatusInfo = new SyvaTia.Business.InoLabelControl();
            this.inoTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 3;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.labelStatus, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.groupControl, 0, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.labelStatusInfo, 1, 0);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 3;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(160, 123);
            this.inoTableLayoutPanel2.TabIndex = 15;
            // 
            // groupControl
            // 
            this.groupControl.AutoSize = true;
            this.inoTableLayoutPanel2.SetColumnSpan(this.groupControl, 2);
            this.groupControl.Controls.Add(this.inoTableLayoutPanel1);
            this.groupControl.Location = new System.Drawing.Point(5, 29);
            this.groupControl.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl.MinimumSize = new System.Drawing.Size(150, 0);
            this.groupControl.Name = "groupControl";
            this.groupControl.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl.Size = new System.Drawing.Size(150, 89);
            this.groupControl.TabIndex = 11;
            this.groupControl.Text = UITools.GTR("飞拍I/O");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 2;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.radioOut15, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.radioOut14, 0, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(7, 26);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(136, 56);
            this.inoTableLayoutPanel1.TabIndex = 14;
            // 
            // radioOut15
            // 
            this.radioOut15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioOut15.AutoSize = true;
            this.radioOut15.Location = new System.Drawing.Point(5, 33);
            this.radioOut15.Margin = new System.Windows.Forms.Padding(5);
            this.radioOut15.Name = "radioOut15";
            this.radioOut15.Size = new System.Drawing.Size(70, 18);
            this.radioOut15.TabIndex = 1;
            this.radioOut15.TabStop = true;
            this.radioOut15.Text = UITools.GTR("Out[15]");
            this.radioOut15.UseVisualStyleBackColor = true;
            // 
            // radioOut14
            // 
            this.radioOut14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioOut14.AutoSize = true;
            this.radioOut14.Location = new System.Drawing.Point(5, 5);
            this.radioOut14.Margin = new System.Windows.Forms.Padding(5);
            this.radioOut14.Name = "radioOut14";
            this.radioOut14.Size = new System.Drawing.Size(70, 18);
            this.radioOut14.TabIndex = 0;
            this.radioOut14.TabStop = true;
            this.radioOut14.Text = UITools.GTR("Out[14]");
            this.radioOut14.UseVisualStyleBackColor = true;
            // 
            // labelStatus
            // 
            this.labelStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelStatus.Location = new System.Drawing.Point(5, 5);
            this.labelStatus.Margin = new System.Windows.Forms.Padding(5);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(32, 14);
            this.labelStatus.TabIndex = 12;
            this.labelStatus.Text = UITools.GTR("当前:");
            // 
            // labelStatusInfo
            // 
            this.labelStatusInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelStatusInfo.Location = new System.Drawing.Point(47, 5);
            this.labelStatusInfo.Margin = new System.Windows.Forms.Padding(5);
            this.labelStatusInfo.Name = "labelStatusInfo";
            this.labelStatusInfo.Size = new System.Drawing.Size(24, 14);
            this.labelStatusInfo.TabIndex = 13;
            this.labelStatusInfo.Text = UITools.GTR("未知");
            // 
            // FlyShotIoSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel2);
            this.DoubleBuffered = true;
            this.Name = "FlyShotIoSubView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(170, 133);
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            this.groupControl.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private InoLabelControl labelStatusInfo;
        private InoLabelControl labelStatus;
        private InoGroupControl groupControl;
        private InoRadioButton radioOut15;
        private InoRadioButton radioOut14;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoTableLayoutPanel inoTableLayoutPanel2;
    }
}
