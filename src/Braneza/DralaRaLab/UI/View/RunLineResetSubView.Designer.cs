using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    partial class RunLineResetSubView
    {
        /// <summary>
        /// 控制器。
        /// </summary>
        public BLL.ControllerManager.Controller Controller { get; set; }

        /// <summary>
        /// 存储设置运行行号重置功能项列表。
        /// </summary>
        public List<ControlItemShowStrategy> ListControlItem = new List<ControlItemShowStrategy>();

        /// <summary> 
        /// 必要的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public RunLineResetSubView()
        {
            InitializeComponent();
        }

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
            this.labelCurMode = new InoLabelControl();
            this.labelControl1 = new InoLabelControl();
            this.groupControl1 = new InoGroupControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.radioUnreset = new InoRadioButton();
            this.radioReset = new InoRadioButton();
            this.labelControl2 = new InoLabelControl();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelCurMode
            // 
            this.labelCurMode.Anchor = AnchorStyles.Left;
            this.labelCurMode.Location = new System.Drawing.Point(43, 5);
            this.labelCurMode.Margin = new Padding(5);
            this.labelCurMode.Name = "labelCurMode";
            this.labelCurMode.Size = new System.Drawing.Size(24, 14);
            this.labelCurMode.TabIndex = 10;
            this.labelCurMode.Text = UITools.GTR("未知");
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 5);
            this.labelControl1.Margin = new Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(28, 14);
            this.labelControl1.TabIndex = 9;
            this.labelControl1.Text = UITools.GTR("当前:");
            // 
            // groupControl1
            // 
            this.groupControl1.AutoSize = true;
            this.inoTableLayoutPanel2.SetColumnSpan(this.groupControl1, 2);
            this.groupControl1.Controls.Add(this.inoTableLayoutPanel1);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(5, 29);
            this.groupControl1.Margin = new Padding(5);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Padding = new Padding(5);
            this.groupControl1.Size = new System.Drawing.Size(560, 89);
            this.groupControl1.TabIndex = 8;
            this.groupControl1.Text = UITools.GTR("行号重置策略");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 2;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.radioUnreset, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.radioReset, 0, 0);
            this.inoTableLayoutPanel1.Dock = DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(7, 26);
            this.inoTableLayoutPanel1.Margin = new Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(546, 56);
            this.inoTableLayoutPanel1.TabIndex = 11;
            // 
            // radioUnreset
            // 
            this.radioUnreset.Anchor = AnchorStyles.Left;
            this.radioUnreset.AutoSize = true;
            this.radioUnreset.Location = new System.Drawing.Point(5, 33);
            this.radioUnreset.Margin = new Padding(5);
            this.radioUnreset.Name = "radioUnreset";
            this.radioUnreset.Size = new System.Drawing.Size(109, 18);
            this.radioUnreset.TabIndex = 1;
            this.radioUnreset.TabStop = true;
            this.radioUnreset.Text = UITools.GTR("运行行号不重置");
            this.radioUnreset.UseVisualStyleBackColor = true;
            // 
            // radioReset
            // 
            this.radioReset.Anchor = AnchorStyles.Left;
            this.radioReset.AutoSize = true;
            this.radioReset.Location = new System.Drawing.Point(5, 5);
            this.radioReset.Margin = new Padding(5);
            this.radioReset.Name = "radioReset";
            this.radioReset.Size = new System.Drawing.Size(97, 18);
            this.radioReset.TabIndex = 0;
            this.radioReset.TabStop = true;
            this.radioReset.Text = UITools.GTR("运行行号重置");
            this.radioReset.UseVisualStyleBackColor = true;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = AnchorStyles.Left;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.inoTableLayoutPanel2.SetColumnSpan(this.labelControl2, 2);
            this.labelControl2.Location = new System.Drawing.Point(5, 128);
            this.labelControl2.Margin = new Padding(5);
            this.labelControl2.MaximumSize = new System.Drawing.Size(560, 0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(560, 14);
            this.labelControl2.TabIndex = 9;
            this.labelControl2.Text = UITools.GTR("*此设置仅作用于远程I/O单元控制权下，决定当在自动与手动模式间切换时，程序运行行号是否重置的策略");
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 3;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.groupControl1, 0, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl2, 0, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.labelCurMode, 1, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel2.Dock = DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel2.Margin = new Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 4;
            this.inoTableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(570, 147);
            this.inoTableLayoutPanel2.TabIndex = 12;
            // 
            // RunLineResetSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel2);
            this.DoubleBuffered = true;
            this.Name = "RunLineResetSubView";
            this.Padding = new Padding(5);
            this.Size = new System.Drawing.Size(580, 157);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private InoLabelControl labelCurMode;
        private InoLabelControl labelControl1;
        private InoGroupControl groupControl1;
        private InoRadioButton radioReset;
        private InoRadioButton radioUnreset;
        private InoLabelControl labelControl2;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoTableLayoutPanel inoTableLayoutPanel2;
    }
}
