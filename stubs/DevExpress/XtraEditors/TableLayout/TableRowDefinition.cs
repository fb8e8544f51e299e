// Stand-in for DevExpress.XtraEditors.TableLayout.TableRowDefinition (DevExpress WinForms): a row of an item
// template, with its length.
namespace DevExpress.XtraEditors.TableLayout
{
    public class TableRowDefinition
    {
        public TableDefinitionLength Length { get; } = new TableDefinitionLength();
    }
}
