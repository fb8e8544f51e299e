// Stand-in for DevExpress.XtraEditors.TableLayout.ItemTemplateBase (DevExpress WinForms): a table layout for the
// items of a list box (columns, rows, spans and the elements placed in the cells).
using System.Collections.Generic;

namespace DevExpress.XtraEditors.TableLayout
{
    public class ItemTemplateBase
    {
        public string Name { get; set; }
        public List<TableColumnDefinition> Columns { get; } = new List<TableColumnDefinition>();
        public List<TableRowDefinition> Rows { get; } = new List<TableRowDefinition>();
        public List<TableSpan> Spans { get; } = new List<TableSpan>();
        public List<TemplatedItemElement> Elements { get; } = new List<TemplatedItemElement>();
    }
}
