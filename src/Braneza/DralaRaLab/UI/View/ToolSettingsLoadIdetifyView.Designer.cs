using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class ToolSettingsLoadIdetifyView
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelIdentifyStep = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel4 = new SyvaTia.Business.InoTableLayoutPanel();
            this.labelIDCalibStep = new SyvaTia.Business.InoLabelControl();
            this.btnPrevStep = new SyvaTia.Business.InoSimpleButton();
            this.labelIDMassSetStep = new SyvaTia.Business.InoLabelControl();
            this.labelIDidentifyStep = new SyvaTia.Business.InoLabelControl();
            this.btnIDExit = new SyvaTia.Business.InoSimpleButton();
            this.labelIDLine2 = new SyvaTia.Business.InoLabelControl();
            this.labelIDLine1 = new SyvaTia.Business.InoLabelControl();
            this.btnNextStep = new SyvaTia.Business.InoSimpleButton();
            this.panelLoadIdetify = new SyvaTia.Business.InoPanelControl();
            this.panelLoadIdetifySum = new SyvaTia.Business.InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panelIdentifyStep)).BeginInit();
            this.panelIdentifyStep.SuspendLayout();
            this.inoTableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelLoadIdetify)).BeginInit();
            this.panelLoadIdetifySum.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelIdentifyStep
            // 
            this.panelIdentifyStep.AutoSize = true;
            this.panelIdentifyStep.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelIdentifyStep.Controls.Add(this.inoTableLayoutPanel4);
            this.panelIdentifyStep.Location = new System.Drawing.Point(571, 5);
            this.panelIdentifyStep.Margin = new System.Windows.Forms.Padding(5);
            this.panelIdentifyStep.Name = "panelIdentifyStep";
            this.panelIdentifyStep.Padding = new System.Windows.Forms.Padding(5);
            this.panelIdentifyStep.Size = new System.Drawing.Size(110, 315);
            this.panelIdentifyStep.TabIndex = 8;
            this.panelIdentifyStep.Text = ((string)(UITools.GTR("步骤引导")));
            // 
            // inoTableLayoutPanel4
            // 
            this.inoTableLayoutPanel4.AutoSize = true;
            this.inoTableLayoutPanel4.ColumnCount = 3;
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel4.Controls.Add(this.labelIDCalibStep, 1, 1);
            this.inoTableLayoutPanel4.Controls.Add(this.btnPrevStep, 1, 6);
            this.inoTableLayoutPanel4.Controls.Add(this.labelIDMassSetStep, 1, 3);
            this.inoTableLayoutPanel4.Controls.Add(this.labelIDidentifyStep, 1, 5);
            this.inoTableLayoutPanel4.Controls.Add(this.btnIDExit, 1, 0);
            this.inoTableLayoutPanel4.Controls.Add(this.labelIDLine2, 1, 4);
            this.inoTableLayoutPanel4.Controls.Add(this.labelIDLine1, 1, 2);
            this.inoTableLayoutPanel4.Controls.Add(this.btnNextStep, 1, 7);
            this.inoTableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel4.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel4.Name = "inoTableLayoutPanel4";
            this.inoTableLayoutPanel4.RowCount = 8;
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel4.Size = new System.Drawing.Size(96, 280);
            this.inoTableLayoutPanel4.TabIndex = 9;
            // 
            // labelIDCalibStep
            // 
            this.labelIDCalibStep.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelIDCalibStep.Location = new System.Drawing.Point(24, 45);
            this.labelIDCalibStep.Margin = new System.Windows.Forms.Padding(5);
            this.labelIDCalibStep.Name = "labelIDCalibStep";
            this.labelIDCalibStep.Size = new System.Drawing.Size(48, 14);
            this.labelIDCalibStep.TabIndex = 0;
            this.labelIDCalibStep.Text = ((string)(UITools.GTR("空载校准")));
            // 
            // btnPrevStep
            // 
            this.btnPrevStep.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPrevStep.AutoSize = true;
            this.btnPrevStep.Location = new System.Drawing.Point(8, 215);
            this.btnPrevStep.Margin = new System.Windows.Forms.Padding(5);
            this.btnPrevStep.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnPrevStep.Name = "btnPrevStep";
            this.btnPrevStep.Size = new System.Drawing.Size(80, 25);
            this.btnPrevStep.TabIndex = 5;
            this.btnPrevStep.Text = ((string)(UITools.GTR("上一步")));
            // 
            // labelIDMassSetStep
            // 
            this.labelIDMassSetStep.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelIDMassSetStep.Location = new System.Drawing.Point(24, 115);
            this.labelIDMassSetStep.Margin = new System.Windows.Forms.Padding(5);
            this.labelIDMassSetStep.Name = "labelIDMassSetStep";
            this.labelIDMassSetStep.Size = new System.Drawing.Size(48, 14);
            this.labelIDMassSetStep.TabIndex = 1;
            this.labelIDMassSetStep.Text = ((string)(UITools.GTR("质量设置")));
            // 
            // labelIDidentifyStep
            // 
            this.labelIDidentifyStep.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelIDidentifyStep.Location = new System.Drawing.Point(24, 185);
            this.labelIDidentifyStep.Margin = new System.Windows.Forms.Padding(5);
            this.labelIDidentifyStep.Name = "labelIDidentifyStep";
            this.labelIDidentifyStep.Size = new System.Drawing.Size(48, 14);
            this.labelIDidentifyStep.TabIndex = 2;
            this.labelIDidentifyStep.Text = ((string)(UITools.GTR("负载辨识")));
            // 
            // btnIDExit
            // 
            this.btnIDExit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnIDExit.AutoSize = true;
            this.btnIDExit.Location = new System.Drawing.Point(5, 5);
            this.btnIDExit.Margin = new System.Windows.Forms.Padding(5);
            this.btnIDExit.MinimumSize = new System.Drawing.Size(86, 25);
            this.btnIDExit.Name = "btnIDExit";
            this.btnIDExit.Size = new System.Drawing.Size(86, 25);
            this.btnIDExit.TabIndex = 30;
            this.btnIDExit.Text = ((string)(UITools.GTR("退出负载辨识")));
            // 
            // labelIDLine2
            // 
            this.labelIDLine2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelIDLine2.Location = new System.Drawing.Point(45, 150);
            this.labelIDLine2.Margin = new System.Windows.Forms.Padding(5);
            this.labelIDLine2.Name = "labelIDLine2";
            this.labelIDLine2.Size = new System.Drawing.Size(5, 14);
            this.labelIDLine2.TabIndex = 4;
            this.labelIDLine2.Text = ((string)(UITools.GTR("|")));
            // 
            // labelIDLine1
            // 
            this.labelIDLine1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelIDLine1.Location = new System.Drawing.Point(45, 80);
            this.labelIDLine1.Margin = new System.Windows.Forms.Padding(5);
            this.labelIDLine1.Name = "labelIDLine1";
            this.labelIDLine1.Size = new System.Drawing.Size(5, 14);
            this.labelIDLine1.TabIndex = 3;
            this.labelIDLine1.Text = ((string)(UITools.GTR("|")));
            // 
            // btnNextStep
            // 
            this.btnNextStep.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnNextStep.AutoSize = true;
            this.btnNextStep.Location = new System.Drawing.Point(8, 250);
            this.btnNextStep.Margin = new System.Windows.Forms.Padding(5);
            this.btnNextStep.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnNextStep.Name = "btnNextStep";
            this.btnNextStep.Size = new System.Drawing.Size(80, 25);
            this.btnNextStep.TabIndex = 6;
            this.btnNextStep.Text = ((string)(UITools.GTR("下一步")));
            // 
            // panelLoadIdetify
            // 
            this.panelLoadIdetify.AutoSize = true;
            this.panelLoadIdetify.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelLoadIdetify.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLoadIdetify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLoadIdetify.Location = new System.Drawing.Point(0, 0);
            this.panelLoadIdetify.Margin = new System.Windows.Forms.Padding(0);
            this.panelLoadIdetify.MinimumSize = new System.Drawing.Size(566, 266);
            this.panelLoadIdetify.Name = "panelLoadIdetify";
            this.panelLoadIdetify.Padding = new System.Windows.Forms.Padding(5);
            this.panelLoadIdetify.Size = new System.Drawing.Size(566, 325);
            this.panelLoadIdetify.TabIndex = 9;
            // 
            // panelLoadIdetifySum
            // 
            this.panelLoadIdetifySum.AutoSize = true;
            this.panelLoadIdetifySum.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelLoadIdetifySum.ColumnCount = 3;
            this.panelLoadIdetifySum.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelLoadIdetifySum.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelLoadIdetifySum.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelLoadIdetifySum.Controls.Add(this.panelIdentifyStep, 1, 0);
            this.panelLoadIdetifySum.Controls.Add(this.panelLoadIdetify, 0, 0);
            this.panelLoadIdetifySum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLoadIdetifySum.Location = new System.Drawing.Point(0, 0);
            this.panelLoadIdetifySum.Margin = new System.Windows.Forms.Padding(0);
            this.panelLoadIdetifySum.Name = "panelLoadIdetifySum";
            this.panelLoadIdetifySum.RowCount = 2;
            this.panelLoadIdetifySum.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLoadIdetifySum.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLoadIdetifySum.Size = new System.Drawing.Size(686, 325);
            this.panelLoadIdetifySum.TabIndex = 10;
            // 
            // ToolSettingsLoadIdetifyView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelLoadIdetifySum);
            this.DoubleBuffered = true;
            this.Name = "ToolSettingsLoadIdetifyView";
            this.Size = new System.Drawing.Size(686, 325);
            ((System.ComponentModel.ISupportInitialize)(this.panelIdentifyStep)).EndInit();
            this.panelIdentifyStep.ResumeLayout(false);
            this.panelIdentifyStep.PerformLayout();
            this.inoTableLayoutPanel4.ResumeLayout(false);
            this.inoTableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelLoadIdetify)).EndInit();
            this.panelLoadIdetifySum.ResumeLayout(false);
            this.panelLoadIdetifySum.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public InoGroupControl panelIdentifyStep;
        public InoTableLayoutPanel inoTableLayoutPanel4;
        public InoLabelControl labelIDCalibStep;
        public InoSimpleButton btnPrevStep;
        public InoLabelControl labelIDMassSetStep;
        public InoLabelControl labelIDidentifyStep;
        public InoSimpleButton btnIDExit;
        public InoLabelControl labelIDLine2;
        public InoLabelControl labelIDLine1;
        public InoSimpleButton btnNextStep;
        public InoPanelControl panelLoadIdetify;
        public InoTableLayoutPanel panelLoadIdetifySum;
    }
}
