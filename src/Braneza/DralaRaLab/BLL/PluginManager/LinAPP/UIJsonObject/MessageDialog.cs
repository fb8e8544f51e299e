using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Braneza.DralaRaLab.BLL.PluginManager.LinAPP.UIJsonObject
{
    /// <summary>
    /// Modal message box with one or two buttons whose texts the caller names: ButtonNames[0] is the
    /// confirm button (OK), ButtonNames[1] the cancel button (Cancel). With a single name only the
    /// confirm button is shown; with none (null, empty) both show their default texts. An empty
    /// name keeps that button's default text.
    /// </summary>
    public class MessageDialog : XtraForm
    {
        public string Caption { get; set; }

        public string InfoStr { get; set; }

        public string[] ButtonNames { get; set; }

        public new DialogResult ShowDialog()
        {
            Build();
            return base.ShowDialog();
        }

        private void Build()
        {
            Controls.Clear();
            Text = Caption ?? string.Empty;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(380, 150);

            var info = new LabelControl { Text = InfoStr ?? string.Empty, Location = new Point(16, 16), Size = new Size(348, 80) };
            Controls.Add(info);

            bool single = ButtonNames != null && ButtonNames.Length == 1;
            var ok = new SimpleButton { Text = ButtonText(0, Language.GTR("确定")), DialogResult = DialogResult.OK, Size = new Size(90, 28) };
            ok.Location = new Point(single ? 274 : 178, 108);
            Controls.Add(ok);
            AcceptButton = ok;
            if (!single)
            {
                var cancel = new SimpleButton { Text = ButtonText(1, Language.GTR("取消")), DialogResult = DialogResult.Cancel, Size = new Size(90, 28), Location = new Point(274, 108) };
                Controls.Add(cancel);
                CancelButton = cancel;
            }
        }

        private string ButtonText(int index, string defaultName)
        {
            return ButtonNames != null && ButtonNames.Length > index && !string.IsNullOrEmpty(ButtonNames[index]) ? ButtonNames[index] : defaultName;
        }
    }
}
