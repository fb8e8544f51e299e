// Stand-in for DevExpress.XtraBars.Docking2010.Views.DockingViewStyle (DevExpress WinForms): the docking look (kept).
namespace DevExpress.XtraBars.Docking2010.Views
{
    public enum DockingViewStyle { Classic, Default, Light }
}
