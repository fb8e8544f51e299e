// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit (DevExpress WinForms): the settings of
// a colour editor (which colour sets its picker offers).
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemColorPickEdit : RepositoryItemButtonEdit
    {
        public bool ShowSystemColors { get; set; } = true;
        public bool ShowWebColors { get; set; } = true;

        public override BaseEdit CreateEditor() => new ColorEdit(this);
    }
}
