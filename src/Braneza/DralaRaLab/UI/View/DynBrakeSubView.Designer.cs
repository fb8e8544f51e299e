using Braneza.DralaRaLab.UI.Presenter;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    partial class DynBrakeSubView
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
            this.btnOK = new SyvaTia.Business.InoSimpleButton();
            this.labelStatusInfo = new SyvaTia.Business.InoLabelControl();
            this.labelStatus = new SyvaTia.Business.InoLabelControl();
            this.groupControl = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.radioClose = new SyvaTia.Business.InoRadioButton();
            this.radioOpen = new SyvaTia.Business.InoRadioButton();
            this.inoTableLayoutPanel2 = new SyvaTia.Business.InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.btnOK.AutoSize = true;
            this.inoTableLayoutPanel2.SetColumnSpan(this.btnOK, 2);
            this.btnOK.Location = new System.Drawing.Point(5, 149);
            this.btnOK.Margin = new System.Windows.Forms.Padding(5);
            this.btnOK.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 25);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = UITools.GTR("确认");
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // labelStatusInfo
            // 
            this.labelStatusInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.labelStatusInfo.Location = new System.Drawing.Point(47, 5);
            this.labelStatusInfo.Margin = new System.Windows.Forms.Padding(5);
            this.labelStatusInfo.Name = "labelStatusInfo";
            this.labelStatusInfo.Size = new System.Drawing.Size(24, 14);
            this.labelStatusInfo.TabIndex = 9;
            this.labelStatusInfo.Text = UITools.GTR("未知");
            // 
            // labelStatus
            // 
            this.labelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.labelStatus.Location = new System.Drawing.Point(5, 5);
            this.labelStatus.Margin = new System.Windows.Forms.Padding(5);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(32, 14);
            this.labelStatus.TabIndex = 8;
            this.labelStatus.Text = UITools.GTR("当前:");
            // 
            // groupControl
            // 
            this.groupControl.AutoSize = true;
            this.inoTableLayoutPanel2.SetColumnSpan(this.groupControl, 2);
            this.groupControl.Controls.Add(this.inoTableLayoutPanel1);
            this.groupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl.Location = new System.Drawing.Point(5, 29);
            this.groupControl.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl.MinimumSize = new System.Drawing.Size(188, 110);
            this.groupControl.Name = "groupControl";
            this.groupControl.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl.Size = new System.Drawing.Size(188, 110);
            this.groupControl.TabIndex = 7;
            this.groupControl.Text = UITools.GTR("动态制动");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 2;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.radioClose, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.radioOpen, 0, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(12, 33);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(164, 65);
            this.inoTableLayoutPanel1.TabIndex = 11;
            // 
            // radioClose
            // 
            this.radioClose.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.radioClose.AutoSize = true;
            this.radioClose.Location = new System.Drawing.Point(5, 33);
            this.radioClose.Margin = new System.Windows.Forms.Padding(5);
            this.radioClose.Name = "radioClose";
            this.radioClose.Size = new System.Drawing.Size(49, 18);
            this.radioClose.TabIndex = 1;
            this.radioClose.TabStop = true;
            this.radioClose.Text = UITools.GTR("关闭");
            this.radioClose.UseVisualStyleBackColor = true;
            // 
            // radioOpen
            // 
            this.radioOpen.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.radioOpen.AutoSize = true;
            this.radioOpen.Location = new System.Drawing.Point(5, 5);
            this.radioOpen.Margin = new System.Windows.Forms.Padding(5);
            this.radioOpen.Name = "radioOpen";
            this.radioOpen.Size = new System.Drawing.Size(49, 18);
            this.radioOpen.TabIndex = 0;
            this.radioOpen.TabStop = true;
            this.radioOpen.Text = UITools.GTR("开启");
            this.radioOpen.UseVisualStyleBackColor = true;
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
            this.inoTableLayoutPanel2.Controls.Add(this.btnOK, 0, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.labelStatusInfo, 1, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.groupControl, 0, 1);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(10, 10);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 4;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(198, 179);
            this.inoTableLayoutPanel2.TabIndex = 11;
            // 
            // DynBrakeSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel2);
            this.DoubleBuffered = true;
            this.Name = "DynBrakeSubView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(218, 199);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            this.groupControl.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private InoSimpleButton btnOK;
        private InoLabelControl labelStatusInfo;
        private InoLabelControl labelStatus;
        private InoGroupControl groupControl;
        private InoRadioButton radioClose;
        private InoRadioButton radioOpen;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoTableLayoutPanel inoTableLayoutPanel2;
    }
}
