using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class IRLink4DAConfigView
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
            this.labelControl2 = new InoLabelControl();
            this.labelControl3 = new InoLabelControl();
            this.labelControl4 = new InoLabelControl();
            this.comboBox_cha = new InoComboBox();
            this.comboBox_chb = new InoComboBox();
            this.comboBox_chc = new InoComboBox();
            this.comboBox_chd = new InoComboBox();
            this.labelControl5 = new InoLabelControl();
            this.labelControl1 = new InoLabelControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(5, 32);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(31, 14);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = UITools.GTR("通道0");
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Location = new System.Drawing.Point(5, 62);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(31, 14);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = UITools.GTR("通道1");
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl4.Location = new System.Drawing.Point(5, 92);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(31, 14);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = UITools.GTR("通道2");
            // 
            // comboBox_cha
            // 
            this.comboBox_cha.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBox_cha.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_cha.FormattingEnabled = true;
            this.comboBox_cha.Location = new System.Drawing.Point(46, 29);
            this.comboBox_cha.Margin = new System.Windows.Forms.Padding(5);
            this.comboBox_cha.Name = "comboBox_cha";
            this.comboBox_cha.Size = new System.Drawing.Size(110, 20);
            this.comboBox_cha.TabIndex = 4;
            // 
            // comboBox_chb
            // 
            this.comboBox_chb.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBox_chb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_chb.FormattingEnabled = true;
            this.comboBox_chb.Location = new System.Drawing.Point(46, 59);
            this.comboBox_chb.Margin = new System.Windows.Forms.Padding(5);
            this.comboBox_chb.Name = "comboBox_chb";
            this.comboBox_chb.Size = new System.Drawing.Size(110, 20);
            this.comboBox_chb.TabIndex = 5;
            // 
            // comboBox_chc
            // 
            this.comboBox_chc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBox_chc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_chc.FormattingEnabled = true;
            this.comboBox_chc.Location = new System.Drawing.Point(46, 89);
            this.comboBox_chc.Margin = new System.Windows.Forms.Padding(5);
            this.comboBox_chc.Name = "comboBox_chc";
            this.comboBox_chc.Size = new System.Drawing.Size(110, 20);
            this.comboBox_chc.TabIndex = 6;
            // 
            // comboBox_chd
            // 
            this.comboBox_chd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBox_chd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_chd.FormattingEnabled = true;
            this.comboBox_chd.Location = new System.Drawing.Point(46, 119);
            this.comboBox_chd.Margin = new System.Windows.Forms.Padding(5);
            this.comboBox_chd.Name = "comboBox_chd";
            this.comboBox_chd.Size = new System.Drawing.Size(110, 20);
            this.comboBox_chd.TabIndex = 7;
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl5.Location = new System.Drawing.Point(5, 122);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(31, 14);
            this.labelControl5.TabIndex = 8;
            this.labelControl5.Text = UITools.GTR("通道3");
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.labelControl1, 2);
            this.labelControl1.Location = new System.Drawing.Point(5, 5);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(72, 14);
            this.labelControl1.TabIndex = 9;
            this.labelControl1.Text = UITools.GTR("输出范围设置"); 
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.comboBox_chd, 1, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.comboBox_chc, 1, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.comboBox_chb, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.comboBox_cha, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl3, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl4, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl5, 0, 4);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 6;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(161, 144);
            this.inoTableLayoutPanel1.TabIndex = 12;
            // 
            // IRLink4DAConfigView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "IRLink4DAConfigView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(171, 154);
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private InoComboBox comboBox_chd;
        private InoComboBox comboBox_chc;
        private InoComboBox comboBox_chb;
        private InoComboBox comboBox_cha;
        private InoLabelControl labelControl4;
        private InoLabelControl labelControl3;
        private InoLabelControl labelControl2;
        private InoLabelControl labelControl5;
        private InoLabelControl labelControl1;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
