using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class CommMgrServerView
    {
        private InoSimpleButton btnDisconn;
        private InoSimpleButton btnRefresh;
        private InoSimpleButton btnCloseServer;
        private InoLabelControl labelPort;
        private InoTextEdit editPort;
        private RenroRix gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private InoSimpleButton btnOpenServer;
        private InoTableLayoutPanel inoTableLayoutPanel1;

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

        private void InitializeComponent()
        {
            this.btnOpenServer = new InoSimpleButton();
            this.btnDisconn = new InoSimpleButton();
            this.btnRefresh = new InoSimpleButton();
            this.btnCloseServer = new InoSimpleButton();
            this.labelPort = new InoLabelControl();
            this.editPort = new InoTextEdit();
            this.gridControl = new RenroRix();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.editPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOpenServer
            // 
            this.btnOpenServer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOpenServer.AutoSize = true;
            this.btnOpenServer.Location = new System.Drawing.Point(150, 390);
            this.btnOpenServer.Margin = new System.Windows.Forms.Padding(5);
            this.btnOpenServer.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnOpenServer.Name = "btnOpenServer";
            this.btnOpenServer.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnOpenServer.Size = new System.Drawing.Size(85, 25);
            this.btnOpenServer.TabIndex = 5;
            this.btnOpenServer.Text = UITools.GTR("打开服务器");
            this.btnOpenServer.Click += new System.EventHandler(this.btnOpenServer_Click);
            // 
            // btnDisconn
            // 
            this.btnDisconn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDisconn.AutoSize = true;
            this.btnDisconn.Location = new System.Drawing.Point(340, 390);
            this.btnDisconn.Margin = new System.Windows.Forms.Padding(5);
            this.btnDisconn.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnDisconn.Name = "btnDisconn";
            this.btnDisconn.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnDisconn.Size = new System.Drawing.Size(80, 25);
            this.btnDisconn.TabIndex = 4;
            this.btnDisconn.Text = UITools.GTR("断开连接");
            this.btnDisconn.Click += new System.EventHandler(this.btnDisconn_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnRefresh.AutoSize = true;
            this.btnRefresh.Location = new System.Drawing.Point(430, 390);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(5);
            this.btnRefresh.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnRefresh.Size = new System.Drawing.Size(80, 25);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = UITools.GTR("刷新列表");
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnCloseServer
            // 
            this.btnCloseServer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCloseServer.AutoSize = true;
            this.btnCloseServer.Location = new System.Drawing.Point(245, 390);
            this.btnCloseServer.Margin = new System.Windows.Forms.Padding(5);
            this.btnCloseServer.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnCloseServer.Name = "btnCloseServer";
            this.btnCloseServer.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnCloseServer.Size = new System.Drawing.Size(85, 25);
            this.btnCloseServer.TabIndex = 2;
            this.btnCloseServer.Text = UITools.GTR("关闭服务器");
            this.btnCloseServer.Click += new System.EventHandler(this.btnCloseServer_Click);
            // 
            // labelPort
            // 
            this.labelPort.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPort.Location = new System.Drawing.Point(20, 395);
            this.labelPort.Margin = new System.Windows.Forms.Padding(5);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(36, 14);
            this.labelPort.TabIndex = 1;
            this.labelPort.Text = UITools.GTR("端口号");
            // 
            // editPort
            // 
            this.editPort.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editPort.EditValue = "1234";
            this.editPort.Location = new System.Drawing.Point(66, 392);
            this.editPort.Margin = new System.Windows.Forms.Padding(5);
            this.editPort.MinimumSize = new System.Drawing.Size(70, 20);
            this.editPort.Name = "editPort";
            this.editPort.Properties.Mask.EditMask = "[0-9]{1,5}";
            this.editPort.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.editPort.Size = new System.Drawing.Size(74, 20);
            this.editPort.TabIndex = 0;
            // 
            // gridControl
            // 
            this.inoTableLayoutPanel1.SetColumnSpan(this.gridControl, 7);
            this.gridControl.Location = new System.Drawing.Point(5, 5);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Margin = new System.Windows.Forms.Padding(5);
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(505, 375);
            this.gridControl.TabIndex = 1;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.GroupFormat = "[#image]{1}{2}";
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.KeepGroupExpandedOnSorting = false;
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowSort = false;
            this.gridView.OptionsDetail.DetailMode = DevExpress.XtraGrid.Views.Grid.DetailMode.Embedded;
            this.gridView.OptionsDetail.ShowDetailTabs = false;
            this.gridView.OptionsDetail.ShowEmbeddedDetailIndent = DevExpress.Utils.DefaultBoolean.True;
            this.gridView.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView.OptionsFilter.AllowFilterEditor = false;
            this.gridView.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.gridView.OptionsFilter.AllowMRUFilterList = false;
            this.gridView.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.gridView.OptionsFind.AllowFindPanel = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView.OptionsMenu.ShowSplitItem = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoScroll = true;
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 8;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.btnRefresh, 6, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.gridControl, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnDisconn, 5, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btnOpenServer, 3, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelPort, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btnCloseServer, 4, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.editPort, 2, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(515, 420);
            this.inoTableLayoutPanel1.TabIndex = 2;
            // 
            // CommMgrServerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "CommMgrServerView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(525, 430);
            ((System.ComponentModel.ISupportInitialize)(this.editPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
