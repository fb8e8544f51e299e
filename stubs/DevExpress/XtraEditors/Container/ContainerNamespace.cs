// Stand-in for the namespace DevExpress.XtraEditors.Container (DevExpress WinForms): imported by the IDE's files, no
// type of it is used.
namespace DevExpress.XtraEditors.Container
{
    internal static class ContainerNamespace
    {
    }
}
