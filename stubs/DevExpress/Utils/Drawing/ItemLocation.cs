// Stand-in for DevExpress.Utils.Drawing.ItemLocation (DevExpress WinForms): where an item (e.g. a tab header) sits.
namespace DevExpress.Utils.Drawing
{
    public enum ItemLocation { Default, Top, Bottom, Left, Right }
}
