// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemComboBox (DevExpress WinForms): the settings of a
// combo box editor: its items, the drop-down size and search options.
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox()
        {
            Items.Changed += (s, e) => OnPropertiesChanged();
        }

        public event EventHandler SelectedIndexChanged;

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
        public int DropDownItemHeight { get; set; }
        public bool CaseSensitiveSearch { get; set; }
        public bool AutoComplete { get; set; } = true;
        public DefaultBoolean AllowDropDownWhenReadOnly { get; set; }

        public override BaseEdit CreateEditor() => new ComboBoxEdit(this);

        internal void RaiseSelectedIndexChanged(object sender, EventArgs e) => SelectedIndexChanged?.Invoke(sender, e);
    }
}
