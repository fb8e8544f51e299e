namespace DralaRa.CANopen
{
    partial class CanOpenMasterPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.groupCtrMaster = new SyvaTia.Business.InoGroupControl();
            this.tableLayoutMaster = new SyvaTia.Business.InoTableLayoutPanel();
            this.labelNodeId = new SyvaTia.Business.InoLabelControl();
            this.spinEditNodeID = new DevExpress.XtraEditors.SpinEdit();
            this.labelBaudrate = new SyvaTia.Business.InoLabelControl();
            this.comboBaudrate = new SyvaTia.Business.InoComboBoxEdit();
            this.simpleBtnConfirm = new SyvaTia.Business.InoSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupCtrMaster)).BeginInit();
            this.groupCtrMaster.SuspendLayout();
            this.tableLayoutMaster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditNodeID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBaudrate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupCtrMaster
            // 
            this.groupCtrMaster.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.groupCtrMaster.AppearanceCaption.Options.UseFont = true;
            this.groupCtrMaster.Controls.Add(this.tableLayoutMaster);
            this.groupCtrMaster.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupCtrMaster.Location = new System.Drawing.Point(5, 5);
            this.groupCtrMaster.Name = "groupCtrMaster";
            this.groupCtrMaster.Padding = new System.Windows.Forms.Padding(5);
            this.groupCtrMaster.Size = new System.Drawing.Size(410, 120);
            this.groupCtrMaster.TabIndex = 0;
            this.groupCtrMaster.Text = global::SyvaTia.Business.UITools.GTR("主站设置");
            // 
            // tableLayoutMaster
            // 
            this.tableLayoutMaster.AutoSize = true;
            this.tableLayoutMaster.ColumnCount = 3;
            this.tableLayoutMaster.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMaster.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMaster.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMaster.Controls.Add(this.labelNodeId, 0, 0);
            this.tableLayoutMaster.Controls.Add(this.spinEditNodeID, 1, 0);
            this.tableLayoutMaster.Controls.Add(this.labelBaudrate, 0, 1);
            this.tableLayoutMaster.Controls.Add(this.comboBaudrate, 1, 1);
            this.tableLayoutMaster.Controls.Add(this.simpleBtnConfirm, 2, 1);
            this.tableLayoutMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMaster.Name = "tableLayoutMaster";
            this.tableLayoutMaster.RowCount = 2;
            this.tableLayoutMaster.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMaster.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMaster.TabIndex = 0;
            // 
            // labelNodeId
            // 
            this.labelNodeId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNodeId.Margin = new System.Windows.Forms.Padding(5);
            this.labelNodeId.Name = "labelNodeId";
            this.labelNodeId.TabIndex = 0;
            this.labelNodeId.Text = global::SyvaTia.Business.UITools.GTR("节点ID：");
            // 
            // spinEditNodeID
            // 
            this.spinEditNodeID.Margin = new System.Windows.Forms.Padding(5);
            this.spinEditNodeID.Name = "spinEditNodeID";
            this.spinEditNodeID.Size = new System.Drawing.Size(150, 20);
            this.spinEditNodeID.TabIndex = 1;
            // 
            // labelBaudrate
            // 
            this.labelBaudrate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBaudrate.Margin = new System.Windows.Forms.Padding(5);
            this.labelBaudrate.Name = "labelBaudrate";
            this.labelBaudrate.TabIndex = 2;
            this.labelBaudrate.Text = global::SyvaTia.Business.UITools.GTR("波特率：");
            // 
            // comboBaudrate
            // 
            this.comboBaudrate.Margin = new System.Windows.Forms.Padding(5);
            this.comboBaudrate.Name = "comboBaudrate";
            this.comboBaudrate.Size = new System.Drawing.Size(150, 20);
            this.comboBaudrate.TabIndex = 3;
            // 
            // simpleBtnConfirm
            // 
            this.simpleBtnConfirm.Margin = new System.Windows.Forms.Padding(5);
            this.simpleBtnConfirm.MinimumSize = new System.Drawing.Size(80, 25);
            this.simpleBtnConfirm.Name = "simpleBtnConfirm";
            this.simpleBtnConfirm.Size = new System.Drawing.Size(80, 25);
            this.simpleBtnConfirm.TabIndex = 4;
            this.simpleBtnConfirm.Text = global::SyvaTia.Business.UITools.GTR("确定");
            // 
            // CanOpenMasterPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupCtrMaster);
            this.Name = "CanOpenMasterPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(420, 300);
            ((System.ComponentModel.ISupportInitialize)(this.groupCtrMaster)).EndInit();
            this.groupCtrMaster.ResumeLayout(false);
            this.groupCtrMaster.PerformLayout();
            this.tableLayoutMaster.ResumeLayout(false);
            this.tableLayoutMaster.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditNodeID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBaudrate.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private SyvaTia.Business.InoGroupControl groupCtrMaster;
        private SyvaTia.Business.InoTableLayoutPanel tableLayoutMaster;
        private SyvaTia.Business.InoLabelControl labelNodeId;
        private DevExpress.XtraEditors.SpinEdit spinEditNodeID;
        private SyvaTia.Business.InoLabelControl labelBaudrate;
        private SyvaTia.Business.InoComboBoxEdit comboBaudrate;
        private SyvaTia.Business.InoSimpleButton simpleBtnConfirm;
    }
}
