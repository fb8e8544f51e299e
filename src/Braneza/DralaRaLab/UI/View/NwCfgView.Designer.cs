using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class NwCfgView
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
        /// 设计器支持所需的方法 - 不要修改该方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControlBottom = new DevExpress.XtraEditors.PanelControl();
            this.inoTableLayoutPanel2 = new SyvaTia.Business.InoTableLayoutPanel();
            this.labelControlMessage = new SyvaTia.Business.InoLabelControl();
            this.textMessage = new System.Windows.Forms.RichTextBox();
            this.importFileBtn = new SyvaTia.Business.InoSimpleButton();
            this.exportFileBtn = new SyvaTia.Business.InoSimpleButton();
            this.xtraTabControlNetwork = new SyvaTia.Business.InoXtraTabControl();
            this.xtraTabPageNetworkCfg = new DevExpress.XtraTab.XtraTabPage();
            this.networkConfigForm1 = new Braneza.DralaRaLab.UI.View.NetworkConfigForm();
            this.netWorkDeviceTreeWnd1 = new Braneza.DralaRaLab.UI.View.NetWorkDeviceTreeWnd();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.treeList = new Braneza.DralaRaLab.UI.View.InoTreeList();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlBottom)).BeginInit();
            this.panelControlBottom.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlNetwork)).BeginInit();
            this.xtraTabControlNetwork.SuspendLayout();
            this.xtraTabPageNetworkCfg.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControlBottom
            // 
            this.inoTableLayoutPanel1.SetColumnSpan(this.panelControlBottom, 6);
            this.panelControlBottom.Controls.Add(this.inoTableLayoutPanel2);
            this.panelControlBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlBottom.Location = new System.Drawing.Point(3, 627);
            this.panelControlBottom.Name = "panelControlBottom";
            this.inoTableLayoutPanel1.SetRowSpan(this.panelControlBottom, 1);
            this.panelControlBottom.Size = new System.Drawing.Size(660, 126);
            this.panelControlBottom.TabIndex = 1;
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.ColumnCount = 6;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.labelControlMessage, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.textMessage, 0, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.importFileBtn, 5, 3);
            this.inoTableLayoutPanel2.Controls.Add(this.exportFileBtn, 4, 3);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(2, 2);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 4;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(656, 122);
            this.inoTableLayoutPanel2.TabIndex = 5;
            // 
            // labelControlMessage
            // 
            this.labelControlMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.labelControlMessage.Location = new System.Drawing.Point(5, 5);
            this.labelControlMessage.Margin = new System.Windows.Forms.Padding(5);
            this.labelControlMessage.Name = "labelControlMessage";
            this.labelControlMessage.Size = new System.Drawing.Size(60, 14);
            this.labelControlMessage.TabIndex = 1;
            this.labelControlMessage.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("信息输出：");
            // 
            // textMessage
            // 
            this.textMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.inoTableLayoutPanel2.SetColumnSpan(this.textMessage, 6);
            this.textMessage.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textMessage.Location = new System.Drawing.Point(3, 27);
            this.textMessage.Name = "textMessage";
            this.inoTableLayoutPanel2.SetRowSpan(this.textMessage, 2);
            this.textMessage.Size = new System.Drawing.Size(650, 58);
            this.textMessage.TabIndex = 2;
            this.textMessage.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("");
            // 
            // importFileBtn
            // 
            this.importFileBtn.AccessibleName = "ioMapImportBtn";
            this.importFileBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.importFileBtn.AutoSize = true;
            this.importFileBtn.Location = new System.Drawing.Point(571, 93);
            this.importFileBtn.Margin = new System.Windows.Forms.Padding(5);
            this.importFileBtn.MinimumSize = new System.Drawing.Size(80, 25);
            this.importFileBtn.Name = "importFileBtn";
            this.importFileBtn.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.importFileBtn.Size = new System.Drawing.Size(80, 25);
            this.importFileBtn.TabIndex = 5;
            this.importFileBtn.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("导入配置");
            this.importFileBtn.Click += new System.EventHandler(this.importFileBtn_Click);
            // 
            // exportFileBtn
            // 
            this.exportFileBtn.AccessibleName = "ioMapExportBtn";
            this.exportFileBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.exportFileBtn.AutoSize = true;
            this.exportFileBtn.Location = new System.Drawing.Point(481, 93);
            this.exportFileBtn.Margin = new System.Windows.Forms.Padding(5);
            this.exportFileBtn.MinimumSize = new System.Drawing.Size(80, 25);
            this.exportFileBtn.Name = "exportFileBtn";
            this.exportFileBtn.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.exportFileBtn.Size = new System.Drawing.Size(80, 25);
            this.exportFileBtn.TabIndex = 4;
            this.exportFileBtn.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("导出配置");
            this.exportFileBtn.Click += new System.EventHandler(this.exportFileBtn_Click);
            // 
            // xtraTabControlNetwork
            // 
            this.inoTableLayoutPanel1.SetColumnSpan(this.xtraTabControlNetwork, 2);
            this.xtraTabControlNetwork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControlNetwork.Location = new System.Drawing.Point(183, 3);
            this.xtraTabControlNetwork.Name = "xtraTabControlNetwork";
            this.inoTableLayoutPanel1.SetRowSpan(this.xtraTabControlNetwork, 4);
            this.xtraTabControlNetwork.SelectedTabPage = this.xtraTabPageNetworkCfg;
            this.xtraTabControlNetwork.Size = new System.Drawing.Size(234, 618);
            this.xtraTabControlNetwork.TabIndex = 2;
            this.xtraTabControlNetwork.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageNetworkCfg});
            this.xtraTabControlNetwork.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControlNetwork_SelectedPageChanged);
            this.xtraTabControlNetwork.CloseButtonClick += new System.EventHandler(this.xtraTabControlNetwork_CloseButtonClick);
            // 
            // xtraTabPageNetworkCfg
            // 
            this.xtraTabPageNetworkCfg.Controls.Add(this.networkConfigForm1);
            this.xtraTabPageNetworkCfg.Name = "xtraTabPageNetworkCfg";
            this.xtraTabPageNetworkCfg.Size = new System.Drawing.Size(232, 592);
            this.xtraTabPageNetworkCfg.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("总线网络配置");
            // 
            // networkConfigForm1
            // 
            this.networkConfigForm1.AutoSize = true;
            this.networkConfigForm1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.networkConfigForm1.Location = new System.Drawing.Point(0, 0);
            this.networkConfigForm1.Name = "networkConfigForm1";
            this.networkConfigForm1.Size = new System.Drawing.Size(232, 592);
            this.networkConfigForm1.TabIndex = 1;
            // 
            // netWorkDeviceTreeWnd1
            // 
            this.netWorkDeviceTreeWnd1.AutoSize = true;
            this.netWorkDeviceTreeWnd1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.SetColumnSpan(this.netWorkDeviceTreeWnd1, 1);
            this.netWorkDeviceTreeWnd1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.netWorkDeviceTreeWnd1.Location = new System.Drawing.Point(423, 3);
            this.netWorkDeviceTreeWnd1.Name = "netWorkDeviceTreeWnd1";
            this.inoTableLayoutPanel1.SetRowSpan(this.netWorkDeviceTreeWnd1, 4);
            this.netWorkDeviceTreeWnd1.Size = new System.Drawing.Size(240, 618);
            this.netWorkDeviceTreeWnd1.TabIndex = 0;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 6;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.xtraTabControlNetwork, 2, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.netWorkDeviceTreeWnd1, 4, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.panelControlBottom, 0, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.treeList, 0, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 8;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(666, 756);
            this.inoTableLayoutPanel1.TabIndex = 4;
            // 
            // treeList
            // 
            this.treeList.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(140)))), ((int)(((byte)(207)))));
            this.treeList.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(140)))), ((int)(((byte)(207)))));
            this.treeList.Appearance.FocusedCell.ForeColor = System.Drawing.Color.White;
            this.treeList.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeList.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.treeList.Appearance.FocusedCell.Options.UseForeColor = true;
            this.inoTableLayoutPanel1.SetColumnSpan(this.treeList, 2);
            this.treeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList.HorzScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Never;
            this.treeList.Location = new System.Drawing.Point(0, 0);
            this.treeList.Margin = new System.Windows.Forms.Padding(0);
            this.treeList.Name = "treeList";
            this.treeList.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeList.OptionsView.AutoWidth = false;
            this.treeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeList.OptionsView.ShowColumns = false;
            this.treeList.OptionsView.ShowHorzLines = false;
            this.treeList.OptionsView.ShowIndentAsRowStyle = true;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowVertLines = false;
            this.inoTableLayoutPanel1.SetRowSpan(this.treeList, 4);
            this.treeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
            this.treeList.Size = new System.Drawing.Size(180, 624);
            this.treeList.TabIndex = 0;
            this.treeList.BeforeCollapse += new DevExpress.XtraTreeList.BeforeCollapseEventHandler(this.treeList_BeforeCollapse);
            this.treeList.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.treeList_ShowingEditor);
            this.treeList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseClick);
            this.treeList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseDoubleClick);
            this.treeList.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.treeList_PreviewKeyDown);
            // 
            // NwCfgView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "NwCfgView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(676, 766);
            this.Load += new System.EventHandler(this.NwCfgView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlBottom)).EndInit();
            this.panelControlBottom.ResumeLayout(false);
            this.panelControlBottom.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlNetwork)).EndInit();
            this.xtraTabControlNetwork.ResumeLayout(false);
            this.xtraTabPageNetworkCfg.ResumeLayout(false);
            this.xtraTabPageNetworkCfg.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public InoTreeList treeList;

        private InoTableLayoutPanel inoTableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl panelControlBottom;
        private InoLabelControl labelControlMessage;
        private InoSimpleButton exportFileBtn;
        private InoSimpleButton importFileBtn;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageNetworkCfg;
        private NetWorkDeviceTreeWnd netWorkDeviceTreeWnd1;
        private NetworkConfigForm networkConfigForm1;
        private InoXtraTabControl xtraTabControlNetwork;
        private System.Windows.Forms.RichTextBox textMessage;
    }
}
