// Stand-in for DevExpress.XtraBars.Ribbon.RibbonControlStyle (DevExpress WinForms): the ribbon's look (kept only).
namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, MacOffice, TabletOffice, OfficeUniversal, Office2019 }
}
