// Stand-in for the namespace DevExpress.XtraEditors.Filtering.Templates (DevExpress WinForms): imported by the
// IDE's files, no type of it is used.
namespace DevExpress.XtraEditors.Filtering.Templates
{
    internal static class TemplatesNamespace
    {
    }
}
