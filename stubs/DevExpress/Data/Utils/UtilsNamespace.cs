// Stand-in for the DevExpress.Data.Utils namespace (DevExpress WinForms): the code imports it with `using` but
// names none of its types; this marker only makes the namespace exist.
namespace DevExpress.Data.Utils
{
    internal static class UtilsNamespace
    {
    }
}
