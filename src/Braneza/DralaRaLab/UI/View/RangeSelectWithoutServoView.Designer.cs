using Braneza.DralaRaLab.BLL.Helper;
using DralaRa.Util;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    partial class RangeSelectWithoutServoView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip1;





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
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel4 = new System.Windows.Forms.Panel();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            this.labelControl4 = new SyvaTia.Business.InoLabelControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.labelControl2 = new SyvaTia.Business.InoLabelControl();
            this.inoLabelControl1 = new SyvaTia.Business.InoLabelControl();
            this.inoLabelControl3 = new SyvaTia.Business.InoLabelControl();
            this.inoTableLayoutPanel3 = new InoTableLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.inoTableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.AutoSize = true;
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(146)))), ((int)(((byte)(30)))));
            this.panel4.Controls.Add(this.inoTableLayoutPanel2);
            this.panel4.Location = new System.Drawing.Point(439, 70);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(263, 88);
            this.panel4.TabIndex = 1;
            this.toolTip1.SetToolTip(this.panel4, "仅升级驱动器模块");
            this.panel4.Click += new System.EventHandler(this.panel4_Click);
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 1;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl4, 0, 0);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.MinimumSize = new System.Drawing.Size(0, 88);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.Padding = new System.Windows.Forms.Padding(5);
            this.inoTableLayoutPanel2.RowCount = 1;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(263, 88);
            this.inoTableLayoutPanel2.TabIndex = 15;
            this.inoTableLayoutPanel2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.inoTableLayoutPanel2_MouseClick);
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            this.labelControl4.Location = new System.Drawing.Point(10, 27);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(243, 33);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = UITools.GTR("生成指定机型版本包");
            this.labelControl4.Click += new System.EventHandler(this.labelControl4_Click);
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(146)))), ((int)(((byte)(30)))));
            this.panel2.Controls.Add(this.inoTableLayoutPanel1);
            this.panel2.Location = new System.Drawing.Point(238, 70);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(165, 88);
            this.panel2.TabIndex = 0;
            this.toolTip1.SetToolTip(this.panel2, "仅升级控制器模块");
            this.panel2.Click += new System.EventHandler(this.panel2_Click);
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 1;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 0, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.MinimumSize = new System.Drawing.Size(0, 88);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.inoTableLayoutPanel1.RowCount = 1;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(165, 88);
            this.inoTableLayoutPanel1.TabIndex = 14;
            this.inoTableLayoutPanel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.inoTableLayoutPanel1_MouseClick);
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl2.Location = new System.Drawing.Point(10, 22);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Padding = new System.Windows.Forms.Padding(5);
            this.labelControl2.Size = new System.Drawing.Size(145, 43);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = UITools.GTR("控制器模块");
            this.labelControl2.Click += new System.EventHandler(this.labelControl2_Click);
            // 
            // inoLabelControl1
            // 
            this.inoLabelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel3.SetColumnSpan(this.inoLabelControl1, 2);
            this.inoLabelControl1.Location = new System.Drawing.Point(210, 486);
            this.inoLabelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl1.Name = "inoLabelControl1";
            this.inoLabelControl1.Size = new System.Drawing.Size(156, 14);
            this.inoLabelControl1.TabIndex = 13;
            this.inoLabelControl1.Text = UITools.GTR("选择更新范围以便进入下一步");
            // 
            // inoLabelControl3
            // 
            this.inoLabelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoLabelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.inoLabelControl3.Appearance.Options.UseFont = true;
            this.inoTableLayoutPanel3.SetColumnSpan(this.inoLabelControl3, 2);
            this.inoLabelControl3.Location = new System.Drawing.Point(210, 5);
            this.inoLabelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl3.Name = "inoLabelControl3";
            this.inoLabelControl3.Size = new System.Drawing.Size(161, 27);
            this.inoLabelControl3.TabIndex = 12;
            this.inoLabelControl3.Text = UITools.GTR("选择更新范围：");
            // 
            // inoTableLayoutPanel3
            // 
            this.inoTableLayoutPanel3.AutoSize = true;
            this.inoTableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel3.ColumnCount = 6;
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.Controls.Add(this.inoLabelControl3, 1, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.inoLabelControl1, 1, 4);
            this.inoTableLayoutPanel3.Controls.Add(this.panel2, 2, 2);
            this.inoTableLayoutPanel3.Controls.Add(this.panel4, 4, 2);
            this.inoTableLayoutPanel3.Controls.Add(this.panel5, 0, 0);
            this.inoTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel3.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel3.Name = "inoTableLayoutPanel3";
            this.inoTableLayoutPanel3.RowCount = 6;
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.Size = new System.Drawing.Size(705, 505);
            this.inoTableLayoutPanel3.TabIndex = 16;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(146)))), ((int)(((byte)(30)))));
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.MinimumSize = new System.Drawing.Size(199, 499);
            this.panel5.Name = "panel5";
            this.inoTableLayoutPanel3.SetRowSpan(this.panel5, 5);
            this.panel5.Size = new System.Drawing.Size(199, 499);
            this.panel5.TabIndex = 18;
            // 
            // RangeSelectWithoutServoView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel3);
            this.DoubleBuffered = true;
            this.Name = "RangeSelectWithoutServoView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(715, 515);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.inoTableLayoutPanel3.ResumeLayout(false);
            this.inoTableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private InoLabelControl labelControl2;
        private System.Windows.Forms.Panel panel4;
        private InoLabelControl labelControl4;
        private InoLabelControl inoLabelControl3;
        private InoLabelControl inoLabelControl1;
        private System.Windows.Forms.Panel panel5;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoTableLayoutPanel inoTableLayoutPanel3;
    }
}
