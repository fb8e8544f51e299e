using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;

namespace Braneza.DralaRaLab.UI.View
{
	/// <summary>
	/// The "please wait" form: a caption over a description. Splash-screen managers show it through
	/// ShowWaitForm and pass their texts to SetCaption and SetDescription; a view may also show it
	/// modally and close it by setting DialogResult.
	/// </summary>
	public class FrameWaiting : WaitForm
	{
		private LabelControl labelCaption;

		private LabelControl labelDescription;

		private IContainer components = null;

		public FrameWaiting()
		{
			InitializeComponent();
		}

		public override void SetCaption(string caption)
		{
			base.SetCaption(caption);
			labelCaption.Text = caption;
		}

		public override void SetDescription(string description)
		{
			base.SetDescription(description);
			labelDescription.Text = description;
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
			this.labelCaption = new DevExpress.XtraEditors.LabelControl();
			this.labelDescription = new DevExpress.XtraEditors.LabelControl();
			base.SuspendLayout();
			this.labelCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.labelCaption.Appearance.Options.UseFont = true;
			this.labelCaption.Location = new System.Drawing.Point(16, 14);
			this.labelCaption.Name = "labelCaption";
			this.labelCaption.Size = new System.Drawing.Size(220, 20);
			this.labelCaption.TabIndex = 0;
			this.labelDescription.Location = new System.Drawing.Point(16, 40);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(220, 18);
			this.labelDescription.TabIndex = 1;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(252, 72);
			base.Controls.Add(this.labelDescription);
			base.Controls.Add(this.labelCaption);
			base.Name = "FrameWaiting";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
