// Stand-in for DevExpress.XtraEditors.ImageListBoxControl (DevExpress WinForms): a list box whose items may carry
// images and be laid out by item templates. With a template, each item is drawn as its table: every element shows
// its field of the item (an image, or its text) in its cell, or in the span that holds the cell; the item's text is
// its template's texts.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.TableLayout;

namespace DevExpress.XtraEditors
{
    public class ImageListBoxControl : ListBoxControl
    {
        public List<ItemTemplateBase> Templates { get; } = new List<ItemTemplateBase>();

        public override void EndInit()
        {
            if (Templates.Count == 0) return;
            DrawMode = DrawMode.OwnerDrawFixed;
            FormattingEnabled = true;
        }

        /// <summary>An item's text (what keyboard search and GetItemText read): its template's texts, in order.</summary>
        protected override void OnFormat(ListControlConvertEventArgs e)
        {
            base.OnFormat(e);
            ItemTemplateBase t = Templates.FirstOrDefault();
            if (t != null)
                e.Value = string.Join(" ", t.Elements.Select(el => Value(e.ListItem, el)).Where(v => !(v is Image)).Select(Convert.ToString));
        }

        private object Value(object item, TemplatedItemElement el) =>
            string.IsNullOrEmpty(el.FieldName) ? el.Text : FilterItemOnProperty(item, el.FieldName);

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            ItemTemplateBase t = Templates.FirstOrDefault();
            if (t == null || e.Index < 0 || e.Index >= Items.Count) { base.OnDrawItem(e); return; }
            bool selected = (e.State & DrawItemState.Selected) != 0;
            Color back = selected && AppearanceSelected.Options.UseBackColor ? AppearanceSelected.BackColor : BackColor;
            using (var brush = new SolidBrush(back)) e.Graphics.FillRectangle(brush, e.Bounds);
            object item = Items[e.Index];
            foreach (TemplatedItemElement el in t.Elements)
            {
                TableSpan span = t.Spans.FirstOrDefault(s => el.RowIndex >= s.RowIndex && el.RowIndex < s.RowIndex + s.RowSpan
                    && el.ColumnIndex >= s.ColumnIndex && el.ColumnIndex < s.ColumnIndex + s.ColumnSpan);
                Rectangle cell = span == null ? Cell(t, e.Bounds, el.RowIndex, el.ColumnIndex, 1, 1)
                    : Cell(t, e.Bounds, span.RowIndex, span.ColumnIndex, span.RowSpan, span.ColumnSpan);
                object value = Value(item, el);
                if (value is Image img)
                {
                    var r = new Rectangle(cell.X + Math.Max(0, (cell.Width - img.Width) / 2), cell.Y + Math.Max(0, (cell.Height - img.Height) / 2),
                        Math.Min(img.Width, cell.Width), Math.Min(img.Height, cell.Height));
                    e.Graphics.DrawImage(img, r);
                    continue;
                }
                TextFormatFlags align = el.TextAlignment == TileItemContentAlignment.MiddleCenter ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
                TextRenderer.DrawText(e.Graphics, Convert.ToString(value), Font, cell, ForeColor, align | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        /// <summary>The bounds of a block of cells: columns and rows have their lengths in pixels, the last ones take what is left.</summary>
        private static Rectangle Cell(ItemTemplateBase t, Rectangle bounds, int row, int column, int rowSpan, int columnSpan)
        {
            int Offset(IList<double> lengths, int index, int total) =>
                Math.Min(total, (int)lengths.Take(index).Sum());
            double[] cols = t.Columns.Select(c => c.Length.Value).ToArray(), rows = t.Rows.Select(r => r.Length.Value).ToArray();
            int x0 = Offset(cols, column, bounds.Width), x1 = column + columnSpan >= cols.Length ? bounds.Width : Offset(cols, column + columnSpan, bounds.Width);
            int y0 = Offset(rows, row, bounds.Height), y1 = row + rowSpan >= rows.Length ? bounds.Height : Offset(rows, row + rowSpan, bounds.Height);
            return new Rectangle(bounds.X + x0, bounds.Y + y0, Math.Max(0, x1 - x0), Math.Max(0, y1 - y0));
        }
    }
}
