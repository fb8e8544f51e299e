using System.Windows.Forms;
using Braneza.DralaRaLab.UI.Presenter;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public class VibrationSuppressionSubView : System.Windows.Forms.UserControl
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
            this.panelControl1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.inoGroupControl1 = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel2 = new SyvaTia.Business.InoTableLayoutPanel();
            this.Class3Radio = new SyvaTia.Business.InoRadioButton();
            this.Class0Radio = new SyvaTia.Business.InoRadioButton();
            this.Class2Radio = new SyvaTia.Business.InoRadioButton();
            this.Class1Radio = new SyvaTia.Business.InoRadioButton();
            this.labelControl1 = new SyvaTia.Business.InoLabelControl();
            this.vibCtrlSwitch = new DevExpress.XtraEditors.ToggleSwitch();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inoGroupControl1)).BeginInit();
            this.inoGroupControl1.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vibCtrlSwitch.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.AutoSize = true;
            this.panelControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelControl1.ColumnCount = 3;
            this.panelControl1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelControl1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelControl1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelControl1.Controls.Add(this.inoGroupControl1, 0, 1);
            this.panelControl1.Controls.Add(this.labelControl1, 0, 0);
            this.panelControl1.Controls.Add(this.vibCtrlSwitch, 1, 0);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(5, 5);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.RowCount = 3;
            this.panelControl1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelControl1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelControl1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelControl1.Size = new System.Drawing.Size(194, 180);
            this.panelControl1.TabIndex = 3;
            // 
            // inoGroupControl1
            // 
            this.inoGroupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.inoGroupControl1.AppearanceCaption.Options.UseFont = true;
            this.inoGroupControl1.AutoSize = true;
            this.panelControl1.SetColumnSpan(this.inoGroupControl1, 2);
            this.inoGroupControl1.Controls.Add(this.inoTableLayoutPanel2);
            this.inoGroupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoGroupControl1.Location = new System.Drawing.Point(5, 30);
            this.inoGroupControl1.Margin = new System.Windows.Forms.Padding(5);
            this.inoGroupControl1.Name = "inoGroupControl1";
            this.inoGroupControl1.Padding = new System.Windows.Forms.Padding(5);
            this.inoGroupControl1.Size = new System.Drawing.Size(184, 145);
            this.inoGroupControl1.TabIndex = 4;
            this.inoGroupControl1.Text = UITools.GTR("数据采集板报警等级");
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 2;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.Class3Radio, 0, 3);
            this.inoTableLayoutPanel2.Controls.Add(this.Class0Radio, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.Class2Radio, 0, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.Class1Radio, 0, 1);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(7, 26);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 5;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(170, 112);
            this.inoTableLayoutPanel2.TabIndex = 5;
            // 
            // Class3Radio
            // 
            this.Class3Radio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Class3Radio.AutoSize = true;
            this.Class3Radio.Location = new System.Drawing.Point(5, 89);
            this.Class3Radio.Margin = new System.Windows.Forms.Padding(5);
            this.Class3Radio.Name = "Class3Radio";
            this.Class3Radio.Size = new System.Drawing.Size(73, 18);
            this.Class3Radio.TabIndex = 0;
            this.Class3Radio.TabStop = true;
            this.Class3Radio.Text = UITools.GTR("高灵敏度");
            this.Class3Radio.UseVisualStyleBackColor = true;
            // 
            // Class0Radio
            // 
            this.Class0Radio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Class0Radio.AutoSize = true;
            this.Class0Radio.Location = new System.Drawing.Point(5, 5);
            this.Class0Radio.Margin = new System.Windows.Forms.Padding(5);
            this.Class0Radio.Name = "Class0Radio";
            this.Class0Radio.Size = new System.Drawing.Size(73, 18);
            this.Class0Radio.TabIndex = 0;
            this.Class0Radio.TabStop = true;
            this.Class0Radio.Text = UITools.GTR("关闭报警");
            this.Class0Radio.UseVisualStyleBackColor = true;
            // 
            // Class2Radio
            // 
            this.Class2Radio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Class2Radio.AutoSize = true;
            this.Class2Radio.Location = new System.Drawing.Point(5, 61);
            this.Class2Radio.Margin = new System.Windows.Forms.Padding(5);
            this.Class2Radio.Name = "Class2Radio";
            this.Class2Radio.Size = new System.Drawing.Size(73, 18);
            this.Class2Radio.TabIndex = 0;
            this.Class2Radio.TabStop = true;
            this.Class2Radio.Text = UITools.GTR("中灵敏度");
            this.Class2Radio.UseVisualStyleBackColor = true;
            // 
            // Class1Radio
            // 
            this.Class1Radio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Class1Radio.AutoSize = true;
            this.Class1Radio.Location = new System.Drawing.Point(5, 33);
            this.Class1Radio.Margin = new System.Windows.Forms.Padding(5);
            this.Class1Radio.Name = "Class1Radio";
            this.Class1Radio.Size = new System.Drawing.Size(73, 18);
            this.Class1Radio.TabIndex = 0;
            this.Class1Radio.TabStop = true;
            this.Class1Radio.Text = UITools.GTR("低灵敏度");
            this.Class1Radio.UseVisualStyleBackColor = true;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 5);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(72, 14);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = UITools.GTR("振动抑制开关");
            // 
            // vibCtrlSwitch
            // 
            this.vibCtrlSwitch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.vibCtrlSwitch.Location = new System.Drawing.Point(85, 3);
            this.vibCtrlSwitch.Name = "vibCtrlSwitch";
            this.vibCtrlSwitch.Properties.OffText = UITools.GTR("关闭");
            this.vibCtrlSwitch.Properties.OnText = UITools.GTR("开启");
            this.vibCtrlSwitch.Size = new System.Drawing.Size(106, 25);
            this.vibCtrlSwitch.TabIndex = 0;
            // 
            // VibrationSuppressionSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelControl1);
            this.DoubleBuffered = true;
            this.Name = "VibrationSuppressionSubView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(204, 190);
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inoGroupControl1)).EndInit();
            this.inoGroupControl1.ResumeLayout(false);
            this.inoGroupControl1.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vibCtrlSwitch.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.ToggleSwitch vibCtrlSwitch;
        private InoLabelControl labelControl1;
        private InoRadioButton Class3Radio;
        private InoRadioButton Class2Radio;
        private InoRadioButton Class1Radio;
        private InoRadioButton Class0Radio;
        private InoTableLayoutPanel panelControl1;
        private InoGroupControl inoGroupControl1;
        private InoTableLayoutPanel inoTableLayoutPanel2;

        public VibrationSuppressionSubView()
        {
            InitializeComponent();
        }
        public VibCtrlSwitch GetSwitchSelection()
        {
            VibCtrlSwitch rValue = vibCtrlSwitch.IsOn ? VibCtrlSwitch.On : VibCtrlSwitch.Off;
            return rValue;
        }
        public void SetSwitch(VibCtrlSwitch trigType)
        {
            switch (trigType)
            {
                case VibCtrlSwitch.Off:
                    vibCtrlSwitch.IsOn = false;
                    break;
                case VibCtrlSwitch.On:
                    vibCtrlSwitch.IsOn = true;
                    break;
            }
        }

        public GryoErrSenClass GetSenClassSelection()
        {
            GryoErrSenClass rValue = GryoErrSenClass.Unknown;
            if (Class0Radio.Checked)
            {
                rValue = GryoErrSenClass.Off;
            }
            else if (Class1Radio.Checked)
            {
                rValue = GryoErrSenClass.Low;
            }
            else if (Class2Radio.Checked)
            {
                rValue = GryoErrSenClass.Normal;
            }
            else if (Class3Radio.Checked)
            {
                rValue = GryoErrSenClass.High;
            }
            else
            {
                rValue = GryoErrSenClass.Unknown;
            }
            return rValue;
        }
        public void SetSenClass(GryoErrSenClass trigType)
        {
            switch (trigType)
            {
                case GryoErrSenClass.Off:
                    Class0Radio.Checked = true;
                    break;
                case GryoErrSenClass.Low:
                    Class1Radio.Checked = true;
                    break;
                case GryoErrSenClass.Normal:
                    Class2Radio.Checked = true;
                    break;
                case GryoErrSenClass.High:
                    Class3Radio.Checked = true;
                    break;
            }
        }

    }
}
