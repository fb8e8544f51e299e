using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
	partial class BasicPointTeachPage_Copy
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
			this.tabPane1 = new DevExpress.XtraBars.Navigation.TabPane();
			this.labelControl6 = new InoLabelControl();
			this.comboBox_UserType = new InoComboBoxEdit();
			this.panelDown = new DevExpress.XtraEditors.PanelControl();
			this.panelControlRightTop = new DevExpress.XtraEditors.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this.tabPane1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBox_UserType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControlRightTop)).BeginInit();
			this.SuspendLayout();
			// 
			// tabPane1
			// 
			this.tabPane1.Location = new System.Drawing.Point(0, 3);
			this.tabPane1.Name = "tabPane1";
			this.tabPane1.RegularSize = new System.Drawing.Size(538, 226);
			this.tabPane1.SelectedPage = null;
			this.tabPane1.Size = new System.Drawing.Size(538, 226);
			this.tabPane1.TabIndex = 0;
			this.tabPane1.Text = UITools.GTR("基准点一");
			// 
			// labelControl6
			// 
			this.labelControl6.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelControl6.Location = new System.Drawing.Point(3, 273);
			this.labelControl6.Margin = new System.Windows.Forms.Padding(5);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(144, 14);
			this.labelControl6.TabIndex = 54;
			this.labelControl6.Text = UITools.GTR("选择关联的用户坐标系号：");
			// 
			// comboBox_UserType
			// 
			this.comboBox_UserType.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.comboBox_UserType.EditValue = "用户";
			this.comboBox_UserType.Location = new System.Drawing.Point(178, 269);
			this.comboBox_UserType.Margin = new System.Windows.Forms.Padding(5);
			this.comboBox_UserType.Name = "comboBox_UserType";
			this.comboBox_UserType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBox_UserType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.comboBox_UserType.Size = new System.Drawing.Size(70, 20);
			this.comboBox_UserType.TabIndex = 55;
			// 
			// panelDown
			// 
			this.panelDown.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDown.Location = new System.Drawing.Point(0, 155);
			this.panelDown.Name = "panelDown";
			this.panelDown.Size = new System.Drawing.Size(541, 160);
			this.panelDown.TabIndex = 57;
			// 
			// panelControlRightTop
			// 
			this.panelControlRightTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControlRightTop.Location = new System.Drawing.Point(0, 0);
			this.panelControlRightTop.Name = "panelControlRightTop";
			this.panelControlRightTop.Size = new System.Drawing.Size(541, 155);
			this.panelControlRightTop.TabIndex = 56;
			// 
			// BasicPointTeachPage_Copy
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.panelDown);
			this.Controls.Add(this.panelControlRightTop);
			this.Controls.Add(this.comboBox_UserType);
			this.Controls.Add(this.labelControl6);
			this.Controls.Add(this.tabPane1);
			this.DoubleBuffered = true;
			this.Name = "BasicPointTeachPage_Copy";
			this.Size = new System.Drawing.Size(541, 315);
			((System.ComponentModel.ISupportInitialize)(this.tabPane1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBox_UserType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControlRightTop)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private DevExpress.XtraBars.Navigation.TabPane tabPane1;
		private InoLabelControl labelControl6;
		private InoComboBoxEdit comboBox_UserType;
		private DevExpress.XtraEditors.PanelControl panelDown;
		private DevExpress.XtraEditors.PanelControl panelControlRightTop;
	}
}
