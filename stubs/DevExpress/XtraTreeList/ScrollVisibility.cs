// Stand-in for DevExpress.XtraTreeList.ScrollVisibility (DevExpress WinForms): when a tree list shows a scroll bar.
namespace DevExpress.XtraTreeList
{
    public enum ScrollVisibility
    {
        Auto,
        Always,
        Never
    }
}
