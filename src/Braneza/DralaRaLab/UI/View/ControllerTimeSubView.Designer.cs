using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
	partial class ControllerTimeSubView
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

		private void InitializeComponent()
		{
			this.dateEditController = new DevExpress.XtraEditors.DateEdit();
			this.groupControl = new InoGroupControl();
			this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
			this.btnSetSysTime = new InoSimpleButton();
			this.labelClearPlc = new InoLabelControl();
			((System.ComponentModel.ISupportInitialize)(this.dateEditController.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditController.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
			this.groupControl.SuspendLayout();
			this.inoTableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dateEditController
			// 
			this.dateEditController.EditValue = null;
			this.dateEditController.Location = new System.Drawing.Point(3, 3);
			this.dateEditController.Name = "dateEditController";
			this.dateEditController.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEditController.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEditController.Size = new System.Drawing.Size(149, 20);
			this.dateEditController.TabIndex = 7;
			// 
			// groupControl
			// 
			this.groupControl.AutoSize = true;
			this.groupControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.groupControl.Controls.Add(this.inoTableLayoutPanel1);
			this.groupControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl.Location = new System.Drawing.Point(10, 10);
			this.groupControl.Margin = new System.Windows.Forms.Padding(5);
			this.groupControl.Name = "groupControl";
			this.groupControl.Padding = new System.Windows.Forms.Padding(5);
			this.groupControl.Size = new System.Drawing.Size(373, 106);
			this.groupControl.TabIndex = 22;
			this.groupControl.Text = UITools.GTR("控制器时间设置");
			// 
			// inoTableLayoutPanel1
			// 
			this.inoTableLayoutPanel1.AutoSize = true;
			this.inoTableLayoutPanel1.ColumnCount = 3;
			this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.inoTableLayoutPanel1.Controls.Add(this.dateEditController, 0, 0);
			this.inoTableLayoutPanel1.Controls.Add(this.btnSetSysTime, 0, 1);
			this.inoTableLayoutPanel1.Controls.Add(this.labelClearPlc, 1, 1);
			this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.inoTableLayoutPanel1.Location = new System.Drawing.Point(12, 33);
			this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
			this.inoTableLayoutPanel1.RowCount = 3;
			this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.inoTableLayoutPanel1.Size = new System.Drawing.Size(349, 61);
			this.inoTableLayoutPanel1.TabIndex = 23;
			// 
			// btnSetSysTime
			// 
			this.btnSetSysTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnSetSysTime.AutoSize = true;
			this.btnSetSysTime.Location = new System.Drawing.Point(5, 31);
			this.btnSetSysTime.Margin = new System.Windows.Forms.Padding(5);
			this.btnSetSysTime.MinimumSize = new System.Drawing.Size(113, 25);
			this.btnSetSysTime.Name = "btnSetSysTime";
			this.btnSetSysTime.Size = new System.Drawing.Size(113, 25);
			this.btnSetSysTime.TabIndex = 22;
			this.btnSetSysTime.Text = UITools.GTR("同步时间到控制器");
			this.btnSetSysTime.Click += new System.EventHandler(this.btnSetSysTime_Click);
			// 
			// labelClearPlc
			// 
			this.labelClearPlc.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelClearPlc.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelClearPlc.LineVisible = true;
			this.labelClearPlc.Location = new System.Drawing.Point(160, 36);
			this.labelClearPlc.Margin = new System.Windows.Forms.Padding(5);
			this.labelClearPlc.Name = "labelClearPlc";
			this.labelClearPlc.Size = new System.Drawing.Size(184, 14);
			this.labelClearPlc.TabIndex = 23;
			this.labelClearPlc.Text = UITools.GTR("※ 设置控制器时间为电脑本地时间\r\n");
			// 
			// ControllerTimeSubView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.groupControl);
			this.DoubleBuffered = true;
			this.Name = "ControllerTimeSubView";
			this.Padding = new System.Windows.Forms.Padding(5);
			this.Size = new System.Drawing.Size(393, 126);
			this.Load += new System.EventHandler(this.ControllerTimeSubView_Load);
			this.HandleDestroyed += new System.EventHandler(this.ControllerTimeSubView_Destroyed);
			((System.ComponentModel.ISupportInitialize)(this.dateEditController.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditController.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
			this.groupControl.ResumeLayout(false);
			this.groupControl.PerformLayout();
			this.inoTableLayoutPanel1.ResumeLayout(false);
			this.inoTableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private DevExpress.XtraEditors.DateEdit dateEditController;
		private InoGroupControl groupControl;
		private InoSimpleButton btnSetSysTime;
		private InoLabelControl labelClearPlc;
		private InoTableLayoutPanel inoTableLayoutPanel1;
	}
}
