using Braneza.DralaRaLab.BLL.Helper;

namespace Braneza.DralaRaLab.UI.View
{
    partial class IRLink2ENCConfigView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new SyvaTia.Business.InoLabelControl();
            this.labelControl2 = new SyvaTia.Business.InoLabelControl();
            this.labelControl3 = new SyvaTia.Business.InoLabelControl();
            this.labelControl4 = new SyvaTia.Business.InoLabelControl();
            this.comboBox_Chn0Reverse = new SyvaTia.Business.InoComboBox();
            this.comboBox_Chn1Reverse = new SyvaTia.Business.InoComboBox();
            this.comboBox_SampDepth = new SyvaTia.Business.InoComboBox();
            this.comboBox_SampTime = new SyvaTia.Business.InoComboBox();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 8);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(55, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = UITools.GTR("通道0取反");
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(5, 38);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(55, 14);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = UITools.GTR("通道1取反");
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Location = new System.Drawing.Point(5, 68);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = UITools.GTR("采样深度");
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl4.Location = new System.Drawing.Point(5, 98);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(48, 14);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = UITools.GTR("采样时间");
            // 
            // comboBox_Chn0Reverse
            // 
            this.comboBox_Chn0Reverse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBox_Chn0Reverse.FormattingEnabled = true;
            this.comboBox_Chn0Reverse.Location = new System.Drawing.Point(70, 5);
            this.comboBox_Chn0Reverse.Margin = new System.Windows.Forms.Padding(5);
            this.comboBox_Chn0Reverse.Name = "comboBox_Chn0Reverse";
            this.comboBox_Chn0Reverse.Size = new System.Drawing.Size(121, 20);
            this.comboBox_Chn0Reverse.TabIndex = 4;
            // 
            // comboBox_Chn1Reverse
            // 
            this.comboBox_Chn1Reverse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBox_Chn1Reverse.FormattingEnabled = true;
            this.comboBox_Chn1Reverse.Location = new System.Drawing.Point(70, 35);
            this.comboBox_Chn1Reverse.Margin = new System.Windows.Forms.Padding(5);
            this.comboBox_Chn1Reverse.Name = "comboBox_Chn1Reverse";
            this.comboBox_Chn1Reverse.Size = new System.Drawing.Size(121, 20);
            this.comboBox_Chn1Reverse.TabIndex = 5;
            // 
            // comboBox_SampDepth
            // 
            this.comboBox_SampDepth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBox_SampDepth.FormattingEnabled = true;
            this.comboBox_SampDepth.Location = new System.Drawing.Point(70, 65);
            this.comboBox_SampDepth.Margin = new System.Windows.Forms.Padding(5);
            this.comboBox_SampDepth.Name = "comboBox_SampDepth";
            this.comboBox_SampDepth.Size = new System.Drawing.Size(121, 20);
            this.comboBox_SampDepth.TabIndex = 6;
            // 
            // comboBox_SampTime
            // 
            this.comboBox_SampTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBox_SampTime.FormattingEnabled = true;
            this.comboBox_SampTime.Location = new System.Drawing.Point(70, 95);
            this.comboBox_SampTime.Margin = new System.Windows.Forms.Padding(5);
            this.comboBox_SampTime.Name = "comboBox_SampTime";
            this.comboBox_SampTime.Size = new System.Drawing.Size(121, 20);
            this.comboBox_SampTime.TabIndex = 7;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.comboBox_SampTime, 1, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.comboBox_Chn1Reverse, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.comboBox_SampDepth, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.comboBox_Chn0Reverse, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl3, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl4, 0, 3);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 5;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(196, 120);
            this.inoTableLayoutPanel1.TabIndex = 10;
            // 
            // IRLink2ENCConfigView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.Name = "IRLink2ENCConfigView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(206, 130);
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private SyvaTia.Business.InoLabelControl labelControl1;
        private SyvaTia.Business.InoLabelControl labelControl2;
        private SyvaTia.Business.InoLabelControl labelControl3;
        private SyvaTia.Business.InoLabelControl labelControl4;
        private SyvaTia.Business.InoComboBox comboBox_Chn0Reverse;
        private SyvaTia.Business.InoComboBox comboBox_Chn1Reverse;
        private SyvaTia.Business.InoComboBox comboBox_SampDepth;
        private SyvaTia.Business.InoComboBox comboBox_SampTime;
        private SyvaTia.Business.InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
