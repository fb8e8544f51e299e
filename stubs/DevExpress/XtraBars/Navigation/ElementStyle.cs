// Stand-in for DevExpress.XtraBars.Navigation.ElementStyle (DevExpress WinForms): whether an accordion element is a
// group or an item.
namespace DevExpress.XtraBars.Navigation
{
    public enum ElementStyle { Default, Group, Item }
}
