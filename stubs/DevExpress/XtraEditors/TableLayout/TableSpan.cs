// Stand-in for DevExpress.XtraEditors.TableLayout.TableSpan (DevExpress WinForms): cells of an item template
// merged across rows/columns.
namespace DevExpress.XtraEditors.TableLayout
{
    public class TableSpan
    {
        public int ColumnIndex { get; set; }
        public int RowIndex { get; set; }
        public int RowSpan { get; set; } = 1;
        public int ColumnSpan { get; set; } = 1;
    }
}
