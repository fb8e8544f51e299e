// Stand-in for the DevExpress.XtraBars.Ribbon.ViewInfo namespace (DevExpress WinForms): the code imports it with `using` but
// names none of its types; this marker only makes the namespace exist.
namespace DevExpress.XtraBars.Ribbon.ViewInfo
{
    internal static class ViewInfoNamespace
    {
    }
}
