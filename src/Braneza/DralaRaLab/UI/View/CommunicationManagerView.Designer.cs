using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class CommunicationManagerView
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelSelect = new DevExpress.XtraEditors.PanelControl();
            this.groupControl1 = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.radioServer = new SyvaTia.Business.InoRadioButton();
            this.radioClient = new SyvaTia.Business.InoRadioButton();
            this.labelControllAs = new SyvaTia.Business.InoLabelControl();
            this.panelShow = new DevExpress.XtraEditors.PanelControl();
            this.inoTableLayoutPanel2 = new SyvaTia.Business.InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panelSelect)).BeginInit();
            this.panelSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelShow)).BeginInit();
            this.inoTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSelect
            // 
            this.panelSelect.AutoSize = true;
            this.panelSelect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSelect.Controls.Add(this.groupControl1);
            this.panelSelect.Location = new System.Drawing.Point(5, 5);
            this.panelSelect.Margin = new System.Windows.Forms.Padding(5);
            this.panelSelect.Name = "panelSelect";
            this.panelSelect.Padding = new System.Windows.Forms.Padding(5);
            this.panelSelect.Size = new System.Drawing.Size(264, 87);
            this.panelSelect.TabIndex = 0;
            // 
            // groupControl1
            // 
            this.groupControl1.AutoSize = true;
            this.groupControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupControl1.Controls.Add(this.inoTableLayoutPanel1);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl1.Size = new System.Drawing.Size(238, 61);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = UITools.GTR("控制器作为");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 4;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.Controls.Add(this.radioServer, 2, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.radioClient, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControllAs, 0, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(7, 26);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(224, 28);
            this.inoTableLayoutPanel1.TabIndex = 0;
            // 
            // radioServer
            // 
            this.radioServer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioServer.AutoSize = true;
            this.radioServer.Location = new System.Drawing.Point(158, 5);
            this.radioServer.Margin = new System.Windows.Forms.Padding(5);
            this.radioServer.Name = "radioServer";
            this.radioServer.Size = new System.Drawing.Size(61, 18);
            this.radioServer.TabIndex = 0;
            this.radioServer.Tag = "0";
            this.radioServer.Text = UITools.GTR("服务器");
            this.radioServer.UseVisualStyleBackColor = true;
            this.radioServer.Click += new System.EventHandler(this.radioServer_Click);
            // 
            // radioClient
            // 
            this.radioClient.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioClient.AutoSize = true;
            this.radioClient.Location = new System.Drawing.Point(87, 5);
            this.radioClient.Margin = new System.Windows.Forms.Padding(5);
            this.radioClient.Name = "radioClient";
            this.radioClient.Size = new System.Drawing.Size(61, 18);
            this.radioClient.TabIndex = 1;
            this.radioClient.Text = UITools.GTR("客户端");
            this.radioClient.UseVisualStyleBackColor = true;
            this.radioClient.Click += new System.EventHandler(this.radioClient_Click);
            // 
            // labelControllAs
            // 
            this.labelControllAs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControllAs.Location = new System.Drawing.Point(5, 7);
            this.labelControllAs.Margin = new System.Windows.Forms.Padding(5);
            this.labelControllAs.Name = "labelControllAs";
            this.labelControllAs.Size = new System.Drawing.Size(72, 14);
            this.labelControllAs.TabIndex = 0;
            this.labelControllAs.Text = UITools.GTR("控制器作为：");
            // 
            // panelShow
            // 
            this.panelShow.AutoSize = true;
            this.panelShow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.SetColumnSpan(this.panelShow, 2);
            this.panelShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelShow.Location = new System.Drawing.Point(5, 102);
            this.panelShow.Margin = new System.Windows.Forms.Padding(5);
            this.panelShow.Name = "panelShow";
            this.panelShow.Padding = new System.Windows.Forms.Padding(5);
            this.panelShow.Size = new System.Drawing.Size(264, 14);
            this.panelShow.TabIndex = 1;
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoScroll = true;
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 2;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.panelSelect, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.panelShow, 0, 1);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 2;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(274, 121);
            this.inoTableLayoutPanel2.TabIndex = 2;
            // 
            // CommunicationManagerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel2);
            this.DoubleBuffered = true;
            this.Name = "CommunicationManagerView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(284, 131);
            this.Load += new System.EventHandler(this.CommunicationManagerView_Load);
            this.ClientSizeChanged += new System.EventHandler(this.CommunicationManagerView_ClientSizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.panelSelect)).EndInit();
            this.panelSelect.ResumeLayout(false);
            this.panelSelect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelShow)).EndInit();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelSelect;
        private DevExpress.XtraEditors.PanelControl panelShow;
        private InoGroupControl groupControl1;
        private InoLabelControl labelControllAs;
        private InoRadioButton radioClient;
        private InoRadioButton radioServer;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoTableLayoutPanel inoTableLayoutPanel2;
    }

}
