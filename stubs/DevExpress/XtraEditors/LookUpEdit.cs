// Stand-in for DevExpress.XtraEditors.LookUpEdit (DevExpress WinForms): a pick-from-list editor; while no value is
// chosen it shows Properties.NullText.
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class LookUpEdit : ButtonEdit
    {
        public LookUpEdit() : this(null) { }

        protected internal LookUpEdit(RepositoryItem item) : base(item) { }

        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();

        protected override void ShowValue(object value)
        {
            InnerControl.Text = value == null ? Properties.NullText : value.ToString();
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (EditValue == null) UpdateInner(() => ShowValue(null));
        }
    }
}
