using DevExpress.XtraEditors;
using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class ClearPlcSubView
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
            this.labelClearPlc = new InoLabelControl();
            this.btnClearPlcConfig = new InoSimpleButton();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelClearPlc
            // 
            this.labelClearPlc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelClearPlc.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelClearPlc.LineVisible = true;//自动在控件右侧画线
            this.labelClearPlc.Location = new System.Drawing.Point(165, 6);
            this.labelClearPlc.Margin = new System.Windows.Forms.Padding(5);
            this.labelClearPlc.MaximumSize = new System.Drawing.Size(166, 0);
            this.labelClearPlc.Name = "labelClearPlc";
            this.labelClearPlc.Size = new System.Drawing.Size(166, 28);
            this.labelClearPlc.TabIndex = 7;
            this.labelClearPlc.Text = UITools.GTR("※ 清除二次开发的 PLC 程序和各种总线\r\n配置，包括外部轴配置。");
            this.labelClearPlc.Visible = false;
            // 
            // btnClearPlcConfig
            // 
            this.btnClearPlcConfig.AutoSize = true;
            this.btnClearPlcConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClearPlcConfig.Location = new System.Drawing.Point(5, 5);
            this.btnClearPlcConfig.Margin = new System.Windows.Forms.Padding(5);
            this.btnClearPlcConfig.MinimumSize = new System.Drawing.Size(150, 30);
            this.btnClearPlcConfig.Name = "btnClearPlcConfig";
            this.btnClearPlcConfig.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnClearPlcConfig.Size = new System.Drawing.Size(150, 30);
            this.btnClearPlcConfig.TabIndex = 6;
            this.btnClearPlcConfig.Text = UITools.GTR("清除 PLC 配置");
            this.btnClearPlcConfig.Visible = false;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelClearPlc, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btnClearPlcConfig, 0, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(336, 40);
            this.inoTableLayoutPanel1.TabIndex = 10;
            // 
            // ClearPlcSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "ClearPlcSubView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(346, 50);
            this.Load += new System.EventHandler(this.ClearPlcSubView_Load);
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private InoLabelControl labelClearPlc;
        public InoSimpleButton btnClearPlcConfig;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
