using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    partial class IndAxisResetView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public RepositoryItemComboBox _indAxisResetMethodType;
        public const int MaxIndAxisNum = 7;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnReset = new SyvaTia.Business.InoSimpleButton();
            this.gridControlIndAxisReset = new Braneza.DralaRaLab.UI.View.RenroRix();
            this.gridViewIndAxisReset = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnViewRefresh = new SyvaTia.Business.InoSimpleButton();
            this.btnIndAxisResetAll = new SyvaTia.Business.InoSimpleButton();
            this.btnEnableState = new SyvaTia.Business.InoSimpleButton();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlIndAxisReset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewIndAxisReset)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnReset
            // 
            this.btnReset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnReset.AutoSize = true;
            this.btnReset.Location = new System.Drawing.Point(547, 5);
            this.btnReset.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.btnReset.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(80, 25);
            this.btnReset.TabIndex = 0;
            this.btnReset.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("复位");
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // gridControlIndAxisReset
            // 
            this.inoTableLayoutPanel1.SetColumnSpan(this.gridControlIndAxisReset, 4);
            this.gridControlIndAxisReset.Location = new System.Drawing.Point(5, 40);
            this.gridControlIndAxisReset.MainView = this.gridViewIndAxisReset;
            this.gridControlIndAxisReset.Margin = new System.Windows.Forms.Padding(5);
            this.gridControlIndAxisReset.Name = "gridControlIndAxisReset";
            this.gridControlIndAxisReset.Size = new System.Drawing.Size(622, 216);
            this.gridControlIndAxisReset.TabIndex = 1;
            this.gridControlIndAxisReset.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewIndAxisReset});
            // 
            // gridViewIndAxisReset
            // 
            this.gridViewIndAxisReset.ActiveFilterEnabled = false;
            this.gridViewIndAxisReset.GridControl = this.gridControlIndAxisReset;
            this.gridViewIndAxisReset.Name = "gridViewIndAxisReset";
            this.gridViewIndAxisReset.OptionsCustomization.AllowFilter = false;
            this.gridViewIndAxisReset.OptionsView.ShowGroupPanel = false;
            this.gridViewIndAxisReset.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridViewIndAxisReset_CustomRowCellEdit);
            // 
            // btnViewRefresh
            // 
            this.btnViewRefresh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnViewRefresh.AutoSize = true;
            this.btnViewRefresh.Location = new System.Drawing.Point(457, 5);
            this.btnViewRefresh.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.btnViewRefresh.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnViewRefresh.Name = "btnViewRefresh";
            this.btnViewRefresh.Size = new System.Drawing.Size(80, 25);
            this.btnViewRefresh.TabIndex = 2;
            this.btnViewRefresh.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("刷新");
            this.btnViewRefresh.Click += new System.EventHandler(this.btnViewRefresh_Click);
            // 
            // btnIndAxisResetAll
            // 
            this.btnIndAxisResetAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnIndAxisResetAll.AutoSize = true;
            this.btnIndAxisResetAll.Location = new System.Drawing.Point(547, 266);
            this.btnIndAxisResetAll.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.btnIndAxisResetAll.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnIndAxisResetAll.Name = "btnIndAxisResetAll";
            this.btnIndAxisResetAll.Size = new System.Drawing.Size(80, 25);
            this.btnIndAxisResetAll.TabIndex = 3;
            this.btnIndAxisResetAll.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("复位全部");
            this.btnIndAxisResetAll.Click += new System.EventHandler(this.btnIndAxisResetAll_Click);
            // 
            // btnEnableState
            // 
            this.btnEnableState.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnEnableState.AutoSize = true;
            this.btnEnableState.Location = new System.Drawing.Point(5, 5);
            this.btnEnableState.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.btnEnableState.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnEnableState.Name = "btnEnableState";
            this.btnEnableState.Size = new System.Drawing.Size(80, 25);
            this.btnEnableState.TabIndex = 4;
            this.btnEnableState.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("使能");
            this.btnEnableState.Click += new System.EventHandler(this.btnEnableState_Click);
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 5;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.inoTableLayoutPanel1.Controls.Add(this.btnEnableState, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.gridControlIndAxisReset, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btnIndAxisResetAll, 3, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.btnViewRefresh, 2, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnReset, 3, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 5;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(730, 320);
            this.inoTableLayoutPanel1.TabIndex = 5;
            // 
            // IndAxisResetView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(750, 340);
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "IndAxisResetView";
            this.Padding = new System.Windows.Forms.Padding(5);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlIndAxisReset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewIndAxisReset)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private InoSimpleButton btnReset;
        private RenroRix gridControlIndAxisReset;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewIndAxisReset;
        private InoSimpleButton btnViewRefresh;
        private InoSimpleButton btnIndAxisResetAll;
        private InoSimpleButton btnEnableState;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
