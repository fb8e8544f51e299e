// Stand-in for DevExpress.Utils.Win.PopupToolWindowAnimation (DevExpress WinForms): how a flyout opens.
namespace DevExpress.Utils.Win
{
    public enum PopupToolWindowAnimation { None, Slide, Fade }
}
