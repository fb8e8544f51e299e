namespace Braneza.DralaRaLab.UI.View
{
    partial class RobotParamCompareView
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


        private void InitializeComponent()
        {
            this.btnDownload = new DevExpress.XtraEditors.SimpleButton();
            this.panelSelectFile = new DevExpress.XtraEditors.PanelControl();
            this.textEditFileName = new DevExpress.XtraEditors.TextEdit();
            this.btnSelectFile = new DevExpress.XtraEditors.SimpleButton();
            this.labelRobotName = new System.Windows.Forms.Label();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelSelectFile)).BeginInit();
            this.panelSelectFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFileName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(216, 192);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(92, 23);
            this.btnDownload.TabIndex = 1;
            this.btnDownload.Text = UITools.GTR("导入到控制器");
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // panelSelectFile
            // 
            this.panelSelectFile.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSelectFile.Controls.Add(this.textEditFileName);
            this.panelSelectFile.Controls.Add(this.btnSelectFile);
            this.panelSelectFile.Location = new System.Drawing.Point(25, 88);
            this.panelSelectFile.Name = "panelSelectFile";
            this.panelSelectFile.Size = new System.Drawing.Size(507, 53);
            this.panelSelectFile.TabIndex = 5;
            // 
            // textEditFileName
            // 
            this.textEditFileName.Location = new System.Drawing.Point(94, 17);
            this.textEditFileName.Name = "textEditFileName";
            this.textEditFileName.Size = new System.Drawing.Size(398, 20);
            this.textEditFileName.TabIndex = 4;
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Location = new System.Drawing.Point(13, 16);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(75, 23);
            this.btnSelectFile.TabIndex = 3;
            this.btnSelectFile.Text = UITools.GTR("选择文件");
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // labelRobotName
            // 
            this.labelRobotName.AutoSize = true;
            this.labelRobotName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRobotName.Location = new System.Drawing.Point(121, 53);
            this.labelRobotName.Name = "labelRobotName";
            this.labelRobotName.Size = new System.Drawing.Size(162, 19);
            this.labelRobotName.TabIndex = 4;
            this.labelRobotName.Text = UITools.GTR("当前控制器机型名称");
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(24, 53);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(96, 14);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = UITools.GTR("当前机器人型号：");
            // 
            // RobotParamCompareView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelSelectFile);
            this.Controls.Add(this.labelRobotName);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnDownload);
            this.Name = "RobotParamCompareView";
            this.Size = new System.Drawing.Size(571, 248);
            ((System.ComponentModel.ISupportInitialize)(this.panelSelectFile)).EndInit();
            this.panelSelectFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditFileName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton btnDownload;
        private DevExpress.XtraEditors.PanelControl panelSelectFile;
        private DevExpress.XtraEditors.TextEdit textEditFileName;
        private DevExpress.XtraEditors.SimpleButton btnSelectFile;
        private System.Windows.Forms.Label labelRobotName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
