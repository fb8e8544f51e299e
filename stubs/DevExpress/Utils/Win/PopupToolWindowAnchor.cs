// Stand-in for DevExpress.Utils.Win.PopupToolWindowAnchor (DevExpress WinForms): where a flyout opens.
namespace DevExpress.Utils.Win
{
    public enum PopupToolWindowAnchor { Manual, Top, Bottom, Left, Right, Center, TopLeft, TopRight, BottomLeft, BottomRight }
}
