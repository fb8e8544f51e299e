using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class ServoBurnView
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.panelFile = new InoPanelControl();
            this.labelFile = new InoLabelControl();
            this.textBurnFile = new InoTextEdit();
            this.btnSelectFile = new InoSimpleButton();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelOp = new InoPanelControl();
            this.progressBurn = new DevExpress.XtraEditors.ProgressBarControl();
            this.btnStart = new InoSimpleButton();
            this.btnStop = new InoSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textBurnFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.panelFile.SuspendLayout();
            this.panelOp.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFile
            // 
            this.panelFile.Controls.Add(this.btnSelectFile);
            this.panelFile.Controls.Add(this.textBurnFile);
            this.panelFile.Controls.Add(this.labelFile);
            this.panelFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFile.Location = new System.Drawing.Point(0, 0);
            this.panelFile.Name = "panelFile";
            this.panelFile.Size = new System.Drawing.Size(700, 40);
            this.panelFile.TabIndex = 0;
            // 
            // labelFile
            // 
            this.labelFile.Location = new System.Drawing.Point(8, 12);
            this.labelFile.Name = "labelFile";
            this.labelFile.Size = new System.Drawing.Size(60, 14);
            this.labelFile.TabIndex = 0;
            this.labelFile.Text = UITools.GTR("烧录文件");
            // 
            // textBurnFile
            // 
            this.textBurnFile.Location = new System.Drawing.Point(80, 9);
            this.textBurnFile.Name = "textBurnFile";
            this.textBurnFile.Properties.ReadOnly = true;
            this.textBurnFile.Size = new System.Drawing.Size(500, 20);
            this.textBurnFile.TabIndex = 1;
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Location = new System.Drawing.Point(590, 7);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(100, 25);
            this.btnSelectFile.TabIndex = 2;
            this.btnSelectFile.Text = UITools.GTR("选择文件");
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(0, 40);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(700, 340);
            this.gridControl.TabIndex = 1;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView });
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView_CellValueChanged);
            // 
            // panelOp
            // 
            this.panelOp.Controls.Add(this.btnStop);
            this.panelOp.Controls.Add(this.btnStart);
            this.panelOp.Controls.Add(this.progressBurn);
            this.panelOp.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelOp.Location = new System.Drawing.Point(0, 380);
            this.panelOp.Name = "panelOp";
            this.panelOp.Size = new System.Drawing.Size(700, 40);
            this.panelOp.TabIndex = 2;
            // 
            // progressBurn
            // 
            this.progressBurn.Location = new System.Drawing.Point(8, 10);
            this.progressBurn.Name = "progressBurn";
            this.progressBurn.Size = new System.Drawing.Size(470, 20);
            this.progressBurn.TabIndex = 0;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(490, 8);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(95, 25);
            this.btnStart.TabIndex = 1;
            this.btnStart.Text = UITools.GTR("启动烧录");
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(595, 8);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(95, 25);
            this.btnStop.TabIndex = 2;
            this.btnStop.Text = UITools.GTR("停止烧录");
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // ServoBurnView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.panelOp);
            this.Controls.Add(this.panelFile);
            this.Name = "ServoBurnView";
            this.Size = new System.Drawing.Size(700, 420);
            ((System.ComponentModel.ISupportInitialize)(this.textBurnFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.panelFile.ResumeLayout(false);
            this.panelFile.PerformLayout();
            this.panelOp.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private InoPanelControl panelFile;
        private InoLabelControl labelFile;
        private InoTextEdit textBurnFile;
        private InoSimpleButton btnSelectFile;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private InoPanelControl panelOp;
        private DevExpress.XtraEditors.ProgressBarControl progressBurn;
        private InoSimpleButton btnStart;
        private InoSimpleButton btnStop;
    }
}
