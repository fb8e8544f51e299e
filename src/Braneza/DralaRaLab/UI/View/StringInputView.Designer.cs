using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
	partial class StringInputView
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StringInputView));
			this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
			this.textEdit = new InoTextEdit();
			this.inoRadioInterrupt = new InoRadioButton();
			this.inoRadioFunc = new InoRadioButton();
			this.btn_Ok = new InoSimpleButton();
			this.btn_Cancel = new InoSimpleButton();
			this.inoRadioStart = new InoRadioButton();
			this.labelMsg = new InoLabelControl();
			this.inoTableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// inoTableLayoutPanel1
			// 
			this.inoTableLayoutPanel1.AutoSize = true;
			this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.inoTableLayoutPanel1.ColumnCount = 6;
			this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.inoTableLayoutPanel1.Controls.Add(this.textEdit, 0, 1);
			this.inoTableLayoutPanel1.Controls.Add(this.inoRadioFunc, 1, 0);
			this.inoTableLayoutPanel1.Controls.Add(this.inoRadioStart, 2, 0);
			this.inoTableLayoutPanel1.Controls.Add(this.inoRadioInterrupt, 3, 0);
			this.inoTableLayoutPanel1.Controls.Add(this.btn_Ok, 1, 2);
			this.inoTableLayoutPanel1.Controls.Add(this.btn_Cancel, 3, 2);
			this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
			this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
			this.inoTableLayoutPanel1.RowCount = 3;
			this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.inoTableLayoutPanel1.Size = new System.Drawing.Size(588, 98);
			this.inoTableLayoutPanel1.TabIndex = 4;
			// 
			// textEdit
			// 
			this.textEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.inoTableLayoutPanel1.SetColumnSpan(this.textEdit, 5);
			this.textEdit.Location = new System.Drawing.Point(5, 33);
			this.textEdit.Margin = new System.Windows.Forms.Padding(5);
			this.textEdit.MinimumSize = new System.Drawing.Size(70, 20);
			this.textEdit.Name = "textEdit";
			this.textEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
			this.textEdit.Properties.Appearance.Options.UseFont = true;
			this.textEdit.Size = new System.Drawing.Size(540, 24);
			this.textEdit.TabIndex = 0;
			this.textEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
			// 
			// inoRadioInterrupt
			// 
			this.inoRadioInterrupt.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.inoRadioInterrupt.AutoSize = true;
			this.inoRadioInterrupt.Location = new System.Drawing.Point(321, 5);
			this.inoRadioInterrupt.Margin = new System.Windows.Forms.Padding(5);
			this.inoRadioInterrupt.Name = "inoRadioInterrupt";
			this.inoRadioInterrupt.Size = new System.Drawing.Size(73, 18);
			this.inoRadioInterrupt.TabIndex = 6;
			this.inoRadioInterrupt.TabStop = true;
			this.inoRadioInterrupt.Text = UITools.GTR("中断程序");
			this.inoRadioInterrupt.UseVisualStyleBackColor = true;
			// 
			// inoRadioFunc
			// 
			this.inoRadioFunc.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.inoRadioFunc.AutoSize = true;
			this.inoRadioFunc.Location = new System.Drawing.Point(148, 5);
			this.inoRadioFunc.Margin = new System.Windows.Forms.Padding(5);
			this.inoRadioFunc.Name = "inoRadioFunc";
			this.inoRadioFunc.Size = new System.Drawing.Size(73, 18);
			this.inoRadioFunc.TabIndex = 4;
			this.inoRadioFunc.TabStop = true;
			this.inoRadioFunc.Text = UITools.GTR("通用程序");
			this.inoRadioFunc.UseVisualStyleBackColor = true;
			// 
			// btn_Ok
			// 
			this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_Ok.AutoSize = true;
			this.btn_Ok.Location = new System.Drawing.Point(148, 68);
			this.btn_Ok.Margin = new System.Windows.Forms.Padding(5);
			this.btn_Ok.MinimumSize = new System.Drawing.Size(80, 25);
			this.btn_Ok.Name = "btn_Ok";
			this.btn_Ok.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
			this.btn_Ok.Size = new System.Drawing.Size(80, 25);
			this.btn_Ok.TabIndex = 1;
			this.btn_Ok.Text = UITools.GTR("确定");
			this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_Cancel.AutoSize = true;
			this.btn_Cancel.Location = new System.Drawing.Point(321, 68);
			this.btn_Cancel.Margin = new System.Windows.Forms.Padding(5);
			this.btn_Cancel.MinimumSize = new System.Drawing.Size(80, 25);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
			this.btn_Cancel.Size = new System.Drawing.Size(80, 25);
			this.btn_Cancel.TabIndex = 2;
			this.btn_Cancel.Text = UITools.GTR("取消");
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// inoRadioStart
			// 
			this.inoRadioStart.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.inoRadioStart.AutoSize = true;
			this.inoRadioStart.Location = new System.Drawing.Point(238, 5);
			this.inoRadioStart.Margin = new System.Windows.Forms.Padding(5);
			this.inoRadioStart.Name = "inoRadioStart";
			this.inoRadioStart.Size = new System.Drawing.Size(73, 18);
			this.inoRadioStart.TabIndex = 5;
			this.inoRadioStart.TabStop = true;
			this.inoRadioStart.Text = UITools.GTR("入口程序");
			this.inoRadioStart.UseVisualStyleBackColor = true;
			// 
			// labelMsg
			// 
			this.labelMsg.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelMsg.Appearance.ForeColor = System.Drawing.Color.Red;
			this.labelMsg.Appearance.Options.UseForeColor = true;
			this.labelMsg.Location = new System.Drawing.Point(25, -73);
			this.labelMsg.Margin = new System.Windows.Forms.Padding(5);
			this.labelMsg.Name = "labelMsg";
			this.labelMsg.Size = new System.Drawing.Size(16, 14);
			this.labelMsg.TabIndex = 3;
			this.labelMsg.Text = UITools.GTR("    ");
			// 
			// StringInputView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(598, 108);
			this.Controls.Add(this.inoTableLayoutPanel1);
			this.Controls.Add(this.labelMsg);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("StringInputView.IconOptions.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(600, 140);
			this.Name = "StringInputView";
			this.Padding = new System.Windows.Forms.Padding(5);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = UITools.GTR("输入框");
			this.inoTableLayoutPanel1.ResumeLayout(false);
			this.inoTableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private InoTextEdit textEdit;
		private InoLabelControl labelMsg;
		private InoTableLayoutPanel inoTableLayoutPanel1;
		private InoRadioButton inoRadioFunc;
		private InoRadioButton inoRadioStart;
		private InoRadioButton inoRadioInterrupt;
		private InoSimpleButton btn_Ok;
		private InoSimpleButton btn_Cancel;
	}
}
