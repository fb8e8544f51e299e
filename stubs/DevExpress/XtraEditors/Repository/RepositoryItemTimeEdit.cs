// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit (DevExpress WinForms): the settings of a
// time editor (buttons, formats, mask), here only as the time part of a date editor.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }
}
