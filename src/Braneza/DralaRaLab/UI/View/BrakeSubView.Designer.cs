using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View;

partial class BrakeSubView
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

	#region Windows 窗体设计器生成的代码

	/// <summary>
	/// 设计器支持所需的方法 - 不要使用代码编辑器修改
	/// 此方法的内容。
	/// </summary>
	private void InitializeComponent()
	{
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrakeSubView));
        this.labStateDesc = new InoLabelControl();
        this.labState = new InoLabelControl();
        this.rbJ1 = new InoRadioButton();
        this.rbJ2 = new InoRadioButton();
        this.rbJ3 = new InoRadioButton();
        this.rbJ4 = new InoRadioButton();
        this.rbJ5 = new InoRadioButton();
        this.rbJ6 = new InoRadioButton();
        this.btnOpen = new InoSimpleButton();
        this.btnClose = new InoSimpleButton();
        this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
        this.inoTableLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // labStateDesc
        // 
        this.labStateDesc.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.inoTableLayoutPanel1.SetColumnSpan(this.labStateDesc, 3);
        this.labStateDesc.Location = new System.Drawing.Point(147, 39);
        this.labStateDesc.Margin = new System.Windows.Forms.Padding(5);
        this.labStateDesc.Name = "labStateDesc";
        this.labStateDesc.Size = new System.Drawing.Size(36, 14);
        this.labStateDesc.TabIndex = 0;
        this.labStateDesc.Text = UITools.GTR("状态：");
        // 
        // labState
        // 
        this.labState.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.inoTableLayoutPanel1.SetColumnSpan(this.labState, 3);
        this.labState.Location = new System.Drawing.Point(193, 39);
        this.labState.Margin = new System.Windows.Forms.Padding(5);
        this.labState.Name = "labState";
        this.labState.Size = new System.Drawing.Size(24, 14);
        this.labState.TabIndex = 1;
        this.labState.Text = UITools.GTR("未知");
        // 
        // rbJ1
        // 
        this.rbJ1.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.rbJ1.AutoSize = true;
        this.rbJ1.Location = new System.Drawing.Point(52, 83);
        this.rbJ1.Margin = new System.Windows.Forms.Padding(5);
        this.rbJ1.Name = "rbJ1";
        this.rbJ1.Size = new System.Drawing.Size(37, 18);
        this.rbJ1.TabIndex = 2;
        this.rbJ1.Text = UITools.GTR("J1");
        this.rbJ1.UseVisualStyleBackColor = true;
        this.rbJ1.Click += new System.EventHandler(this.rbJ1_Click);
        // 
        // rbJ2
        // 
        this.rbJ2.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.rbJ2.AutoSize = true;
        this.rbJ2.Location = new System.Drawing.Point(99, 83);
        this.rbJ2.Margin = new System.Windows.Forms.Padding(5);
        this.rbJ2.Name = "rbJ2";
        this.rbJ2.Size = new System.Drawing.Size(37, 18);
        this.rbJ2.TabIndex = 3;
        this.rbJ2.Text = UITools.GTR("J2");
        this.rbJ2.UseVisualStyleBackColor = true;
        this.rbJ2.Click += new System.EventHandler(this.rbJ2_Click);
        // 
        // rbJ3
        // 
        this.rbJ3.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.rbJ3.AutoSize = true;
        this.rbJ3.Location = new System.Drawing.Point(146, 83);
        this.rbJ3.Margin = new System.Windows.Forms.Padding(5);
        this.rbJ3.Name = "rbJ3";
        this.rbJ3.Size = new System.Drawing.Size(37, 18);
        this.rbJ3.TabIndex = 4;
        this.rbJ3.Text = UITools.GTR("J3");
        this.rbJ3.UseVisualStyleBackColor = true;
        this.rbJ3.Click += new System.EventHandler(this.rbJ3_Click);
        // 
        // rbJ4
        // 
        this.rbJ4.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.rbJ4.AutoSize = true;
        this.rbJ4.Location = new System.Drawing.Point(193, 83);
        this.rbJ4.Margin = new System.Windows.Forms.Padding(5);
        this.rbJ4.Name = "rbJ4";
        this.rbJ4.Size = new System.Drawing.Size(37, 18);
        this.rbJ4.TabIndex = 5;
        this.rbJ4.Text = UITools.GTR("J4");
        this.rbJ4.UseVisualStyleBackColor = true;
        this.rbJ4.Click += new System.EventHandler(this.rbJ4_Click);
        // 
        // rbJ5
        // 
        this.rbJ5.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.rbJ5.AutoSize = true;
        this.rbJ5.Location = new System.Drawing.Point(240, 83);
        this.rbJ5.Margin = new System.Windows.Forms.Padding(5);
        this.rbJ5.Name = "rbJ5";
        this.rbJ5.Size = new System.Drawing.Size(37, 18);
        this.rbJ5.TabIndex = 6;
        this.rbJ5.Text = UITools.GTR("J5");
        this.rbJ5.UseVisualStyleBackColor = true;
        this.rbJ5.Click += new System.EventHandler(this.rbJ5_Click);
        // 
        // rbJ6
        // 
        this.rbJ6.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.rbJ6.AutoSize = true;
        this.rbJ6.Location = new System.Drawing.Point(287, 83);
        this.rbJ6.Margin = new System.Windows.Forms.Padding(5);
        this.rbJ6.Name = "rbJ6";
        this.rbJ6.Size = new System.Drawing.Size(37, 18);
        this.rbJ6.TabIndex = 7;
        this.rbJ6.Text = UITools.GTR("J6");
        this.rbJ6.UseVisualStyleBackColor = true;
        this.rbJ6.Click += new System.EventHandler(this.rbJ6_Click);
        // 
        // btnOpen
        // 
        this.btnOpen.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.btnOpen.AutoSize = true;
        this.inoTableLayoutPanel1.SetColumnSpan(this.btnOpen, 3);
        this.btnOpen.Location = new System.Drawing.Point(103, 131);
        this.btnOpen.Margin = new System.Windows.Forms.Padding(5);
        this.btnOpen.MinimumSize = new System.Drawing.Size(80, 25);
        this.btnOpen.Name = "btnOpen";
        this.btnOpen.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
        this.btnOpen.Size = new System.Drawing.Size(80, 25);
        this.btnOpen.TabIndex = 8;
        this.btnOpen.Text = UITools.GTR("松抱闸");
        this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
        // 
        // btnClose
        // 
        this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.btnClose.AutoSize = true;
        this.inoTableLayoutPanel1.SetColumnSpan(this.btnClose, 3);
        this.btnClose.Location = new System.Drawing.Point(193, 131);
        this.btnClose.Margin = new System.Windows.Forms.Padding(5);
        this.btnClose.MinimumSize = new System.Drawing.Size(80, 25);
        this.btnClose.Name = "btnClose";
        this.btnClose.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
        this.btnClose.Size = new System.Drawing.Size(80, 25);
        this.btnClose.TabIndex = 9;
        this.btnClose.Text = UITools.GTR("合抱闸");
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // inoTableLayoutPanel1
        // 
        this.inoTableLayoutPanel1.AutoSize = true;
        this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.inoTableLayoutPanel1.ColumnCount = 9;
        this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
        this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
        this.inoTableLayoutPanel1.Controls.Add(this.rbJ1, 1, 3);
        this.inoTableLayoutPanel1.Controls.Add(this.labState, 4, 1);
        this.inoTableLayoutPanel1.Controls.Add(this.btnClose, 4, 5);
        this.inoTableLayoutPanel1.Controls.Add(this.labStateDesc, 1, 1);
        this.inoTableLayoutPanel1.Controls.Add(this.rbJ2, 2, 3);
        this.inoTableLayoutPanel1.Controls.Add(this.btnOpen, 1, 5);
        this.inoTableLayoutPanel1.Controls.Add(this.rbJ3, 3, 3);
        this.inoTableLayoutPanel1.Controls.Add(this.rbJ6, 6, 3);
        this.inoTableLayoutPanel1.Controls.Add(this.rbJ4, 4, 3);
        this.inoTableLayoutPanel1.Controls.Add(this.rbJ5, 5, 3);
        this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
        this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
        this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
        this.inoTableLayoutPanel1.RowCount = 7;
        this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.inoTableLayoutPanel1.Size = new System.Drawing.Size(377, 195);
        this.inoTableLayoutPanel1.TabIndex = 11;
        // 
        // BrakeSubView
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.ClientSize = new System.Drawing.Size(387, 205);
        this.Controls.Add(this.inoTableLayoutPanel1);
        this.DoubleBuffered = true;
        this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("BrakeSubView.IconOptions.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "BrakeSubView";
        this.Padding = new System.Windows.Forms.Padding(5);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = UITools.GTR("松抱闸功能");
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BrakeSubView_FormClosed);
        this.Load += new System.EventHandler(this.BrakeSubView_Load);
        this.inoTableLayoutPanel1.ResumeLayout(false);
        this.inoTableLayoutPanel1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

	}

	#endregion

    private InoLabelControl labStateDesc;
	private InoLabelControl labState;
	private InoRadioButton rbJ1;
	private InoRadioButton rbJ2;
	private InoRadioButton rbJ3;
	private InoRadioButton rbJ4;
	private InoRadioButton rbJ5;
	private InoRadioButton rbJ6;
	private InoSimpleButton btnOpen;
	private InoSimpleButton btnClose;
	private InoTableLayoutPanel inoTableLayoutPanel1;
}
