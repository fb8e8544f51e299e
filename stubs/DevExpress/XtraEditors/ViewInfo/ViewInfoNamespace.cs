// Stand-in for the namespace DevExpress.XtraEditors.ViewInfo (DevExpress WinForms): imported by the IDE's files, no
// type of it is used.
namespace DevExpress.XtraEditors.ViewInfo
{
    internal static class ViewInfoNamespace
    {
    }
}
