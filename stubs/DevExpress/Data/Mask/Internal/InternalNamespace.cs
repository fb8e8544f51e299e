// Stand-in for the DevExpress.Data.Mask.Internal namespace (DevExpress WinForms): the code imports it with `using` but
// names none of its types; this marker only makes the namespace exist.
namespace DevExpress.Data.Mask.Internal
{
    internal static class InternalNamespace
    {
    }
}
