// Stand-in for the namespace DevExpress.XtraEditors.DXErrorProvider (DevExpress WinForms): imported by the IDE's files, no
// type of it is used.
namespace DevExpress.XtraEditors.DXErrorProvider
{
    internal static class DXErrorProviderNamespace
    {
    }
}
