// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemHypertextLabel (DevExpress WinForms): a read-only
// text cell; the in-place editor shows the value as a label.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemHypertextLabel : RepositoryItemTextEdit
    {
        public RepositoryItemHypertextLabel()
        {
            ReadOnly = true;
        }
    }
}
