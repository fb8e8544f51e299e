using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class IRLink4ADConfigView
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new InoLabelControl();
            this.labelControl2 = new InoLabelControl();
            this.comboBox_InputRange = new InoComboBox();
            this.comboBox_OverSampleRate = new InoComboBox();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 8);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = UITools.GTR("输入范围");
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(5, 38);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = UITools.GTR("过采样率");
            // 
            // comboBox_InputRange
            // 
            this.comboBox_InputRange.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBox_InputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_InputRange.FormattingEnabled = true;
            this.comboBox_InputRange.Location = new System.Drawing.Point(63, 5);
            this.comboBox_InputRange.Margin = new System.Windows.Forms.Padding(5);
            this.comboBox_InputRange.Name = "comboBox_InputRange";
            this.comboBox_InputRange.Size = new System.Drawing.Size(149, 20);
            this.comboBox_InputRange.TabIndex = 2;
            // 
            // comboBox_OverSampleRate
            // 
            this.comboBox_OverSampleRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBox_OverSampleRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OverSampleRate.FormattingEnabled = true;
            this.comboBox_OverSampleRate.Location = new System.Drawing.Point(63, 35);
            this.comboBox_OverSampleRate.Margin = new System.Windows.Forms.Padding(5);
            this.comboBox_OverSampleRate.Name = "comboBox_OverSampleRate";
            this.comboBox_OverSampleRate.Size = new System.Drawing.Size(149, 20);
            this.comboBox_OverSampleRate.TabIndex = 3;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.comboBox_OverSampleRate, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.comboBox_InputRange, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(217, 60);
            this.inoTableLayoutPanel1.TabIndex = 4;
            // 
            // IRLink4ADConfigView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "IRLink4ADConfigView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(227, 70);
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private InoLabelControl labelControl1;
        private InoLabelControl labelControl2;
        private InoComboBox comboBox_InputRange;
        private InoComboBox comboBox_OverSampleRate;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
