using Braneza.DralaRaLab.UI.Presenter;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    partial class EmgStopTypeSubView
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
            this.curEmgStopTypeLabel = new SyvaTia.Business.InoLabelControl();
            this.labelControl1 = new SyvaTia.Business.InoLabelControl();
            this.groupControl1 = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.Type1JointRadio = new SyvaTia.Business.InoRadioButton();
            this.Type0Radio = new SyvaTia.Business.InoRadioButton();
            this.inoTableLayoutPanel2 = new SyvaTia.Business.InoTableLayoutPanel();
            this.Type1TrajRadio = new SyvaTia.Business.InoRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // curEmgStopTypeLabel
            // 
            this.curEmgStopTypeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.curEmgStopTypeLabel.Location = new System.Drawing.Point(43, 5);
            this.curEmgStopTypeLabel.Margin = new System.Windows.Forms.Padding(5);
            this.curEmgStopTypeLabel.Name = "curEmgStopTypeLabel";
            this.curEmgStopTypeLabel.Size = new System.Drawing.Size(24, 14);
            this.curEmgStopTypeLabel.TabIndex = 7;
            this.curEmgStopTypeLabel.Text = UITools.GTR("未知");
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.labelControl1.Location = new System.Drawing.Point(5, 5);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(28, 14);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = UITools.GTR("当前:");
            // 
            // groupControl1
            // 
            this.groupControl1.AutoSize = true;
            this.inoTableLayoutPanel2.SetColumnSpan(this.groupControl1, 2);
            this.groupControl1.Controls.Add(this.inoTableLayoutPanel1);
            this.groupControl1.Location = new System.Drawing.Point(5, 29);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl1.MinimumSize = new System.Drawing.Size(200, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl1.Size = new System.Drawing.Size(200, 119);
            this.groupControl1.TabIndex = 5;
            this.groupControl1.Text = UITools.GTR("急停停机方式");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 2;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.Type1TrajRadio, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.Type1JointRadio, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.Type0Radio, 0, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 4;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(186, 84);
            this.inoTableLayoutPanel1.TabIndex = 8;
            // 
            // Type1JointRadio
            // 
            this.Type1JointRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.Type1JointRadio.AutoSize = true;
            this.Type1JointRadio.Location = new System.Drawing.Point(5, 33);
            this.Type1JointRadio.Margin = new System.Windows.Forms.Padding(5);
            this.Type1JointRadio.Name = "Type1JointRadio";
            this.Type1JointRadio.Size = new System.Drawing.Size(116, 18);
            this.Type1JointRadio.TabIndex = 1;
            this.Type1JointRadio.TabStop = true;
            this.Type1JointRadio.Text = UITools.GTR("1类停机（关节）");
            this.Type1JointRadio.UseVisualStyleBackColor = true;
            // 
            // Type0Radio
            // 
            this.Type0Radio.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.Type0Radio.AutoSize = true;
            this.Type0Radio.Location = new System.Drawing.Point(5, 5);
            this.Type0Radio.Margin = new System.Windows.Forms.Padding(5);
            this.Type0Radio.Name = "Type0Radio";
            this.Type0Radio.Size = new System.Drawing.Size(68, 18);
            this.Type0Radio.TabIndex = 0;
            this.Type0Radio.TabStop = true;
            this.Type0Radio.Text = UITools.GTR("0类停机");
            this.Type0Radio.UseVisualStyleBackColor = true;
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 3;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.groupControl1, 0, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.curEmgStopTypeLabel, 1, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 3;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(210, 153);
            this.inoTableLayoutPanel2.TabIndex = 9;
            // 
            // Type1TrajRadio
            // 
            this.Type1TrajRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.Type1TrajRadio.AutoSize = true;
            this.Type1TrajRadio.Location = new System.Drawing.Point(5, 61);
            this.Type1TrajRadio.Margin = new System.Windows.Forms.Padding(5);
            this.Type1TrajRadio.Name = "Type1TrajRadio";
            this.Type1TrajRadio.Size = new System.Drawing.Size(128, 18);
            this.Type1TrajRadio.TabIndex = 2;
            this.Type1TrajRadio.TabStop = true;
            this.Type1TrajRadio.Text = UITools.GTR("1类停机（原轨迹）");
            this.Type1TrajRadio.UseVisualStyleBackColor = true;
            // 
            // EmgStopTypeSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel2);
            this.DoubleBuffered = true;
            this.Name = "EmgStopTypeSubView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(220, 163);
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

        private InoLabelControl curEmgStopTypeLabel;
        private InoLabelControl labelControl1;
        private InoGroupControl groupControl1;
        private InoRadioButton Type0Radio;
        private InoRadioButton Type1JointRadio;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private InoRadioButton Type1TrajRadio;
    }
}
