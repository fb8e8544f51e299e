using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class PointFileConfigSetView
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.addBtn = new SyvaTia.Business.InoSimpleButton();
            this.sortBtn = new SyvaTia.Business.InoSimpleButton();
            this.delBtn = new SyvaTia.Business.InoSimpleButton();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // addBtn
            // 
            this.addBtn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.addBtn.AutoSize = true;
            this.addBtn.Location = new System.Drawing.Point(185, 5);
            this.addBtn.Margin = new System.Windows.Forms.Padding(5);
            this.addBtn.MinimumSize = new System.Drawing.Size(80, 25);
            this.addBtn.Name = "addBtn";
            this.addBtn.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.addBtn.Size = new System.Drawing.Size(80, 25);
            this.addBtn.TabIndex = 4;
            this.addBtn.Text = UITools.GTR("添加");
            this.addBtn.Click += new System.EventHandler(this.addBtn_Click);
            // 
            // sortBtn
            // 
            this.sortBtn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sortBtn.AutoSize = true;
            this.sortBtn.Location = new System.Drawing.Point(5, 5);
            this.sortBtn.Margin = new System.Windows.Forms.Padding(5);
            this.sortBtn.MinimumSize = new System.Drawing.Size(80, 25);
            this.sortBtn.Name = "sortBtn";
            this.sortBtn.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.sortBtn.Size = new System.Drawing.Size(80, 25);
            this.sortBtn.TabIndex = 2;
            this.sortBtn.Text = UITools.GTR("排序");
            this.sortBtn.Click += new System.EventHandler(this.sortBtn_Click);
            // 
            // delBtn
            // 
            this.delBtn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.delBtn.AutoSize = true;
            this.delBtn.Location = new System.Drawing.Point(95, 5);
            this.delBtn.Margin = new System.Windows.Forms.Padding(5);
            this.delBtn.MinimumSize = new System.Drawing.Size(80, 25);
            this.delBtn.Name = "delBtn";
            this.delBtn.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.delBtn.Size = new System.Drawing.Size(80, 25);
            this.delBtn.TabIndex = 3;
            this.delBtn.Text = UITools.GTR("删除");
            this.delBtn.Click += new System.EventHandler(this.delBtn_Click);
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 4;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.sortBtn, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.addBtn, 3, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.delBtn, 2, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 2;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(270, 35);
            this.inoTableLayoutPanel1.TabIndex = 5;
            // 
            // PointFileConfigSetView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "PointFileConfigSetView";
            this.Size = new System.Drawing.Size(270, 35);
            this.Load += new System.EventHandler(this.PointFileConfigSetView_Load);
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region 按钮区域
        private InoSimpleButton addBtn;
        private InoSimpleButton sortBtn;
        private InoSimpleButton delBtn;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        #endregion
    }
}
