// Stand-in for DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator (DevExpress WinForms): a line between backstage
// items.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class BackstageViewItemSeparator : BackstageViewItem
    {
        internal override Control CreateButton() => new Label { Height = 2, BorderStyle = BorderStyle.Fixed3D, Dock = DockStyle.Top };
    }
}
