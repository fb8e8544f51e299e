// Stand-in for DevExpress.XtraTreeList.HitInfoType (DevExpress WinForms): what part of a tree list a point is over.
namespace DevExpress.XtraTreeList
{
    public enum HitInfoType
    {
        None,
        Empty,
        Cell,
        Button,
        Column,
        Row,
        RowIndicator,
        StateImage,
        SelectImage,
        Check
    }
}
