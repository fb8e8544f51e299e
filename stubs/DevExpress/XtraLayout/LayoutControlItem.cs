// Stand-in for DevExpress.XtraLayout.LayoutControlItem (DevExpress WinForms): a layout cell holding one control, with
// an optional caption to its left.
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
    public class LayoutControlItem : BaseLayoutItem
    {
        public LayoutControlItem() { }

        public LayoutControlItem(LayoutControl layoutControl, Control control)
        {
            Control = control;
            layoutControl?.Root.Items.Add(this);
        }

        public Control Control { get; set; }

        internal Label CaptionLabel { get; set; }
    }
}
