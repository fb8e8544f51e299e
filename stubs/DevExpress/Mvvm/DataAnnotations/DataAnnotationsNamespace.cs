// Stand-in for the DevExpress.Mvvm.DataAnnotations namespace (DevExpress WinForms): the code imports it with `using` but
// names none of its types; this marker only makes the namespace exist.
namespace DevExpress.Mvvm.DataAnnotations
{
    internal static class DataAnnotationsNamespace
    {
    }
}
