// Stand-in for the DevExpress.Data.Filtering namespace (DevExpress WinForms): the code imports it with `using` but
// names none of its types; this marker only makes the namespace exist.
namespace DevExpress.Data.Filtering
{
    internal static class FilteringNamespace
    {
    }
}
