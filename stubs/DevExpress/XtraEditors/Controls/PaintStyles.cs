// Stand-in for DevExpress.XtraEditors.Controls.PaintStyles (DevExpress WinForms): the values the IDE names.
namespace DevExpress.XtraEditors.Controls
{
    public enum PaintStyles
    {
        Default,
        Light
    }
}
