using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class EnvironmentalParametersSubView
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
            this.groupControl1 = new InoGroupControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.labelControl3 = new InoLabelControl();
            this.textEdit_TemperatureSetting = new InoTextEdit();
            this.labelControl1 = new InoLabelControl();
            this.checkEditCalib = new InoCheckEdit();
            this.label_tip = new InoLabelControl();
            this.labelControl2 = new InoLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TemperatureSetting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCalib.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.AutoSize = true;
            this.groupControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupControl1.Controls.Add(this.inoTableLayoutPanel1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(5, 5);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl1.Size = new System.Drawing.Size(384, 143);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = UITools.GTR("环境温度");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 4;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl3, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.textEdit_TemperatureSetting, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.checkEditCalib, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.label_tip, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 2, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 5;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(370, 108);
            this.inoTableLayoutPanel1.TabIndex = 1;
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.inoTableLayoutPanel1.SetColumnSpan(this.labelControl3, 4);
            this.labelControl3.Location = new System.Drawing.Point(5, 89);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl3.MaximumSize = new System.Drawing.Size(555, 0);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(360, 14);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = UITools.GTR("   ");
            // 
            // textEdit_TemperatureSetting
            // 
            this.textEdit_TemperatureSetting.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_TemperatureSetting.EditValue = "25";
            this.textEdit_TemperatureSetting.Location = new System.Drawing.Point(5, 5);
            this.textEdit_TemperatureSetting.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_TemperatureSetting.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_TemperatureSetting.Name = "textEdit_TemperatureSetting";
            this.textEdit_TemperatureSetting.Properties.BeepOnError = true;
            this.textEdit_TemperatureSetting.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textEdit_TemperatureSetting.Properties.MaskSettings.Set("allowBlankInput", false);
            this.textEdit_TemperatureSetting.Properties.MaskSettings.Set("mask", "(-([4][0])(\\.[0])?)|(-([0-9]|[1-3][0-9])(\\.\\d{0,1})?)|(([0-9]|[1-7][0-9]|[8][0-4])(\\.\\d{0,1})?)|(([8][5])(\\.[0])?)");
            this.textEdit_TemperatureSetting.Properties.MaskSettings.Set("isAutoComplete", true);
            this.textEdit_TemperatureSetting.Properties.MaskSettings.Set("isOptimistic", true);
            this.textEdit_TemperatureSetting.Properties.MaskSettings.Set("showPlaceholders", false);
            this.textEdit_TemperatureSetting.Properties.UseMaskAsDisplayFormat = true;
            this.textEdit_TemperatureSetting.Size = new System.Drawing.Size(70, 20);
            this.textEdit_TemperatureSetting.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(85, 8);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(13, 14);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = UITools.GTR("°C");
            // 
            // checkEditCalib
            // 
            this.checkEditCalib.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.checkEditCalib, 3);
            this.checkEditCalib.Location = new System.Drawing.Point(5, 35);
            this.checkEditCalib.Margin = new System.Windows.Forms.Padding(5);
            this.checkEditCalib.Name = "checkEditCalib";
            this.checkEditCalib.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.checkEditCalib.Properties.Appearance.Options.UseFont = true;
            this.checkEditCalib.Properties.AutoWidth = true;
            this.checkEditCalib.Properties.Caption = UITools.GTR("温度校准");
            this.checkEditCalib.Size = new System.Drawing.Size(75, 20);
            this.checkEditCalib.TabIndex = 3;
            // 
            // label_tip
            // 
            this.label_tip.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_tip.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label_tip.Appearance.Options.UseFont = true;
            this.label_tip.Location = new System.Drawing.Point(5, 65);
            this.label_tip.Margin = new System.Windows.Forms.Padding(5);
            this.label_tip.Name = "label_tip";
            this.label_tip.Size = new System.Drawing.Size(12, 14);
            this.label_tip.TabIndex = 6;
            this.label_tip.Text = UITools.GTR("   ");
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(108, 8);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(247, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = UITools.GTR("机器人本体周围的温度，规格范围为：5~40°C");
            // 
            // EnvironmentalParametersSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.groupControl1);
            this.DoubleBuffered = true;
            this.Name = "EnvironmentalParametersSubView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(394, 153);
            this.Load += new System.EventHandler(this.EnvironmentalParametersSubView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TemperatureSetting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCalib.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private InoGroupControl groupControl1;
        private InoLabelControl labelControl1;
        private InoLabelControl labelControl2;
        private InoTextEdit textEdit_TemperatureSetting;
        private InoCheckEdit checkEditCalib;
        private InoLabelControl labelControl3;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoLabelControl label_tip;
    }
}
