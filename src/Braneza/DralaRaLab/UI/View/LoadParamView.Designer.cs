using DevExpress.XtraGrid.Views.BandedGrid;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    partial class LoadParamView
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


        /// <summary>
        /// 初始化界面控件，注意：不要使用编辑器修改此方法中的代码，
        /// 此方法中的代码是基于界面设计器生成的，如果被别人修改，
        /// 界面设计器将无法正确的显示此界面，会导致界面设计器重建此界面
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.loadParamGridView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand_Base = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand_Mass = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand_Cog = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand_Orient = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand_Inertial = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.labelControl1 = new InoLabelControl();
            this.layoutControl1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadParamGridView)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(8, 38);
            this.gridControl.MainView = this.loadParamGridView;
            this.gridControl.Margin = new System.Windows.Forms.Padding(8);
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(1003, 666);
            this.gridControl.TabIndex = 1;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.loadParamGridView});
            // 
            // loadParamGridView
            // 
            this.loadParamGridView.Bands.AddRange(new GridBand[] {
            this.gridBand_Base,
            this.gridBand_Mass,
            this.gridBand_Cog,
            this.gridBand_Orient,
            this.gridBand_Inertial});
            this.loadParamGridView.DetailHeight = 476;
            this.loadParamGridView.GridControl = this.gridControl;
            this.loadParamGridView.Name = "loadParamGridView";
            this.loadParamGridView.OptionsBehavior.Editable = false;
            this.loadParamGridView.OptionsView.ShowGroupPanel = false;
            // 
            // gridBand_Base
            // 
            this.gridBand_Base.Name = "gridBand_Base";
            this.gridBand_Base.VisibleIndex = 0;
            this.gridBand_Base.Width = 68;
            // 
            // gridBand_Mass
            // 
            this.gridBand_Mass.Name = "gridBand_Mass";
            this.gridBand_Mass.VisibleIndex = 1;
            this.gridBand_Mass.Width = 69;
            // 
            // gridBand_Cog
            // 
            this.gridBand_Cog.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand_Cog.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand_Cog.Caption = UITools.GTR("质心位置");
            this.gridBand_Cog.MinWidth = 14;
            this.gridBand_Cog.Name = "gridBand_Cog";
            this.gridBand_Cog.VisibleIndex = 2;
            this.gridBand_Cog.Width = 216;
            // 
            // gridBand_Orient
            // 
            this.gridBand_Orient.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand_Orient.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand_Orient.Caption = UITools.GTR("质心姿态");
            this.gridBand_Orient.MinWidth = 14;
            this.gridBand_Orient.Name = "gridBand_Orient";
            this.gridBand_Orient.VisibleIndex = 3;
            this.gridBand_Orient.Width = 223;
            // 
            // gridBand_Inertial
            // 
            this.gridBand_Inertial.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand_Inertial.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand_Inertial.Caption = UITools.GTR("负载惯量");
            this.gridBand_Inertial.MinWidth = 14;
            this.gridBand_Inertial.Name = "gridBand_Inertial";
            this.gridBand_Inertial.VisibleIndex = 4;
            this.gridBand_Inertial.Width = 233;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(8, 8);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(8);
            this.labelControl1.MaximumSize = new System.Drawing.Size(999, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(999, 14);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = UITools.GTR("*列表中数据对应的为当前打开本地工程中负载参数文件的数据，若要查看当前控制器中激活的负载参数，请查看“控制器参数配置”-“安装参数”- “负载\r\n" +
        "");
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
            this.layoutControl1.Size = new System.Drawing.Size(1019, 712);
            this.layoutControl1.TabIndex = 4;
            // 
            // LoadParamView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.layoutControl1);
            this.DoubleBuffered = true;
            this.Name = "LoadParamView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(1029, 722);
            this.Load += new System.EventHandler(this.LoadParamView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadParamGridView)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.layoutControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView loadParamGridView;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Base;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Mass;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Cog;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Orient;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Inertial;
        private InoLabelControl labelControl1;
        private InoTableLayoutPanel layoutControl1;

        string Braneza.DralaRaLab.UI.Presenter.ILoadParamView.Name
        {
            get
            {
                return Name;
            }

            set
            {
                Name = value;
            }
        }

        string Braneza.DralaRaLab.UI.Presenter.IView.Name
        {
            get
            {
                return Name;
            }

            set
            {
                Name = value;
            }
        }
    }
}
