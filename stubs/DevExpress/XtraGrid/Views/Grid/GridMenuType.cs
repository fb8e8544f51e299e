// Stand-in for DevExpress.XtraGrid.Views.Grid.GridMenuType (DevExpress WinForms): which part of a grid view a popup menu belongs to.
namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMenuType
    {
        User,
        Summary,
        Column,
        Group,
        Row
    }
}
