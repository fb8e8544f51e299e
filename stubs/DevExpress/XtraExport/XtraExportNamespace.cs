// Stand-in for the DevExpress.XtraExport namespace (DevExpress WinForms): the code imports it with `using` but
// names none of its types; this marker only makes the namespace exist.
namespace DevExpress.XtraExport
{
    internal static class XtraExportNamespace
    {
    }
}
