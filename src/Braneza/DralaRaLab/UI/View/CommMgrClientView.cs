/*
 * Builds the client connection panel: a grid spanning seven rows of a four-column table, next to
 * an IP editor, two port editors and three buttons. Button clicks are wired here to the handlers
 * that raise the view's events. The editors use regular-expression masks, and the grid view turns
 * off sorting, filtering, menus and column moving.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View {
  public partial class CommMgrClientView : DevExpress.XtraEditors.XtraUserControl {
    /// <summary>
    /// Grid of connections; BindDt makes every column non-editable, so the list stays read-only
    /// whatever table is bound.
    /// </summary>
    private RenroRix gridControl;
    /// <summary>
    /// Main view of gridControl; BindDt locks its columns and FocusDataRow reads its focused row.
    /// </summary>
    private DevExpress.XtraGrid.Views.Grid.GridView gridView;
    private InoSimpleButton btnRefresh;
    private InoSimpleButton btnClose;
    private InoSimpleButton btnNewConn;
    /// <summary>
    /// BindEvent attaches the presenter's Validating, InvalidValue and KeyUp handlers to this
    /// editor.
    /// </summary>
    private InoTextEdit editClientPort;
    private InoTextEdit editServerPort;
    private InoLabelControl labelControl3;
    private InoLabelControl labelControl2;
    private InoTextEdit editServerIp;
    private InoLabelControl labelControl1;
    private InoTableLayoutPanel inoTableLayoutPanel1;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Only the components container is disposed here; child controls are released by the base
    /// class.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Edit ports start at "1234"; their masks allow blank input, yet the port properties convert
    /// text with Convert.ToInt32, which throws on empty text.
    /// </summary>
    private void InitializeComponent() {
      this.gridControl = new RenroRix();
      this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.btnRefresh = new InoSimpleButton();
      this.btnClose = new InoSimpleButton();
      this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
      this.labelControl1 = new InoLabelControl();
      this.btnNewConn = new InoSimpleButton();
      this.editServerIp = new InoTextEdit();
      this.labelControl2 = new InoLabelControl();
      this.labelControl3 = new InoLabelControl();
      this.editServerPort = new InoTextEdit();
      this.editClientPort = new InoTextEdit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
      this.inoTableLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.editServerIp.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.editServerPort.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.editClientPort.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // gridControl
      // 
      this.gridControl.Location = new System.Drawing.Point(5, 5);
      this.gridControl.MainView = this.gridView;
      this.gridControl.Margin = new Padding(5);
      this.gridControl.Name = "gridControl";
      this.inoTableLayoutPanel1.SetRowSpan(this.gridControl, 7);
      this.gridControl.Size = new System.Drawing.Size(75, 393);
      this.gridControl.TabIndex = 3;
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
      // btnRefresh
      // 
      this.btnRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.btnRefresh.AutoSize = true;
      this.btnRefresh.Location = new System.Drawing.Point(180, 373);
      this.btnRefresh.Margin = new Padding(5);
      this.btnRefresh.MinimumSize = new System.Drawing.Size(80, 25);
      this.btnRefresh.Name = "btnRefresh";
      this.btnRefresh.Padding = new Padding(9, 0, 9, 0);
      this.btnRefresh.Size = new System.Drawing.Size(80, 25);
      this.btnRefresh.TabIndex = 3;
      this.btnRefresh.Text = UITools.GTR("刷新列表");
      this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
      // 
      // btnClose
      // 
      this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.btnClose.AutoSize = true;
      this.btnClose.Location = new System.Drawing.Point(90, 373);
      this.btnClose.Margin = new Padding(5);
      this.btnClose.MinimumSize = new System.Drawing.Size(80, 25);
      this.btnClose.Name = "btnClose";
      this.btnClose.Padding = new Padding(9, 0, 9, 0);
      this.btnClose.Size = new System.Drawing.Size(80, 25);
      this.btnClose.TabIndex = 2;
      this.btnClose.Text = UITools.GTR("断开连接");
      this.btnClose.Click += new EventHandler(this.btnClose_Click);
      // 
      // inoTableLayoutPanel1
      // 
      this.inoTableLayoutPanel1.AutoScroll = true;
      this.inoTableLayoutPanel1.AutoSize = true;
      this.inoTableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.inoTableLayoutPanel1.ColumnCount = 4;
      this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
      this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
      this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
      this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
      this.inoTableLayoutPanel1.Controls.Add(this.gridControl, 0, 0);
      this.inoTableLayoutPanel1.Controls.Add(this.btnRefresh, 2, 6);
      this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 1, 0);
      this.inoTableLayoutPanel1.Controls.Add(this.btnClose, 1, 6);
      this.inoTableLayoutPanel1.Controls.Add(this.btnNewConn, 1, 4);
      this.inoTableLayoutPanel1.Controls.Add(this.editServerIp, 1, 1);
      this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 1, 2);
      this.inoTableLayoutPanel1.Controls.Add(this.labelControl3, 1, 3);
      this.inoTableLayoutPanel1.Controls.Add(this.editServerPort, 2, 2);
      this.inoTableLayoutPanel1.Controls.Add(this.editClientPort, 2, 3);
      this.inoTableLayoutPanel1.Dock = DockStyle.Fill;
      this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
      this.inoTableLayoutPanel1.Margin = new Padding(0);
      this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
      this.inoTableLayoutPanel1.RowCount = 8;
      this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.inoTableLayoutPanel1.Size = new System.Drawing.Size(265, 403);
      this.inoTableLayoutPanel1.TabIndex = 6;
      // 
      // labelControl1
      // 
      this.labelControl1.Anchor = AnchorStyles.Left;
      this.labelControl1.Location = new System.Drawing.Point(90, 5);
      this.labelControl1.Margin = new Padding(5);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(71, 14);
      this.labelControl1.TabIndex = 0;
      this.labelControl1.Text = UITools.GTR("服务器IP地址");
      // 
      // btnNewConn
      // 
      this.btnNewConn.Anchor = AnchorStyles.Left;
      this.btnNewConn.AutoSize = true;
      this.inoTableLayoutPanel1.SetColumnSpan(this.btnNewConn, 2);
      this.btnNewConn.Location = new System.Drawing.Point(90, 119);
      this.btnNewConn.Margin = new Padding(5);
      this.btnNewConn.MinimumSize = new System.Drawing.Size(80, 25);
      this.btnNewConn.Name = "btnNewConn";
      this.btnNewConn.Padding = new Padding(9, 0, 9, 0);
      this.btnNewConn.Size = new System.Drawing.Size(80, 25);
      this.btnNewConn.TabIndex = 4;
      this.btnNewConn.Text = UITools.GTR("新建连接");
      this.btnNewConn.Click += new EventHandler(this.btnNewConn_Click);
      // 
      // editServerIp
      // 
      this.editServerIp.Anchor = AnchorStyles.Left;
      this.inoTableLayoutPanel1.SetColumnSpan(this.editServerIp, 2);
      this.editServerIp.Location = new System.Drawing.Point(90, 29);
      this.editServerIp.Margin = new Padding(5);
      this.editServerIp.MinimumSize = new System.Drawing.Size(70, 20);
      this.editServerIp.Name = "editServerIp";
      this.editServerIp.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
      this.editServerIp.Properties.MaskSettings.Set("allowBlankInput", true);
      this.editServerIp.Properties.MaskSettings.Set("mask", "(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)");
      this.editServerIp.Properties.MaskSettings.Set("showPlaceholders", false);
      this.editServerIp.Size = new System.Drawing.Size(153, 20);
      this.editServerIp.TabIndex = 1;
      // 
      // labelControl2
      // 
      this.labelControl2.Anchor = AnchorStyles.Left;
      this.labelControl2.Location = new System.Drawing.Point(90, 62);
      this.labelControl2.Margin = new Padding(5);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new System.Drawing.Size(72, 14);
      this.labelControl2.TabIndex = 2;
      this.labelControl2.Text = UITools.GTR("服务器端口号");
      // 
      // labelControl3
      // 
      this.labelControl3.Anchor = AnchorStyles.Left;
      this.labelControl3.Location = new System.Drawing.Point(90, 92);
      this.labelControl3.Margin = new Padding(5);
      this.labelControl3.Name = "labelControl3";
      this.labelControl3.Size = new System.Drawing.Size(72, 14);
      this.labelControl3.TabIndex = 3;
      this.labelControl3.Text = UITools.GTR("客户端端口号");
      // 
      // editServerPort
      // 
      this.editServerPort.Anchor = AnchorStyles.Left;
      this.editServerPort.EditValue = "1234";
      this.editServerPort.Location = new System.Drawing.Point(180, 59);
      this.editServerPort.Margin = new Padding(5);
      this.editServerPort.MinimumSize = new System.Drawing.Size(70, 20);
      this.editServerPort.Name = "editServerPort";
      this.editServerPort.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
      this.editServerPort.Properties.MaskSettings.Set("allowBlankInput", true);
      this.editServerPort.Properties.MaskSettings.Set("mask", "[0-9]{1,5}");
      this.editServerPort.Properties.MaskSettings.Set("showPlaceholders", false);
      this.editServerPort.Properties.MaskSettings.Set("saveLiterals", false);
      this.editServerPort.Size = new System.Drawing.Size(75, 20);
      this.editServerPort.TabIndex = 4;
      // 
      // editClientPort
      // 
      this.editClientPort.Anchor = AnchorStyles.Left;
      this.editClientPort.EditValue = "1234";
      this.editClientPort.Location = new System.Drawing.Point(180, 89);
      this.editClientPort.Margin = new Padding(5);
      this.editClientPort.MinimumSize = new System.Drawing.Size(70, 20);
      this.editClientPort.Name = "editClientPort";
      this.editClientPort.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
      this.editClientPort.Properties.MaskSettings.Set("allowBlankInput", true);
      this.editClientPort.Properties.MaskSettings.Set("mask", "[0-9]{1,5}");
      this.editClientPort.Properties.MaskSettings.Set("showPlaceholders", false);
      this.editClientPort.Size = new System.Drawing.Size(75, 20);
      this.editClientPort.TabIndex = 5;
      // 
      // CommMgrClientView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.AutoSize = true;
      this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.Controls.Add(this.inoTableLayoutPanel1);
      this.Name = "CommMgrClientView";
      this.Padding = new Padding(5);
      this.Size = new System.Drawing.Size(275, 413);
      ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
      this.inoTableLayoutPanel1.ResumeLayout(false);
      this.inoTableLayoutPanel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.editServerIp.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.editServerPort.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.editClientPort.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
