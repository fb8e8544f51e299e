/*
 * User control that lays out two six-joint position editors, each beside a capture button and a
 * move button, plus start and back buttons in a titled group panel. All controls are public
 * fields, and no event handlers are attached here. The constructor builds the layout, then names
 * each editor's joint fields.
 */
using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
	/// <summary>
	/// Holds the two joint-position editors and the buttons that capture, move to, and start the
	/// unloaded calibration path.
	/// </summary>
	public class IDCalibrateView : DevExpress.XtraEditors.XtraUserControl
	{
		public InoGroupControl panelIDCalibrate;

		public InoTableLayoutPanel inoTableLayoutPanel10;

		public InoSimpleButton btnIDCalibStart;

		public InoSimpleButton btnIDGoToCalibP2;

		public InoLabelControl labelPage2Tips;

		public InoSimpleButton btnIDGoToCalibP1;

		public InoLabelControl labelPage2P1;

		public InoSimpleButton btnGetCurJP2;

		public InoSimpleButton btnGetCurJP1;

		public InoLabelControl labelPage2P2;

		public InoSimpleButton btnPage2GoBack;

		public J1J6Edit txtP1;

		public J1J6Edit txtP2;

		private System.ComponentModel.IContainer components = null;

		public IDCalibrateView()
		{
			// This must run first because it creates txtP1 and txtP2, which SetName is called on
			// below.
			InitializeComponent();
			string[] array = new string[6];
			for (int i = 0; i < 6; i++)
			{
				// Each field is named "txtP1" followed by the short joint name, so the six
				// J1J6Edit fields get distinct names. The same array is then refilled with the
				// "txtP2" prefix, because txtP1.SetName has already been called with the first
				// set.
				array[i] = "txtP1" + PosEditMsg.JNameSimple[i]?.ToString();
			}
			txtP1.SetName(array);
			for (int i = 0; i < 6; i++)
			{
				array[i] = "txtP2" + PosEditMsg.JNameSimple[i]?.ToString();
			}
			txtP2.SetName(array);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The five-column, seven-row table lets each editor span two rows, with its capture and
		/// move buttons stacked in column 3.
		/// </summary>
		private void InitializeComponent()
		{
			panelIDCalibrate = new SyvaTia.Business.InoGroupControl();
			inoTableLayoutPanel10 = new SyvaTia.Business.InoTableLayoutPanel();
			labelPage2Tips = new SyvaTia.Business.InoLabelControl();
			labelPage2P1 = new SyvaTia.Business.InoLabelControl();
			labelPage2P2 = new SyvaTia.Business.InoLabelControl();
			txtP1 = new Braneza.DralaRaLab.UI.View.J1J6Edit();
			btnGetCurJP1 = new SyvaTia.Business.InoSimpleButton();
			btnIDGoToCalibP1 = new SyvaTia.Business.InoSimpleButton();
			txtP2 = new Braneza.DralaRaLab.UI.View.J1J6Edit();
			btnGetCurJP2 = new SyvaTia.Business.InoSimpleButton();
			btnIDGoToCalibP2 = new SyvaTia.Business.InoSimpleButton();
			btnIDCalibStart = new SyvaTia.Business.InoSimpleButton();
			btnPage2GoBack = new SyvaTia.Business.InoSimpleButton();
			((System.ComponentModel.ISupportInitialize)panelIDCalibrate).BeginInit();
			panelIDCalibrate.SuspendLayout();
			inoTableLayoutPanel10.SuspendLayout();
			SuspendLayout();
			panelIDCalibrate.AutoSize = true;
			panelIDCalibrate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			panelIDCalibrate.Controls.Add(inoTableLayoutPanel10);
			panelIDCalibrate.Dock = System.Windows.Forms.DockStyle.Fill;
			panelIDCalibrate.Location = new System.Drawing.Point(0, 0);
			panelIDCalibrate.Margin = new System.Windows.Forms.Padding(5);
			panelIDCalibrate.MinimumSize = new System.Drawing.Size(566, 266);
			panelIDCalibrate.Name = "panelIDCalibrate";
			panelIDCalibrate.Padding = new System.Windows.Forms.Padding(5);
			panelIDCalibrate.Size = new System.Drawing.Size(681, 266);
			panelIDCalibrate.TabIndex = 1;
			panelIDCalibrate.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("校准轨迹设置");
			inoTableLayoutPanel10.AutoSize = true;
			inoTableLayoutPanel10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			inoTableLayoutPanel10.ColumnCount = 5;
			inoTableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			inoTableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			inoTableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			inoTableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			inoTableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			inoTableLayoutPanel10.Controls.Add(labelPage2Tips, 0, 0);
			inoTableLayoutPanel10.Controls.Add(labelPage2P1, 0, 1);
			inoTableLayoutPanel10.Controls.Add(labelPage2P2, 0, 3);
			inoTableLayoutPanel10.Controls.Add(txtP1, 1, 1);
			inoTableLayoutPanel10.Controls.Add(btnGetCurJP1, 3, 1);
			inoTableLayoutPanel10.Controls.Add(btnIDGoToCalibP1, 3, 2);
			inoTableLayoutPanel10.Controls.Add(txtP2, 1, 3);
			inoTableLayoutPanel10.Controls.Add(btnGetCurJP2, 3, 3);
			inoTableLayoutPanel10.Controls.Add(btnIDGoToCalibP2, 3, 4);
			inoTableLayoutPanel10.Controls.Add(btnIDCalibStart, 1, 5);
			inoTableLayoutPanel10.Controls.Add(btnPage2GoBack, 2, 5);
			inoTableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
			inoTableLayoutPanel10.Location = new System.Drawing.Point(7, 26);
			inoTableLayoutPanel10.Margin = new System.Windows.Forms.Padding(0);
			inoTableLayoutPanel10.Name = "inoTableLayoutPanel10";
			inoTableLayoutPanel10.RowCount = 7;
			inoTableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle());
			inoTableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle());
			inoTableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle());
			inoTableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle());
			inoTableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle());
			inoTableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle());
			inoTableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle());
			inoTableLayoutPanel10.Size = new System.Drawing.Size(667, 233);
			inoTableLayoutPanel10.TabIndex = 101;
			labelPage2Tips.Anchor = System.Windows.Forms.AnchorStyles.Left;
			inoTableLayoutPanel10.SetColumnSpan(labelPage2Tips, 5);
			labelPage2Tips.Location = new System.Drawing.Point(5, 5);
			labelPage2Tips.Margin = new System.Windows.Forms.Padding(5);
			labelPage2Tips.Name = "labelPage2Tips";
			labelPage2Tips.Size = new System.Drawing.Size(263, 28);
			labelPage2Tips.TabIndex = 31;
			labelPage2Tips.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("※提示：1、请确保设置的轨迹在安装负载后可达;\r\n            2、校准点1和校准点2的J1-J4需相同。");
			labelPage2P1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			labelPage2P1.Location = new System.Drawing.Point(5, 66);
			labelPage2P1.Margin = new System.Windows.Forms.Padding(5);
			labelPage2P1.Name = "labelPage2P1";
			inoTableLayoutPanel10.SetRowSpan(labelPage2P1, 2);
			labelPage2P1.Size = new System.Drawing.Size(62, 14);
			labelPage2P1.TabIndex = 1;
			labelPage2P1.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("校准点P1：");
			labelPage2P2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			labelPage2P2.Location = new System.Drawing.Point(5, 136);
			labelPage2P2.Margin = new System.Windows.Forms.Padding(5);
			labelPage2P2.Name = "labelPage2P2";
			inoTableLayoutPanel10.SetRowSpan(labelPage2P2, 2);
			labelPage2P2.Size = new System.Drawing.Size(62, 14);
			labelPage2P2.TabIndex = 2;
			labelPage2P2.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("校准点P2：");
			txtP1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			inoTableLayoutPanel10.SetColumnSpan(txtP1, 2);
			txtP1.Location = new System.Drawing.Point(77, 48);
			txtP1.Margin = new System.Windows.Forms.Padding(5);
			txtP1.Name = "txtP1";
			inoTableLayoutPanel10.SetRowSpan(txtP1, 2);
			txtP1.Size = new System.Drawing.Size(495, 49);
			txtP1.TabIndex = 34;
			txtP1.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("j1J6Edit1");
			btnGetCurJP1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			btnGetCurJP1.AutoSize = true;
			btnGetCurJP1.Location = new System.Drawing.Point(582, 43);
			btnGetCurJP1.Margin = new System.Windows.Forms.Padding(5);
			btnGetCurJP1.MinimumSize = new System.Drawing.Size(80, 25);
			btnGetCurJP1.Name = "btnGetCurJP1";
			btnGetCurJP1.Size = new System.Drawing.Size(80, 25);
			btnGetCurJP1.TabIndex = 27;
			btnGetCurJP1.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("取当前点");
			btnIDGoToCalibP1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			btnIDGoToCalibP1.AutoSize = true;
			btnIDGoToCalibP1.Location = new System.Drawing.Point(582, 78);
			btnIDGoToCalibP1.Margin = new System.Windows.Forms.Padding(5);
			btnIDGoToCalibP1.MinimumSize = new System.Drawing.Size(80, 25);
			btnIDGoToCalibP1.Name = "btnIDGoToCalibP1";
			btnIDGoToCalibP1.Size = new System.Drawing.Size(80, 25);
			btnIDGoToCalibP1.TabIndex = 32;
			btnIDGoToCalibP1.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("运动到P1");
			txtP2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			inoTableLayoutPanel10.SetColumnSpan(txtP2, 2);
			txtP2.Location = new System.Drawing.Point(77, 118);
			txtP2.Margin = new System.Windows.Forms.Padding(5);
			txtP2.Name = "txtP2";
			inoTableLayoutPanel10.SetRowSpan(txtP2, 2);
			txtP2.Size = new System.Drawing.Size(495, 49);
			txtP2.TabIndex = 35;
			txtP2.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("j1J6Edit1");
			btnGetCurJP2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			btnGetCurJP2.AutoSize = true;
			btnGetCurJP2.Location = new System.Drawing.Point(582, 113);
			btnGetCurJP2.Margin = new System.Windows.Forms.Padding(5);
			btnGetCurJP2.MinimumSize = new System.Drawing.Size(80, 25);
			btnGetCurJP2.Name = "btnGetCurJP2";
			btnGetCurJP2.Size = new System.Drawing.Size(80, 25);
			btnGetCurJP2.TabIndex = 28;
			btnGetCurJP2.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("取当前点");
			btnIDGoToCalibP2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			btnIDGoToCalibP2.AutoSize = true;
			btnIDGoToCalibP2.Location = new System.Drawing.Point(582, 148);
			btnIDGoToCalibP2.Margin = new System.Windows.Forms.Padding(5);
			btnIDGoToCalibP2.MinimumSize = new System.Drawing.Size(80, 25);
			btnIDGoToCalibP2.Name = "btnIDGoToCalibP2";
			btnIDGoToCalibP2.Size = new System.Drawing.Size(80, 25);
			btnIDGoToCalibP2.TabIndex = 33;
			btnIDGoToCalibP2.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("运动到P2");
			btnIDCalibStart.Anchor = System.Windows.Forms.AnchorStyles.Left;
			btnIDCalibStart.AutoSize = true;
			btnIDCalibStart.Location = new System.Drawing.Point(77, 183);
			btnIDCalibStart.Margin = new System.Windows.Forms.Padding(5);
			btnIDCalibStart.MinimumSize = new System.Drawing.Size(86, 25);
			btnIDCalibStart.Name = "btnIDCalibStart";
			btnIDCalibStart.Size = new System.Drawing.Size(86, 25);
			btnIDCalibStart.TabIndex = 30;
			btnIDCalibStart.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("开始空载校准");
			btnPage2GoBack.Anchor = System.Windows.Forms.AnchorStyles.Left;
			btnPage2GoBack.AutoSize = true;
			btnPage2GoBack.Location = new System.Drawing.Point(173, 183);
			btnPage2GoBack.Margin = new System.Windows.Forms.Padding(5);
			btnPage2GoBack.MinimumSize = new System.Drawing.Size(80, 25);
			btnPage2GoBack.Name = "btnPage2GoBack";
			btnPage2GoBack.Size = new System.Drawing.Size(80, 25);
			btnPage2GoBack.TabIndex = 29;
			btnPage2GoBack.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("返回");
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			AutoSize = true;
			base.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			base.Controls.Add(panelIDCalibrate);
			base.Name = "IDCalibrateView";
			base.Size = new System.Drawing.Size(681, 266);
			((System.ComponentModel.ISupportInitialize)panelIDCalibrate).EndInit();
			panelIDCalibrate.ResumeLayout(performLayout: false);
			panelIDCalibrate.PerformLayout();
			inoTableLayoutPanel10.ResumeLayout(performLayout: false);
			inoTableLayoutPanel10.PerformLayout();
			ResumeLayout(performLayout: false);
			PerformLayout();
		}
	}
}
