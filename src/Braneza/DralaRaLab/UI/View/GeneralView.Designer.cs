using System.Drawing;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    partial class GeneralView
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

        #region Component Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControlBasic = new RenroRix();
            this.gridViewBasic = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControlCommStatus = new RenroRix();
            this.gridViewCommStatus = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControlBusConnStatus = new RenroRix();
            this.gridViewBusConnStatus = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControlCommNetStatus = new RenroRix();
            this.gridViewCommNetStatus = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.labelControl4 = new SyvaTia.Business.InoLabelControl();
            this.labelControl2 = new SyvaTia.Business.InoLabelControl();
            this.labelControl3 = new SyvaTia.Business.InoLabelControl();
            this.labelControl1 = new SyvaTia.Business.InoLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlBasic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBasic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCommStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCommStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlBusConnStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBusConnStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCommNetStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCommNetStatus)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControlBasic
            // 
            this.gridControlBasic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlBasic.Location = new System.Drawing.Point(5, 29);
            this.gridControlBasic.MainView = this.gridViewBasic;
            this.gridControlBasic.Margin = new System.Windows.Forms.Padding(5);
            this.gridControlBasic.MinimumSize = new System.Drawing.Size(30, 120);
            this.gridControlBasic.Name = "gridControlBasic";
            this.gridControlBasic.Size = new System.Drawing.Size(243, 120);
            this.gridControlBasic.TabIndex = 0;
            this.gridControlBasic.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewBasic});
            // 
            // gridViewBasic
            // 
            this.gridViewBasic.GridControl = this.gridControlBasic;
            this.gridViewBasic.Name = "gridViewBasic";
            this.gridViewBasic.OptionsView.ShowGroupPanel = false;
            // 
            // gridControlCommStatus
            // 
            this.gridControlCommStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlCommStatus.Location = new System.Drawing.Point(5, 183);
            this.gridControlCommStatus.MainView = this.gridViewCommStatus;
            this.gridControlCommStatus.Margin = new System.Windows.Forms.Padding(5);
            this.gridControlCommStatus.MinimumSize = new System.Drawing.Size(30, 120);
            this.gridControlCommStatus.Name = "gridControlCommStatus";
            this.gridControlCommStatus.Size = new System.Drawing.Size(243, 120);
            this.gridControlCommStatus.TabIndex = 1;
            this.gridControlCommStatus.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewCommStatus});
            // 
            // gridViewCommStatus
            // 
            this.gridViewCommStatus.GridControl = this.gridControlCommStatus;
            this.gridViewCommStatus.Name = "gridViewCommStatus";
            this.gridViewCommStatus.OptionsView.ShowGroupPanel = false;
            // 
            // gridControlBusConnStatus
            // 
            this.gridControlBusConnStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlBusConnStatus.Location = new System.Drawing.Point(5, 491);
            this.gridControlBusConnStatus.MainView = this.gridViewBusConnStatus;
            this.gridControlBusConnStatus.Margin = new System.Windows.Forms.Padding(5);
            this.gridControlBusConnStatus.MinimumSize = new System.Drawing.Size(30, 120);
            this.gridControlBusConnStatus.Name = "gridControlBusConnStatus";
            this.gridControlBusConnStatus.Size = new System.Drawing.Size(243, 120);
            this.gridControlBusConnStatus.TabIndex = 10;
            this.gridControlBusConnStatus.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewBusConnStatus});
            // 
            // gridViewBusConnStatus
            // 
            this.gridViewBusConnStatus.GridControl = this.gridControlBusConnStatus;
            this.gridViewBusConnStatus.Name = "gridViewBusConnStatus";
            this.gridViewBusConnStatus.OptionsView.ShowGroupPanel = false;
            // 
            // gridControlCommNetStatus
            // 
            this.gridControlCommNetStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlCommNetStatus.Location = new System.Drawing.Point(5, 337);
            this.gridControlCommNetStatus.MainView = this.gridViewCommNetStatus;
            this.gridControlCommNetStatus.Margin = new System.Windows.Forms.Padding(5);
            this.gridControlCommNetStatus.MinimumSize = new System.Drawing.Size(30, 120);
            this.gridControlCommNetStatus.Name = "gridControlCommNetStatus";
            this.gridControlCommNetStatus.Size = new System.Drawing.Size(243, 120);
            this.gridControlCommNetStatus.TabIndex = 8;
            this.gridControlCommNetStatus.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewCommNetStatus});
            // 
            // gridViewCommNetStatus
            // 
            this.gridViewCommNetStatus.GridControl = this.gridControlCommNetStatus;
            this.gridViewCommNetStatus.Name = "gridViewCommNetStatus";
            this.gridViewCommNetStatus.OptionsView.ShowGroupPanel = false;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 2;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.Controls.Add(this.gridControlBusConnStatus, 0, 7);
            this.inoTableLayoutPanel1.Controls.Add(this.gridControlBasic, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.gridControlCommNetStatus, 0, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl4, 0, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.gridControlCommStatus, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl3, 0, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 8;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(253, 616);
            this.inoTableLayoutPanel1.TabIndex = 11;
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl4.Location = new System.Drawing.Point(5, 467);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(72, 14);
            this.labelControl4.TabIndex = 9;
            this.labelControl4.Text = UITools.GTR("总线连接状态");
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(5, 159);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(72, 14);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = UITools.GTR("设备连接状态");
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Location = new System.Drawing.Point(5, 313);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(72, 14);
            this.labelControl3.TabIndex = 7;
            this.labelControl3.Text = UITools.GTR("通讯服务管理");
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 5);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = UITools.GTR("基本信息");
            // 
            // GeneralView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "GeneralView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(263, 626);
            this.Load += new System.EventHandler(this.GeneralView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlBasic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBasic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCommStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCommStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlBusConnStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBusConnStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCommNetStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCommNetStatus)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private RenroRix gridControlBasic;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewBasic;
        private RenroRix gridControlCommStatus;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewCommStatus;
        private InoLabelControl labelControl1;
        private InoLabelControl labelControl2;
        private RenroRix gridControlBusConnStatus;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewBusConnStatus;
        private InoLabelControl labelControl4;
        private RenroRix gridControlCommNetStatus;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewCommNetStatus;
        private InoLabelControl labelControl3;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
