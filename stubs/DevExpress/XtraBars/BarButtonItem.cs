// Stand-in for DevExpress.XtraBars.BarButtonItem (DevExpress WinForms): a push button item; drawn as a
// ToolStripButton on strips and a ToolStripMenuItem in menus.
namespace DevExpress.XtraBars
{
    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }

        public BarButtonItem(BarManager manager, string caption)
        {
            Caption = caption;
            manager?.Items.Add(this);
        }

        public bool DropDownEnabled { get; set; } = true;
    }
}
