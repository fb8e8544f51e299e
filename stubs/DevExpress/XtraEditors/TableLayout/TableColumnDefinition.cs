// Stand-in for DevExpress.XtraEditors.TableLayout.TableColumnDefinition (DevExpress WinForms): a column of an item
// template, with its length.
namespace DevExpress.XtraEditors.TableLayout
{
    public class TableColumnDefinition
    {
        public TableDefinitionLength Length { get; } = new TableDefinitionLength();
    }

    /// <summary>Stand-in for DevExpress.XtraEditors.TableLayout.TableDefinitionLength: the size of a column or row.</summary>
    public class TableDefinitionLength
    {
        public double Value { get; set; }
    }
}
