// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit (DevExpress WinForms): the settings of a
// look-up editor: the text shown while nothing is chosen.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private string nullText = "";

        public string NullText
        {
            get => nullText;
            set { nullText = value ?? ""; OnPropertiesChanged(); }
        }

        public override BaseEdit CreateEditor() => new LookUpEdit(this);
    }
}
