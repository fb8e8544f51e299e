// Stand-in for DevExpress.XtraTreeList.ShowButtonModeEnum (DevExpress WinForms): when cell editor buttons show.
namespace DevExpress.XtraTreeList
{
    public enum ShowButtonModeEnum
    {
        Default,
        ShowAlways,
        ShowForFocusedRow,
        ShowOnlyInEditor,
        ShowForFocusedCell
    }
}
