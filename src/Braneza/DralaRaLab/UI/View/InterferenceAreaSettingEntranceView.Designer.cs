using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class InterferenceAreaSettingEntranceView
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
            this.gridControl_InterferenceAreas = new RenroRix();
            this.gridView_InterferenceAreas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl_InterferenceObjects = new RenroRix();
            this.gridView_InterferenceObjects = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl1 = new InoLabelControl();
            this.labelControl2 = new InoLabelControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_InterferenceAreas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_InterferenceAreas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_InterferenceObjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_InterferenceObjects)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl_InterferenceAreas
            // 
            this.gridControl_InterferenceAreas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_InterferenceAreas.Location = new System.Drawing.Point(5, 29);
            this.gridControl_InterferenceAreas.MainView = this.gridView_InterferenceAreas;
            this.gridControl_InterferenceAreas.Margin = new System.Windows.Forms.Padding(5);
            this.gridControl_InterferenceAreas.Name = "gridControl_InterferenceAreas";
            this.gridControl_InterferenceAreas.Size = new System.Drawing.Size(325, 150);
            this.gridControl_InterferenceAreas.TabIndex = 2;
            this.gridControl_InterferenceAreas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_InterferenceAreas});
            this.gridControl_InterferenceAreas.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridControl_InterferenceAreas_MouseDoubleClick);
            // 
            // gridView_InterferenceAreas
            // 
            this.gridView_InterferenceAreas.GridControl = this.gridControl_InterferenceAreas;
            this.gridView_InterferenceAreas.Name = "gridView_InterferenceAreas";
            this.gridView_InterferenceAreas.OptionsCustomization.AllowColumnMoving = false;
            this.gridView_InterferenceAreas.OptionsCustomization.AllowFilter = false;
            this.gridView_InterferenceAreas.OptionsCustomization.AllowGroup = false;
            this.gridView_InterferenceAreas.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView_InterferenceAreas.OptionsCustomization.AllowSort = false;
            this.gridView_InterferenceAreas.OptionsFilter.AllowFilterEditor = false;
            this.gridView_InterferenceAreas.OptionsMenu.EnableColumnMenu = false;
            this.gridView_InterferenceAreas.OptionsView.ShowGroupPanel = false;
            this.gridView_InterferenceAreas.OptionsView.ShowIndicator = false;
            // 
            // gridControl_InterferenceObjects
            // 
            this.gridControl_InterferenceObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_InterferenceObjects.Location = new System.Drawing.Point(5, 213);
            this.gridControl_InterferenceObjects.MainView = this.gridView_InterferenceObjects;
            this.gridControl_InterferenceObjects.Margin = new System.Windows.Forms.Padding(5);
            this.gridControl_InterferenceObjects.Name = "gridControl_InterferenceObjects";
            this.gridControl_InterferenceObjects.Size = new System.Drawing.Size(325, 150);
            this.gridControl_InterferenceObjects.TabIndex = 3;
            this.gridControl_InterferenceObjects.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_InterferenceObjects});
            this.gridControl_InterferenceObjects.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridControl_InterferenceObjects_MouseDoubleClick);
            // 
            // gridView_InterferenceObjects
            // 
            this.gridView_InterferenceObjects.GridControl = this.gridControl_InterferenceObjects;
            this.gridView_InterferenceObjects.Name = "gridView_InterferenceObjects";
            this.gridView_InterferenceObjects.OptionsCustomization.AllowColumnMoving = false;
            this.gridView_InterferenceObjects.OptionsCustomization.AllowFilter = false;
            this.gridView_InterferenceObjects.OptionsCustomization.AllowGroup = false;
            this.gridView_InterferenceObjects.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView_InterferenceObjects.OptionsCustomization.AllowSort = false;
            this.gridView_InterferenceObjects.OptionsFilter.AllowFilterEditor = false;
            this.gridView_InterferenceObjects.OptionsMenu.EnableColumnMenu = false;
            this.gridView_InterferenceObjects.OptionsView.ShowGroupPanel = false;
            this.gridView_InterferenceObjects.OptionsView.ShowIndicator = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 5);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(68, 14);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = UITools.GTR("- 干涉区总览");
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(5, 189);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(104, 14);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = UITools.GTR("- 末端检测对象总览");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 1;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.gridControl_InterferenceAreas, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.gridControl_InterferenceObjects, 0, 3);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 4;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(335, 368);
            this.inoTableLayoutPanel1.TabIndex = 6;
            // 
            // InterferenceAreaSettingEntranceView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "InterferenceAreaSettingEntranceView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(345, 378);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_InterferenceAreas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_InterferenceAreas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_InterferenceObjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_InterferenceObjects)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private RenroRix gridControl_InterferenceAreas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_InterferenceAreas;
        private RenroRix gridControl_InterferenceObjects;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_InterferenceObjects;
        private InoLabelControl labelControl1;
        private InoLabelControl labelControl2;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
