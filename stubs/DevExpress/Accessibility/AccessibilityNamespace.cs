// Stand-in for the DevExpress.Accessibility namespace (DevExpress WinForms): the code imports it with `using` but
// names none of its types; this marker only makes the namespace exist.
namespace DevExpress.Accessibility
{
    internal static class AccessibilityNamespace
    {
    }
}
