using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class ToolParamView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.toolParamGridView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand_Base = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand_ToolCoord = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand_Mass = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand_Cog = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand_Orient = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand_Inertial = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControl1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolParamGridView)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(8, 38);
            this.gridControl.MainView = this.toolParamGridView;
            this.gridControl.Margin = new System.Windows.Forms.Padding(8);
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(999, 666);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.toolParamGridView});
            // 
            // toolParamGridView
            // 
            this.toolParamGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand_Base,
            this.gridBand_ToolCoord,
            this.gridBand_Mass,
            this.gridBand_Cog,
            this.gridBand_Orient,
            this.gridBand_Inertial});
            this.toolParamGridView.DetailHeight = 408;
            this.toolParamGridView.GridControl = this.gridControl;
            this.toolParamGridView.Name = "toolParamGridView";
            this.toolParamGridView.OptionsBehavior.Editable = false;
            this.toolParamGridView.OptionsBehavior.ReadOnly = true;
            this.toolParamGridView.OptionsView.ShowGroupPanel = false;
            // 
            // gridBand_Base
            // 
            this.gridBand_Base.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand_Base.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand_Base.MinWidth = 12;
            this.gridBand_Base.Name = "gridBand_Base";
            this.gridBand_Base.VisibleIndex = 0;
            this.gridBand_Base.Width = 87;
            // 
            // gridBand_ToolCoord
            // 
            this.gridBand_ToolCoord.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand_ToolCoord.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand_ToolCoord.Caption = UITools.GTR("工具坐标系");
            this.gridBand_ToolCoord.MinWidth = 12;
            this.gridBand_ToolCoord.Name = "gridBand_ToolCoord";
            this.gridBand_ToolCoord.VisibleIndex = 1;
            this.gridBand_ToolCoord.Width = 87;
            // 
            // gridBand_Mass
            // 
            this.gridBand_Mass.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand_Mass.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand_Mass.MinWidth = 12;
            this.gridBand_Mass.Name = "gridBand_Mass";
            this.gridBand_Mass.VisibleIndex = 2;
            this.gridBand_Mass.Width = 87;
            // 
            // gridBand_Cog
            // 
            this.gridBand_Cog.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand_Cog.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand_Cog.Caption = UITools.GTR("质心位置");
            this.gridBand_Cog.MinWidth = 12;
            this.gridBand_Cog.Name = "gridBand_Cog";
            this.gridBand_Cog.VisibleIndex = 3;
            this.gridBand_Cog.Width = 87;
            // 
            // gridBand_Orient
            // 
            this.gridBand_Orient.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand_Orient.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand_Orient.Caption = UITools.GTR("质心姿态");
            this.gridBand_Orient.MinWidth = 12;
            this.gridBand_Orient.Name = "gridBand_Orient";
            this.gridBand_Orient.VisibleIndex = 4;
            this.gridBand_Orient.Width = 87;
            // 
            // gridBand_Inertial
            // 
            this.gridBand_Inertial.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand_Inertial.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand_Inertial.Caption = UITools.GTR("负载惯量");
            this.gridBand_Inertial.MinWidth = 12;
            this.gridBand_Inertial.Name = "gridBand_Inertial";
            this.gridBand_Inertial.VisibleIndex = 5;
            this.gridBand_Inertial.Width = 87;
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
            this.labelControl1.Text = UITools.GTR("*列表中数据对应的为当前打开本地工程中工具参数文件的数据，若要查看当前控制器中激活的工具参数，请查看“控制器参数配置”-“安装参数”- “工具”");
            // 
            // layoutControl1
            // 
            this.layoutControl1.AutoSize = true;
            this.layoutControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.layoutControl1.ColumnCount = 1;
            this.layoutControl1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutControl1.Controls.Add(this.labelControl1, 0, 0);
            this.layoutControl1.Controls.Add(this.gridControl, 0, 1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(5, 5);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.RowCount = 2;
            this.layoutControl1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutControl1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutControl1.Size = new System.Drawing.Size(1015, 712);
            this.layoutControl1.TabIndex = 2;
            // 
            // ToolParamView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.layoutControl1);
            this.DoubleBuffered = true;
            this.Name = "ToolParamView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(1025, 722);
            this.Load += new System.EventHandler(this.ToolParamView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolParamGridView)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.layoutControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView toolParamGridView;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Base;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_ToolCoord;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Mass;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Cog;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Orient;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Inertial;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private InoTableLayoutPanel layoutControl1;
    }
}
