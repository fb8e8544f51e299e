// Stand-in for DevExpress.XtraBars.Ribbon.BackstageViewButtonItem (DevExpress WinForms): a command of the backstage
// view; clicking it closes the backstage and raises ItemClick.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class BackstageViewButtonItem : BackstageViewItem
    {
        public event BackstageViewItemEventHandler ItemClick;

        public void PerformClick()
        {
            if (!Enabled) return;
            Control?.HideBackstage();
            ItemClick?.Invoke(this, new BackstageViewItemEventArgs(this));
        }

        internal override Control CreateButton()
        {
            var b = new Button { FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft, TextImageRelation = TextImageRelation.ImageBeforeText, Height = 40, Dock = DockStyle.Top };
            b.FlatAppearance.BorderSize = 0;
            b.Click += (s, e) => PerformClick();
            return b;
        }
    }
}
