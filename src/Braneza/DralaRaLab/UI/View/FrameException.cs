/*
 * Modal error window: the exception's ToString text fills a read-only memo, and loading the form
 * closes the splash screen.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
namespace Braneza.DralaRaLab.UI.View
{
	public class FrameException : XtraForm
	{
		private MemoEdit richTextBoxError;

		private IContainer components = null;

		public FrameException(Exception e)
		{
			InitializeComponent();
			richTextBoxError.Text = e.ToString();
		}

		/// <summary>
		/// Hooked to Load in InitializeComponent, so the splash screen leaves before the error
		/// shows.
		/// </summary>
		private void frmException_Load(object sender, EventArgs e)
		{
			SplashScreenManager.CloseForm(false);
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
			this.richTextBoxError = new DevExpress.XtraEditors.MemoEdit();
			((System.ComponentModel.ISupportInitialize)(this.richTextBoxError.Properties)).BeginInit();
			base.SuspendLayout();
			this.richTextBoxError.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBoxError.Location = new System.Drawing.Point(0, 0);
			this.richTextBoxError.Name = "richTextBoxError";
			this.richTextBoxError.Properties.ReadOnly = true;
			this.richTextBoxError.Size = new System.Drawing.Size(284, 262);
			this.richTextBoxError.TabIndex = 0;
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(284, 262);
			base.Controls.Add(this.richTextBoxError);
			base.Name = "FrameException";
			this.Text = "Run time error";
			base.Load += new System.EventHandler(frmException_Load);
			((System.ComponentModel.ISupportInitialize)(this.richTextBoxError.Properties)).EndInit();
			base.ResumeLayout(false);
		}
	}
}
