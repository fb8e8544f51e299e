// Stand-in for DevExpress.XtraLayout.EmptySpaceItem (DevExpress WinForms): a blank cell of a layout.
namespace DevExpress.XtraLayout
{
    public class EmptySpaceItem : BaseLayoutItem
    {
    }
}
