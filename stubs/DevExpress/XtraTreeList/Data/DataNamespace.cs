// Stand-in for the DevExpress.XtraTreeList.Data namespace (DevExpress WinForms): the code imports it with `using` but
// names none of its types; this marker only makes the namespace exist.
namespace DevExpress.XtraTreeList.Data
{
    internal static class DataNamespace
    {
    }
}
