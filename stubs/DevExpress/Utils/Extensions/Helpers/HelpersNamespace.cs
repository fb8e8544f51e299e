// Stand-in for the DevExpress.Utils.Extensions.Helpers namespace (DevExpress WinForms): the code imports it with `using` but
// names none of its types; this marker only makes the namespace exist.
namespace DevExpress.Utils.Extensions.Helpers
{
    internal static class HelpersNamespace
    {
    }
}
