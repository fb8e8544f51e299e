// Stand-in for the DevExpress.Data.Linq.Helpers namespace (DevExpress WinForms): the code imports it with `using` but
// names none of its types; this marker only makes the namespace exist.
namespace DevExpress.Data.Linq.Helpers
{
    internal static class HelpersNamespace
    {
    }
}
