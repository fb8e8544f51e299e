// Stand-in for the namespace DevExpress.XtraEditors.Popup (DevExpress WinForms): imported by the IDE's files, no
// type of it is used.
namespace DevExpress.XtraEditors.Popup
{
    internal static class PopupNamespace
    {
    }
}
