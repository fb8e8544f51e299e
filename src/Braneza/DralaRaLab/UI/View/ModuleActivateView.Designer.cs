using SyvaTia.Business;
using Braneza.DralaRaLab.DTO.Core;
namespace Braneza.DralaRaLab.UI.View
{
    partial class ModuleActivateView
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

        private void InitializeComponent()
        {
            this.btnExportConfigFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnImportActivatelicense = new DevExpress.XtraEditors.SimpleButton();
            this.checkedListBoxModuleSelect = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.panelControlDescriptionBox = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControlShowModuleCaption = new DevExpress.XtraEditors.LabelControl();
            this.panelModuleDescriptionContainer = new System.Windows.Forms.Panel();
            this.labelModuleDescription = new System.Windows.Forms.Label();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnActivateReverse = new DevExpress.XtraEditors.SimpleButton();
            this.evbevioTableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxModuleSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlDescriptionBox)).BeginInit();
            this.panelControlDescriptionBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelModuleDescriptionContainer.SuspendLayout();
            this.evbevioTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExportConfigFile
            // 
            this.btnExportConfigFile.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnExportConfigFile.AutoSize = true;
            this.btnExportConfigFile.Location = new System.Drawing.Point(304, 388);
            this.btnExportConfigFile.MinimumSize = new System.Drawing.Size(100, 35);
            this.btnExportConfigFile.Name = "btnExportConfigFile";
            this.btnExportConfigFile.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnExportConfigFile.Size = new System.Drawing.Size(100, 35);
            this.btnExportConfigFile.TabIndex = 0;
            this.btnExportConfigFile.Text = "导出配置文件".GTR();
            this.btnExportConfigFile.Click += new System.EventHandler(this.btnExportConfigFile_Click);
            // 
            // btnImportActivatelicense
            // 
            this.btnImportActivatelicense.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnImportActivatelicense.AutoSize = true;
            this.btnImportActivatelicense.Location = new System.Drawing.Point(410, 388);
            this.btnImportActivatelicense.MinimumSize = new System.Drawing.Size(100, 35);
            this.btnImportActivatelicense.Name = "btnImportActivatelicense";
            this.btnImportActivatelicense.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnImportActivatelicense.Size = new System.Drawing.Size(100, 35);
            this.btnImportActivatelicense.TabIndex = 1;
            this.btnImportActivatelicense.Text = "导入激活文件".GTR();
            this.btnImportActivatelicense.Click += new System.EventHandler(this.btnImportActivatelicense_Click);
            // 
            // checkedListBoxModuleSelect
            // 
            this.checkedListBoxModuleSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBoxModuleSelect.Location = new System.Drawing.Point(12, 3);
            this.checkedListBoxModuleSelect.Name = "checkedListBoxModuleSelect";
            this.checkedListBoxModuleSelect.Size = new System.Drawing.Size(180, 379);
            this.checkedListBoxModuleSelect.TabIndex = 2;
            this.checkedListBoxModuleSelect.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxModuleSelect_ItemCheck);
            this.checkedListBoxModuleSelect.SelectedIndexChanged += new System.EventHandler(this.whenSelectedIndexChanged);
            // 
            // panelControlDescriptionBox
            // 
            this.evbevioTableLayoutPanel1.SetColumnSpan(this.panelControlDescriptionBox, 4);
            this.panelControlDescriptionBox.Controls.Add(this.tableLayoutPanel1);
            this.panelControlDescriptionBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlDescriptionBox.Location = new System.Drawing.Point(198, 3);
            this.panelControlDescriptionBox.Name = "panelControlDescriptionBox";
            this.panelControlDescriptionBox.Size = new System.Drawing.Size(496, 379);
            this.panelControlDescriptionBox.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.labelControlShowModuleCaption, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelModuleDescriptionContainer, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(492, 375);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // labelControlShowModuleCaption
            // 
            this.labelControlShowModuleCaption.Appearance.Font = new System.Drawing.Font("等线", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlShowModuleCaption.Appearance.Options.UseFont = true;
            this.labelControlShowModuleCaption.Location = new System.Drawing.Point(3, 3);
            this.labelControlShowModuleCaption.Name = "labelControlShowModuleCaption";
            this.labelControlShowModuleCaption.Size = new System.Drawing.Size(76, 19);
            this.labelControlShowModuleCaption.TabIndex = 3;
            this.labelControlShowModuleCaption.Text = "功能简介".GTR();
            // 
            // panelModuleDescriptionContainer
            // 
            this.panelModuleDescriptionContainer.AutoScroll = true;
            this.panelModuleDescriptionContainer.Controls.Add(this.labelModuleDescription);
            this.panelModuleDescriptionContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelModuleDescriptionContainer.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelModuleDescriptionContainer.Location = new System.Drawing.Point(3, 28);
            this.panelModuleDescriptionContainer.Name = "panelModuleDescriptionContainer";
            this.panelModuleDescriptionContainer.Size = new System.Drawing.Size(486, 344);
            this.panelModuleDescriptionContainer.TabIndex = 4;
            // 
            // labelModuleDescription
            // 
            this.labelModuleDescription.AutoSize = true;
            this.labelModuleDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelModuleDescription.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelModuleDescription.Location = new System.Drawing.Point(0, 0);
            this.labelModuleDescription.Name = "labelModuleDescription";
            this.labelModuleDescription.Size = new System.Drawing.Size(0, 17);
            this.labelModuleDescription.TabIndex = 0;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRefresh.AutoSize = true;
            this.btnRefresh.Location = new System.Drawing.Point(52, 388);
            this.btnRefresh.MinimumSize = new System.Drawing.Size(100, 35);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 35);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "刷新".GTR();
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnActivateReverse
            // 
            this.btnActivateReverse.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnActivateReverse.AutoSize = true;
            this.btnActivateReverse.Enabled = false;
            this.btnActivateReverse.Location = new System.Drawing.Point(198, 388);
            this.btnActivateReverse.MinimumSize = new System.Drawing.Size(100, 35);
            this.btnActivateReverse.Name = "btnActivateReverse";
            this.btnActivateReverse.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnActivateReverse.Size = new System.Drawing.Size(100, 35);
            this.btnActivateReverse.TabIndex = 5;
            this.btnActivateReverse.Text = "反激活".GTR();
            this.btnActivateReverse.Visible = false;
            this.btnActivateReverse.Click += new System.EventHandler(this.btnActivateReverse_Click);
            // 
            // evbevioTableLayoutPanel1
            // 
            this.evbevioTableLayoutPanel1.AutoSize = true;
            this.evbevioTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.evbevioTableLayoutPanel1.ColumnCount = 5;
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.Controls.Add(this.checkedListBoxModuleSelect, 0, 0);
            this.evbevioTableLayoutPanel1.Controls.Add(this.btnImportActivatelicense, 3, 1);
            this.evbevioTableLayoutPanel1.Controls.Add(this.btnActivateReverse, 1, 1);
            this.evbevioTableLayoutPanel1.Controls.Add(this.btnExportConfigFile, 2, 1);
            this.evbevioTableLayoutPanel1.Controls.Add(this.btnRefresh, 0, 1);
            this.evbevioTableLayoutPanel1.Controls.Add(this.panelControlDescriptionBox, 1, 0);
            this.evbevioTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.evbevioTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel1.Name = "evbevioTableLayoutPanel1";
            this.evbevioTableLayoutPanel1.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.evbevioTableLayoutPanel1.RowCount = 2;
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.evbevioTableLayoutPanel1.Size = new System.Drawing.Size(706, 426);
            this.evbevioTableLayoutPanel1.TabIndex = 6;
            // 
            // ModuleActivateView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.evbevioTableLayoutPanel1);
            this.Name = "ModuleActivateView";
            this.Size = new System.Drawing.Size(706, 426);
            this.Load += new System.EventHandler(this.ModuleActivateView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxModuleSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlDescriptionBox)).EndInit();
            this.panelControlDescriptionBox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelModuleDescriptionContainer.ResumeLayout(false);
            this.panelModuleDescriptionContainer.PerformLayout();
            this.evbevioTableLayoutPanel1.ResumeLayout(false);
            this.evbevioTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton btnExportConfigFile;
        private DevExpress.XtraEditors.SimpleButton btnImportActivatelicense;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxModuleSelect;
        private DevExpress.XtraEditors.PanelControl panelControlDescriptionBox;
        private DevExpress.XtraEditors.LabelControl labelControlShowModuleCaption;
        private System.Windows.Forms.Panel panelModuleDescriptionContainer;
        private System.Windows.Forms.Label labelModuleDescription;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.SimpleButton btnActivateReverse;
        private InoTableLayoutPanel evbevioTableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
