// Stand-in for the DevExpress.XtraLayout.Converter namespace (DevExpress WinForms): the code imports it with `using` but
// names none of its types; this marker only makes the namespace exist.
namespace DevExpress.XtraLayout.Converter
{
    internal static class ConverterNamespace
    {
    }
}
