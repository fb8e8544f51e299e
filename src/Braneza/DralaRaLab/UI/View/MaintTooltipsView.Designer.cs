using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    partial class MaintTooltipsView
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labTitle = new DevExpress.XtraEditors.LabelControl();
            this.labWarningTitle = new DevExpress.XtraEditors.LabelControl();
            this.labWarning = new System.Windows.Forms.Label();
            this.labReasonTitle = new DevExpress.XtraEditors.LabelControl();
            this.labReason = new System.Windows.Forms.Label();
            this.labResultTitle = new DevExpress.XtraEditors.LabelControl();
            this.labResult = new System.Windows.Forms.Label();
            this.labOperationTitle = new DevExpress.XtraEditors.LabelControl();
            this.labOperation = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labWarningTitle, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labWarning, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labReasonTitle, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labReason, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labResultTitle, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.labResult, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.labOperationTitle, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.labOperation, 0, 8);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(394, 242);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labTitle
            // 
            this.labTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labTitle.Appearance.Options.UseFont = true;
            this.labTitle.Location = new System.Drawing.Point(3, 3);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(130, 14);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = UITools.GTR("组件名称：编码器电池");
            // 
            // labWarningTitle
            // 
            this.labWarningTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labWarningTitle.Appearance.Options.UseFont = true;
            this.labWarningTitle.Location = new System.Drawing.Point(3, 33);
            this.labWarningTitle.Name = "labWarningTitle";
            this.labWarningTitle.Size = new System.Drawing.Size(52, 14);
            this.labWarningTitle.TabIndex = 1;
            this.labWarningTitle.Text = UITools.GTR("警告内容");
            // 
            // labWarning
            // 
            this.labWarning.Location = new System.Drawing.Point(3, 51);
            this.labWarning.Name = "labWarning";
            this.labWarning.Size = new System.Drawing.Size(60, 14);
            this.labWarning.TabIndex = 2;
            this.labWarning.Text = UITools.GTR("labWarning");
            this.labWarning.AutoSize = false;
            this.labWarning.Dock = DockStyle.Fill;
            // 
            // labReasonTitle
            // 
            this.labReasonTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labReasonTitle.Appearance.Options.UseFont = true;
            this.labReasonTitle.Location = new System.Drawing.Point(3, 86);
            this.labReasonTitle.Name = "labReasonTitle";
            this.labReasonTitle.Size = new System.Drawing.Size(26, 14);
            this.labReasonTitle.TabIndex = 3;
            this.labReasonTitle.Text = UITools.GTR("原因");
            // 
            // labReason
            // 
            this.labReason.Location = new System.Drawing.Point(3, 104);
            this.labReason.Name = "labReason";
            this.labReason.Size = new System.Drawing.Size(54, 14);
            this.labReason.TabIndex = 4;
            this.labReason.Text = UITools.GTR("labReason");
            this.labReason.AutoSize = false;
            this.labReason.Dock = DockStyle.Fill;
            // 
            // labResultTitle
            // 
            this.labResultTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labResultTitle.Appearance.Options.UseFont = true;
            this.labResultTitle.Location = new System.Drawing.Point(3, 139);
            this.labResultTitle.Name = "labResultTitle";
            this.labResultTitle.Size = new System.Drawing.Size(26, 14);
            this.labResultTitle.TabIndex = 5;
            this.labResultTitle.Text = UITools.GTR("后果");
            // 
            // labResult
            // 
            this.labResult.Location = new System.Drawing.Point(3, 157);
            this.labResult.Name = "labResult";
            this.labResult.Size = new System.Drawing.Size(48, 14);
            this.labResult.TabIndex = 6;
            this.labResult.Text = UITools.GTR("labResult");
            this.labResult.AutoSize = false;
            this.labResult.Dock = DockStyle.Fill;
            // 
            // labOperationTitle
            // 
            this.labOperationTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labOperationTitle.Appearance.Options.UseFont = true;
            this.labOperationTitle.Location = new System.Drawing.Point(3, 192);
            this.labOperationTitle.Name = "labOperationTitle";
            this.labOperationTitle.Size = new System.Drawing.Size(52, 14);
            this.labOperationTitle.TabIndex = 7;
            this.labOperationTitle.Text = UITools.GTR("操作指导");
            // 
            // labOperation
            // 
            this.labOperation.Location = new System.Drawing.Point(3, 210);
            this.labOperation.Name = "labOperation";
            this.labOperation.Size = new System.Drawing.Size(69, 14);
            this.labOperation.TabIndex = 8;
            this.labOperation.Text = UITools.GTR("labOperation");
            this.labOperation.AutoSize = false;
            this.labOperation.Dock = DockStyle.Fill;
            // 
            // MaintTooltipsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MaintTooltipsView";
            this.Size = new System.Drawing.Size(400, 250);
            this.Load += new System.EventHandler(this.MaintTooltipsView_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labTitle;
        private DevExpress.XtraEditors.LabelControl labWarningTitle;
        private Label labWarning;
        private DevExpress.XtraEditors.LabelControl labReasonTitle;
        private Label labReason;
        private DevExpress.XtraEditors.LabelControl labResultTitle;
        private Label labResult;
        private DevExpress.XtraEditors.LabelControl labOperationTitle;
        private Label labOperation;
    }
}
