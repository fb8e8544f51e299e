// Stand-in for the DevExpress.Utils.Paint namespace (DevExpress WinForms): the code imports it with `using` but
// names none of its types; this marker only makes the namespace exist.
namespace DevExpress.Utils.Paint
{
    internal static class PaintNamespace
    {
    }
}
