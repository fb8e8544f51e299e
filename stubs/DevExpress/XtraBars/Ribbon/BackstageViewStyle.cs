// Stand-in for DevExpress.XtraBars.Ribbon.BackstageViewStyle (DevExpress WinForms): the backstage look (kept only).
namespace DevExpress.XtraBars.Ribbon
{
    public enum BackstageViewStyle { Default, Office2010, Office2013 }
}
