// Stand-in for the DevExpress.XtraCharts.UI namespace (DevExpress WinForms): the code imports it with `using` but
// names none of its types; this marker only makes the namespace exist.
namespace DevExpress.XtraCharts.UI
{
    internal static class UINamespace
    {
    }
}
