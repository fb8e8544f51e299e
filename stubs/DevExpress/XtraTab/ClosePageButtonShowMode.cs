// Stand-in for DevExpress.XtraTab.ClosePageButtonShowMode (DevExpress WinForms): which tab headers show a close button.
namespace DevExpress.XtraTab
{
    public enum ClosePageButtonShowMode
    {
        Default, InActiveTabPageHeader, InAllTabPageHeaders, InAllTabPagesAndTabControlHeader,
        InActiveTabPageAndTabControlHeader, InTabControlHeader, InActiveTabPageHeaderAndOnMouseHover,
    }
}
