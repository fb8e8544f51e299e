// Stand-in for DevExpress.XtraEditors.ListBoxControl (DevExpress WinForms): a list box (WinForms ListBox) with a
// DevExpress border style and selected-item appearance.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        private BorderStyles borderStyle = BorderStyles.Default;

        public ListBoxControl()
        {
            AppearanceSelected = new AppearanceObject();
            AppearanceSelected.Changed += (s, e) =>
            {
                DrawMode = AppearanceSelected.Options.UseBackColor ? DrawMode.OwnerDrawFixed : DrawMode.Normal;
                Invalidate();
            };
        }

        public AppearanceObject AppearanceSelected { get; }

        /// <summary>The selected item's value; null selects no item.</summary>
        public new object SelectedValue
        {
            get => base.SelectedValue;
            set { if (value == null) SelectedIndex = -1; else base.SelectedValue = value; }
        }

        /// <summary>Highlights the item under the mouse.</summary>
        public bool HotTrackItems { get; set; }

        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit() { }

        public virtual void EndInit() { }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            bool selected = (e.State & DrawItemState.Selected) != 0;
            Color back = selected && AppearanceSelected.Options.UseBackColor ? AppearanceSelected.BackColor : BackColor;
            using (var brush = new SolidBrush(back)) e.Graphics.FillRectangle(brush, e.Bounds);
            TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            base.OnDrawItem(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!HotTrackItems) return;
            int i = IndexFromPoint(e.Location);
            if (i >= 0 && i != SelectedIndex && SelectionMode == SelectionMode.One) SelectedIndex = i;
        }
    }
}
