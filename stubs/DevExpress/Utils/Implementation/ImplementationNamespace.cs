// Stand-in for the DevExpress.Utils.Implementation namespace (DevExpress WinForms): the code imports it with `using` but
// names none of its types; this marker only makes the namespace exist.
namespace DevExpress.Utils.Implementation
{
    internal static class ImplementationNamespace
    {
    }
}
