// Stand-in for the DevExpress.XtraPdfViewer.Action.Internal namespace (DevExpress WinForms): the code imports it with `using` but
// names none of its types; this marker only makes the namespace exist.
namespace DevExpress.XtraPdfViewer.Action.Internal
{
    internal static class InternalNamespace
    {
    }
}
