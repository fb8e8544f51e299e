// Stand-in for DevExpress.XtraEditors.Controls.CameraMenuItemVisibility (DevExpress WinForms): the values the IDE names.
namespace DevExpress.XtraEditors.Controls
{
    public enum CameraMenuItemVisibility
    {
        Auto,
        Never
    }
}
