// Stand-in for DevExpress.XtraEditors.Repository.CalendarView (DevExpress WinForms): the values the IDE names.
namespace DevExpress.XtraEditors.Repository
{
    public enum CalendarView
    {
        Default,
        Vista
    }
}
