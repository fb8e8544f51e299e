// Stand-in for DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags (DevExpress WinForms): scrolling behaviour flags.
namespace DevExpress.XtraGrid.Views.Grid
{
    public enum ScrollStyleFlags
    {
        None,
        LiveVertScroll,
        LiveHorzScroll
    }
}
