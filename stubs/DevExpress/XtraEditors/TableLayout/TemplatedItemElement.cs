// Stand-in for DevExpress.XtraEditors.TableLayout.TemplatedItemElement (DevExpress WinForms): a text or image shown
// in one cell of an item template, taken from a field of the item.
using System.Drawing;

namespace DevExpress.XtraEditors.TableLayout
{
    public class TemplatedItemElement
    {
        public string FieldName { get; set; }
        public string Text { get; set; }
        public int ColumnIndex { get; set; }
        public int RowIndex { get; set; }
        public TileItemContentAlignment TextAlignment { get; set; }
        public TemplatedItemElementImageOptions ImageOptions { get; } = new TemplatedItemElementImageOptions();
    }

    /// <summary>Stand-in for the image options of a templated item element.</summary>
    public class TemplatedItemElementImageOptions
    {
        public Image Image { get; set; }
        public TileItemContentAlignment ImageAlignment { get; set; }
        public TileItemImageScaleMode ImageScaleMode { get; set; }
    }
}
