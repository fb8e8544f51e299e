// Stand-in for the DevExpress.XtraPdfViewer namespace (DevExpress WinForms): the code imports it with `using` but
// names none of its types; this marker only makes the namespace exist.
namespace DevExpress.XtraPdfViewer
{
    internal static class XtraPdfViewerNamespace
    {
    }
}
