// Stand-in for DevExpress.XtraGrid.Views.Base.ScrollVisibility (DevExpress WinForms): when a grid view shows a scroll bar.
namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility
    {
        Auto,
        Always,
        Never
    }
}
