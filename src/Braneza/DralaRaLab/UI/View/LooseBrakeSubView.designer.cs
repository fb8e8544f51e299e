using DevExpress.XtraEditors;
using Braneza.DralaRaLab.DTO.Core;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    partial class LooseBrakeSubView
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public InoSimpleButton btnBrake;

        private InoLabelControl labelBrake;
        private InoTableLayoutPanel inoTableLayoutPanel1;
      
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
            this.btnBrake = new InoSimpleButton();
            this.labelBrake = new InoLabelControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBrake
            // 
            this.btnBrake.AutoSize = true;
            this.btnBrake.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBrake.Location = new System.Drawing.Point(5, 5);
            this.btnBrake.Margin = new System.Windows.Forms.Padding(5);
            this.btnBrake.MinimumSize = new System.Drawing.Size(150, 30);
            this.btnBrake.Name = "btnBrake";
            this.btnBrake.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnBrake.Size = new System.Drawing.Size(150, 30);
            this.btnBrake.TabIndex = 8;
            this.btnBrake.Text = UITools.GTR("松抱闸功能");
            this.btnBrake.Visible = false;
            this.btnBrake.Click += new System.EventHandler(this.btnBrake_Click);
            // 
            // labelBrake
            // 
            this.labelBrake.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBrake.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelBrake.LineVisible = true;
            this.labelBrake.Location = new System.Drawing.Point(165, 13);
            this.labelBrake.Margin = new System.Windows.Forms.Padding(5);
            this.labelBrake.Name = "labelBrake";
            this.labelBrake.Size = new System.Drawing.Size(112, 14);
            this.labelBrake.TabIndex = 9;
            this.labelBrake.Text = UITools.GTR("※ 软件松抱闸功能。");
            this.labelBrake.Visible = false;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.btnBrake, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelBrake, 1, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(282, 40);
            this.inoTableLayoutPanel1.TabIndex = 10;
            // 
            // LooseBrakeSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "LooseBrakeSubView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(292, 50);
            this.Load += new System.EventHandler(this.ClearPlcSubView_Load);
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
