// Stand-in for the namespace DevExpress.XtraEditors.Drawing (DevExpress WinForms): imported by the IDE's files, no
// type of it is used.
namespace DevExpress.XtraEditors.Drawing
{
    internal static class DrawingNamespace
    {
    }
}
