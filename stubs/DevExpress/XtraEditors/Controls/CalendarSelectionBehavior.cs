// Stand-in for DevExpress.XtraEditors.Controls.CalendarSelectionBehavior (DevExpress WinForms): the values the IDE names.
namespace DevExpress.XtraEditors.Controls
{
    public enum CalendarSelectionBehavior
    {
        Simple
    }
}
