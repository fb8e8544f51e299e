using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class EmgTrigTypeSubView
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

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.curEmgTrigTypeLabel = new SyvaTia.Business.InoLabelControl();
            this.labelControl1 = new SyvaTia.Business.InoLabelControl();
            this.groupControl1 = new SyvaTia.Business.InoGroupControl();
            this.ItpAndDralaRaLabRadio = new SyvaTia.Business.InoRadioButton();
            this.OnlyDralaRaLabRadio = new SyvaTia.Business.InoRadioButton();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.inoTableLayoutPanel2 = new SyvaTia.Business.InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // curEmgTrigTypeLabel
            // 
            this.curEmgTrigTypeLabel.Location = new System.Drawing.Point(37, 3);
            this.curEmgTrigTypeLabel.Name = "curEmgTrigTypeLabel";
            this.curEmgTrigTypeLabel.Size = new System.Drawing.Size(24, 14);
            this.curEmgTrigTypeLabel.TabIndex = 4;
            this.curEmgTrigTypeLabel.Text = UITools.GTR("未知");
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(3, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(28, 14);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = UITools.GTR("当前:");
            // 
            // groupControl1
            // 
            this.inoTableLayoutPanel2.SetColumnSpan(this.groupControl1, 2);
            this.groupControl1.Controls.Add(this.inoTableLayoutPanel1);
            this.groupControl1.Location = new System.Drawing.Point(3, 23);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(244, 100);
            this.groupControl1.TabIndex = 2;
            this.groupControl1.Text = UITools.GTR("快速停机触发方式");
            // 
            // ItpAndSydaDexRadio
            // 
            this.ItpAndDralaRaLabRadio.AutoSize = true;
            this.ItpAndDralaRaLabRadio.Location = new System.Drawing.Point(3, 3);
            this.ItpAndDralaRaLabRadio.Name = "ItpAndSydaDexRadio";
            this.ItpAndDralaRaLabRadio.Size = new System.Drawing.Size(191, 18);
            this.ItpAndDralaRaLabRadio.TabIndex = 0;
            this.ItpAndDralaRaLabRadio.TabStop = true;
            this.ItpAndDralaRaLabRadio.Text = UITools.GTR("手持示教器与SydaDex有效");
            this.ItpAndDralaRaLabRadio.UseVisualStyleBackColor = true;
            // 
            // OnlySydaDexRadio
            // 
            this.OnlyDralaRaLabRadio.AutoSize = true;
            this.OnlyDralaRaLabRadio.Location = new System.Drawing.Point(3, 27);
            this.OnlyDralaRaLabRadio.Name = "OnlySydaDexRadio";
            this.OnlyDralaRaLabRadio.Size = new System.Drawing.Size(131, 18);
            this.OnlyDralaRaLabRadio.TabIndex = 1;
            this.OnlyDralaRaLabRadio.TabStop = true;
            this.OnlyDralaRaLabRadio.Text = UITools.GTR("仅SydaDex有效");
            this.OnlyDralaRaLabRadio.UseVisualStyleBackColor = true;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 2;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.OnlyDralaRaLabRadio, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.ItpAndDralaRaLabRadio, 0, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(2, 23);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(240, 75);
            this.inoTableLayoutPanel1.TabIndex = 5;
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.ColumnCount = 3;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.groupControl1, 0, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.curEmgTrigTypeLabel, 1, 0);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(10, 10);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 3;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(250, 126);
            this.inoTableLayoutPanel2.TabIndex = 5;
            // 
            // EmgTrigTypeSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel2);
            this.Name = "EmgTrigTypeSubView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(270, 146);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private InoRadioButton ItpAndDralaRaLabRadio;
        private InoRadioButton OnlyDralaRaLabRadio;
        private InoGroupControl groupControl1;
        private InoLabelControl curEmgTrigTypeLabel;
        private InoLabelControl labelControl1;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
