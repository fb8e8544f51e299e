/*
 * Shows one error's code, description, cause and handling method as a single HTML-formatted,
 * word-wrapped label, with each caption passed through UITools.GTR. The constructor prepares the
 * label, turns escaped line breaks in the cause and handling text into <br> tags, fills the
 * template, and then sizes the control from the label's height.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public class ErrorDetailInfoView : XtraUserControl
    {
        private LabelControl labelControl;
        private System.ComponentModel.IContainer components = null;

        public ErrorDetailInfoView(string id, string description, string reason, string resolvent)
        {
            InitializeComponent();
            labelControl.AllowHtmlString = true;
            labelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            labelControl.Appearance.Options.UseTextOptions = true;
            labelControl.AutoSizeMode = LabelAutoSizeMode.Vertical;

            // Only the two-character sequence backslash plus n is replaced, not real newline
            // characters; id and description go in unchanged, and reason and resolvent must not be
            // null because Contains is called on them.
            if (reason.Contains("\\n"))
            {
                reason = reason.Replace("\\n", "<br>");
            }
            if (resolvent.Contains("\\n"))
            {
                resolvent = resolvent.Replace("\\n", "<br>");
            }

            string idCaption = UITools.GTR("错误码");
            string descriptionCaption = UITools.GTR("描述");
            string reasonCaption = UITools.GTR("故障原因");
            string resolventCaption = UITools.GTR("处理方法");

            // Each of the four captions is bold and followed by a fullwidth colon and a line
            // break, then its value on the next line, in the order error code, description, cause,
            // handling method.
            labelControl.Text = string.Format("<size=9><b>{0}</b>：<br><size=9>{1}<br><size=9><b>{2}</b>：<br><size=9>{3}<br><size=9><b>{4}</b>：<br><size=9>{5}<br><size=9><b>{6}</b>：<br><size=9>{7}<br>", idCaption, id, descriptionCaption, description, reasonCaption, reason, resolventCaption, resolvent);

            labelControl.AutoSizeMode = LabelAutoSizeMode.Vertical;
            // The width follows the label's current width, and the height adds 10 pixels below the
            // label after vertical auto-sizing.
            this.Size = new System.Drawing.Size(labelControl.Size.Width, labelControl.Size.Height+10);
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
            labelControl = new LabelControl();
            SuspendLayout();
            // labelControl
            labelControl.Dock = DockStyle.Top;
            labelControl.Location = new System.Drawing.Point(0, 0);
            labelControl.Name = "labelControl";
            labelControl.Size = new System.Drawing.Size(63, 14);
            labelControl.TabIndex = 0;
            labelControl.Text = UITools.GTR("labelControl");
            // ErrorDetailInfoView
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(labelControl);
            Name = "ErrorDetailInfoView";
            Size = new System.Drawing.Size(427, 102);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
