// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup (DevExpress WinForms): the choices of a
// radio group.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup()
        {
            Items.Changed += (s, e) => OnPropertiesChanged();
        }

        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();

        public override BaseEdit CreateEditor() => new RadioGroup(this);
    }
}
