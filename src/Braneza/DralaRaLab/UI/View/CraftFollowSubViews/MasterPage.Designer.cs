using System;
using DevExpress.XtraEditors;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    partial class MasterPage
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

        private void InitializeComponent()
        {
            this.btnBack = new InoSimpleButton();
            this.btnDisconnect = new InoSimpleButton();
            this.masterTitleLabel = new InoLabelControl();
            this.masterLabel = new InoLabelControl();
            this.connStateLabel = new InoLabelControl();
            this.masterIPLabel = new InoLabelControl();
            this.memberNumLabel = new InoLabelControl();
            this.deviceIndexLabel = new InoLabelControl();
            this.masterIPAndPort = new InoLabelControl();
            this.memberNum = new InoLabelControl();
            this.deviceIndex = new InoLabelControl();
            this.connStatusGridControl = new RenroRix();
            this.connStatusGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.connStatusGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.connStatusGridView)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBack.AutoSize = true;
            this.btnBack.Location = new System.Drawing.Point(306, 296);
            this.btnBack.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.btnBack.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnBack.Name = "btnBack";
            this.btnBack.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnBack.Size = new System.Drawing.Size(80, 25);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = UITools.GTR("返回");
            this.btnBack.Click += new System.EventHandler(this.btnBackClicked);
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDisconnect.AutoSize = true;
            this.btnDisconnect.Location = new System.Drawing.Point(216, 296);
            this.btnDisconnect.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.btnDisconnect.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnDisconnect.Size = new System.Drawing.Size(80, 25);
            this.btnDisconnect.TabIndex = 1;
            this.btnDisconnect.Text = UITools.GTR("断开连接");
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnectClicked);
            // 
            // masterTitleLabel
            // 
            this.masterTitleLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.masterTitleLabel.Location = new System.Drawing.Point(5, 5);
            this.masterTitleLabel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.masterTitleLabel.Name = "masterTitleLabel";
            this.masterTitleLabel.Size = new System.Drawing.Size(79, 14);
            this.masterTitleLabel.TabIndex = 2;
            this.masterTitleLabel.Text = UITools.GTR("传送带0：主控");
            // 
            // masterLabel
            // 
            this.masterLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.masterLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.masterLabel.Appearance.Options.UseFont = true;
            this.masterLabel.Location = new System.Drawing.Point(5, 29);
            this.masterLabel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.masterLabel.Name = "masterLabel";
            this.masterLabel.Size = new System.Drawing.Size(30, 17);
            this.masterLabel.TabIndex = 5;
            this.masterLabel.Text = UITools.GTR("主控");
            // 
            // connStateLabel
            // 
            this.connStateLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.connStateLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.connStateLabel.Appearance.Options.UseFont = true;
            this.connStateLabel.Location = new System.Drawing.Point(5, 128);
            this.connStateLabel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.connStateLabel.Name = "connStateLabel";
            this.connStateLabel.Size = new System.Drawing.Size(60, 17);
            this.connStateLabel.TabIndex = 7;
            this.connStateLabel.Text = UITools.GTR("连接状态");
            // 
            // masterIPLabel
            // 
            this.masterIPLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.masterIPLabel.Location = new System.Drawing.Point(5, 56);
            this.masterIPLabel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.masterIPLabel.Name = "masterIPLabel";
            this.masterIPLabel.Size = new System.Drawing.Size(83, 14);
            this.masterIPLabel.TabIndex = 8;
            this.masterIPLabel.Text = UITools.GTR("主控设备IP地址");
            // 
            // memberNumLabel
            // 
            this.memberNumLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.memberNumLabel.Location = new System.Drawing.Point(5, 80);
            this.memberNumLabel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.memberNumLabel.Name = "memberNumLabel";
            this.memberNumLabel.Size = new System.Drawing.Size(48, 14);
            this.memberNumLabel.TabIndex = 9;
            this.memberNumLabel.Text = UITools.GTR("成员数量");
            // 
            // deviceIndexLabel
            // 
            this.deviceIndexLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.deviceIndexLabel.Location = new System.Drawing.Point(5, 104);
            this.deviceIndexLabel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.deviceIndexLabel.Name = "deviceIndexLabel";
            this.deviceIndexLabel.Size = new System.Drawing.Size(48, 14);
            this.deviceIndexLabel.TabIndex = 10;
            this.deviceIndexLabel.Text = UITools.GTR("成员索引");
            // 
            // masterIPAndPort
            // 
            this.masterIPAndPort.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.masterIPAndPort.Location = new System.Drawing.Point(98, 56);
            this.masterIPAndPort.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.masterIPAndPort.Name = "masterIPAndPort";
            this.masterIPAndPort.Size = new System.Drawing.Size(51, 14);
            this.masterIPAndPort.TabIndex = 11;
            this.masterIPAndPort.Text = UITools.GTR("0.0.0.0:0");
            // 
            // memberNum
            // 
            this.memberNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.memberNum.Location = new System.Drawing.Point(98, 80);
            this.memberNum.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.memberNum.Name = "memberNum";
            this.memberNum.Size = new System.Drawing.Size(7, 14);
            this.memberNum.TabIndex = 12;
            this.memberNum.Text = UITools.GTR("2");
            // 
            // deviceIndex
            // 
            this.deviceIndex.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.deviceIndex.Location = new System.Drawing.Point(98, 104);
            this.deviceIndex.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.deviceIndex.Name = "deviceIndex";
            this.deviceIndex.Size = new System.Drawing.Size(108, 14);
            this.deviceIndex.TabIndex = 13;
            this.deviceIndex.Text = UITools.GTR("1(主控设备索引为1)");
            // 
            // connStatusGridControl
            // 
            this.connStatusGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.inoTableLayoutPanel1.SetColumnSpan(this.connStatusGridControl, 5);
            this.connStatusGridControl.Location = new System.Drawing.Point(5, 155);
            this.connStatusGridControl.MainView = this.connStatusGridView;
            this.connStatusGridControl.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.connStatusGridControl.Name = "connStatusGridControl";
            this.connStatusGridControl.Size = new System.Drawing.Size(381, 131);
            this.connStatusGridControl.TabIndex = 14;
            this.connStatusGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.connStatusGridView});
            // 
            // connStatusGridView
            // 
            this.connStatusGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.connStatusGridView.ColumnPanelRowHeight = 25;
            this.connStatusGridView.FixedLineWidth = 5;
            this.connStatusGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.connStatusGridView.GridControl = this.connStatusGridControl;
            this.connStatusGridView.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.connStatusGridView.Name = "connStatusGridView";
            this.connStatusGridView.OptionsBehavior.AutoSelectAllInEditor = false;
            this.connStatusGridView.OptionsBehavior.Editable = false;
            this.connStatusGridView.OptionsBehavior.KeepGroupExpandedOnSorting = false;
            this.connStatusGridView.OptionsBehavior.ReadOnly = true;
            this.connStatusGridView.OptionsCustomization.AllowColumnMoving = false;
            this.connStatusGridView.OptionsCustomization.AllowFilter = false;
            this.connStatusGridView.OptionsCustomization.AllowSort = false;
            this.connStatusGridView.OptionsDetail.DetailMode = DevExpress.XtraGrid.Views.Grid.DetailMode.Embedded;
            this.connStatusGridView.OptionsDetail.ShowDetailTabs = false;
            this.connStatusGridView.OptionsDetail.ShowEmbeddedDetailIndent = DevExpress.Utils.DefaultBoolean.True;
            this.connStatusGridView.OptionsFilter.AllowColumnMRUFilterList = false;
            this.connStatusGridView.OptionsFilter.AllowFilterEditor = false;
            this.connStatusGridView.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.connStatusGridView.OptionsFilter.AllowMRUFilterList = false;
            this.connStatusGridView.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.connStatusGridView.OptionsFind.AllowFindPanel = false;
            this.connStatusGridView.OptionsMenu.EnableColumnMenu = false;
            this.connStatusGridView.OptionsMenu.EnableFooterMenu = false;
            this.connStatusGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.connStatusGridView.OptionsMenu.ShowAutoFilterRowItem = false;
            this.connStatusGridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.connStatusGridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.connStatusGridView.OptionsMenu.ShowSplitItem = false;
            this.connStatusGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.connStatusGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.connStatusGridView.OptionsView.ColumnAutoWidth = false;
            this.connStatusGridView.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.False;
            this.connStatusGridView.OptionsView.ShowGroupPanel = false;
            this.connStatusGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.connStatusGridView.OptionsView.ShowIndicator = false;
            this.connStatusGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.connStatusGridView.RowHeight = 25;
            this.connStatusGridView.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.None;
            this.connStatusGridView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 6;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.masterTitleLabel, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.connStatusGridControl, 0, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.masterLabel, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.connStateLabel, 0, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.deviceIndex, 1, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.memberNumLabel, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.deviceIndexLabel, 0, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.masterIPLabel, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.masterIPAndPort, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.memberNum, 1, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.btnDisconnect, 3, 8);
            this.inoTableLayoutPanel1.Controls.Add(this.btnBack, 4, 8);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 10;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(391, 326);
            this.inoTableLayoutPanel1.TabIndex = 15;
            // 
            // MasterPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.Name = "MasterPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(401, 336);
            ((System.ComponentModel.ISupportInitialize)(this.connStatusGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.connStatusGridView)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private InoSimpleButton btnBack;
        private InoSimpleButton btnDisconnect;
        private InoLabelControl masterTitleLabel;
        private InoLabelControl masterLabel;
        private InoLabelControl connStateLabel;
        private InoLabelControl masterIPLabel;
        private InoLabelControl memberNumLabel;
        private InoLabelControl deviceIndexLabel;
        private InoLabelControl masterIPAndPort;
        private InoLabelControl memberNum;
        private InoLabelControl deviceIndex;
        private RenroRix connStatusGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView connStatusGridView;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
