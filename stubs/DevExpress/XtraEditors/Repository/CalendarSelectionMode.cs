// Stand-in for DevExpress.XtraEditors.Repository.CalendarSelectionMode (DevExpress WinForms): the values the IDE names.
namespace DevExpress.XtraEditors.Repository
{
    public enum CalendarSelectionMode
    {
        Default,
        Single
    }
}
