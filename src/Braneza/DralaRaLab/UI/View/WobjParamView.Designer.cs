using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class WobjParamView
    {
        /// <summary>
        /// 必需的设计器变量.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源.
        /// </summary>
        /// <param name="disposing">是否释放托管资源.</param>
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
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.wobjParamGridView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand_Base = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand_UserCoord = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand_ToolCoord = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControl1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wobjParamGridView)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(8, 38);
            this.gridControl.MainView = this.wobjParamGridView;
            this.gridControl.Margin = new System.Windows.Forms.Padding(8);
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(999, 666);
            this.gridControl.TabIndex = 1;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.wobjParamGridView});
            // 
            // wobjParamGridView
            // 
            this.wobjParamGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand_Base,
            this.gridBand_UserCoord,
            this.gridBand_ToolCoord});
            this.wobjParamGridView.DetailHeight = 476;
            this.wobjParamGridView.GridControl = this.gridControl;
            this.wobjParamGridView.Name = "wobjParamGridView";
            this.wobjParamGridView.OptionsBehavior.Editable = false;
            this.wobjParamGridView.OptionsView.ShowGroupPanel = false;
            // 
            // gridBand_Base
            // 
            this.gridBand_Base.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand_Base.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand_Base.MinWidth = 14;
            this.gridBand_Base.Name = "gridBand_Base";
            this.gridBand_Base.VisibleIndex = 0;
            this.gridBand_Base.Width = 87;
            // 
            // gridBand_UserCoord
            // 
            this.gridBand_UserCoord.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand_UserCoord.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand_UserCoord.Caption = UITools.GTR("用户坐标系");
            this.gridBand_UserCoord.MinWidth = 14;
            this.gridBand_UserCoord.Name = "gridBand_UserCoord";
            this.gridBand_UserCoord.VisibleIndex = 1;
            this.gridBand_UserCoord.Width = 101;
            // 
            // gridBand_ToolCoord
            // 
            this.gridBand_ToolCoord.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand_ToolCoord.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand_ToolCoord.Caption = UITools.GTR("工具坐标系");
            this.gridBand_ToolCoord.MinWidth = 14;
            this.gridBand_ToolCoord.Name = "gridBand_ToolCoord";
            this.gridBand_ToolCoord.VisibleIndex = 2;
            this.gridBand_ToolCoord.Width = 101;
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(8, 8);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(8);
            this.labelControl1.MaximumSize = new System.Drawing.Size(999, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(999, 14);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = UITools.GTR("*列表中数据对应的为当前打开本地工程中工件参数文件的数据，若要查看当前控制器中激活的工件参数，请查看“控制器参数配置”-“安装参数”- “工件”");
            // 
            // layoutControl1
            // 
            this.layoutControl1.AutoSize = true;
            this.layoutControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.layoutControl1.ColumnCount = 1;
            this.layoutControl1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutControl1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.layoutControl1.Controls.Add(this.labelControl1, 0, 0);
            this.layoutControl1.Controls.Add(this.gridControl, 0, 1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(5, 5);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.RowCount = 2;
            this.layoutControl1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutControl1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutControl1.Size = new System.Drawing.Size(1015, 712);
            this.layoutControl1.TabIndex = 3;
            // 
            // WobjParamView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.layoutControl1);
            this.Name = "WobjParamView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(1025, 722);
            this.Load += new System.EventHandler(this.WobjParamView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wobjParamGridView)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.layoutControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView wobjParamGridView;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Base;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_UserCoord;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_ToolCoord;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private InoTableLayoutPanel layoutControl1;
    }
}
