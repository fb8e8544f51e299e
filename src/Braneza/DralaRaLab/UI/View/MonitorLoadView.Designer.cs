using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class MonitorLoadView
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

        private void InitializeComponent()
        {
            this.btnClear = new InoSimpleButton();
            this.comboObj = new System.Windows.Forms.ComboBox();
            this.labelObj = new InoLabelControl();
            this.labelType = new InoLabelControl();
            this.comboType = new System.Windows.Forms.ComboBox();
            this.btnInquire = new InoSimpleButton();
            this.richTextBox = new System.Windows.Forms.RichTextBox();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.AutoSize = true;
            this.btnClear.Location = new System.Drawing.Point(529, 251);
            this.btnClear.Margin = new System.Windows.Forms.Padding(5);
            this.btnClear.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnClear.Name = "btnClear";
            this.btnClear.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnClear.Size = new System.Drawing.Size(80, 25);
            this.btnClear.TabIndex = 5;
            this.btnClear.Text = UITools.GTR("清空");
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // comboObj
            // 
            this.comboObj.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboObj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboObj.FormattingEnabled = true;
            this.comboObj.Location = new System.Drawing.Point(310, 253);
            this.comboObj.Name = "comboObj";
            this.comboObj.Size = new System.Drawing.Size(121, 22);
            this.comboObj.TabIndex = 4;
            // 
            // labelObj
            // 
            this.labelObj.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelObj.Location = new System.Drawing.Point(278, 256);
            this.labelObj.Margin = new System.Windows.Forms.Padding(5);
            this.labelObj.Name = "labelObj";
            this.labelObj.Size = new System.Drawing.Size(24, 14);
            this.labelObj.TabIndex = 3;
            this.labelObj.Text = UITools.GTR("对象");
            // 
            // labelType
            // 
            this.labelType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelType.Location = new System.Drawing.Point(117, 256);
            this.labelType.Margin = new System.Windows.Forms.Padding(5);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(24, 14);
            this.labelType.TabIndex = 2;
            this.labelType.Text = UITools.GTR("类型");
            // 
            // comboType
            // 
            this.comboType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboType.FormattingEnabled = true;
            this.comboType.Location = new System.Drawing.Point(149, 253);
            this.comboType.Name = "comboType";
            this.comboType.Size = new System.Drawing.Size(121, 22);
            this.comboType.TabIndex = 1;
            this.comboType.SelectedIndexChanged += new System.EventHandler(this.comboType_SelectedIndexChanged);
            // 
            // btnInquire
            // 
            this.btnInquire.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInquire.AutoSize = true;
            this.btnInquire.Location = new System.Drawing.Point(439, 251);
            this.btnInquire.Margin = new System.Windows.Forms.Padding(5);
            this.btnInquire.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnInquire.Name = "btnInquire";
            this.btnInquire.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnInquire.Size = new System.Drawing.Size(80, 25);
            this.btnInquire.TabIndex = 0;
            this.btnInquire.Text = UITools.GTR("查询");
            this.btnInquire.Click += new System.EventHandler(this.btnInquire_Click);
            // 
            // richTextBox
            // 
            this.richTextBox.BackColor = System.Drawing.Color.White;
            this.richTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.inoTableLayoutPanel1.SetColumnSpan(this.richTextBox, 7);
            this.richTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox.Location = new System.Drawing.Point(3, 3);
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.ReadOnly = true;
            this.richTextBox.Size = new System.Drawing.Size(608, 240);
            this.richTextBox.TabIndex = 2;
            this.richTextBox.Text = UITools.GTR("");
            this.richTextBox.VScroll += new System.EventHandler(this.richTextBox_VScroll);
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 8;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.btnClear, 6, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.richTextBox, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelType, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btnInquire, 5, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.comboObj, 4, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.comboType, 2, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelObj, 3, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(614, 527);
            this.inoTableLayoutPanel1.TabIndex = 4;
            // 
            // MonitorLoadView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(465, 229);
            this.Name = "MonitorLoadView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(624, 537);
            this.Load += new System.EventHandler(this.MonitorLoadView_Load);
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox comboObj;
        private InoLabelControl labelObj;
        private InoLabelControl labelType;
        private System.Windows.Forms.ComboBox comboType;
        private InoSimpleButton btnInquire;
        private System.Windows.Forms.RichTextBox richTextBox;
        private InoSimpleButton btnClear;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
