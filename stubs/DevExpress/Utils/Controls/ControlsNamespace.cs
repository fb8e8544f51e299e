// Stand-in for the DevExpress.Utils.Controls namespace (DevExpress WinForms): the code imports it with `using` but
// names none of its types; this marker only makes the namespace exist.
namespace DevExpress.Utils.Controls
{
    internal static class ControlsNamespace
    {
    }
}
