using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class SafetyDoorSubView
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
            this.groupControlSafety = new InoGroupControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.radioButtonOpen = new InoRadioButton();
            this.radioButtonClose = new InoRadioButton();
            this.labelSafetyState = new InoLabelControl();
            this.labelControl1 = new InoLabelControl();
            this.labelStopMachineState = new InoLabelControl();
            this.labelControl2 = new InoLabelControl();
            this.groupControlStopMehord = new InoGroupControl();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            this.radioButtonPause = new InoRadioButton();
            this.radioButtonStop = new InoRadioButton();
            this.btnConfirm = new InoSimpleButton();
            this.panelStopMachineMehtod = new InoTableLayoutPanel();
            this.inoTableLayoutPanel3 = new InoTableLayoutPanel();
            this.labelOperateState = new InoLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSafety)).BeginInit();
            this.groupControlSafety.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStopMehord)).BeginInit();
            this.groupControlStopMehord.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            this.panelStopMachineMehtod.SuspendLayout();
            this.inoTableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControlSafety
            // 
            this.groupControlSafety.AutoSize = true;
            this.inoTableLayoutPanel3.SetColumnSpan(this.groupControlSafety, 2);
            this.groupControlSafety.Controls.Add(this.inoTableLayoutPanel1);
            this.groupControlSafety.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControlSafety.Location = new System.Drawing.Point(5, 29);
            this.groupControlSafety.Margin = new System.Windows.Forms.Padding(5);
            this.groupControlSafety.MinimumSize = new System.Drawing.Size(166, 110);
            this.groupControlSafety.Name = "groupControlSafety";
            this.groupControlSafety.Padding = new System.Windows.Forms.Padding(5);
            this.groupControlSafety.Size = new System.Drawing.Size(166, 110);
            this.groupControlSafety.TabIndex = 0;
            this.groupControlSafety.Text = UITools.GTR("安全门");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 2;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.radioButtonOpen, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.radioButtonClose, 0, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(12, 33);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(142, 65);
            this.inoTableLayoutPanel1.TabIndex = 17;
            // 
            // radioButtonOpen
            // 
            this.radioButtonOpen.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonOpen.AutoSize = true;
            this.radioButtonOpen.Location = new System.Drawing.Point(5, 33);
            this.radioButtonOpen.Margin = new System.Windows.Forms.Padding(5);
            this.radioButtonOpen.Name = "radioButtonOpen";
            this.radioButtonOpen.Size = new System.Drawing.Size(49, 18);
            this.radioButtonOpen.TabIndex = 1;
            this.radioButtonOpen.TabStop = true;
            this.radioButtonOpen.Tag = "1";
            this.radioButtonOpen.Text = UITools.GTR("开启");
            this.radioButtonOpen.UseVisualStyleBackColor = true;
            this.radioButtonOpen.CheckedChanged += new System.EventHandler(this.SafetyDoorRadioSelect);
            // 
            // radioButtonClose
            // 
            this.radioButtonClose.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonClose.AutoSize = true;
            this.radioButtonClose.Location = new System.Drawing.Point(5, 5);
            this.radioButtonClose.Margin = new System.Windows.Forms.Padding(5);
            this.radioButtonClose.Name = "radioButtonClose";
            this.radioButtonClose.Size = new System.Drawing.Size(49, 18);
            this.radioButtonClose.TabIndex = 0;
            this.radioButtonClose.TabStop = true;
            this.radioButtonClose.Tag = "0";
            this.radioButtonClose.Text = UITools.GTR("关闭");
            this.radioButtonClose.UseVisualStyleBackColor = true;
            this.radioButtonClose.CheckedChanged += new System.EventHandler(this.SafetyDoorRadioSelect);
            // 
            // labelSafetyState
            // 
            this.labelSafetyState.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSafetyState.Location = new System.Drawing.Point(95, 5);
            this.labelSafetyState.Margin = new System.Windows.Forms.Padding(5);
            this.labelSafetyState.Name = "labelSafetyState";
            this.labelSafetyState.Size = new System.Drawing.Size(60, 14);
            this.labelSafetyState.TabIndex = 1;
            this.labelSafetyState.Text = UITools.GTR("安全门状态");
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 5);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 14);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = UITools.GTR("当前:");
            // 
            // labelStopMachineState
            // 
            this.labelStopMachineState.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelStopMachineState.Location = new System.Drawing.Point(51, 5);
            this.labelStopMachineState.Margin = new System.Windows.Forms.Padding(5);
            this.labelStopMachineState.Name = "labelStopMachineState";
            this.labelStopMachineState.Size = new System.Drawing.Size(48, 14);
            this.labelStopMachineState.TabIndex = 14;
            this.labelStopMachineState.Text = UITools.GTR("停机方式");
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(5, 5);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 14);
            this.labelControl2.TabIndex = 13;
            this.labelControl2.Text = UITools.GTR("当前:");
            // 
            // groupControlStopMehord
            // 
            this.groupControlStopMehord.AutoSize = true;
            this.panelStopMachineMehtod.SetColumnSpan(this.groupControlStopMehord, 2);
            this.groupControlStopMehord.Controls.Add(this.inoTableLayoutPanel2);
            this.groupControlStopMehord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControlStopMehord.Location = new System.Drawing.Point(5, 29);
            this.groupControlStopMehord.Margin = new System.Windows.Forms.Padding(5);
            this.groupControlStopMehord.MinimumSize = new System.Drawing.Size(166, 110);
            this.groupControlStopMehord.Name = "groupControlStopMehord";
            this.groupControlStopMehord.Padding = new System.Windows.Forms.Padding(5);
            this.groupControlStopMehord.Size = new System.Drawing.Size(166, 110);
            this.groupControlStopMehord.TabIndex = 12;
            this.groupControlStopMehord.Text = UITools.GTR("安全门停机方式");
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.ColumnCount = 2;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.radioButtonPause, 0, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.radioButtonStop, 0, 0);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(12, 33);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 3;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(142, 65);
            this.inoTableLayoutPanel2.TabIndex = 16;
            // 
            // radioButtonPause
            // 
            this.radioButtonPause.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonPause.AutoSize = true;
            this.radioButtonPause.Location = new System.Drawing.Point(5, 33);
            this.radioButtonPause.Margin = new System.Windows.Forms.Padding(5);
            this.radioButtonPause.Name = "radioButtonPause";
            this.radioButtonPause.Size = new System.Drawing.Size(49, 18);
            this.radioButtonPause.TabIndex = 1;
            this.radioButtonPause.TabStop = true;
            this.radioButtonPause.Tag = "1";
            this.radioButtonPause.Text = UITools.GTR("暂停");
            this.radioButtonPause.UseVisualStyleBackColor = true;
            this.radioButtonPause.CheckedChanged += new System.EventHandler(this.StopMachineMethodRadioChange);
            // 
            // radioButtonStop
            // 
            this.radioButtonStop.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonStop.AutoSize = true;
            this.radioButtonStop.Location = new System.Drawing.Point(5, 5);
            this.radioButtonStop.Margin = new System.Windows.Forms.Padding(5);
            this.radioButtonStop.Name = "radioButtonStop";
            this.radioButtonStop.Size = new System.Drawing.Size(49, 18);
            this.radioButtonStop.TabIndex = 0;
            this.radioButtonStop.TabStop = true;
            this.radioButtonStop.Tag = "0";
            this.radioButtonStop.Text = UITools.GTR("停止");
            this.radioButtonStop.UseVisualStyleBackColor = true;
            this.radioButtonStop.CheckedChanged += new System.EventHandler(this.StopMachineMethodRadioChange);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnConfirm.AutoSize = true;
            this.btnConfirm.Location = new System.Drawing.Point(5, 293);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(5);
            this.btnConfirm.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(80, 25);
            this.btnConfirm.TabIndex = 13;
            this.btnConfirm.Text = UITools.GTR("确认");
            this.btnConfirm.Visible = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // panelStopMachineMehtod
            // 
            this.panelStopMachineMehtod.AutoSize = true;
            this.panelStopMachineMehtod.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelStopMachineMehtod.ColumnCount = 2;
            this.inoTableLayoutPanel3.SetColumnSpan(this.panelStopMachineMehtod, 2);
            this.panelStopMachineMehtod.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelStopMachineMehtod.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelStopMachineMehtod.Controls.Add(this.labelStopMachineState, 1, 0);
            this.panelStopMachineMehtod.Controls.Add(this.groupControlStopMehord, 0, 1);
            this.panelStopMachineMehtod.Controls.Add(this.labelControl2, 0, 0);
            this.panelStopMachineMehtod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelStopMachineMehtod.Location = new System.Drawing.Point(0, 144);
            this.panelStopMachineMehtod.Margin = new System.Windows.Forms.Padding(0);
            this.panelStopMachineMehtod.Name = "panelStopMachineMehtod";
            this.panelStopMachineMehtod.RowCount = 2;
            this.panelStopMachineMehtod.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelStopMachineMehtod.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelStopMachineMehtod.Size = new System.Drawing.Size(176, 144);
            this.panelStopMachineMehtod.TabIndex = 15;
            // 
            // inoTableLayoutPanel3
            // 
            this.inoTableLayoutPanel3.AutoSize = true;
            this.inoTableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel3.ColumnCount = 3;
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.btnConfirm, 0, 3);
            this.inoTableLayoutPanel3.Controls.Add(this.panelStopMachineMehtod, 0, 2);
            this.inoTableLayoutPanel3.Controls.Add(this.groupControlSafety, 0, 1);
            this.inoTableLayoutPanel3.Controls.Add(this.labelSafetyState, 1, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.labelOperateState, 1, 3);
            this.inoTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel3.Location = new System.Drawing.Point(10, 10);
            this.inoTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel3.Name = "inoTableLayoutPanel3";
            this.inoTableLayoutPanel3.RowCount = 5;
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.Size = new System.Drawing.Size(176, 323);
            this.inoTableLayoutPanel3.TabIndex = 16;
            // 
            // labelOperateState
            // 
            this.labelOperateState.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOperateState.Location = new System.Drawing.Point(95, 298);
            this.labelOperateState.Margin = new System.Windows.Forms.Padding(5);
            this.labelOperateState.Name = "labelOperateState";
            this.labelOperateState.Size = new System.Drawing.Size(8, 14);
            this.labelOperateState.TabIndex = 16;
            this.labelOperateState.Text = UITools.GTR("  ");
            // 
            // SafetyDoorSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel3);
            this.DoubleBuffered = true;
            this.Name = "SafetyDoorSubView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(196, 343);
            this.Load += new System.EventHandler(this.SafetyDoorSubView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSafety)).EndInit();
            this.groupControlSafety.ResumeLayout(false);
            this.groupControlSafety.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStopMehord)).EndInit();
            this.groupControlStopMehord.ResumeLayout(false);
            this.groupControlStopMehord.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            this.panelStopMachineMehtod.ResumeLayout(false);
            this.panelStopMachineMehtod.PerformLayout();
            this.inoTableLayoutPanel3.ResumeLayout(false);
            this.inoTableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private InoGroupControl groupControlSafety;
        private InoRadioButton radioButtonOpen;
        private InoRadioButton radioButtonClose;
        private InoLabelControl labelSafetyState;
        private InoLabelControl labelControl1;
        private InoLabelControl labelStopMachineState;
        private InoLabelControl labelControl2;
        private InoGroupControl groupControlStopMehord;
        private InoRadioButton radioButtonPause;
        private InoRadioButton radioButtonStop;
        private InoSimpleButton btnConfirm;
        private InoTableLayoutPanel inoTableLayoutPanel3;
        private InoTableLayoutPanel panelStopMachineMehtod;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoLabelControl labelOperateState;
    }
}
