using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    partial class CrashDetectSetView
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
            this.showRecomSwitch = new DevExpress.XtraEditors.ToggleSwitch();
            this.openAllBtn = new SyvaTia.Business.InoSimpleButton();
            this.closeAllBtn = new SyvaTia.Business.InoSimpleButton();
            this.applyRecomBtn = new SyvaTia.Business.InoSimpleButton();
            this.resetRecomBtn = new SyvaTia.Business.InoSimpleButton();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.showRecomSwitch.Properties)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelControl1.Location = new System.Drawing.Point(185, 10);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = ((string)(Braneza.DralaRaLab.UI.View.UITools.GTR("显示推荐值")));
            // 
            // showRecomSwitch
            // 
            this.showRecomSwitch.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.showRecomSwitch.Location = new System.Drawing.Point(253, 5);
            this.showRecomSwitch.Name = "showRecomSwitch";
            this.showRecomSwitch.Properties.AutoWidth = true;
            this.showRecomSwitch.Properties.OffText = ((string)(Braneza.DralaRaLab.UI.View.UITools.GTR("隐藏")));
            this.showRecomSwitch.Properties.OnText = ((string)(Braneza.DralaRaLab.UI.View.UITools.GTR("显示")));
            this.showRecomSwitch.Size = new System.Drawing.Size(101, 25);
            this.showRecomSwitch.TabIndex = 1;
            this.showRecomSwitch.Toggled += new System.EventHandler(this.showRecomSwitch_Toggled);
            // 
            // openAllBtn
            // 
            this.openAllBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.openAllBtn.AutoSize = true;
            this.openAllBtn.Location = new System.Drawing.Point(5, 5);
            this.openAllBtn.Margin = new System.Windows.Forms.Padding(5);
            this.openAllBtn.MinimumSize = new System.Drawing.Size(80, 25);
            this.openAllBtn.Name = "openAllBtn";
            this.openAllBtn.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.openAllBtn.Size = new System.Drawing.Size(80, 25);
            this.openAllBtn.TabIndex = 2;
            this.openAllBtn.Text = ((string)(Braneza.DralaRaLab.UI.View.UITools.GTR("全部打开")));
            this.openAllBtn.Click += new System.EventHandler(this.openAllBtn_Click);
            // 
            // closeAllBtn
            // 
            this.closeAllBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closeAllBtn.AutoSize = true;
            this.closeAllBtn.Location = new System.Drawing.Point(95, 5);
            this.closeAllBtn.Margin = new System.Windows.Forms.Padding(5);
            this.closeAllBtn.MinimumSize = new System.Drawing.Size(80, 25);
            this.closeAllBtn.Name = "closeAllBtn";
            this.closeAllBtn.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.closeAllBtn.Size = new System.Drawing.Size(80, 25);
            this.closeAllBtn.TabIndex = 3;
            this.closeAllBtn.Text = ((string)(Braneza.DralaRaLab.UI.View.UITools.GTR("全部关闭")));
            this.closeAllBtn.Click += new System.EventHandler(this.closeAllBtn_Click);
            // 
            // applyRecomBtn
            // 
            this.applyRecomBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.applyRecomBtn.AutoSize = true;
            this.applyRecomBtn.Location = new System.Drawing.Point(362, 5);
            this.applyRecomBtn.Margin = new System.Windows.Forms.Padding(5);
            this.applyRecomBtn.MinimumSize = new System.Drawing.Size(80, 25);
            this.applyRecomBtn.Name = "applyRecomBtn";
            this.applyRecomBtn.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.applyRecomBtn.Size = new System.Drawing.Size(85, 25);
            this.applyRecomBtn.TabIndex = 4;
            this.applyRecomBtn.Text = ((string)(Braneza.DralaRaLab.UI.View.UITools.GTR("应用推荐值")));
            this.applyRecomBtn.Click += new System.EventHandler(this.applyRecomBtn_Click);
            // 
            // resetRecomBtn
            // 
            this.resetRecomBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.resetRecomBtn.AutoSize = true;
            this.resetRecomBtn.Location = new System.Drawing.Point(457, 5);
            this.resetRecomBtn.Margin = new System.Windows.Forms.Padding(5);
            this.resetRecomBtn.MinimumSize = new System.Drawing.Size(80, 25);
            this.resetRecomBtn.Name = "resetRecomBtn";
            this.resetRecomBtn.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.resetRecomBtn.Size = new System.Drawing.Size(85, 25);
            this.resetRecomBtn.TabIndex = 5;
            this.resetRecomBtn.Text = ((string)(Braneza.DralaRaLab.UI.View.UITools.GTR("重置推荐值")));
            this.resetRecomBtn.Click += new System.EventHandler(this.resetRecomBtn_Click);
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 7;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.openAllBtn, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.resetRecomBtn, 5, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.closeAllBtn, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.applyRecomBtn, 4, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 2, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.showRecomSwitch, 3, 0);
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 2;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(547, 35);
            this.inoTableLayoutPanel1.TabIndex = 0;
            // 
            // CrashDetectSetView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "CrashDetectSetView";
            this.Size = new System.Drawing.Size(547, 35);
            this.Load += new System.EventHandler(this.CrashDetectSetView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.showRecomSwitch.Properties)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private InoLabelControl labelControl1;
        private DevExpress.XtraEditors.ToggleSwitch showRecomSwitch;
        private InoSimpleButton openAllBtn;
        private InoSimpleButton closeAllBtn;
        private InoSimpleButton applyRecomBtn;
        private InoSimpleButton resetRecomBtn;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
