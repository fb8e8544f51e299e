using System;
using System.Windows.Forms;
using System.Drawing;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    partial class TorqueModelRectifySetView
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
            this.autoLearnBtn = new SyvaTia.Business.InoSimpleButton();
            this.applyLearnResultBtn = new SyvaTia.Business.InoSimpleButton();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // autoLearnBtn
            // 
            this.autoLearnBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.autoLearnBtn.AutoSize = true;
            this.autoLearnBtn.Location = new System.Drawing.Point(5, 5);
            this.autoLearnBtn.Margin = new System.Windows.Forms.Padding(5);
            this.autoLearnBtn.MinimumSize = new System.Drawing.Size(80, 25);
            this.autoLearnBtn.Name = "autoLearnBtn";
            this.autoLearnBtn.Size = new System.Drawing.Size(80, 25);
            this.autoLearnBtn.TabIndex = 0;
            this.autoLearnBtn.Text = ((string)(Braneza.DralaRaLab.UI.View.UITools.GTR("自动学习")));
            this.autoLearnBtn.Click += new System.EventHandler(this.autoLearnBtn_Click);
            // 
            // applyLearnResultBtn
            // 
            this.applyLearnResultBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.applyLearnResultBtn.AutoSize = true;
            this.applyLearnResultBtn.Location = new System.Drawing.Point(95, 5);
            this.applyLearnResultBtn.Margin = new System.Windows.Forms.Padding(5);
            this.applyLearnResultBtn.MinimumSize = new System.Drawing.Size(86, 25);
            this.applyLearnResultBtn.Name = "applyLearnResultBtn";
            this.applyLearnResultBtn.Size = new System.Drawing.Size(86, 25);
            this.applyLearnResultBtn.TabIndex = 1;
            this.applyLearnResultBtn.Text = ((string)(Braneza.DralaRaLab.UI.View.UITools.GTR("应用学习结果")));
            this.applyLearnResultBtn.Click += new System.EventHandler(this.aplyLearnResultBtn_Click);
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.autoLearnBtn, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.applyLearnResultBtn, 2, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(164, 0);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 2;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(186, 35);
            this.inoTableLayoutPanel1.TabIndex = 2;
            // 
            // TorqueModelRectifySetView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(350, 35);
            this.Name = "TorqueModelRectifySetView";
            this.Size = new System.Drawing.Size(350, 35);
            this.Load += new System.EventHandler(this.TorqueModelRectifySetView_Load);
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private InoSimpleButton autoLearnBtn;
        private InoSimpleButton applyLearnResultBtn;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
