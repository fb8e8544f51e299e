// Stand-in for DevExpress.XtraTab.TabHeaderLocation (DevExpress WinForms): the side the tab headers sit on.
namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top, Bottom, Left, Right }
}
