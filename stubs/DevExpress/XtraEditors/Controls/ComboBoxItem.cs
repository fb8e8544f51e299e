// Stand-in for DevExpress.XtraEditors.Controls.ComboBoxItem (DevExpress WinForms): an item of a combo box
// that carries a value; it shows as the value's text.
namespace DevExpress.XtraEditors.Controls
{
    public class ComboBoxItem
    {
        public ComboBoxItem() { }

        public ComboBoxItem(object value) { Value = value; }

        public object Value { get; set; }

        public override string ToString() => Value?.ToString() ?? "";
    }
}
