// Stand-in for the namespace DevExpress.XtraEditors.Controls.Rotator (DevExpress WinForms): imported by the IDE's
// files, no type of it is used.
namespace DevExpress.XtraEditors.Controls.Rotator
{
    internal static class RotatorNamespace
    {
    }
}
