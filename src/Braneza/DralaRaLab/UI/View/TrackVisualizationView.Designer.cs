using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class TrackVisualizationView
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
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelGroup = new DevExpress.XtraEditors.LabelControl();
            this.textGroup = new DevExpress.XtraEditors.TextEdit();
            this.textPara = new DevExpress.XtraEditors.TextEdit();
            this.labelPara = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Search = new DevExpress.XtraEditors.SimpleButton();
            this.chartControlTrack = new DevExpress.XtraCharts.ChartControl();
            this.gridControlTrack = new DevExpress.XtraGrid.GridControl();
            this.gridViewTrack = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            this.simpleButton_Reset = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPara.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTrack)).BeginInit();
            this.inoTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridView1
            // 
            this.gridView1.Name = "gridView1";
            // 
            // labelGroup
            // 
            this.labelGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelGroup.Location = new System.Drawing.Point(3, 11);
            this.labelGroup.Name = "labelGroup";
            this.labelGroup.Size = new System.Drawing.Size(24, 14);
            this.labelGroup.TabIndex = 9;
            this.labelGroup.Text = UITools.GTR("组名");
            // 
            // textGroup
            // 
            this.textGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textGroup.Location = new System.Drawing.Point(33, 8);
            this.textGroup.Name = "textGroup";
            this.textGroup.Size = new System.Drawing.Size(86, 20);
            this.textGroup.TabIndex = 12;
            // 
            // textPara
            // 
            this.textPara.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textPara.Location = new System.Drawing.Point(167, 8);
            this.textPara.Name = "textPara";
            this.textPara.Size = new System.Drawing.Size(86, 20);
            this.textPara.TabIndex = 13;
            // 
            // labelPara
            // 
            this.labelPara.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPara.Location = new System.Drawing.Point(125, 11);
            this.labelPara.Name = "labelPara";
            this.labelPara.Size = new System.Drawing.Size(36, 14);
            this.labelPara.TabIndex = 11;
            this.labelPara.Text = UITools.GTR("参数名");
            // 
            // simpleButton_Search
            // 
            this.simpleButton_Search.AutoSize = true;
            this.simpleButton_Search.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Search.Location = new System.Drawing.Point(259, 3);
            this.simpleButton_Search.MinimumSize = new System.Drawing.Size(80, 30);
            this.simpleButton_Search.Name = "simpleButton_Search";
            this.simpleButton_Search.Size = new System.Drawing.Size(80, 30);
            this.simpleButton_Search.TabIndex = 14;
            this.simpleButton_Search.Text = UITools.GTR("查询");
            // 
            // chartControlTrack
            // 
            this.chartControlTrack.CacheToMemory = true;
            this.chartControlTrack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControlTrack.Location = new System.Drawing.Point(409, 3);
            this.chartControlTrack.Name = "chartControlTrack";
            this.inoTableLayoutPanel2.SetRowSpan(this.chartControlTrack, 2);
            this.chartControlTrack.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControlTrack.Size = new System.Drawing.Size(788, 758);
            this.chartControlTrack.TabIndex = 19;
            // 
            // gridControlTrack
            // 
            this.inoTableLayoutPanel2.SetColumnSpan(this.gridControlTrack, 5);
            this.gridControlTrack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlTrack.Location = new System.Drawing.Point(3, 39);
            this.gridControlTrack.MainView = this.gridViewTrack;
            this.gridControlTrack.Name = "gridControlTrack";
            this.inoTableLayoutPanel2.SetRowSpan(this.gridControlTrack, 2);
            this.gridControlTrack.Size = new System.Drawing.Size(400, 758);
            this.gridControlTrack.TabIndex = 16;
            this.gridControlTrack.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewTrack});
            // 
            // gridViewTrack
            // 
            this.gridViewTrack.GridControl = this.gridControlTrack;
            this.gridViewTrack.Name = "gridViewTrack";
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 6;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel2.Controls.Add(this.simpleButton_Reset, 5, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.chartControlTrack, 5, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.textPara, 3, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.gridControlTrack, 0, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.labelPara, 2, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.textGroup, 1, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.labelGroup, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.simpleButton_Search, 4, 0);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 3;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(1200, 800);
            this.inoTableLayoutPanel2.TabIndex = 21;
            // 
            // simpleButton_Reset
            // 
            this.simpleButton_Reset.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.simpleButton_Reset.AutoSize = true;
            this.simpleButton_Reset.Location = new System.Drawing.Point(763, 767);
            this.simpleButton_Reset.MinimumSize = new System.Drawing.Size(80, 30);
            this.simpleButton_Reset.Name = "simpleButton_Reset";
            this.simpleButton_Reset.Size = new System.Drawing.Size(80, 30);
            this.simpleButton_Reset.TabIndex = 10;
            this.simpleButton_Reset.Text = UITools.GTR("曲线还原");
            this.simpleButton_Reset.Click += new System.EventHandler(this.simpleButton_Reset_Click);
            // 
            // TrackVisualizationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.inoTableLayoutPanel2);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(500, 500);
            this.Name = "TrackVisualizationView";
            this.Size = new System.Drawing.Size(1200, 800);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPara.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTrack)).EndInit();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.LabelControl labelGroup;
        private DevExpress.XtraEditors.TextEdit textGroup;
        private DevExpress.XtraEditors.TextEdit textPara;
        private DevExpress.XtraEditors.LabelControl labelPara;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Search;
        private DevExpress.XtraCharts.ChartControl chartControlTrack;
        private DevExpress.XtraGrid.GridControl gridControlTrack;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTrack;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Reset;
    }
}
