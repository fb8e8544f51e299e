using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class CalibrationWayPage
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private InoGroupControl groupControl;
        private InoRadioButton radioButtonAuto;
        private InoRadioButton radioButtonSemiAuto;
        private InoRadioButton radioButtonManual;
        private InoTableLayoutPanel tableLayoutPanel1;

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
            this.groupControl = new InoGroupControl();
            this.tableLayoutPanel1 = new InoTableLayoutPanel();
            this.radioButtonAuto = new InoRadioButton();
            this.radioButtonManual = new InoRadioButton();
            this.radioButtonSemiAuto = new InoRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl
            // 
            this.groupControl.AutoSize = true;
            this.groupControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupControl.Controls.Add(this.tableLayoutPanel1);
            this.groupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl.Location = new System.Drawing.Point(10, 10);
            this.groupControl.Margin = new System.Windows.Forms.Padding(30);
            this.groupControl.Name = "groupControl";
            this.groupControl.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl.Size = new System.Drawing.Size(480, 230);
            this.groupControl.TabIndex = 0;
            this.groupControl.Text = UITools.GTR("标定方式");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.5F));
            this.tableLayoutPanel1.Controls.Add(this.radioButtonAuto, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonManual, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonSemiAuto, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 33);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(100, 20, 100, 20);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(456, 185);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // radioButtonAuto
            // 
            this.radioButtonAuto.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonAuto.AutoSize = true;
            this.radioButtonAuto.Location = new System.Drawing.Point(142, 131);
            this.radioButtonAuto.Margin = new System.Windows.Forms.Padding(15);
            this.radioButtonAuto.Name = "radioButtonAuto";
            this.radioButtonAuto.Size = new System.Drawing.Size(85, 18);
            this.radioButtonAuto.TabIndex = 2;
            this.radioButtonAuto.Tag = "2";
            this.radioButtonAuto.Text = UITools.GTR("全自动标定");
            this.radioButtonAuto.UseVisualStyleBackColor = true;
            // 
            // radioButtonManual
            // 
            this.radioButtonManual.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonManual.AutoSize = true;
            this.radioButtonManual.Checked = true;
            this.radioButtonManual.Font = new System.Drawing.Font("Tahoma", 9F);
            this.radioButtonManual.Location = new System.Drawing.Point(142, 35);
            this.radioButtonManual.Margin = new System.Windows.Forms.Padding(15);
            this.radioButtonManual.Name = "radioButtonManual";
            this.radioButtonManual.Size = new System.Drawing.Size(73, 18);
            this.radioButtonManual.TabIndex = 0;
            this.radioButtonManual.TabStop = true;
            this.radioButtonManual.Tag = "0";
            this.radioButtonManual.Text = UITools.GTR("手动标定");
            this.radioButtonManual.UseVisualStyleBackColor = true;
            // 
            // radioButtonSemiAuto
            // 
            this.radioButtonSemiAuto.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonSemiAuto.AutoSize = true;
            this.radioButtonSemiAuto.Location = new System.Drawing.Point(142, 83);
            this.radioButtonSemiAuto.Margin = new System.Windows.Forms.Padding(15);
            this.radioButtonSemiAuto.Name = "radioButtonSemiAuto";
            this.radioButtonSemiAuto.Size = new System.Drawing.Size(85, 18);
            this.radioButtonSemiAuto.TabIndex = 1;
            this.radioButtonSemiAuto.Tag = "1";
            this.radioButtonSemiAuto.Text = UITools.GTR("半自动标定");
            this.radioButtonSemiAuto.UseVisualStyleBackColor = true;
            // 
            // CalibrationWayPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.groupControl);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(500, 250);
            this.Name = "CalibrationWayPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(500, 250);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            this.groupControl.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
