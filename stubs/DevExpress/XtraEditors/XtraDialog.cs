// Stand-in for DevExpress.XtraEditors.XtraDialog (DevExpress WinForms): shows a control in a modal dialog with the
// given buttons and returns the button the user chose.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public static class XtraDialog
    {
        public static DialogResult Show(Control content, string caption, MessageBoxButtons buttons) =>
            Show(null, content, caption, buttons);

        public static DialogResult Show(IWin32Window owner, Control content, string caption, MessageBoxButtons buttons)
        {
            using (var form = new XtraDialogForm())
            {
                form.Text = caption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
                form.MinimizeBox = form.MaximizeBox = false;
                form.ShowInTaskbar = false;

                var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40, Padding = new Padding(6) };
                DialogResult[] results = ResultsOf(buttons);
                for (int i = results.Length - 1; i >= 0; i--)
                {
                    var b = new Button { Text = results[i].ToString(), DialogResult = results[i] };
                    bar.Controls.Add(b);
                    if (i == 0) form.AcceptButton = b;
                    if (results[i] == DialogResult.Cancel || results[i] == DialogResult.No) form.CancelButton = b;
                }

                Size size = content.Size;
                Control oldParent = content.Parent;
                DockStyle oldDock = content.Dock;
                content.Dock = DockStyle.Fill;
                form.Controls.Add(content);
                form.Controls.Add(bar);
                form.ClientSize = new Size(System.Math.Max(size.Width, 200), size.Height + bar.Height);
                DialogResult result = owner != null ? form.ShowDialog(owner) : form.ShowDialog();
                form.Controls.Remove(content);
                content.Dock = oldDock;
                content.Size = size;
                if (oldParent != null) oldParent.Controls.Add(content);
                return result;
            }
        }

        private static DialogResult[] ResultsOf(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                default: return new[] { DialogResult.OK };
            }
        }
    }
}
