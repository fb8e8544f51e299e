// Stand-in for the DevExpress.XtraGrid.Views.WinExplorer namespace (DevExpress WinForms): the code imports it with `using` but
// names none of its types; this marker only makes the namespace exist.
namespace DevExpress.XtraGrid.Views.WinExplorer
{
    internal static class WinExplorerNamespace
    {
    }
}
