// Stand-in for the DevExpress.XtraTreeList.Nodes.Operations namespace (DevExpress WinForms): the code imports it with `using` but
// names none of its types; this marker only makes the namespace exist.
namespace DevExpress.XtraTreeList.Nodes.Operations
{
    internal static class OperationsNamespace
    {
    }
}
