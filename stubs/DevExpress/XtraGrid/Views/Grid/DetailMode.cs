// Stand-in for DevExpress.XtraGrid.Views.Grid.DetailMode (DevExpress WinForms): how master-detail rows are shown.
namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DetailMode
    {
        Default,
        Embedded,
        CaptionsOnlyExpanded,
        ExpandedCaption
    }
}
