// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit (DevExpress WinForms): the
// settings of a combo box whose drop-down is a list of check boxes.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemCheckedComboBoxEdit()
        {
            Items.Changed += (s, e) => OnPropertiesChanged();
        }

        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();

        /// <summary>The separator between the checked items in the editor's text.</summary>
        public string SeparatorChar { get; set; } = ",";

        public override BaseEdit CreateEditor() => new CheckedComboBoxEdit(this);
    }
}
