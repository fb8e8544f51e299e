// Stand-in for DevExpress.XtraEditors.Controls.CalendarInactiveDaysVisibility (DevExpress WinForms): the values the IDE names.
namespace DevExpress.XtraEditors.Controls
{
    public enum CalendarInactiveDaysVisibility
    {
        Default,
        Visible,
        Hidden
    }
}
