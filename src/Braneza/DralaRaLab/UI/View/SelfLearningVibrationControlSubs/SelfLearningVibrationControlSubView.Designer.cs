using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View.SelfLearningVibrationControlSubs
{
    public partial class SelfLearningVibrationControlSubView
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
            this.btnBackup = new SyvaTia.Business.InoSimpleButton();
            this.btnUpload = new SyvaTia.Business.InoSimpleButton();
            this.btnRestore = new SyvaTia.Business.InoSimpleButton();
            this.btnClearCurPos = new SyvaTia.Business.InoSimpleButton();
            this.labelControl1 = new SyvaTia.Business.InoLabelControl();
            this.labelControl4 = new SyvaTia.Business.InoLabelControl();
            this.labelControl2 = new SyvaTia.Business.InoLabelControl();
            this.labelControl3 = new SyvaTia.Business.InoLabelControl();
            this.checkShowToMenu = new SyvaTia.Business.InoCheckBox();
            this.btnUpgrade = new SyvaTia.Business.InoSimpleButton();
            this.labelUpgrade = new SyvaTia.Business.InoLabelControl();
            this.evbevioTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.evbevioTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBackup
            // 
            this.btnBackup.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBackup.Appearance.Options.UseFont = true;
            this.btnBackup.AutoSize = true;
            this.btnBackup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBackup.Location = new System.Drawing.Point(5, 5);
            this.btnBackup.Margin = new System.Windows.Forms.Padding(5);
            this.btnBackup.MinimumSize = new System.Drawing.Size(100, 0);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnBackup.Size = new System.Drawing.Size(109, 22);
            this.btnBackup.TabIndex = 0;
            this.btnBackup.Text = UITools.GTR("数据备份");
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpload.Appearance.Options.UseFont = true;
            this.btnUpload.AutoSize = true;
            this.btnUpload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUpload.Location = new System.Drawing.Point(5, 37);
            this.btnUpload.Margin = new System.Windows.Forms.Padding(5);
            this.btnUpload.MinimumSize = new System.Drawing.Size(100, 0);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnUpload.Size = new System.Drawing.Size(109, 22);
            this.btnUpload.TabIndex = 1;
            this.btnUpload.Text = UITools.GTR("数据加载");
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnRestore
            // 
            this.btnRestore.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRestore.Appearance.Options.UseFont = true;
            this.btnRestore.AutoSize = true;
            this.btnRestore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRestore.Location = new System.Drawing.Point(5, 69);
            this.btnRestore.Margin = new System.Windows.Forms.Padding(5);
            this.btnRestore.MinimumSize = new System.Drawing.Size(100, 0);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnRestore.Size = new System.Drawing.Size(109, 22);
            this.btnRestore.TabIndex = 2;
            this.btnRestore.Text = UITools.GTR("数据恢复默认");
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // btnClearCurPos
            // 
            this.btnClearCurPos.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearCurPos.Appearance.Options.UseFont = true;
            this.btnClearCurPos.AutoSize = true;
            this.btnClearCurPos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClearCurPos.Location = new System.Drawing.Point(5, 101);
            this.btnClearCurPos.Margin = new System.Windows.Forms.Padding(5);
            this.btnClearCurPos.MinimumSize = new System.Drawing.Size(100, 0);
            this.btnClearCurPos.Name = "btnClearCurPos";
            this.btnClearCurPos.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnClearCurPos.Size = new System.Drawing.Size(109, 22);
            this.btnClearCurPos.TabIndex = 3;
            this.btnClearCurPos.Text = UITools.GTR("数据清除");
            this.btnClearCurPos.Click += new System.EventHandler(this.btnClearCurPos_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(124, 9);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(216, 14);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = UITools.GTR("将控制器中的自学习数据文件备份到本地");
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = AnchorStyles.Left;
            this.labelControl4.Location = new System.Drawing.Point(124, 41);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(240, 14);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = UITools.GTR("从本地选择一个自学习数据文件加载到控制器");
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(124, 73);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(252, 14);
            this.labelControl2.TabIndex = 7;
            this.labelControl2.Text = UITools.GTR("将控制器中的所有自学习数据恢复到出厂默认值");
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = AnchorStyles.Left;
            this.labelControl3.Location = new System.Drawing.Point(124, 105);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(156, 14);
            this.labelControl3.TabIndex = 8;
            this.labelControl3.Text = UITools.GTR("将当前位置的自学习数据清除");
            // 
            // checkShowToMenu
            // 
            this.checkShowToMenu.Anchor = AnchorStyles.Left;
            this.checkShowToMenu.AutoSize = true;
            this.evbevioTableLayoutPanel1.SetColumnSpan(this.checkShowToMenu, 2);
            this.checkShowToMenu.Location = new System.Drawing.Point(5, 165);
            this.checkShowToMenu.Margin = new System.Windows.Forms.Padding(5);
            this.checkShowToMenu.Name = "checkShowToMenu";
            this.checkShowToMenu.Size = new System.Drawing.Size(196, 18);
            this.checkShowToMenu.TabIndex = 9;
            this.checkShowToMenu.Text = UITools.GTR("显示到主页面菜单->调试->其他");
            this.checkShowToMenu.UseVisualStyleBackColor = true;
            this.checkShowToMenu.CheckedChanged += new System.EventHandler(this.checkShowToMenu_CheckedChanged);
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpgrade.Appearance.Options.UseFont = true;
            this.btnUpgrade.AutoSize = true;
            this.btnUpgrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUpgrade.Location = new System.Drawing.Point(5, 133);
            this.btnUpgrade.Margin = new System.Windows.Forms.Padding(5);
            this.btnUpgrade.MinimumSize = new System.Drawing.Size(100, 0);
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnUpgrade.Size = new System.Drawing.Size(109, 22);
            this.btnUpgrade.TabIndex = 10;
            this.btnUpgrade.Text = UITools.GTR("数据升级");
            this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
            // 
            // labelUpgrade
            // 
            this.labelUpgrade.Anchor = AnchorStyles.Left;
            this.labelUpgrade.Location = new System.Drawing.Point(124, 137);
            this.labelUpgrade.Margin = new System.Windows.Forms.Padding(5);
            this.labelUpgrade.Name = "labelUpgrade";
            this.labelUpgrade.Size = new System.Drawing.Size(252, 14);
            this.labelUpgrade.TabIndex = 11;
            this.labelUpgrade.Text = UITools.GTR("控制器当前自学习数据文件版本较低，建议升级");
            // 
            // evbevioTableLayoutPanel1
            // 
            this.evbevioTableLayoutPanel1.AutoSize = true;
            this.evbevioTableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.evbevioTableLayoutPanel1.ColumnCount = 4;
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.Controls.Add(this.labelControl1, 1, 0);
            this.evbevioTableLayoutPanel1.Controls.Add(this.btnUpgrade, 0, 4);
            this.evbevioTableLayoutPanel1.Controls.Add(this.btnBackup, 0, 0);
            this.evbevioTableLayoutPanel1.Controls.Add(this.btnUpload, 0, 1);
            this.evbevioTableLayoutPanel1.Controls.Add(this.btnRestore, 0, 2);
            this.evbevioTableLayoutPanel1.Controls.Add(this.btnClearCurPos, 0, 3);
            this.evbevioTableLayoutPanel1.Controls.Add(this.labelUpgrade, 1, 4);
            this.evbevioTableLayoutPanel1.Controls.Add(this.labelControl4, 1, 1);
            this.evbevioTableLayoutPanel1.Controls.Add(this.labelControl2, 1, 2);
            this.evbevioTableLayoutPanel1.Controls.Add(this.labelControl3, 1, 3);
            this.evbevioTableLayoutPanel1.Controls.Add(this.checkShowToMenu, 0, 5);
            this.evbevioTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.evbevioTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel1.Name = "evbevioTableLayoutPanel1";
            this.evbevioTableLayoutPanel1.RowCount = 7;
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.Size = new System.Drawing.Size(381, 188);
            this.evbevioTableLayoutPanel1.TabIndex = 12;
            // 
            // SelfLearningVibrationControlSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.evbevioTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "SelfLearningVibrationControlSubView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(391, 198);
            this.evbevioTableLayoutPanel1.ResumeLayout(false);
            this.evbevioTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private InoSimpleButton btnBackup;

        private InoSimpleButton btnUpload;

        private InoSimpleButton btnRestore;

        private InoSimpleButton btnClearCurPos;

        private InoLabelControl labelControl1;
        
        private InoLabelControl labelControl4;
        
        private InoLabelControl labelControl2;
        
        private InoLabelControl labelControl3;
        private InoCheckBox checkShowToMenu;
        private InoSimpleButton btnUpgrade;
        private InoLabelControl labelUpgrade;
        private InoTableLayoutPanel evbevioTableLayoutPanel1;
    }
}
