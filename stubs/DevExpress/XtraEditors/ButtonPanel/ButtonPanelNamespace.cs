// Stand-in for the namespace DevExpress.XtraEditors.ButtonPanel (DevExpress WinForms): imported by the IDE's files, no
// type of it is used.
namespace DevExpress.XtraEditors.ButtonPanel
{
    internal static class ButtonPanelNamespace
    {
    }
}
