// Stand-in for DevExpress.XtraBars.BarButtonGroup (DevExpress WinForms): a group of buttons shown together; the code
// creates it empty, so it is drawn as its caption.
namespace DevExpress.XtraBars
{
    public class BarButtonGroup : BarItem
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection(null);
    }
}
