// Stand-in for DevExpress.XtraTab.TabOrientation (DevExpress WinForms): the text direction of tab headers (kept).
namespace DevExpress.XtraTab
{
    public enum TabOrientation { Default, Horizontal, Vertical }
}
