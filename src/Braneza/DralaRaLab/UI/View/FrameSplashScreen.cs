/*
 * Splash screen shown through SplashScreenManager: a borderless, unfocusable Boot picture fills
 * the 580 by 301 client area.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using Braneza.DralaRaLab.UI.View.Properties;
namespace Braneza.DralaRaLab.UI.View
{
	public class FrameSplashScreen : SplashScreen
	{
		private PictureEdit pictureEditSoftware;

		private IContainer components = null;

		public FrameSplashScreen()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Adds no handling of its own; commands go straight to the base class.
		/// </summary>
		public override void ProcessCommand(Enum cmd, object arg)
		{
			base.ProcessCommand(cmd, arg);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.pictureEditSoftware = new DevExpress.XtraEditors.PictureEdit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEditSoftware.Properties)).BeginInit();
			base.SuspendLayout();
			this.pictureEditSoftware.Cursor = System.Windows.Forms.Cursors.Default;
			this.pictureEditSoftware.EditValue = global::Braneza.DralaRaLab.UI.View.Properties.Resources.Boot;
			this.pictureEditSoftware.Location = new System.Drawing.Point(0, 0);
			this.pictureEditSoftware.Name = "pictureEditSoftware";
			this.pictureEditSoftware.Properties.AllowFocused = false;
			this.pictureEditSoftware.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pictureEditSoftware.Properties.Appearance.Options.UseBackColor = true;
			this.pictureEditSoftware.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pictureEditSoftware.Properties.ShowMenu = false;
			this.pictureEditSoftware.Size = new System.Drawing.Size(580, 301);
			this.pictureEditSoftware.TabIndex = 0;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(580, 301);
			base.Controls.Add(this.pictureEditSoftware);
			base.Name = "FrameSplashScreen";
			this.Text = UITools.GTR("Form1");
			((System.ComponentModel.ISupportInitialize)(this.pictureEditSoftware.Properties)).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
